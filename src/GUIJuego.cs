/*
 * Pause overlay: a Menu button sets the flag, and while the flag is set, OnGUI freezes time and
 * draws a full-screen box with buttons to resume, restart the current scene or go to scene 0, each
 * setting timeScale back to 1 first.
 */
using UnityEngine;

public class GUIJuego : MonoBehaviour {
	public GUISkin skin;
	bool menu;
	public float posxB=2.5f; //Posicion en X
	public float posyB1= 3;


void OnGUI(){
	GUI.skin = skin;
	if(!menu){
		// On a 1920-wide screen, posxB 2.5 puts the button at x 768.
		if(GUI.Button(new Rect(Screen.width/posxB,Screen.height/posyB1,Screen.width/4f,Screen.height/8f),"Menu")){
			menu=true;
		}
	}else{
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
