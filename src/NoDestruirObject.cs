using UnityEngine;

/// <summary>
/// Keeps one instance alive across scene loads.
/// </summary>
public class NoDestruirObject : MonoBehaviour {
	
	public static NoDestruirObject var;
	
	// Use this for initialization
	void Awake () {
		if (var == null) {
				var = this;
				DontDestroyOnLoad(gameObject);
		} else {
				// Any later copy, such as the one in a reloaded scene, destroys itself.
				Destroy (gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
