// Stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; each OnGUI pass records in
// Engine.Drawn what it shows, and a button or toggle whose label the host clicked answers to it.
namespace UnityEngine {

public static class GUI {
	static GUISkin _skin = new GUISkin();

	// como en el motor, un skin nulo vuelve al skin por defecto
	public static GUISkin skin {
		get { return _skin; }
		set { _skin = value ?? new GUISkin(); }
	}

	public static bool Button (Rect position, string text) { return GUILayout.Button(text); }
	public static void Label (Rect position, string text) { GUILayout.Label(text); }

	public static void Box (Rect position, string text) {
		if (text != "") Engine.Drawn.Add(("box", text, false));
	}
}

public static class GUILayout {
	public static void BeginVertical () {}
	public static void EndVertical () {}
	public static void BeginArea (Rect screenRect) {}
	public static void EndArea () {}
	public static void Space (float pixels) {}

	public static void Label (string text) { Engine.Drawn.Add(("label", text, false)); }

	public static bool Button (string text) {
		Engine.Drawn.Add(("button", text, false));
		return Engine.click == text;
	}

	public static bool Toggle (bool value, string text) {
		if (Engine.click == text) value = !value;
		Engine.Drawn.Add(("toggle", text, value));
		return value;
	}
}

public class GUIStyle {
	public int fontSize;
}

public class GUISkin : Object {
	public GUIStyle button = new GUIStyle();
	public GUIStyle label = new GUIStyle();
	public GUIStyle toggle = new GUIStyle();
}

public class GUIText : Component {
	public string text = "";
}
}
