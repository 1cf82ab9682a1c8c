using UnityEngine;

/// <summary>
/// Wall that plays its sound and destroys any object tagged "Damager" that hits it.
/// </summary>
public class DestMadera : MonoBehaviour {
	
	public bool _patada;
	
	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate(){
	}
	
	void OnCollisionEnter2D (Collision2D coll)
	{
		if(coll.gameObject.tag == "Damager"){ // cuando este colisiono con elpersonaje principal
			audio.Play(); // reproduce el sonido
			Destroy(coll.gameObject); // destruye el objeto que lo golpea
		}
		
	}
}
