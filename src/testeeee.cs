using UnityEngine;

public class testeeee : MonoBehaviour {
	public float minimum = 10.0f;
	public float maximum = 20.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = new Vector3 (Mathf.Lerp(minimum,maximum,Time.time*5),0,0);
		print ("" + transform.position.x);
	}
	
}
