using UnityEngine;

public class VirtualSkyAdLoader : MonoBehaviour {
    public GameObject cam;
	// Use this for initialization
	void Start () {
	
        // The ad is requested two seconds after Start. cam must carry a CallAdManager.
        Invoke("LoadAd",2f);
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void LoadAd() {
        cam.GetComponent<CallAdManager>().call_Vast2D();
       
    }

    public void ShowAd() {
        cam.GetComponent<CallAdManager>().call_ShowCachedAd();
    }
}
