/*
 * Each late frame it sets z to 0 and keeps x and y.
 */
using UnityEngine;

public class Move_RadarMapCam : MonoBehaviour {
	public Transform canvas;
	void LateUpdate () {  
		transform.position =  new Vector2 (transform.position.x, transform.position.y);
	}
}
