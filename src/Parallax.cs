using UnityEngine;

/// <summary>
/// Keeps the background at a fixed x offset from the player while scrolling its texture.
/// </summary>
public class Parallax : MonoBehaviour {
	
	public GameObject _player;
	public float velX; //velocidad horizontal
	private float _posX; 
	private float _difPlayerX;
	// Use this for initialization
	void Start () {
		// The offset is captured once at start and kept from then on.
		_difPlayerX = transform.localPosition.x - _player.transform.localPosition.x;
	}
	
	// Update is called once per frame
	void Update () {
		_posX = _player.transform.localPosition.x;
		// The texture offset grows with the player's x; for example, a velX of 0.1 at x = 20 gives
		// an offset of 2.
		renderer.material.mainTextureOffset = new Vector2 (velX * _posX, 0);
		Vector3 pos=transform.localPosition;
		pos.x = _player.transform.localPosition.x+_difPlayerX;
		transform.localPosition=pos;

	
}
}
