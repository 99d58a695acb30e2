using UnityEngine;

public class look_at_camp : MonoBehaviour {
    public GameObject camp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Re-aims every frame so the object keeps facing camp as either one moves.
        transform.LookAt(camp.transform);
	}
    void LookAtPlayer()
    {
      
        transform.LookAt(camp.transform);
    }

}
