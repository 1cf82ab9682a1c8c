/*
 * Draws a full-screen help screen on every GUI pass: a message label, a sound toggle and an exit
 * button that loads scene index 0. Font sizes are recomputed from the screen height on each pass,
 * so they follow resolution changes.
 */
using UnityEngine;

public class GUIAyudaIngles : MonoBehaviour {
	private int sizeText;
	public GUISkin skin;
	
	public int sizeTextControl= 14;
	
	private AdMobScript admob; 
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate () {
	}
	
	void OnGUI()
	{
		GUI.skin = skin;
		// With the default divisor 14, a 720-pixel screen gives 51-point labels (integer division)
		// and 60-point buttons and toggles.
		sizeText = Screen.height / sizeTextControl;
		GUI.skin.label.fontSize = sizeText;
		GUI.skin.button.fontSize = Screen.height / 12;
		GUI.skin.toggle.fontSize = Screen.height / 12;
		
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
				GUILayout.BeginVertical();
				GUILayout.BeginArea(new Rect(0,Screen.height/7f, Screen.width, Screen.height));
					GUILayout.Label("Ayuda a Nandu a recuperar los huevos robados de sus hermanitos, sin romper ninguno de ellos!");
					
					GUILayout.Space(30f);
					// The toggle reads and writes the global AudioListener.pause flag directly, so
					// no sound state is kept in this component.
					AudioListener.pause = GUILayout.Toggle(AudioListener.pause, "Sonido"); // muestro el toogle del sonido
					GUILayout.Space(15f); // muevo el cursor hacia abajo
					if (GUILayout.Button("Salir"))
					{
						Application.LoadLevel(0);
					}
				GUILayout.EndArea();
				GUILayout.EndVertical();
				
		
	}
}
