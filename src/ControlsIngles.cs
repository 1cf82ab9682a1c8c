using UnityEngine;

/// <summary>
/// Same controller as Controls, plus AdMob banner and interstitial handling.
/// </summary>
public class ControlsIngles : MonoBehaviour {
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
	
	private AdMobScript admob;
	private bool showInt;
	
	public float speed = 10f;
	public float _salto = 700f;
	private bool _derecha = true;
	private float _testRadio = 1f;
	private int sizeTextControl= 11;
	public float posxB = 1.26f;
	public float posyB1 = 125f;
	public int _totHuevos = 1;
	
	void Awake ()
	{}
	
	// Use this for initialization
	void Start () {
		// este es el game objeto que muestra el banner publicitario
		admob = GameObject.FindGameObjectWithTag("AdmobObject").GetComponent<AdMobScript>();
		_animator = _cuerpo.GetComponent<Animator>();
		// The banner is hidden at level start and shown only on the menu and end screens.
		admob.HideBanner(); // escondeme el banner publicitario que ya no se usa
		
		// The static counter cycles 1 to 4; starting from 1, the fourth level start after that
		// sets showInt and returns the counter to 1.
		if (VariablesEstaticas.contInt == 4)
		{
			VariablesEstaticas.contInt = 1;
			showInt = true;
		}
		else
		{
			VariablesEstaticas.contInt++;
		}
		// The Animator is read again here; the earlier read already assigned the same component.
		_animator = _cuerpo.GetComponent<Animator>();
		sizeSpace = Screen.height / (sizeTextControl *2);
		sizeText = Screen.height / sizeTextControl;
		
		_huevos = GameObject.FindGameObjectsWithTag("Huevo");
		_totHuevos = _huevos.Length;
		_GUIscoreTot.text = _totHuevos.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		_estaPiso = Physics2D.OverlapCircle(_testPiso.position,_testRadio, _vsPiso);
		
		_animator.SetBool("pega", _pegando);
		_animator.SetBool("enSuelo", _estaPiso);
		_animator.SetBool("isMoving", _isMoving);
	}
	
	// FixedUpdate is called once by frame
	void FixedUpdate () {
		if (!menu){
			if (_pegando && !audio.isPlaying){
				audio.clip = Sonidos[0];
				audio.Play();
				_pegando = false;
			}
			if (_estaPiso && _saltando){
				_saltando = false;
				audio.clip = Sonidos[1];
				audio.Play();
				rigidbody2D.AddForce(new Vector2(0, _salto));
			}
		}
		if (rigidbody2D.velocity.x < -.1 || rigidbody2D.velocity.x > .1){
			_isMoving = true;
		} else {
			_isMoving = false;
		}
		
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
		
		if (_scoreCount == _totHuevos){
			_victoria = true;
		}
	}
	
	void Flip () {
		_derecha = !_derecha;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
	
	void OnCollisionEnter2D (Collision2D coll)
	{
		if (coll.gameObject.tag == "Huevo")
		{
			audio.clip = Sonidos[5];
			audio.Play();
			
			_scoreCount = _scoreCount + 1;
			_GUIscore.text = _scoreCount.ToString();
			
			Destroy(coll.gameObject);
		}
		
		if (coll.gameObject.tag == "Meta")
		{
			_meta = true;
			_gameOver = true;
			// The banner is shown as soon as the goal is reached, before the win screen is drawn.
			admob.ShowBanner(); // muéstrame el banner
		}
	}
	
	void OnGUI ()
	{
		GUI.skin = skin;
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
						// Opening the menu shows the banner; every button that leaves the menu
						// hides it again.
						admob.ShowBanner(); // muéstrame el banner publicitario
				}
			}
			else
			{
				Time.timeScale = 0; // freno el juego
				GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
				GUILayout.BeginVertical();
				GUILayout.BeginArea(new Rect(0,Screen.height/7f, Screen.width, Screen.height));
					if(GUILayout.Button("Regresar"))
					{
						admob.HideBanner(); // escondeme el banner publicitario
						menu = false; // salgo de el menu y prendo el juego
						Time.timeScale = 1;
					}
					
					GUILayout.Space(sizeSpace);// muevo el cursor hacia abajo
					
					AudioListener.pause = GUILayout.Toggle(AudioListener.pause, "Sonido"); // muestro el toogle del sonido
					
					GUILayout.Space(sizeSpace);// muevo el cursor hacia abajo
					if (GUILayout.Button("Reiniciar"))
					{
						admob.HideBanner(); // escondeme el banner publicitario
						menu = false; // vuelvo a prender el juego
						Time.timeScale = 1;
						Application.LoadLevel(Application.loadedLevel); // se vuelve a cargar el nivel
					}
					
					GUILayout.Space(sizeSpace);// muevo el cursor hacia abajo
					
					if (GUILayout.Button("Salir"))
						{
						admob.HideBanner(); // escondeme el banner publicitario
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
				if (!_sonidoFin){
					audio.clip = Sonidos[3];
					audio.Play();
					_sonidoFin = true;
					admob.ShowBanner(); // muéstrame el banner
				}
				menu = true; // abro el menu
				Time.timeScale = 0; // detengo el juego
				
			GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
				GUILayout.BeginVertical();
				GUILayout.BeginArea(new Rect(0,Screen.height/7f, Screen.width, Screen.height));
					GUILayout.Label("Ups! no rompas los huevos!!!");
					
					GUILayout.Space(20f); // muevo el cursor hacia abajo
					// The interstitial is shown at most once per level start, because showInt is
					// cleared right after and is set only in Start.
					if (showInt){
						// The banner is hidden before the interstitial so both are not on screen
						// together.
						admob.HideBanner(); // escondeme el banner publicitario
						admob.ShowInterstitial(); // muéstrame el popup
						showInt = false;
					}
					if (GUILayout.Button("Reiniciar")) //pregunto si le dio clic en 
					{
						admob.HideBanner(); // escondeme el banner publicitario
						_sonidoFin = false;
						menu = false; //cierro el menu
						_gameOver = false;
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(Application.loadedLevel); // se vuelve a cargar el nivel
					}
					
					GUILayout.Space(20f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Salir"))
					{
						admob.HideBanner(); // escondeme el banner publicitario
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
					// Same level label as in Controls: the text shows loadedLevel-1 while
					// loadedLevel+1 is loaded.
					if (GUILayout.Button("Ir a Nivel "+ (Application.loadedLevel-1))) // imprime un mensaje
					{
						admob.HideBanner(); // escondeme el banner publicitario
						menu = false; //cierro el menu
						_gameOver = false; // cierro game over
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(Application.loadedLevel+1); //  cargo el siguiente nivel
					}
					
					GUILayout.Space(15f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Reiniciar")) // imprime un mensaje
					{
						admob.HideBanner(); // escondeme el banner publicitario
						_sonidoFin = false;
						menu = false; //cierro el menu
						_gameOver = false; // cierro game over
						Time.timeScale = 1; // reinicio el juego
						Application.LoadLevel(Application.loadedLevel); // se vuelve a cargar el nivel
					}
					
					GUILayout.Space(15f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Salir")) // imprime un mensaje
					{
						admob.HideBanner(); // escondeme el banner publicitario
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
