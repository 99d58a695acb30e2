// Stand-in for the ad manager SDK, an ad service that is not rebuilt here: each call is written to the log and no ad is shown.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared;
	public string admobIntertitialID;
	public string UnityAdsId;

	public static AdsManager SharedObject()
	{
		if (shared == null) shared = new AdsManager();
		return shared;
	}

	public void Initialize()
	{
		Debug.Log("AdsManager.Initialize " + admobIntertitialID + " " + UnityAdsId);
	}

	public void ShowBanner()
	{
		Debug.Log("AdsManager.ShowBanner");
	}

	public void HideBanner()
	{
		Debug.Log("AdsManager.HideBanner");
	}

	public void ShowAdmobInterstitial()
	{
		Debug.Log("AdsManager.ShowAdmobInterstitial");
	}

	public void ShowUnityADS()
	{
		Debug.Log("AdsManager.ShowUnityADS");
	}
}
