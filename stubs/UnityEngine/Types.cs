// Stand-in for the Unity engine's values, audio, rendering and 2D physics. There is no simulation:
// a body keeps the velocity it is given and positions change only when the host sets them.
using System;
using System.Collections.Generic;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;
	public Vector2 (float x, float y) { this.x = x; this.y = y; }
	public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
	public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
}

// nada se dibuja, asi que la posicion no se guarda
public struct Rect {
	public Rect (float x, float y, float width, float height) {}
}

public struct LayerMask {
	public int value;
}

public class Sprite : Object {}
public class AudioClip : Object {}

public class Material : Object {
	public Vector2 mainTextureOffset;
}

public class Renderer : Component {
	public Material material = new Material();
}

public class SpriteRenderer : Renderer {
	public Sprite sprite;
}

public class Animator : Component {
	readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
	public void SetBool (string name, bool value) { bools[name] = value; }
	public bool GetBool (string name) { bool v; return bools.TryGetValue(name, out v) && v; }
}

public static class AudioListener {
	public static bool pause;
}

/// <summary>
/// Play records the clip's name in Engine.Sounds; the source plays until the end of that frame.
/// </summary>
public class AudioSource : Component {
	public AudioClip clip;
	int playedFrame = -1;

	public bool isPlaying { get { return playedFrame == Engine.frame; } }

	public void Play () {
		playedFrame = Engine.frame;
		Engine.Sounds.Add(clip.name);
	}
}

/// <summary>
/// Mass 1: a force adds force times the fixed time step to the velocity.
/// </summary>
public class Rigidbody2D : Component {
	public Vector2 velocity;
	public void AddForce (Vector2 force) { velocity = velocity + force * Time.fixedDeltaTime; }
}

/// <summary>
/// A box of the given size around the object's position (a point when the size is zero).
/// </summary>
public class Collider2D : Component {
	public Vector2 size;
}

public class Collision2D {
	public GameObject gameObject;
}

public static class Physics2D {
	public static Collider2D OverlapCircle (Vector2 point, float radius, LayerMask layerMask) {
		foreach (GameObject o in Engine.Objects) {
			Collider2D c = o.GetComponent<Collider2D>();
			if (c == null || (layerMask.value & (1 << o.layer)) == 0) continue;
			Vector3 p = o.transform.position;
			float dx = Math.Max(Math.Abs(point.x - p.x) - c.size.x / 2, 0);
			float dy = Math.Max(Math.Abs(point.y - p.y) - c.size.y / 2, 0);
			if (dx * dx + dy * dy <= radius * radius) return c;
		}
		return null;
	}
}
}
