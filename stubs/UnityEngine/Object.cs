// Stand-in for the Unity engine (Unity 4 API), which can't run outside Unity: objects, components
// and the player loop that calls the scripts, run by the host through Engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

/// <summary>
/// Base of everything in a scene; converts to false once destroyed, as the scripts test it.
/// </summary>
public class Object {
	public string name;
	internal bool destroyed;

	public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

	public static void Destroy (Object o) {
		GameObject go = o as GameObject;
		go.destroyed = true;
		foreach (Component c in go.components) c.destroyed = true;
		Engine.Objects.Remove(go);
	}

	public static void DontDestroyOnLoad (Object o) { ((GameObject)o).keep = true; }
}

/// <summary>
/// An object of the scene: name, tag, layer, transform and components.
/// </summary>
public class GameObject : Object {
	public string tag = "Untagged";
	public int layer;
	public readonly Transform transform = new Transform();
	internal readonly List<Component> components = new List<Component>();
	internal bool keep;

	public GameObject (string name) {
		this.name = name;
		transform.gameObject = this;
		Engine.Objects.Add(this);
	}

	public Component AddComponent (Type type) {
		Component c = (Component)Activator.CreateInstance(type);
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

	public T GetComponent<T> () where T : Component {
		foreach (Component c in components) if (c is T) return (T)c;
		return null;
	}

	public AudioSource audio { get { return GetComponent<AudioSource>(); } }

	public static GameObject Find (string name) { return Engine.Objects.Find(o => o.name == name); }
	public static GameObject FindGameObjectWithTag (string tag) { return Engine.Objects.Find(o => o.tag == tag); }
	public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Objects.FindAll(o => o.tag == tag).ToArray(); }
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public AudioSource audio { get { return gameObject.audio; } }
	public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
}

public class MonoBehaviour : Component {
	internal bool started;
}

/// <summary>
/// Position and scale; a child's position is its parent's plus its local position.
/// </summary>
public class Transform : Component {
	public Vector3 localPosition;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Transform parent;

	public Vector3 position {
		get { return parent == null ? localPosition : parent.position + localPosition; }
		set { localPosition = parent == null ? value : value - parent.position; }
	}
}

/// <summary>
/// The player loop, run by the host: loads scenes from the builders it registers, runs frames and
/// reports collisions and clicks.
/// </summary>
public static class Engine {
	public static readonly List<GameObject> Objects = new List<GameObject>();
	public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
	// lo que dibujo el ultimo OnGUI y los sonidos que se tocaron
	public static readonly List<(string kind, string text, bool on)> Drawn = new List<(string, string, bool)>();
	public static readonly List<string> Sounds = new List<string>();
	public static bool QuitRequested;
	internal static string click;
	internal static int frame;
	internal static int pendingLevel = -1;

	public static void Reset () {
		Objects.Clear();
		Scenes.Clear();
		Drawn.Clear();
		Sounds.Clear();
		QuitRequested = false;
		pendingLevel = -1;
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

	public static void Load (int index) {
		pendingLevel = -1;
		foreach (GameObject o in Objects.ToArray()) if (!o.keep) Object.Destroy(o);
		Application.loadedLevel = index;
		int first = Objects.Count;
		Scenes[index]();
		foreach (MonoBehaviour b in Behaviours(Objects.GetRange(first, Objects.Count - first))) Call(b, "Awake");
	}

	// true when a scene was loaded at the end of the frame
	public static bool Frame () {
		List<MonoBehaviour> all = Behaviours(Objects);
		foreach (MonoBehaviour b in all) if (!b.started && b) { b.started = true; Call(b, "Start"); }
		foreach (MonoBehaviour b in all) Call(b, "Update");
		if (Time.timeScale != 0) foreach (MonoBehaviour b in all) Call(b, "FixedUpdate");
		// un clic tiene su propia pasada de OnGUI antes de la que queda en pantalla
		if (click != null) {
			foreach (MonoBehaviour b in all) Call(b, "OnGUI");
			click = null;
		}
		Drawn.Clear();
		foreach (MonoBehaviour b in all) Call(b, "OnGUI");
		frame++;
		if (pendingLevel < 0) return false;
		Load(pendingLevel);
		return true;
	}

	public static void Click (string label) { click = label; }

	public static void Collide (GameObject a, GameObject b) {
		foreach (MonoBehaviour m in Behaviours(new List<GameObject> { a })) Call(m, "OnCollisionEnter2D", new Collision2D { gameObject = b });
		foreach (MonoBehaviour m in Behaviours(new List<GameObject> { b })) Call(m, "OnCollisionEnter2D", new Collision2D { gameObject = a });
	}

	static List<MonoBehaviour> Behaviours (List<GameObject> objects) {
		List<MonoBehaviour> list = new List<MonoBehaviour>();
		foreach (GameObject o in objects) foreach (Component c in o.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
		return list;
	}

	static void Call (MonoBehaviour b, string method, params object[] args) {
		if (!b) return;
		MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(b, args);
	}
}

public static class Application {
	public static int loadedLevel;
	public static void LoadLevel (int index) { Engine.pendingLevel = index; }
	public static void Quit () { Engine.QuitRequested = true; }
}

public static class Time {
	public static float timeScale = 1f;
	public static float fixedDeltaTime = 0.02f;
}

public static class Screen {
	public static int width = 1280;
	public static int height = 720;
}
}
