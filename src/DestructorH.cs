using UnityEngine;

/// <summary>
/// Wall broken by repeated hits; it changes its sprite first and is then destroyed, which ends the
/// level.
/// </summary>
public class DestructorH : MonoBehaviour {
	
	public int _quiebra = 8; // cantidad de golpes de patadas
	public int _rompe = 19; // cantidad de golpes cuando rompen la muralla humedad
	private int _count; // cuantos golpes le han dado a la habitacion humedad
	public Sprite _sprite; // imagen cuando quiebra el matonazo
	public GameObject _player; // escribir el nombre "Character"
	public bool _contraPiso; //indica si rompen con el matonazo o con el piso
	private GameObject _sonido;
	
	void Awake () {
		_sonido = GameObject.Find("CollisionInicio"); // escribir el nombre que aparece en en la escena de unity
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter2D (Collision2D coll)
	{
		// The count is checked before it is incremented, so the sprite changes on hit 11 with the
		// default _quiebra of 8 (count 10).
		if (_count == _quiebra + 2){ // cuando llegue al maximo de golpes posibles
			_sonido.audio.Play(); // reproduce el sonido
			gameObject.GetComponent<SpriteRenderer>().sprite = _sprite; // cambia la imagen de la habitacion cuando quiebra el matonazo
		}
		// With the default _rompe of 19, the wall is destroyed on hit 32 (count 31).
		if (_count == _rompe + 12){ // cuando llegue al maximo de golpes posibles cuando tiene que romper la habitacion humedad
			Destroy(gameObject); // destruye la habitacion humedad
			// The level ends without setting _meta in the player's controller, so this end is shown
			// as the loss screen.
			if (_player.GetComponent<Controls>()) _player.GetComponent<Controls>()._gameOver = true; // envia una señal que termino el nivel
			else _player.GetComponent<ControlsIngles>()._gameOver = true; // en la version con publicidad
		}
		// When _contraPiso is set, any contact with the floor destroys the wall at once, whatever
		// the count.
		if (_contraPiso && coll.gameObject.tag == "Piso"){ // para empujar la habitacion humedad y hacerla colisionar con el piso
			Destroy(gameObject); // destruye la habitacion humedad
			if (_player.GetComponent<Controls>()) _player.GetComponent<Controls>()._gameOver = true; // envia una señal que termino el nivel
			else _player.GetComponent<ControlsIngles>()._gameOver = true; // en la version con publicidad
		}
		// Every collision counts, including contact with the floor.
		_count++; // cuenta la cantidad de golpes recibidos (tambien los golpes en el piso)
	}
}
