/*
 * Keeps a radar marker for each tracked object and pins far ones to the radar's edge. Start builds
 * two prefab copies per object, index-aligned with track_objects; Update moves one onto its object
 * and uses layers to show either it or the edge copy.
 */
using UnityEngine;
using System.Collections.Generic;

public class Radar_pointer : MonoBehaviour {
	
	public GameObject[] track_objects ;
	List<GameObject> Radar_objects ;
	List<GameObject> borderObject ;
	public GameObject radarPrefab ;
	public float switch_distance;
	public Transform help_transform;
	float speed =1.0f;
	void Start()
	{
		CreatedObjects();
	}
	
	/// <summary>
	/// checks for objects nearby in range
	/// </summary>
	void Update()
	{
		for (int i = 0; i < Radar_objects.Count; i++) {
			if(track_objects[i] != null) Radar_objects[i].transform.position = track_objects[i].transform.position;
			// Beyond switch_distance the edge copy is shown instead, that far toward the marker.
			// Example: switch_distance 50, object 80 away, edge copy sits 50 along that direction.
			if(Vector3.Distance(Radar_objects[i].transform.position,transform.position) > switch_distance){
				
				help_transform.LookAt(Radar_objects[i].transform);
				borderObject[i].transform.position = transform.position + help_transform.forward * switch_distance;
				borderObject[i].layer = LayerMask.NameToLayer("Radar");
				Radar_objects[i].layer = LayerMask.NameToLayer("Invisible");
			}
			else{
				borderObject[i].layer = LayerMask.NameToLayer("Invisible");
				Radar_objects[i].layer = LayerMask.NameToLayer("Radar");
			}
		}
	}
	public void CreatedObjects()
	{
		Radar_objects = new List<GameObject> ();
		borderObject = new List<GameObject> ();
		foreach (GameObject go in track_objects) {
			
			Radar_objects.Add ((GameObject)Instantiate(radarPrefab, go.transform.position, Quaternion.identity));

			borderObject.Add ((GameObject)Instantiate(radarPrefab, go.transform.position, Quaternion.identity));

		}
	}
}
