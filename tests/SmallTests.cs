/*
 * Drives small scene components through a simulated host: each test loads a scene, builds named
 * objects with components, feeds input or time through Host, and reads back transforms, statics,
 * the loaded level or counts of logged calls. Host.Step advances frames and Host.Run advances
 * seconds, so asserted numbers depend on those counts.
 */
using UnityEngine;
using Xunit;

public class SmallTests
{
	[Fact]
	public void A_swipe_moves_the_camera_against_it_by_10_for_touch_and_15_for_the_mouse()
	{
		Scene.Load("Scene_2");
		var screen = Scene.Obj("Swipe").With<Scrolling_screen>();
		screen.cam = Scene.Obj("Camera");

		// The first swipe is mostly vertical (dx 10, dy 200); the second runs left by 200 and
		// raises camera x by 10, so the camera moves against the swipe.
		Host.Touch(new Vector2(100, 100), TouchPhase.Began);
		Host.Step();
		Host.Touch(new Vector2(110, 300), TouchPhase.Ended);
		Host.Step();
		Assert.Equal(new Vector3(0, 0, -10), screen.cam.transform.position);
		Host.Touch(new Vector2(300, 100), TouchPhase.Began);
		Host.Step();
		Host.Touch(new Vector2(100, 100), TouchPhase.Ended);
		Host.Step();
		Assert.Equal(new Vector3(10, 0, -10), screen.cam.transform.position);

		// The mouse path needs Swipe called by hand after each frame; dragging down by 200 moves
		// camera z from -10 to 5, a step of 15.
		Host.MouseButton(0, true, new Vector3(100, 300, 0));
		Host.Step();
		screen.Swipe();
		Host.MouseButton(0, false, new Vector3(100, 100, 0));
		Host.Step();
		screen.Swipe();
		Assert.Equal(new Vector3(10, 0, 5), screen.cam.transform.position);
	}

	[Fact]
	public void The_HUD_follows_the_head_and_the_small_trackers_follow_their_targets()
	{
		Scene.Load("Scene_1");
		var head = Scene.Obj("Head").At(0, 1, 0);
		head.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		var hud = Scene.Obj("HUD").With<FollowTransformUI>();
		hud.targetTransform = head.transform;
		var looker = Scene.Obj("Looker").With<look_at_camp>();
		looker.camp = Scene.Obj("Camp").At(10, 0, 0);
		var map = Scene.Obj("MapCam").At(1, 2, 3).With<Move_RadarMapCam>();
		var lerp = Scene.Obj("Lerp").With<testeeee>();

		// One frame is enough for the HUD to take the head's yaw of 90, for the looker to face the
		// camp at +x, and for the radar camera's z to drop from 3 to 0.
		Host.Step();
		Assert.InRange(hud.transform.eulerAngles.y, 89.9f, 90.1f);
		Assert.True(Vector3.Distance(looker.transform.forward, new Vector3(1, 0, 0)) < 1e-3f);
		Assert.Equal(new Vector3(1, 2, 0), map.transform.position);
		Assert.InRange(lerp.transform.position.x, 10.8f, 10.9f);

		// After one second the HUD yaw lies between 110 and 150, so it eases toward the head's new
		// 150 rather than snapping.
		head.At(5, 1, 0).transform.rotation = Quaternion.Euler(new Vector3(0, 150, 0));
		Host.Run(1);
		Assert.InRange(hud.transform.eulerAngles.y, 110, 150);
		Assert.InRange(hud.transform.position.x, 4.9f, 5);
		Assert.Equal(20, lerp.transform.position.x);
	}

	[Fact]
	public void Calliberate_zeroes_the_tilt_and_the_velocity_minimizer_goes_kinematic_for_a_moment()
	{
		Scene.Load("Scene_1");
		var calibrator = Scene.Obj("Calibrator").With<AccelerometerCalibrator>();
		var body = Scene.Obj("Body").With<velocityMinimizer>();
		body.gameObject.With<Rigidbody>();
		Host.Tilt(new Vector3(0.2f, 0.3f, -1));

		// The tilt reads back raw until Calliberate, after which the same tilt reads zero.
		Host.Step();
		Assert.Equal(new Vector3(0.2f, 0.3f, -1), AccelerometerCalibrator.CalliberatedInput);
		AccelerometerCalibrator.Calliberate();
		Host.Step();
		Assert.Equal(Vector3.zero, AccelerometerCalibrator.CalliberatedInput);

		// Force (3,4,0) has length 5; the asserted velocity (0.6,0.8,0) is its direction at length
		// 1.
		body.Invoke("off", 0);
		Host.Step();
		Assert.True(body.GetComponent<Rigidbody>().isKinematic);
		Host.Run(0.35f);
		Assert.False(body.GetComponent<Rigidbody>().isKinematic);
		body.GetComponent<Rigidbody>().AddForce(new Vector3(3, 4, 0));
		Host.Step();
		Assert.Equal(new Vector3(0.6f, 0.8f, 0), body.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void The_menu_soldier_slows_time_and_cycles_its_idle_animations()
	{
		Scene.Load("Main_Menu_Scene");
		var soldier = Scene.Obj("Soldier").With<Main_menu_soldier_anim>();
		soldier.gameObject.With<Animation>();
		soldier.enemy = Scene.Obj("Model");
		var model = soldier.enemy.With<Animation>();

		// The model plays Idle, then Idle_Rifle after 500 frames, nothing after 400 more, and Idle
		// one frame later.
		Host.Step();
		Assert.Equal(0.55f, Time.timeScale);
		Assert.Equal("Idle", model.playing);
		Host.Step(500);
		Assert.Equal("Idle_Rifle", model.playing);
		Assert.Equal(1, soldier.GetComponent<Animation>()["Idle_Rifle"].layer);
		Host.Step(400);
		Assert.Null(model.playing);
		Host.Step();
		Assert.Equal("Idle", model.playing);
	}

	[Fact]
	public void VR_ads_are_asked_for_after_two_seconds_and_the_ad_scene_loads_after_a_minute()
	{
		Scene.Load("Main_Menu_Scene");
		var sky = Scene.Obj("Sky").With<VirtualSkyAdLoader>();
		sky.cam = Scene.Obj("Cam");
		var ads = sky.cam.With<CallAdManager>();
		Scene.Obj("Experience").With<experianceAds>().myObj = ads;
		Scene.Obj("AdTimer").With<test>();

		// The runs bring the clock to 1.9 and 2.1 seconds around the ad request, then to 59.9 and
		// 60.1 around the scene change.
		Host.Run(1.9f);
		Assert.DoesNotContain("CallAdManager.call_Vast2D", Host.Log);
		Host.Run(0.2f);
		Assert.Equal(1, Scene.Count("CallAdManager.call_Vast2D"));
		Assert.Equal(1, Scene.Count("CallAdManager.call_Vast3D"));
		sky.ShowAd();
		Assert.Equal(1, Scene.Count("CallAdManager.call_ShowCachedAd"));
		Host.Run(57.8f);
		Assert.Equal("Main_Menu_Scene", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("adScene", Application.loadedLevelName);
	}
}
