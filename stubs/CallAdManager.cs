// Stand-in for the VR ad SDK's ad manager, an ad service that is not rebuilt here: each call is written to the log and no ad is shown.
using UnityEngine;

public class CallAdManager : MonoBehaviour
{
	public void call_Vast2D()
	{
		Debug.Log("CallAdManager.call_Vast2D");
	}

	public void call_Vast3D()
	{
		Debug.Log("CallAdManager.call_Vast3D");
	}

	public void call_ShowCachedAd()
	{
		Debug.Log("CallAdManager.call_ShowCachedAd");
	}
}
