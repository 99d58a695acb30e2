/*
 * Cycles the menu soldier's idle animations by frame count and holds the time scale at 0.55 every
 * frame. Frames 0–399 play Idle and frames above 500 play Idle_Rifle. Above 900 the animations
 * stop and the count restarts.
 */
using UnityEngine;

public class Main_menu_soldier_anim : MonoBehaviour {

	public GameObject enemy;
	int first_anim;
	int second_anim;
	int third_anim;
	// Use this for initialization
	void Start () 
	{ 
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		Time.timeScale = 0.55f;
		if (first_anim < 400) {
			// Layers are set on this object's Animation, while Play and Stop act on enemy's.
			GetComponent<Animation>() ["Idle"].layer = 0;
			enemy.GetComponent<Animation>().Play ("Idle");
		}
		first_anim++;
		if (first_anim > 500) {
			GetComponent<Animation>() ["Idle_Rifle"].layer = 1;
			enemy.GetComponent<Animation>().Play ("Idle_Rifle");
		}
		if (first_anim > 900) {
			GetComponent<Animation>() ["Looking_Around"].layer = 2;
			enemy.GetComponent<Animation>().Stop ("Looking_Around");
			GetComponent<Animation>() ["Idle_Rifle"].layer = 1;
			enemy.GetComponent<Animation>().Stop ("Idle_Rifle");
			first_anim = 0;
		}
	}
}
