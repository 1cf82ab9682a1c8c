/*
 * Keeps the camera following the player: Start captures the horizontal offset, and the camera
 * height tracks the player until the player drops to -2 or lower.
 */
using UnityEngine;

public class SigueCam : MonoBehaviour {
	private float _camPlayerX;
	private float _camPlayerY;
	public GameObject _player;

	// Use this for initialization
	void Start () {
		_camPlayerX = transform.localPosition.x - _player.transform.localPosition.x;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 campos=transform.localPosition;
		campos.x = _player.transform.localPosition.x+_camPlayerX;
		// At player y 1 the camera sits at -2, and at player y -2 or lower it stays fixed at -5.
		if (_player.transform.localPosition.y>-2){
			campos.y = -3+_player.transform.localPosition.y;
		}else{
			campos.y = -5;
		}

		transform.localPosition=campos;
	}
}
