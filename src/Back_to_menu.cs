using UnityEngine;

public class Back_to_menu : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape loads the scene at build index 6, so the build order of scenes decides where
			// this goes.
			Application.LoadLevel(6);
		}
	}
}
