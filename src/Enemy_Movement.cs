/*
 * Drives enemy movement and animation by scene name and object name. Scene_4 and Scene_5 enemies
 * walk forward at 2 units per second. In Scene_2, some named enemies clear the shared
 * Attack_on_Player.get_Alert flag and take a running step. Scene_4 also starts the walking
 * animation.
 */
using UnityEngine;

public class Enemy_Movement : MonoBehaviour 
{
	private float rotationSpeed = 6;
	public float accelerate = 1.8f;
	private float walk_speed=2.0f;
	private float running_speed=1.0f;
	public GameObject enemy;
	public GameObject base_entrance;
	public GameObject player;
	public Transform wayPoint;
	public GameObject fire_position;
	private int currentWayPoint;
	private float dist;
	private int check_fire1;
	public bool check_fire;

	void Start () 
	{
		if (Application.loadedLevelName == "Scene_2") 
		{
			if(this.gameObject.name=="Enemy_1.3" || this.gameObject.name=="Enemy_1.4" || this.gameObject.name=="Enemy_1.5")
			{
				Attack_on_Player.get_Alert=false;
			}
			// The else pairs only with this test, so Enemy_1.3 to 1.5 also play Walk_Rifle.
			if(this.gameObject.name=="Enemy_2.3" || this.gameObject.name=="Enemy_2.4" || this.gameObject.name=="Enemy_2.5")
			{
				Attack_on_Player.get_Alert=false;
			}
			else
			{
				enemy.GetComponent<Animation>().Play("Walk_Rifle");
			}
		}
		if (Application.loadedLevelName == "Scene_4") 
		{
			enemy.GetComponent<Animation>().Play("Walk_Rifle");
		}
	}
	
	void Update ()
	{
		if (Application.loadedLevelName == "Scene_2") 
		{
			if(this.gameObject.name=="Enemy_1.3" || this.gameObject.name=="Enemy_1.4" || this.gameObject.name=="Enemy_1.5")
			{
				enemy.transform.Translate (0,0,running_speed*Time.deltaTime);
			}
			// The else below pairs only with the 2.6–2.8 test. Names 1.3–1.8 therefore also take
			// the walk step and advance 1.0 + 2.0 = 3 units per second.
			if(this.gameObject.name=="Enemy_1.6" || this.gameObject.name=="Enemy_1.7" || this.gameObject.name=="Enemy_1.8")
			{
				Attack_on_Player.get_Alert=false;
				enemy.transform.Translate (0,0,running_speed*Time.deltaTime);
			}
			if(this.gameObject.name=="Enemy_2.6" || this.gameObject.name=="Enemy_2.7" || this.gameObject.name=="Enemy_2.8")
			{
				Attack_on_Player.get_Alert=false;
				enemy.transform.Translate (0,0,running_speed*Time.deltaTime);
			}
			else
			{
				enemy.transform.Translate (0,0,walk_speed*Time.deltaTime);
			}
		}
		// Scene_5 gets movement but no animation from Start.
		if (Application.loadedLevelName == "Scene_4"||Application.loadedLevelName=="Scene_5") 
		{
			enemy.transform.Translate (0,0,walk_speed*Time.deltaTime);
		}
	}
}
