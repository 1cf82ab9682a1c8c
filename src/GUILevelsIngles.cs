/*
 * Same level menu as GUILevels, with the same labels and the same target scenes 3, 4, 5 and 0.
 */
using UnityEngine;

public class GUILevelsIngles : MonoBehaviour {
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
		
		// Both values use integer division, so on a 720-pixel screen the gap is 720/36 = 20 and
		// the font is 720/12 = 60. The sizes do not change after Start.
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
