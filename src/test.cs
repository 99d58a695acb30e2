using UnityEngine;

public class test : MonoBehaviour {
    bool check_add = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        Invoke("load_add", 60.0f);
	}

    public void load_scene()
    {
        Application.LoadLevel(1);
    }
    /// <summary>
    /// adScene must be listed in the build settings to load by name.
    /// </summary>
    public void load_add()
    {
        Application.LoadLevel("adScene");
    }
}
