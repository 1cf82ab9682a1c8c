using UnityEngine;

/// <summary>
/// Wall with three stages: its sprite changes at two hit counts and it is then removed.
/// </summary>
public class DestructorM : MonoBehaviour {
	
	public int _count; // cuenta la cantidad de patadas
	public Sprite _sprite; // imagen cuando la habitacion se abre
	public Sprite _sprite2; // imagen cuando la habitacion se abrio del todo
	
	void Awake () {
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter2D (Collision2D coll)
	{

		// Thresholds are checked from the highest down and before incrementing: hit 12 shows
		// _sprite, hit 22 shows _sprite2, hit 34 destroys the wall.
		if (_count > 32){ // mas de 32 golpes
			Destroy(gameObject); // se desparece
		}else if(_count > 20){ // mas de 20 golpes
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprite2; // cambia la imagen dependiendo de la cantidad de patadas recibidas
		}else if (_count > 10){ // mas de 10 golpes
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprite; // cambia la imagen dependiendo de la cantidad de patadas recibidas	
		}
		_count++; // cuenta la cantidad de golpes recibidos (tambien los golpes en el piso)
	}
}
