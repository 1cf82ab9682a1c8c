using UnityEngine;

/// <summary>
/// Closing screen after the last level, with a single button back to scene 0; its content matches
/// GUIFinal.
/// </summary>
public class GUIFinalIngles : MonoBehaviour {
	public GUISkin skin; // pone un skin creado para la app
	private int sizeText; // tamaño del texto principal
	private int sizeSpace; // tamaño del separador de los elementos GUI
	private int sizeTextControl= 7; // dividendo para obtener el tamaño del texto principal
	public float posxB = 4f; // posición en X del boton menu
	public float posyB1 = 4f; // posición en Y del boton menu
	public float posyB2 = 4f; // distancia en Y entre los botones y la parte superior 
	// Use this for initialization
	void Awake () {
	}
	void Start () {
		// Text size is fixed once at start, so it does not follow later screen size changes; at
		// 720 px tall it is 102.
		sizeText = Screen.height / sizeTextControl; // detecta el alto de la pantalla y lo divide entre 7
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI()
	{
		GUI.skin = skin; // usa el skin
		GUI.skin.button.fontSize = sizeText;
		GUI.skin.label.fontSize = sizeText;
		// The box covers the whole screen behind the message.
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty); // espacio donde se muestra el menu
					GUILayout.BeginVertical();
					// Content starts a quarter of the way down; the two 20-pixel spaces below add
					// up to a 40-pixel gap above the button.
					GUILayout.BeginArea(new Rect(0,Screen.height/4f, Screen.width, Screen.height));
						GUILayout.Label("Proximamente!"); // muestra mensaje
						GUILayout.Space(20f); // muevo el cursor hacia abajo
						GUILayout.Space(20f); // muevo el cursor hacia abajo
						if (GUILayout.Button("Salir")) // le da opción al jugador de salir del juego
						{
							Application.LoadLevel(0);
						}
					GUILayout.EndArea();
					GUILayout.EndVertical();
	}
}
