/*
 * Checks the splash order: ad setup is the first logged call with one banner, one interstitial
 * comes at two seconds, and the main menu is loaded by 4.1 seconds without a second interstitial.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void Splash_sets_up_ads_shows_the_banner_asks_for_one_interstitial_and_loads_the_main_menu()
	{
		Scene.Load("Splash_Scene");
		var splash = Scene.Obj("Splash");
		splash.With<adsShow>();
		splash.With<Loading_splash>();

		Host.Step();
		Assert.Equal("AdsManager.Initialize", Host.Log[0].Split(' ')[0]);
		Assert.Equal(1, Scene.Count("AdsManager.ShowBanner"));
		Host.Run(1.9f);
		Assert.Equal(0, Scene.Count("AdsManager.ShowAdmobInterstitial"));
		Host.Run(0.2f);
		Assert.Equal(1, Scene.Count("AdsManager.ShowAdmobInterstitial"));
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(2);
		Assert.Equal("Main_Menu_Scene", Application.loadedLevelName);
		Assert.Equal(1, Scene.Count("AdsManager.ShowAdmobInterstitial"));
	}
}
