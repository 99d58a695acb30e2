/*
 * Sets the shared AdsManager's placeholder ad IDs in Awake, then exposes methods that show either
 * a Unity Ads ad or an AdMob interstitial.
 */
using UnityEngine;

public class adsShow : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        AdsManager mgr = AdsManager.SharedObject();

        mgr.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
        mgr.UnityAdsId = "YOUR_UNITY_ADS_ID";
        // The IDs are assigned first so Initialize sees them.
        mgr.Initialize();
    }
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void callUnityAds()
    {
        AdsManager.SharedObject().ShowUnityADS();
    }

    public void AdmobInterstital()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
}
