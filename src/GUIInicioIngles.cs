/*
 * Same start menu as GUIInicio, with the same labels and scene numbers. Awake fetches the tagged
 * ad component, Start shows the banner and sizes text from the screen height, and OnGUI draws the
 * title and three buttons.
 */
using UnityEngine;

public class GUIInicioIngles : MonoBehaviour {
	
	public GUISkin skin;
	int sizeText;
	int sizeSpace;
	AdMobScript admob;
	//Tamaño del texto y espacio en blanco automatico
	int sizeTextControl=12;
	
	public float posxB=4; //Posicion en X
	public float posyB1= 4;
	public float posyB2= 4;

void Awake() {
			admob = GameObject.FindGameObjectWithTag("AdmobObject").GetComponent<AdMobScript>();
	}
	
	void Start () {
		admob.ShowBanner();
		// Start must run before the first OnGUI for these sizes to be set, and they stay fixed if
		// the screen height later changes.
		sizeSpace=Screen.height/(sizeTextControl*3);
		sizeText =Screen.height/(sizeTextControl);
	}
	
	
	void Update () {
		
	}
	
	void OnGUI(){
		GUI.skin=skin;
		GUI.skin.button.fontSize=sizeText;
		GUI.skin.label.fontSize=sizeText+7;
		GUILayout.BeginVertical();
		GUI.Label(new Rect(Screen.width/2f-Screen.width/4f,Screen.height/(14f),Screen.width/(2f),Screen.height/(6f)),"Nandu Eggs");
		GUILayout.BeginArea(new Rect(Screen.width/2f-Screen.width/6f,Screen.height/4f,Screen.width/3f,Screen.height));
		GUILayout.Space(sizeSpace);
		GUILayout.Space(sizeSpace);

		if(GUILayout.Button ("Jugar")){
			Application.LoadLevel(1);
		}
		GUILayout.Space(sizeSpace);
		if(GUILayout.Button("Ayuda")){
			Application.LoadLevel(2);
		}
		GUILayout.Space(sizeSpace);
		if(GUILayout.Button ("Salir")){
			Application.Quit();
		}
		GUILayout.EndArea();
		GUILayout.EndVertical();
	}
}
