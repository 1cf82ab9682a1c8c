/*
 * Same pause overlay as GUIJuego, with the same labels: clicking Menu sets the flag, and later GUI
 * passes stop time and show the three buttons.
 */
using UnityEngine;

public class GUIJuegoIngles : MonoBehaviour {
	public GUISkin skin;
	bool menu;
	public float posxB=2.5f; //Posicion en X
	public float posyB1= 3;

	
	
	void OnGUI(){
		GUI.skin = skin;
		if(!menu){
			if(GUI.Button(new Rect(Screen.width/posxB,Screen.height/posyB1,Screen.width/4f,Screen.height/8f),"Menu")){
				menu=true;
			}
		}else{
			// This runs on every GUI pass while the menu is open, so each exit button must set
			// timeScale back to 1, or the next scene loads frozen.
			Time.timeScale = 0f;
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);
			GUILayout.BeginVertical();
			GUILayout.BeginArea(new Rect(0,Screen.height/7f,Screen.width,Screen.height));
			if(GUILayout.Button("Regresar")){
				menu=false;
				Time.timeScale = 1f;
			}
			GUILayout.Space(20);
			if(GUILayout.Button("Reiniciar")){
				menu=false;
				Time.timeScale=1f;
				Application.LoadLevel(Application.loadedLevel);
			}
			GUILayout.Space(20);
			if(GUILayout.Button("Salir")){
				menu=false;
				Time.timeScale=1f;
				Application.LoadLevel(0);
			}
			GUILayout.EndArea();
			GUILayout.EndVertical();
		}
	}
}
