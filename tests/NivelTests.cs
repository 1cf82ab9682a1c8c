/*
 * Plays levels through the player controls and reported collisions, checking velocity, facing,
 * animator flags, sounds, score labels and sprites. It also checks when the rooms change or break,
 * when a level is lost or won, and when the banner and interstitial appear in the ad build. Each
 * check runs against objects freshly looked up by name, since a reload replaces them.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// A level played with the touch controls and the reported collisions, in both builds where the
/// player's controller is involved.
/// </summary>
public class NivelTests : Partida {
	/// <summary>
	/// Both helpers look the objects up on each call, so they stay valid after Reiniciar rebuilds
	/// the level.
	/// </summary>
	static Rigidbody2D Cuerpo { get { return Objeto("Character").GetComponent<Rigidbody2D>(); } }
	static bool Flag (string nombre) { return Objeto("Cuerpo").GetComponent<Animator>().GetBool(nombre); }

	[Theory, InlineData(false), InlineData(true)]
	public void Jugar_UnNivel (bool ingles) {
		Iniciar(ingles, "Jugar", "Nivel 1");
		Assert.Equal("3", Objeto("PuntajeTotal").GetComponent<GUIText>().text);
		Jugar("izquierda");
		Assert.Equal(-10f, Cuerpo.velocity.x);
		Assert.Equal(-1f, Objeto("Character").transform.localScale.x);
		Assert.Equal("camina", UltimoSonido);
		Jugar("derecha", "espera 1");
		Assert.Equal(1f, Objeto("Character").transform.localScale.x);
		Assert.True(Flag("isMoving"));
		Jugar("salta");
		// Compared to three decimals, since the vertical speed is a float.
		Assert.Equal(14f, Cuerpo.velocity.y, 3);
		Assert.Equal("salto", UltimoSonido);
		Jugar("patea");
		Assert.Equal("patada", UltimoSonido);
		Assert.True(Flag("pega"));
		Jugar("choca Huevo1");
		Assert.Equal("1", Objeto("Puntaje").GetComponent<GUIText>().text);
		Assert.Equal("huevo", UltimoSonido);
		Assert.Null(Objeto("Huevo1"));
	}

	[Theory, InlineData(false), InlineData(true)]
	public void SaltoEnElAire_EsperaElPiso (bool ingles) {
		// After "pon 0 3", the feet point is at (0,2), 2.5 above the floor's top edge at -0.5, and
		// the jump waits. After "pon 0 0", the feet are at (0,-1) inside the floor and the jump
		// happens.
		Iniciar(ingles, "Jugar", "Nivel 1", "pon 0 3", "salta");
		Assert.False(Flag("enSuelo"));
		Assert.Equal(0f, Cuerpo.velocity.y);
		Jugar("pon 0 0");
		Assert.Equal(14f, Cuerpo.velocity.y, 3);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void Patada_EsperaQueTermineOtroSonido (bool ingles) {
		Iniciar(ingles, "Jugar", "Nivel 1");
		// The kick flag is set by hand in the same frame as the egg pickup; the test expects the
		// kick sound only one frame later.
		Juego.Control._pegando = true;
		Jugar("choca Huevo1");
		Assert.Equal("huevo", UltimoSonido);
		Jugar("espera 1");
		Assert.Equal("patada", UltimoSonido);
		Assert.False(Juego.Control._pegando);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void MenuDelNivel (bool ingles) {
		Iniciar(ingles, "Jugar", "Nivel 1", "choca Huevo1", "Menu", "Sonido");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Jugar("Regresar");
		Assert.Equal(1, Time.timeScale);
		// Reiniciar rebuilds scene 3, so Huevo1 exists again and Control points to a new
		// controller with score 0.
		Jugar("Menu", "Reiniciar");
		Assert.Equal(3, Application.loadedLevel);
		Assert.NotNull(Objeto("Huevo1"));
		Assert.Equal(0, Juego.Control._scoreCount);
	}

	[Theory, InlineData(false, "Bien ahi! pero te faltaron huevos!"), InlineData(true, "Excelente!!! rescataste todos los huevos!!")]
	public void Meta_Gana (bool todos, string texto) {
		Iniciar(false, "Jugar", "Nivel 1", "choca Huevo1", "choca Huevo2");
		if (todos) Jugar("choca Huevo3");
		Jugar("choca Meta", "espera 3");
		Assert.True(EnPantalla(texto));
		Assert.Equal(0, Time.timeScale);
		Assert.Single(Engine.Sounds.FindAll(s => s == "gana"));
		Jugar("Ir a Nivel 2");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void HabitacionHumedaRota_Pierde (bool ingles) {
		// Thirty-two hits by Tronco break the room in level 2, and the three waited frames bring
		// up the losing screen with a single "pierde".
		Iniciar(ingles, "Jugar", "Nivel 2", "choca HabitacionHumeda Tronco 32", "espera 3");
		Assert.True(EnPantalla("Ups! no rompas los huevos!!!"));
		Assert.Single(Engine.Sounds.FindAll(s => s == "pierde"));
		Assert.True(EnPantalla("Reiniciar"));
		Jugar("Salir");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HabitacionHumeda_CambiaYSeRompe () {
		// In level 1 the room does not react to the floor, even after ten hits.
		Iniciar(false, "Jugar", "Nivel 1", "choca HabitacionHumeda Piso 10");
		Assert.Equal("humeda", Sprite("HabitacionHumeda"));
		Jugar("choca HabitacionHumeda Tronco");
		Assert.Equal("humeda quebrada", Sprite("HabitacionHumeda"));
		Assert.Equal("quiebre", UltimoSonido);
		// Twenty hits by the player leave the room standing, and the next one removes it and ends
		// the game.
		Jugar("choca HabitacionHumeda 20");
		Assert.NotNull(Objeto("HabitacionHumeda"));
		Jugar("choca HabitacionHumeda");
		Assert.Null(Objeto("HabitacionHumeda"));
		Assert.True(Juego.Control._gameOver);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void HabitacionHumedaContraPiso_SeRompeAlTocarlo (bool ingles) {
		Iniciar(ingles, "Jugar", "Nivel 3", "choca HabitacionHumeda Piso");
		Assert.Null(Objeto("HabitacionHumeda"));
		Assert.True(EnPantalla("Ups! no rompas los huevos!!!"));
	}

	[Fact]
	public void HabitacionInicio_SeAbreEnDosPasos () {
		// Counted in hits by the player: after 11 the room is still closed, the 12th opens it
		// partway, 9 more change nothing, the 22nd opens it fully, and the 34th removes it.
		Iniciar(false, "Jugar", "Nivel 1", "choca HabitacionInicio 11");
		Assert.Equal("cerrada", Sprite("HabitacionInicio"));
		Jugar("choca HabitacionInicio");
		Assert.Equal("abriendose", Sprite("HabitacionInicio"));
		Jugar("choca HabitacionInicio 9");
		Assert.Equal("abriendose", Sprite("HabitacionInicio"));
		Jugar("choca HabitacionInicio");
		Assert.Equal("abierta", Sprite("HabitacionInicio"));
		Jugar("choca HabitacionInicio 11");
		Assert.NotNull(Objeto("HabitacionInicio"));
		Jugar("choca HabitacionInicio");
		Assert.Null(Objeto("HabitacionInicio"));
	}

	[Fact]
	public void Madera_DestruyeSoloLoQueDania () {
		// A hit by the player plays nothing; a hit by Tronco plays "madera" and removes Tronco but
		// not the player.
		Iniciar(false, "Jugar", "Nivel 1", "choca Madera");
		Assert.Empty(Engine.Sounds);
		Jugar("choca Madera Tronco");
		Assert.Equal("madera", UltimoSonido);
		Assert.Null(Objeto("Tronco"));
		Assert.NotNull(Objeto("Character"));
	}

	[Fact]
	public void CamaraYFondo_SiguenAlJugador () {
		Iniciar(false, "Jugar", "Nivel 1", "pon 10 2");
		Assert.Equal(new Vector3(12, -1, 0), Objeto("Camara").transform.position);
		Assert.Equal(new Vector3(11, 0, 0), Objeto("Fondo").transform.position);
		Assert.Equal(1f, Objeto("Fondo").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
		Jugar("pon 10 -2");
		Assert.Equal(-5f, Objeto("Camara").transform.position.y);
	}

	[Fact]
	public void Publicidad_EnUnNivel () {
		Iniciar(true, "Jugar", "Nivel 1");
		// In the ad build, the banner is hidden during a level, shown by the pause menu and by
		// reaching Meta, and hidden again in the next level.
		Assert.EndsWith("banner hidden (loaded)", Salida.ToString().Trim());
		Jugar("Menu");
		Assert.EndsWith("banner shown (loaded, on screen)", Salida.ToString().Trim());
		Jugar("Regresar", "choca Meta");
		Assert.EndsWith("banner shown (loaded, on screen)", Salida.ToString().Trim());
		Jugar("Ir a Nivel 2");
		Assert.EndsWith("banner hidden (loaded)", Salida.ToString().Trim());
	}

	[Fact]
	public void Publicidad_PopupEnElCuartoInicio () {
		Iniciar(true, "Jugar", "Nivel 1");
		for (int inicio = 1; inicio <= 4; inicio++) {
			// Clearing the captured output makes every count below refer to one round only.
			Salida.GetStringBuilder().Clear();
			Jugar("choca HabitacionHumeda Tronco 32", "espera 3");
			Assert.True(EnPantalla("Ups! no rompas los huevos!!!"));
			Assert.Equal(inicio == 4 ? 1 : 0, Anuncios("interstitial shown"));
			Assert.Equal(1, Anuncios("banner shown"));
			// Only the fourth loss shows the interstitial. The banner is then hidden first, and
			// the interstitial is shown and loaded again.
			Assert.EndsWith(inicio == 4 ? "banner hidden (loaded)\n[ads] interstitial shown (not loaded)\n[ads] interstitial loaded (loaded)" : "banner shown (loaded, on screen)", Salida.ToString().Replace("\r", "").Trim());
			Jugar("Reiniciar");
		}
	}
}
