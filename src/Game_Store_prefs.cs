using UnityEngine;

public class Game_Store_prefs : MonoBehaviour {

	/// <summary>
	/// Public, so it can be set in the inspector or by other scripts.
	/// </summary>
	public GameObject buy_btn;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
