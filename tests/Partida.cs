/*
 * Resets static game state, sends console output to a buffer, starts the game in Spanish or
 * English and plays commands, failing on the first one rejected. Helpers then read drawn text,
 * scene objects, sprites, the last sound and counts of "[ads] " lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's game afresh for each test and plays it with the example's own commands.
/// </summary>
public abstract class Partida {
	protected readonly StringWriter Salida = new StringWriter(); // las lineas de la publicidad

	protected void Iniciar (bool ingles = false, params string[] comandos) {
		// These statics outlive a test, so they are reset before the game starts again.
		VariablesEstaticas.contInt = 1;
		NoDestruirObject.var = null;
		// Redirected before Juego.Iniciar so that output from startup is also captured.
		Console.SetOut(Salida);
		Juego.Iniciar(ingles);
		Jugar(comandos);
	}

	protected static void Jugar (params string[] comandos) {
		// The command is the failure message, so a failing test names the rejected command.
		foreach (string c in comandos) Assert.True(Juego.Comando(c), c);
	}

	protected static bool EnPantalla (string texto) { return Engine.Drawn.Exists(d => d.text == texto); }
	protected static int Veces (string texto) { return Engine.Drawn.FindAll(d => d.text == texto).Count; }
	protected static GameObject Objeto (string nombre) { return GameObject.Find(nombre); }
	protected static string Sprite (string nombre) { return Objeto(nombre).GetComponent<SpriteRenderer>().sprite.name; }
	protected static string UltimoSonido { get { return Engine.Sounds[Engine.Sounds.Count - 1]; } }
	/// <summary>
	/// Splitting on the prefixed line gives one more piece than there are matches; two matches give
	/// three pieces, so the result is 2.
	/// </summary>
	protected int Anuncios (string linea) { return Salida.ToString().Split("[ads] " + linea).Length - 1; }
}
