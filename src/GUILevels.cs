/*
 * Level-select column: buttons for levels 1 to 3 load scenes 3, 4 and 5, and Salir returns to
 * scene 0. Start derives the font size and gaps from the screen height, and OnGUI applies them to
 * buttons, labels and toggles.
 */
using UnityEngine;

public class GUILevels : MonoBehaviour {
	public GUISkin skin;
	int sizeText;
	int sizeSpace;
	//Tamaño del texto y espacio en blanco automatico
	int sizeTextControl=12;
	public float posxB=2.5f; //Posicion en X
	public float posyB1= 7;
	public float posyB2= 5;
	public float posyB3= 7;
	public float posyB4= 1.9f;
	
	void Awake() {
	}
	
	void Start () {
		
		sizeSpace=Screen.height/(sizeTextControl*3);
		sizeText =Screen.height/(sizeTextControl);
		
	}
	
	
	void Update () {
	}
	
	void OnGUI(){
		GUI.skin=skin;
		GUI.skin.button.fontSize=sizeText;
		GUI.skin.label.fontSize=sizeText;
		GUI.skin.toggle.fontSize=sizeText;
		GUILayout.BeginVertical();
		// The area is a third of the screen wide and starts at width/2 - width/6, so it is
		// centered, and it begins a seventh of the way down.
		GUILayout.BeginArea(new Rect(Screen.width/2f-Screen.width/6f,Screen.height/7f,Screen.width/3f,Screen.height));


		if(GUILayout.Button ("Nivel 1")){
			Application.LoadLevel(3);
		}
		GUILayout.Space(sizeSpace);
		if(GUILayout.Button("Nivel 2")){
			Application.LoadLevel(4);
		}
		GUILayout.Space(sizeSpace);
		if(GUILayout.Button ("Nivel 3")){
			Application.LoadLevel(5);
		}
		GUILayout.Space(sizeSpace);
		if(GUILayout.Button ("Salir")){
			Application.LoadLevel(0);
		}
		GUILayout.EndArea();
		GUILayout.EndVertical();
	}
}
