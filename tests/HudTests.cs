/*
 * Checks the mission HUD scripts: the Scene_5 bomb button and reward, pausing by Escape or the
 * pause button, the pause menu's scene loads, the radar map with its markers and pointers, and the
 * zoom toggle. Each test builds its mission through Scene, calls the UI methods a button would
 * call, presses keys through the host and steps frames. Loads are read back from
 * Application.loadedLevel or loadedLevelName only after a Step, since LoadLevel only records a
 * pending level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests
{
	[Fact]
	public void Scene_5_cleared_spots_show_the_bomb_button_and_the_fourth_bomb_completes_with_the_reward()
	{
		var game = Scene.Mission("Scene_5");
		var health = Scene.Health(game);
		var cash = GameObject.FindGameObjectWithTag("cash");
		// The cash text starts disabled so the reward can be seen enabling it again.
		cash.GetComponent<Text>().enabled = false;
		foreach (var bomb in game.bomb_planted) bomb.SetActive(false);
		var waves = Scene.Obj("Enemies").With<Number_of_Enemies>();
		waves.bomb_btn = game.bomb_btn;
		game.bomb_btn.With<CanvasGroup>().alpha = 0;
		waves.Wire();
		// Reflection gathers every public field named with Enemy_, so all of them can be destroyed
		// at once for the fourth bomb.
		var enemies = typeof(Number_of_Enemies).GetFields().Where(f => f.Name.StartsWith("Enemy_")).Select(f => (GameObject)f.GetValue(waves)).ToList();

		Host.Step();
		Assert.Equal(0, game.bomb_btn.GetComponent<CanvasGroup>().alpha);
		// Clearing Enemy_6 to Enemy_8 shows the bomb button two steps later. Planting then shows
		// bomb_planted[1], and 5.1 units later the button is hidden again.
		foreach (var enemy in new[] { waves.Enemy_6, waves.Enemy_7, waves.Enemy_8 }) Object.Destroy(enemy);
		Host.Step(2);
		Assert.Equal(1, game.bomb_btn.GetComponent<CanvasGroup>().alpha);
		game.which_bomb_planted();
		Assert.True(game.bomb_planted[1].activeSelf);
		Host.Run(5.1f);
		Assert.Equal(0, game.bomb_btn.GetComponent<CanvasGroup>().alpha);
		// Enemy_1 to Enemy_5 clear the second spot, and the static check_bomb reaches 2.
		foreach (var enemy in new[] { waves.Enemy_1, waves.Enemy_2, waves.Enemy_3, waves.Enemy_4, waves.Enemy_5 }) Object.Destroy(enemy);
		Host.Step(2);
		Assert.Equal(2, Number_of_Enemies.check_bomb);
		game.which_bomb_planted();
		Host.Run(5.1f);
		Assert.Equal(0, game.bomb_btn.GetComponent<CanvasGroup>().alpha);

		// Destroying every Enemy_ field brings check_bomb to 4. The fourth plant then pays 10000
		// into Total_points1, shows "$ 10000", rebinds the cash animator once and sets the mission
		// status to 2. The completion dialog appears 131 steps later, and index 6 loads 4.1 units
		// after that.
		foreach (var enemy in enemies) Object.Destroy(enemy);
		Host.Step(2);
		Assert.Equal(4, Number_of_Enemies.check_bomb);
		game.which_bomb_planted();
		Assert.True(game.bomb_planted[3].activeSelf);
		Assert.Equal(10000, PlayerPrefs.GetInt("Total_points1"));
		Assert.Equal("$ 10000", cash.GetComponent<Text>().text);
		Assert.True(cash.GetComponent<Text>().enabled);
		Assert.Equal(1, cash.GetComponent<Animator>().rebinds);
		Assert.Equal(2, Player_Health.check_mission_status);
		Host.Step(131);
		Assert.True(health.mission_comp_dia[0].activeSelf);
		Host.Run(4.1f);
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void Escape_pauses_the_mission_hiding_the_controls_and_Resume_brings_them_back()
	{
		var game = Scene.Mission("Scene_1");
		var controls = GameObject.Find("Game_play");
		Host.Step();

		// Escape stops time and shows the pause dialog. It hides the controls, radar button,
		// crosshair and the player camera's StereoController, and the ad call is logged once.
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.Equal(0, Time.timeScale);
		Assert.True(game.Pause_dia.activeSelf);
		Assert.False(controls.activeSelf || game.Radar_btn.activeSelf || game.aim[0].activeSelf);
		Assert.False(game.playerCam.GetComponent<StereoController>().enabled);
		Assert.True(play_pause_Game.hide_crosshair);
		Assert.Equal(1, Scene.Count("HZInterstitialAd.Show"));

		// Resume_level undoes each of these and also turns the player's RadarSystem back on.
		game.Resume_level();
		Assert.Equal(1, Time.timeScale);
		Assert.False(game.Pause_dia.activeSelf);
		Assert.True(controls.activeSelf && game.Radar_btn.activeSelf && game.aim[0].activeSelf);
		Assert.True(game.playerCam.GetComponent<StereoController>().enabled);
		Assert.True(game.player.GetComponent<RadarSystem>().enabled);
		Assert.False(play_pause_Game.hide_crosshair);
	}

	[Fact]
	public void The_pause_button_stops_time_hides_the_view_and_asks_for_an_ad_and_resumes_on_a_second_press()
	{
		var game = Scene.Mission("Scene_1");
		var cardboard = GameObject.Find("Cardboard");
		// The listener on a Cams-tagged object is expected to be enabled again after the second
		// press.
		var listener = Scene.Obj("Camera", "Cams").With<AudioListener>();
		var pause = Scene.Obj("Pause").With<play_pause_Game>();
		pause.gameObject.With<AudioSource>();
		pause.player = game.player;
		pause.playerCam = game.playerCam;
		pause.gunCam = game.gunCam;
		// Wire fills dialog, Radar_btn, aim and the other empty fields. The dialog is then hidden
		// so the first DoPause can be seen showing it.
		pause.Wire();
		pause.dialog.SetActive(false);
		Host.Step();

		// DoPause toggles: the first call stops time, shows the dialog, hides Cardboard and the
		// radar and logs one ad request, and the second call reverses all of it.
		pause.DoPause();
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.dialog.activeSelf);
		Assert.False(cardboard.activeSelf || pause.Radar_btn.activeSelf);
		Assert.False(game.player.GetComponent<RadarSystem>().enabled);
		Assert.Equal(1, Scene.Count("AdsManager.ShowAdmobInterstitial"));

		pause.DoPause();
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.dialog.activeSelf);
		Assert.False(play_pause_Game.hide_crosshair);
		Assert.True(cardboard.activeSelf && pause.Radar_btn.activeSelf && pause.aim[0].activeSelf && GameObject.Find("Game_play").activeSelf);
		Assert.True(listener.enabled && game.player.GetComponent<RadarSystem>().enabled && game.playerCam.GetComponent<StereoController>().enabled);
	}

	[Fact]
	public void Pause_menu_buttons_load_their_scenes()
	{
		var game = Scene.Mission("Scene_1");
		var pause = Scene.Obj("Pause").With<play_pause_Game>();
		Host.Step();

		// Restart_level reloads Scene_1, so after the Step the old Game_UI compares equal to null
		// and loadedLevel is 1. Its methods can still be called: Next_level then loads index 6,
		// which BuildList names Main_Menu_Scene.
		game.Restart_level();
		Host.Step();
		Assert.True(game == null);
		Assert.Equal(1, Application.loadedLevel);
		game.Next_level();
		Host.Step();
		Assert.Equal(6, Application.loadedLevel);
		game.Home_btn();
		Host.Step();
		Assert.Equal("Level_Selection", Application.loadedLevelName);
		// main_menu on the pause script also loads index 6.
		pause.main_menu();
		Host.Step();
		Assert.Equal(6, Application.loadedLevel);

		// A lone Back_to_menu object answers Escape by loading Main_Menu_Scene.
		Scene.Obj("Back").With<Back_to_menu>();
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.Equal("Main_Menu_Scene", Application.loadedLevelName);

		// Scene_5's Next_level is also expected to lead to index 6.
		Scene.Mission("Scene_5").Next_level();
		Host.Step();
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void The_radar_map_toggles_with_the_main_camera_and_Escape_brings_the_main_camera_back()
	{
		var game = Scene.Mission("Scene_2");
		Host.Step();

		// show_RadarMap swaps the main camera for the map camera and hides the crosshair. Escape
		// swaps back without opening the pause dialog or stopping time, and two calls in a row
		// leave the main camera on.
		game.show_RadarMap();
		Assert.False(game.mainCam.activeSelf);
		Assert.True(game.mapCam.activeSelf);
		Assert.True(play_pause_Game.hide_crosshair);
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.True(game.mainCam.activeSelf);
		Assert.False(game.mapCam.activeSelf);
		Assert.False(game.Pause_dia.activeSelf);
		Assert.Equal(1, Time.timeScale);

		game.show_RadarMap();
		game.show_RadarMap();
		Assert.True(game.mainCam.activeSelf);
		Assert.False(play_pause_Game.hide_crosshair);
	}

	[Fact]
	public void The_radar_keeps_a_marker_for_each_tracked_object_on_its_edge_when_far()
	{
		Scene.Load("Scene_2");
		var radar = Scene.Obj("Radar").With<Radar_pointer>();
		radar.track_objects = new[] { Scene.Obj("Near").At(10, 0, 0), Scene.Obj("Far").At(0, 0, 100) };
		radar.radarPrefab = Scene.Obj("Marker", "Marker");
		// One tracked object is 10 away and the other 100, with the switch distance at 50.
		radar.switch_distance = 50;
		radar.help_transform = Scene.Obj("Help").transform;

		Host.Step();
		// Skip(1) drops the first Marker-tagged object, the prefab itself. That leaves four
		// markers, two per tracked object, on layers 8 and 9, which the stub's LayerMask names
		// Radar and Invisible.
		var markers = GameObject.FindGameObjectsWithTag("Marker").Skip(1).ToArray();
		Assert.Equal(4, markers.Length);
		Assert.Equal(new[] { 8, 9, 9, 8 }, markers.Select(m => m.layer));
		// The far object's visible marker is held at the switch distance, z 50 instead of 100.
		// Once the object moves to z 20, its other marker sits on it on layer 8.
		Assert.Equal(new Vector3(0, 0, 50), markers[3].transform.position);
		radar.track_objects[1].At(0, 0, 20);
		Host.Step();
		Assert.Equal(new Vector3(0, 0, 20), markers[2].transform.position);
		Assert.Equal(8, markers[2].layer);
	}

	[Fact]
	public void Enemy_and_player_pointers_are_drawn_while_the_radar_camera_is_on()
	{
		var game = Scene.Mission("Scene_3");
		var soldier = Scene.Soldier("Enemy_1", game, 0, 20);
		soldier.radar_Cam = game.mapCam;
		game.mapCam.With<Camera>();
		// The map camera, used as the soldier's radar camera, is 100 up and looks straight down.
		game.mapCam.At(0, 100, 0).transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
		soldier.enemy_target = soldier.transform;
		soldier.player_target = game.player.transform;

		Host.Step();
		// Nothing is drawn while the map camera is off. Once it is on, the enemy pointer is drawn
		// first, then the player pointer, and the enemy at z 20 gets the smaller y.
		Assert.Empty(Host.Drawn);
		game.show_RadarMap();
		Host.Step();
		Assert.Equal(new Texture[] { soldier.enemy_pointer, soldier.player_pointer }, Host.Drawn.Select(d => d.image));
		Assert.True(Host.Drawn[0].position.y < Host.Drawn[1].position.y);
	}

	[Fact]
	public void The_zoom_button_narrows_and_restores_the_view()
	{
		var game = Scene.Mission("Scene_1");
		Host.Step();

		// checkCamZoom toggles the static check_zoom and moves the main camera's field of view
		// between 20 and 60. Two Escape presses after zooming leave it unzoomed at 60.
		game.checkCamZoom();
		Assert.True(FPSInputController.check_zoom);
		Assert.Equal(20, Camera.main.fieldOfView);
		game.checkCamZoom();
		Assert.False(FPSInputController.check_zoom);
		Assert.Equal(60, Camera.main.fieldOfView);

		game.checkCamZoom();
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Host.PressKey(KeyCode.Escape);
		Host.Step(2);
		Assert.False(FPSInputController.check_zoom);
		Assert.Equal(60, Camera.main.fieldOfView);
	}
}
