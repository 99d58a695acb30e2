/*
 * Each frame, measures the distance from the player to the enemy area and switches on fixed groups
 * from the Enemy array as the player comes closer, raising the shared in_range flag. The five
 * checks run in order against the same distance, with thresholds of 30, 15, 35, 20 and 35 units.
 * Objects are only ever switched on, so enemies stay active after the player moves away.
 */
using UnityEngine;

public class find_Enemy_player_range : MonoBehaviour {

    public GameObject player;
    public GameObject enemy_area;
    public GameObject[] Enemy;
    float dist;
    float dist1;
    /// <summary>
    /// Static, so all instances and other scripts share it; in this class only Start sets it back
    /// to false.
    /// </summary>
    public static bool in_range = false;
	// Use this for initialization
	void Start () {
        in_range = false;
	}
	
	// Update is called once per frame
	void Update () {
       
        check_distance_point1();
        check_distance_point2();
        check_distance_point3();
        check_distance_point4();
        // Within 35 units this last check activates Enemy[0] to Enemy[5], so the array needs at
        // least six entries. At 25 units, for example, checks 1, 3 and 5 all fire and all six end
        // up active.
        check_distance_point5();
	}
    void check_distance_point1()
    {
        dist = Vector3.Distance(player.transform.position, enemy_area.transform.position);
        print("enemy: " + dist);
        if (dist < 30)
        {
            
            in_range = true;
            Enemy[0].SetActive(true);
            Enemy[1].SetActive(true);
            Enemy[2].SetActive(true);
        }
     }
    void check_distance_point2()
    {
        dist1 = Vector3.Distance(player.transform.position, enemy_area.transform.position);
        if (dist1 < 15)
        {
            Enemy[0].SetActive(true);
            Enemy[1].SetActive(true);
            Enemy[2].SetActive(true);
            Enemy[3].SetActive(true);
            Enemy[4].SetActive(true);
            in_range = true;
        }
    }
    void check_distance_point3()
    {
        dist1 = Vector3.Distance(player.transform.position, enemy_area.transform.position);
        if (dist1 < 35)
        {
            Enemy[0].SetActive(true);
            Enemy[1].SetActive(true);
            Enemy[2].SetActive(true);
            Enemy[3].SetActive(true);
            in_range = true;
        }
    }
    void check_distance_point4()
    {
        dist1 = Vector3.Distance(player.transform.position, enemy_area.transform.position);
        if (dist1 < 20)
        {
            Enemy[0].SetActive(true);
            Enemy[1].SetActive(true);
            in_range = true;
        }
    }
    void check_distance_point5()
    {
        dist1 = Vector3.Distance(player.transform.position, enemy_area.transform.position);
        if (dist1 < 35)
        {
            Enemy[0].SetActive(true);
            Enemy[1].SetActive(true);
            Enemy[2].SetActive(true);
            Enemy[3].SetActive(true);
            Enemy[4].SetActive(true);
            Enemy[5].SetActive(true);
            in_range = true;
           
        }
    }

}
