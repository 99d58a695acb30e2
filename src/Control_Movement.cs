/*
 * Moves an enemy forward once it nears one of two marker objects, hiding the marker it reached.
 * Two static counters act as latches: they are shared by every instance and reset in Start.
 */
using UnityEngine;

public class Control_Movement : MonoBehaviour 
{
	public GameObject enemy;
	public GameObject point;
	public GameObject[] points;
	public static int move_to=0;
	public static int move_to1;
	private float speed=0.6f;
	private float speed1=0.6f;
	
	// Use this for initialization
	void Start () 
	{
		move_to = 0;
		move_to1 = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Vector3.Distance(enemy.transform.position,point.transform.position)<5)
		{
			point.SetActive(false);
			move_to++;
		}
		else if(Vector3.Distance(enemy.transform.position,points[0].transform.position)<4)
		{
			points[0].SetActive(false);
			move_to1++;
		}
		if(move_to > 0)
		{
			enemy.transform.Translate(0,0,speed*Time.deltaTime);
			// Clamped back to 1 because the distance test can keep incrementing while the enemy
			// stays near the marker.
			move_to = 1;
		}
		else if(move_to1 > 0)
		{
			enemy.transform.Translate(0,0,speed1*Time.deltaTime);
			move_to1 = 1;
		}
	}
}
