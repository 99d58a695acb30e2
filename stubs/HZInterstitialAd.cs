// Stand-in for Heyzap's interstitial ad SDK, an ad service that is not rebuilt here: the call is written to the log and no ad is shown.
using UnityEngine;

namespace Heyzap
{
	public class HZInterstitialAd
	{
		public static void Show()
		{
			Debug.Log("HZInterstitialAd.Show");
		}
	}
}
