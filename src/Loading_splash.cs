using UnityEngine;

public class Loading_splash : MonoBehaviour {

	bool check_add = true;

	// Use this for initialization
	void Start () {
	
		Invoke ("showadds_at_start", 2.0f);
		Invoke ("load_main_menu", 4);
		AdsManager.SharedObject().ShowBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showadds_at_start()
	{
		if (check_add) {
			AdsManager.SharedObject ().ShowAdmobInterstitial ();
			check_add = false;
		}
	}

	public void load_main_menu()
	{
	
		Application.LoadLevel (6);
	}

}
