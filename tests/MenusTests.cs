/*
 * Checks the start menu, level selector, help, pause and final screens in both builds, plus the ad
 * object that outlives scene loads. Each test drives the game by clicking labels and sending
 * commands, then asserts on Engine state, on what was drawn and on the ad lines printed.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The screens outside the levels, in both builds, and the ads object that lives across them.
/// </summary>
public class MenusTests : Partida {
	[Theory, InlineData(false), InlineData(true)]
	public void MenuDeInicio (bool ingles) {
		Iniciar(ingles);
		// Pairs the kind of entry 0 with the text of entry 1: the first button after the title
		// label reads Jugar.
		Assert.Equal(("label", "Jugar"), (Engine.Drawn[0].kind, Engine.Drawn[1].text)); // el titulo
		Assert.Equal(1, Anuncios("banner shown"));
		Jugar("Jugar");
		Assert.Equal(1, Application.loadedLevel);
		// Salir goes from the selector back to scene 0, and Ayuda then opens scene 2.
		Jugar("Salir", "Ayuda");
		Assert.Equal(2, Application.loadedLevel);
		Jugar("Salir", "Salir");
		Assert.True(Engine.QuitRequested);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void SelectorDeNiveles (bool ingles) {
		for (int nivel = 1; nivel <= 3; nivel++) {
			Iniciar(ingles, "Jugar", "Nivel " + nivel);
			// Button "Nivel n" loads scene n + 2, because scenes 3 to 5 are the levels.
			Assert.Equal(nivel + 2, Application.loadedLevel);
		}
		Iniciar(ingles, "Jugar", "Salir");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void Ayuda (bool ingles) {
		Iniciar(ingles, "Ayuda");
		Assert.EndsWith("sin romper ninguno de ellos!", Engine.Drawn[0].text);
		Jugar("Sonido");
		Assert.True(AudioListener.pause);
		Jugar("Sonido");
		Assert.False(AudioListener.pause);
		Jugar("Salir");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void PausaDelJuego (bool ingles) {
		Iniciar(ingles, "Jugar", "Nivel 2", "Menu");
		Assert.Equal(2, Veces("Regresar")); // el menu de la pausa y el del jugador
		Assert.Equal(0, Time.timeScale);
		Jugar("Regresar");
		Assert.Equal(1, Time.timeScale);
		Assert.False(EnPantalla("Regresar"));
		GameObject jugador = Objeto("Character");
		Jugar("Menu", "Reiniciar");
		// Reiniciar reloads the same scene, 4 for level 2, which builds a new Character.
		Assert.Equal(4, Application.loadedLevel);
		Assert.NotSame(jugador, Objeto("Character"));
		Jugar("Menu", "Salir");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void PantallaFinal (bool ingles) {
		// Reaching Meta in level 3 offers a next-level button that opens scene 6.
		Iniciar(ingles, "Jugar", "Nivel 3", "choca Meta", "Ir a Nivel 4");
		Assert.Equal(6, Application.loadedLevel);
		Assert.True(EnPantalla("Proximamente!"));
		Jugar("Salir");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ObjetoDePublicidad () {
		Iniciar();
		GameObject admob = GameObject.FindGameObjectWithTag("AdmobObject");
		Jugar("Jugar", "Nivel 1", "Menu", "Salir");
		// Scene 0 builds a new AdMob object on each visit, yet after coming back a single tagged
		// object, the first one, must remain.
		Assert.Same(admob, Assert.Single(GameObject.FindGameObjectsWithTag("AdmobObject")));
		Assert.Equal(1, Anuncios("banner created"));
		// The banner is created once but shown on each of the two visits to the start menu.
		Assert.Equal(2, Anuncios("banner shown"));
		admob.GetComponent<AdMobScript>().ShowInterstitial();
		// An interstitial that is loaded is shown and then immediately reloaded, in this order.
		Assert.Contains("[ads] interstitial shown (not loaded)\n[ads] interstitial loaded (loaded)", Salida.ToString().Replace("\r", ""));
	}
}
