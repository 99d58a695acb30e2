/*
 * Steers a NavMeshAgent back and forth between two targets, unless Attack_on_Player.is_run is
 * false, in which case it sends the agent to a third target. The array needs at least three
 * entries.
 */
using UnityEngine;

public class Enemy_Agent : MonoBehaviour
{
	public Transform[] target;
	NavMeshAgent nav_Agent;
	int move;
	float dist;
	float dist1;
	float dist2;

	// Use this for initialization
	void Start () 
	{
		nav_Agent = GetComponent<NavMeshAgent> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		distance ();
		Enemy_protect ();
		// On the first frame only, target 0 overrides the destinations chosen above; after that,
		// Enemy_protect runs last and wins.
		if (move < 1) 
		{
			nav_Agent.destination = target [0].position;
			move++;
		}
	}
	void distance()
	{
		dist = Vector3.Distance (target [0].position, nav_Agent.transform.position);
		dist1 = Vector3.Distance (target [1].position, nav_Agent.transform.position);
		print ("dis: " + dist);
		if (dist <= 4) 
		{
			nav_Agent.destination = target [1].position;
		}
		
		if (dist1 < 4) 
		{
			nav_Agent.destination = target [0].position;	
		}
	}
	void Enemy_protect()
	{
		dist2 = Vector3.Distance (target [2].position, nav_Agent.transform.position);
		if (Attack_on_Player.is_run==false) 
		{
			nav_Agent.destination = target [2].position;
		}
	}
}
