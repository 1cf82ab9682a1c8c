using UnityEngine;

/// <summary>
/// Player controller: ground check, movement, jump and kick sounds, egg pickup, and the pause, loss
/// and win screens drawn through OnGUI.
/// </summary>
public class Controls : MonoBehaviour {
	
	public bool _isMoving;
	public bool _estaPiso;
	public Transform _testPiso;
	public LayerMask _vsPiso;
	private Animator _animator;
	public GameObject _cuerpo;
	public GUIText _GUIscore;
	public GUIText _GUIscoreTot;
	public int _scoreCount;

	private int sizeText;
	private int sizeSpace;
	public GUISkin skin;
	private bool menu;
	public bool _gameOver;
	private bool _victoria;
	private bool _meta;
	private GameObject[] _huevos;
	public AudioClip[] Sonidos;
	private bool _sonidoFin;
	
	public float _move;
	public bool _pegando;
	public bool _saltando;
	
	public float speed = 10f;
	public float _salto = 700f;
	private bool _derecha = true;
	private float _testRadio = 1f;
	private int sizeTextControl= 11;
	public float posxB = 1.26f;
	public float posyB1 = 125f;
	
	public int _totHuevos = 1;
	
	void Awake ()
	{
		
	}
	
	// Use this for initialization
	void Start () {
		_animator = _cuerpo.GetComponent<Animator>();
		_animator = _cuerpo.GetComponent<Animator>();
		// Sizes scale with screen height; at 1080 px tall, text is 1080/11 = 98 and spacing is
		// 1080/22 = 49.
		sizeSpace = Screen.height / (sizeTextControl *2);
		sizeText = Screen.height / sizeTextControl;
		
		// The total is counted once at scene start, so eggs created later are never included in
		// it.
		_huevos = GameObject.FindGameObjectsWithTag("Huevo");
		_totHuevos = _huevos.Length;
		_GUIscoreTot.text = _totHuevos.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// The ground flag is refreshed every frame and read in FixedUpdate to allow a jump, so a
		// jump is only accepted while this circle overlaps the ground layers.
		_estaPiso = Physics2D.OverlapCircle(_testPiso.position,_testRadio, _vsPiso);
		
		_animator.SetBool("pega", _pegando);
		_animator.SetBool("enSuelo", _estaPiso);
		_animator.SetBool("isMoving", _isMoving);
	}
	
	// FixedUpdate is called once by frame
	void FixedUpdate () {
		if (!menu){
			// The kick flag is cleared only when its sound can start, so a kick stays pending
			// while another clip is playing.
			if (_pegando && !audio.isPlaying){
				audio.clip = Sonidos[0];
				audio.Play();
				_pegando = false;
			}
			// The jump request is consumed on landing; a request made in the air waits until the
			// ground check passes.
			if (_estaPiso && _saltando){
				_saltando = false;
				audio.clip = Sonidos[1];
				audio.Play();
				rigidbody2D.AddForce(new Vector2(0, _salto));
			}
		}
		// A dead zone of 0.1 keeps tiny residual velocities from counting as movement in the
		// animator.
		if (rigidbody2D.velocity.x < -.1 || rigidbody2D.velocity.x > .1){
			_isMoving = true;
		} else {
			_isMoving = false;
		}
		
		// _move is a one-shot input: it sets horizontal speed once and is reset to zero, so input
		// must be written again every step to keep moving.
		if (_move != 0){
			if (_move > 0 && !_derecha) {
				Flip();
			}
			else if(_move < 0 && _derecha)
			{
				Flip();
			}
			rigidbody2D.velocity = new Vector2(_move * speed, rigidbody2D.velocity.y);
			_move = 0;
			
			if (!audio.isPlaying)
			{
				audio.clip = Sonidos[2];
                audio.Play();		
			}
		}
		// With zero eggs in the scene both values are 0, so the level counts as fully collected
		// from the start.
		if (_scoreCount == _totHuevos){
			_victoria = true;
		}
	}
	
	/// <summary>
	/// Mirrors the sprite by negating the X scale, which also mirrors child objects.
	/// </summary>
	void Flip () {
		_derecha = !_derecha;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
	
	void OnCollisionEnter2D (Collision2D coll)
	{
		// Every egg touched adds one, and the egg is destroyed so it cannot be counted twice.
		if (coll.gameObject.tag == "Huevo")
		{
			audio.clip = Sonidos[5];
			audio.Play();
			
			_scoreCount = _scoreCount + 1;
			_GUIscore.text = _scoreCount.ToString();
			
			Destroy(coll.gameObject);
		}
		
		// Reaching the goal ends the level as a win; any other route to _gameOver without _meta
		// shows the loss screen.
		if (coll.gameObject.tag == "Meta")
		{
			_meta = true;
			_gameOver = true;
		}
	}
	
	void OnGUI ()
	{
		GUI.skin = skin;
		// The shared skin is changed in place, so these font sizes also apply to other scripts
		// that use the same skin.
		GUI.skin.button.fontSize = sizeText;
		GUI.skin.label.fontSize = sizeText;
		GUI.skin.toggle.fontSize = sizeText;
		if(!_gameOver) // pregunto si no a terminado el nivel
		{
			if (!menu) //pregunto si es la primera vez que abre el menu
			{
				if (GUI.Button(new Rect(Screen.width/posxB,Screen.height /posyB1, Screen.width/4f, Screen.height/8f),"Menu"))
				{
						menu = true; // si la respuesta es si, muestro el menu
				}
			}
			else
			{
				// Pausing is reapplied each GUI pass while the menu is open; every exit path has
				// to restore timeScale to 1 or the next scene starts frozen.
				Time.timeScale = 0; // freno el juego
				GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
				GUILayout.BeginVertical();
				GUILayout.BeginArea(new Rect(0,Screen.height/7f, Screen.width, Screen.height));
					if(GUILayout.Button("Regresar"))
					{
						menu = false; // salgo de el menu y prendo el juego
						Time.timeScale = 1;
					}
					
					GUILayout.Space(sizeSpace);// muevo el cursor hacia abajo
					
					// The toggle drives the global listener pause, so while it is checked all
					// audio is paused.
					AudioListener.pause = GUILayout.Toggle(AudioListener.pause, "Sonido"); // muestro el toogle del sonido
					
					GUILayout.Space(sizeSpace);// muevo el cursor hacia abajo
					if (GUILayout.Button("Reiniciar"))
					{
						menu = false; // vuelvo a prender el juego
						Time.timeScale = 1;
						Application.LoadLevel(Application.loadedLevel); // se vuelve a cargar el nivel
					}
					
					GUILayout.Space(sizeSpace);// muevo el cursor hacia abajo
					
					if (GUILayout.Button("Salir"))
						{
						menu = false;// vuelvo a prender el juego
						Time.timeScale = 1;
						Application.LoadLevel(0); // regreso al primer nivel (el menu)
					}
				GUILayout.EndArea();
				GUILayout.EndVertical();
			}
		}else // entra al pregunto si se termino el nivel
		{
			if (!_meta){ // si no se termino, es porque perdio
				// _sonidoFin makes the end sound play once, although OnGUI runs many times per
				// frame.
				if (!_sonidoFin){
					audio.clip = Sonidos[3];
					audio.Play();
					_sonidoFin = true;
				}
				// Setting menu blocks kick and jump handling in FixedUpdate.
				menu = true; // abro el menu
				Time.timeScale = 0; // detengo el juego
				
			GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
				GUILayout.BeginVertical();
				GUILayout.BeginArea(new Rect(0,Screen.height/7f, Screen.width, Screen.height));
					GUILayout.Label("Ups! no rompas los huevos!!!");
					
					GUILayout.Space(20f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Reiniciar")) //pregunto si le dio clic en 
					{
						_sonidoFin = false;
						menu = false; //cierro el menu
						_gameOver = false;
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(Application.loadedLevel); // se vuelve a cargar el nivel
					}
					
					GUILayout.Space(20f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Salir"))
					{
						menu = false; // cierro el menu
						_gameOver = false; // cierro el game over
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(0); // cargo el menu principal
					}
				GUILayout.EndArea();
				GUILayout.EndVertical();
			}
			else // si gano 
			{
				if (!_sonidoFin)
				{
				audio.clip = Sonidos[4];
				audio.Play();
				_sonidoFin = true;
				}
				menu = true; //abre el menu
				Time.timeScale = 0; // detengo el juego
				
				GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
				GUILayout.BeginVertical();
				GUILayout.BeginArea(new Rect(0,Screen.height/8f, Screen.width, Screen.height));
				
				if (_victoria){ // si termino de rescatar todos los huevos
					GUILayout.Label("Excelente!!! rescataste todos los huevos!!");
				}else{
					GUILayout.Label("Bien ahi! pero te faltaron huevos!"); // si se le paso uno o mas huevos
				}
					
					GUILayout.Space(20f); // muevo el cursor hacia abajo
					// The label shows loadedLevel-1 while the button loads loadedLevel+1; for
					// scene 3 the text reads "Ir a Nivel 2" and scene 4 is loaded.
					if (GUILayout.Button("Ir a Nivel "+ (Application.loadedLevel-1))) // imprime un mensaje
					{
						menu = false; //cierro el menu
						_gameOver = false; // cierro game over
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(Application.loadedLevel+1); //  cargo el siguiente nivel
					}
					
					GUILayout.Space(15f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Reiniciar")) // imprime un mensaje
					{
						_sonidoFin = false;
						menu = false; //cierro el menu
						_gameOver = false; // cierro game over
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(Application.loadedLevel); // se vuelve a cargar el nivel
					}
					
					GUILayout.Space(15f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Salir")) // imprime un mensaje
					{
						menu = false; // cierro el menu
						_gameOver = false; // cierro el game over
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(0); // cargo el menu principal
					}
				GUILayout.EndArea();
				GUILayout.EndVertical();
			}
		}
	}
}
