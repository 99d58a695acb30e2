/*
 * Two seconds after Start, calls call_Vast3D on the assigned CallAdManager.
 */
using UnityEngine;
using System.Collections;

public class experianceAds : MonoBehaviour {
	public CallAdManager myObj;
	// Use this for initialization
	void Start () {
		StartCoroutine ("waitTime");
	}




	IEnumerator waitTime()
	{
		yield return new WaitForSeconds (2f);
		myObj.call_Vast3D ();

	}
}
