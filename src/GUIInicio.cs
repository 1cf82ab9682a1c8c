/*
 * Draws the start menu each frame: a title label over three stacked buttons that load scene 1,
 * load scene 2 or quit. Awake finds the tagged ad component, then Start shows its banner and sets
 * text and gap sizes from the screen height.
 */
using UnityEngine;

public class GUIInicio : MonoBehaviour {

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
		// Integer division: on an 800-pixel-high screen the gap is 800/36 = 22 and the button font
		// is 800/12 = 66, and labels get 7 more.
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
