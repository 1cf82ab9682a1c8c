/*
 * Runs the game from a console. Main calls Iniciar, which resets Engine, registers a builder for
 * each scene index 0 to 6 and loads scene 0. Main then prints the screen and turns each input line
 * into a command. Comando applies control words to the static Control, sends collisions to
 * Engine.Collide and waits to extra frames, and treats any other line as a click on a label drawn
 * by the last OnGUI pass. It then advances with Paso. Imprimir reads Engine.Drawn, the GUIText
 * objects, Engine.Sounds and the player's state. Ingles and Control are static state that Iniciar
 * and Nivel set and Comando reads.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's host: builds the scenes of the build order, reads the player's commands from
/// standard input, runs the frames and prints the screen.
/// </summary>
public static class Juego {
	static bool Ingles; // la version con publicidad durante el juego
	/// <summary>
	/// Dynamic because it holds either of two component types, so its fields are resolved only when
	/// a line using them runs. Nivel sets it again on each level load. Outside a level it still
	/// refers to the old controller, so Comando checks that Character exists before touching it.
	/// </summary>
	public static dynamic Control; // el Controls o ControlsIngles del nivel

	public static void Main (string[] args) {
		// Only an exact first argument "ingles" selects the other build; no argument or any other
		// text selects the Spanish screens.
		Iniciar(args.Length > 0 && args[0] == "ingles");
		Imprimir();
		string linea;
		// The loop ends at end of input or once a script has called Application.Quit. After a
		// rejected command only its error line is printed, not the screen.
		while (!Engine.QuitRequested && (linea = Console.ReadLine()) != null) {
			if (Comando(linea.Trim()) && !Engine.QuitRequested) Imprimir();
		}
	}

	/// <summary>
	/// Reset empties Objects and Scenes, so calling Iniciar again, as the tests do, starts from a
	/// blank engine. Load runs the builder and Awake, and the Frame then runs Start and OnGUI so
	/// that Engine.Drawn holds the start menu before anything is printed.
	/// </summary>
	public static void Iniciar (bool ingles) {
		Engine.Reset();
		Ingles = ingles;
		// Awake on AdMobScript creates the banner and interstitial as soon as Load finishes
		// building this scene.
		Engine.Scenes[0] = () => {
			Pantalla(ingles ? typeof(GUIInicioIngles) : typeof(GUIInicio));
			GameObject admob = new GameObject("AdMob") { tag = "AdmobObject" };
			admob.AddComponent<NoDestruirObject>();
			admob.AddComponent<AdMobScript>();
		};
		Engine.Scenes[1] = () => Pantalla(ingles ? typeof(GUILevelsIngles) : typeof(GUILevels));
		Engine.Scenes[2] = () => Pantalla(ingles ? typeof(GUIAyudaIngles) : typeof(GUIAyuda));
		// Levels 1 to 3 are scenes 3 to 5 and share one builder; only Application.loadedLevel,
		// read further down, makes them differ.
		for (int i = 3; i <= 5; i++) Engine.Scenes[i] = Nivel;
		Engine.Scenes[6] = () => Pantalla(ingles ? typeof(GUIFinalIngles) : typeof(GUIFinal));
		Engine.Load(0);
		Engine.Frame();
	}

	/// <summary>
	/// Every screen is one object named "GUI", a name that Imprimir leaves out of the object list.
	/// </summary>
	static void Pantalla (Type script) {
		new GameObject("GUI").AddComponent(script);
	}

	/// <summary>
	/// The position is set as local, which equals world position while the object has no parent.
	/// </summary>
	static GameObject Objeto (string nombre, float x, float y, string tag = "Untagged") {
		GameObject o = new GameObject(nombre) { tag = tag };
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	/// <summary>
	/// Only the name matters: Imprimir shows sprite names and AudioSource.Play records clip names,
	/// and these are what the tests compare.
	/// </summary>
	static T Recurso<T> (string nombre) where T : UnityEngine.Object, new() {
		return new T { name = nombre }; // imagenes y sonidos en blanco, solo con nombre
	}

	static void Nivel () {
		// The collider is 200 by 1 and centred at (0,-1), so the floor spans x from -100 to 100
		// and y from -1.5 to -0.5. Layer 8 matches the mask 1 << 8 = 256 given below.
		GameObject piso = Objeto("Piso", 0, -1, "Piso");
		piso.layer = 8;
		piso.AddComponent<Collider2D>().size = new Vector2(200, 1);

		GameObject jugador = Objeto("Character", 0, 0);
		jugador.AddComponent<Rigidbody2D>();
		jugador.AddComponent<AudioSource>();
		GameObject cuerpo = Objeto("Cuerpo", 0, 0);
		cuerpo.transform.parent = jugador.transform;
		cuerpo.AddComponent<Animator>();
		// Once parented, the local (0,-1) becomes an offset: the feet point sits one unit below
		// the player wherever the player is put.
		GameObject pies = Objeto("TestPiso", 0, -1);
		pies.transform.parent = jugador.transform;
		// AddComponent(Type) returns a Component. Storing it in the dynamic field keeps the
		// concrete type, so the field assignments below resolve on Controls or ControlsIngles.
		Control = jugador.AddComponent(Ingles ? typeof(ControlsIngles) : typeof(Controls));
		Control._cuerpo = cuerpo;
		Control._testPiso = pies.transform;
		Control._vsPiso = new LayerMask { value = 1 << 8 };
		Control._GUIscore = Objeto("Puntaje", 0, 0).AddComponent<GUIText>();
		Control._GUIscoreTot = Objeto("PuntajeTotal", 0, 0).AddComponent<GUIText>();
		Control.Sonidos = new AudioClip[6];
		string[] sonidos = { "patada", "salto", "camina", "pierde", "gana", "huevo" };
		// Sonidos[i] takes the name sonidos[i], so index 0 is patada and index 5 is huevo.
		for (int i = 0; i < 6; i++) Control.Sonidos[i] = Recurso<AudioClip>(sonidos[i]);

		// Builds eggs Huevo1 to Huevo3 at x 5, 10 and 15, all tagged Huevo.
		for (int i = 1; i <= 3; i++) Objeto("Huevo" + i, 5 * i, 0, "Huevo");
		Objeto("Meta", 40, 0, "Meta");

		GameObject humeda = Objeto("HabitacionHumeda", 20, 0);
		humeda.AddComponent<SpriteRenderer>().sprite = Recurso<Sprite>("humeda");
		DestructorH destructorH = humeda.AddComponent<DestructorH>();
		destructorH._player = jugador;
		destructorH._sprite = Recurso<Sprite>("humeda quebrada");
		destructorH._contraPiso = Application.loadedLevel == 5; // en el nivel 3 se rompe contra el piso
		// The break clip sits on a separate object at the room's x; the tests expect "quiebre"
		// when the room breaks.
		Objeto("CollisionInicio", 20, 0).AddComponent<AudioSource>().clip = Recurso<AudioClip>("quiebre");

		GameObject inicio = Objeto("HabitacionInicio", -5, 0);
		inicio.AddComponent<SpriteRenderer>().sprite = Recurso<Sprite>("cerrada");
		DestructorM destructorM = inicio.AddComponent<DestructorM>();
		destructorM._sprite = Recurso<Sprite>("abriendose");
		destructorM._sprite2 = Recurso<Sprite>("abierta");

		GameObject madera = Objeto("Madera", 30, 0);
		madera.AddComponent<AudioSource>().clip = Recurso<AudioClip>("madera");
		madera.AddComponent<DestMadera>();
		// Only Tronco carries the Damager tag, so it is the object the tests use to break the
		// rooms and the wood.
		Objeto("Tronco", 32, 0, "Damager");

		// With the player at (0,0), the camera starts at (2,-3) and Fondo at (1,0). After "pon 10
		// 2" the tests expect (12,-1) and (11,0).
		Objeto("Camara", 2, -3).AddComponent<SigueCam>()._player = jugador;
		GameObject fondo = Objeto("Fondo", 1, 0);
		// Fondo needs a Renderer because Imprimir reads its material's texture offset.
		fondo.AddComponent<Renderer>();
		Parallax parallax = fondo.AddComponent<Parallax>();
		parallax._player = jugador;
		parallax.velX = 0.1f;
		Pantalla(Ingles ? typeof(GUIJuegoIngles) : typeof(GUIJuego));
	}

	/// <summary>
	/// Runs one command and then a frame; says so and returns false when the command is not known.
	/// </summary>
	public static bool Comando (string linea) {
		// Empty entries are dropped, so extra spaces between words do no harm. The plain commands
		// compare the whole line, however, and must match exactly.
		string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject jugador = GameObject.Find("Character");
		// espera is not in this list, so waiting also works on the menus.
		bool controles = Array.IndexOf(new[] { "izquierda", "derecha", "salta", "patea", "pon", "choca" }, p.Length > 0 ? p[0] : "") >= 0;
		if (controles && jugador == null) {
			Console.WriteLine("No hay jugador en esta escena.");
			return false;
		}
		if (linea == "izquierda" || linea == "derecha") Control._move = linea == "derecha" ? 1f : -1f;
		else if (linea == "salta") Control._saltando = true;
		else if (linea == "patea") Control._pegando = true;
		else if (p.Length == 3 && p[0] == "pon" && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
			&& float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) jugador.transform.position = new Vector3(x, y, 0);
		else if (p.Length >= 2 && p[0] == "choca") {
			// choca A [B] [veces]: sin B, A choca con el jugador
			int veces;
			// A trailing number is a repeat count only when there are at least three parts. "choca
			// HabitacionInicio 11" becomes 11 hits against the player, and "choca HabitacionHumeda
			// Tronco 32" becomes 32 hits between those two objects.
			if (p.Length > 2 && int.TryParse(p[p.Length - 1], out veces)) Array.Resize(ref p, p.Length - 1);
			else veces = 1;
			GameObject a = GameObject.Find(p[1]);
			// Character was found above because choca is a control command, so b can be null only
			// when B is named explicitly and p[2] exists.
			GameObject b = p.Length > 2 ? GameObject.Find(p[2]) : jugador;
			if (a == null || b == null) {
				Console.WriteLine("No existe: " + (a == null ? p[1] : p[2]));
				return false;
			}
			// Repeats stop as soon as either object is destroyed. No frame runs between hits; one
			// Paso follows them all.
			for (int i = 0; i < veces && a && b; i++) Engine.Collide(a, b);
		}
		else if (p.Length == 2 && p[0] == "espera" && int.TryParse(p[1], out int frames)) {
			// Starts at 1 because the Paso at the end runs the last frame: "espera 3" runs three
			// frames, and "espera 0" runs one.
			for (int i = 1; i < frames; i++) Paso();
		}
		else if (Engine.Drawn.Exists(d => d.text == linea)) Engine.Click(linea);
		else {
			// A click reaches only labels drawn in the last OnGUI pass; the next Frame answers it
			// in an extra OnGUI pass.
			Console.WriteLine("No esta en pantalla ni es un comando: " + linea);
			return false;
		}
		Paso();
		return true;
	}

	// un frame; si se cargo una escena, otro para que la nueva se dibuje
	static void Paso () {
		// A scene loaded at the end of a frame has run only Awake. The second frame runs Start and
		// OnGUI so that Drawn shows the new screen.
		if (Engine.Frame()) Engine.Frame();
	}

	public static void Imprimir () {
		// timeScale appears only when it is not 1, for example as 0 during a pause.
		Console.WriteLine("=== escena " + Application.loadedLevel + (Time.timeScale != 1 ? "   timeScale " + Time.timeScale : "") + (AudioListener.pause ? "   audio en pausa" : ""));
		foreach (var d in Engine.Drawn) {
			Console.WriteLine(d.kind == "button" ? "  [" + d.text + "]" : d.kind == "toggle" ? "  [" + (d.on ? "x" : " ") + "] " + d.text : "  " + d.text);
		}
		string objetos = "";
		// Objects with a GUIText print their text. Other root objects are listed with their sprite
		// name if they have one; children such as Cuerpo are skipped.
		foreach (GameObject o in Engine.Objects) {
			if (o.GetComponent<GUIText>()) Console.WriteLine("  " + o.name + ": " + o.GetComponent<GUIText>().text);
			else if (o.transform.parent == null && o.name != "GUI" && o.name != "AdMob") objetos += " " + o.name + (o.GetComponent<SpriteRenderer>() ? "(" + o.GetComponent<SpriteRenderer>().sprite.name + ")" : "");
		}
		if (Engine.Sounds.Count > 0) Console.WriteLine("  sonidos: " + string.Join(", ", Engine.Sounds));
		// Clearing here means each printout lists only the sounds played since the previous one.
		Engine.Sounds.Clear();
		GameObject jugador = GameObject.Find("Character");
		// Outside a level, printing stops here. The rest needs Cuerpo, Camara and Fondo, which
		// Nivel builds together with Character.
		if (jugador == null) return;
		Console.WriteLine("  objetos:" + objetos);
		Animator animator = GameObject.Find("Cuerpo").GetComponent<Animator>();
		Console.WriteLine("  jugador en " + Texto(jugador.transform.position) + ", velocidad " + Texto(jugador.GetComponent<Rigidbody2D>().velocity)
			+ ", mira a la " + (jugador.transform.localScale.x > 0 ? "derecha" : "izquierda")
			+ ", pega " + animator.GetBool("pega") + ", enSuelo " + animator.GetBool("enSuelo") + ", isMoving " + animator.GetBool("isMoving"));
		GameObject fondo = GameObject.Find("Fondo");
		Console.WriteLine("  camara en " + Texto(GameObject.Find("Camara").transform.position) + ", fondo en " + Texto(fondo.transform.position)
			+ " con textura " + Texto(fondo.GetComponent<Renderer>().material.mainTextureOffset));
	}

	/// <summary>
	/// Uses the invariant culture and at most two decimals, so (12, -1) prints without trailing
	/// zeros. A Vector3 argument converts implicitly and loses z.
	/// </summary>
	static string Texto (Vector2 v) { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", v.x, v.y); }
}
