/*
 * Drives the enemy scripts through small built scenes and checks where soldiers walk, which clip
 * they play, when they fire, and how the wave, spot and range scripts switch enemies on. Each test
 * first loads a scene through Scene, which resets the game scripts' static fields and the host. It
 * then wires only the objects the script under test reads, and advances with Host.Step or Host.Run
 * before asserting. A shot from the player into an object tagged wall is what raises the alert.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// Turns a flat list of x,z pairs into point transforms at y 0, so Points(0, 10, 0, -10) gives
	/// two points, at z 10 and z -10. An odd trailing value is dropped by the integer division.
	/// </summary>
	static Transform[] Points(params float[] xz) => Enumerable.Range(0, xz.Length / 2).Select(i => Scene.Obj("Point").At(xz[2 * i], 0, xz[2 * i + 1]).transform).ToArray();

	[Fact]
	public void Scene_2_soldier_patrols_between_the_doors_runs_to_cover_on_alert_and_fires_from_there()
	{
		var game = Scene.Mission("Scene_2");
		var soldier = Scene.Soldier("Enemy_1", game, 0, 0);
		// Targets 0 and 1 are the patrol ends at z 10 and z -10. Target 2, at x 30, is where the
		// soldier is expected to take cover after the alert, and target 3, at x -30, is where it
		// goes later.
		soldier.target = Points(0, 10, 0, -10, 30, 0, -30, 0);
		var model = soldier.enemy.GetComponent<Animation>();

		// The soldier should be past z 4 heading to the first point, then back under z 2 heading
		// to the second, still walking with the rifle.
		Host.Run(1.5f);
		Assert.True(soldier.transform.position.z > 4);
		Host.Run(3);
		Assert.True(soldier.transform.position.z < 2);
		Assert.Equal("Walk_Rifle", model.playing);

		// A wall-tagged object straight ahead at z 5 turns the player's shot into a miss, which
		// raises the alert. After the next Step the soldier must be running, at speed 4.
		Scene.Enemy("wall", 5);
		game.player.GetComponent<GunHanddle>().Shoot();
		Host.Step();
		Assert.Equal("Run_Rifle", model.playing);
		Assert.Equal(4, soldier.GetComponent<NavMeshAgent>().speed);
		// Nine more units bring it within 1.6 of its cover, where it fires and its first health
		// bar image is below 1.
		Host.Run(9);
		Assert.True(Vector3.Distance(soldier.transform.position, soldier.target[2].position) < 1.6f);
		Assert.True(soldier.check_fire);
		Assert.Equal("Shot_Rifle0", model.playing);
		Assert.True(soldier.health_bar[0].fillAmount < 1);
		// After a long stay it reaches the fourth point, and three units later it is more than 4
		// away again.
		Host.Run(16);
		Assert.True(Vector3.Distance(soldier.transform.position, soldier.target[3].position) < 1.6f);
		Host.Run(3);
		Assert.True(Vector3.Distance(soldier.transform.position, soldier.target[3].position) > 4);
	}

	[Fact]
	public void Scene_4_soldier_walks_until_the_player_is_in_range_then_stops_and_fires()
	{
		var game = Scene.Mission("Scene_4");
		var soldier = Scene.Soldier("Enemy_2", game, 0, 40);
		// Turned 180 degrees about y, the model walks down z from 40.
		soldier.enemy.At(0, 0, 40).transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));

		Host.Run(1);
		Assert.InRange(soldier.enemy.transform.position.z, 37.5f, 38.5f);
		Assert.False(soldier.check_fire);
		// By 11.5 in all it has stopped between z 19 and 20, with its Enemy_Movement off and
		// firing.
		Host.Run(10.5f);
		Assert.True(soldier.check_fire);
		Assert.False(soldier.enemy.GetComponent<Enemy_Movement>().enabled);
		Assert.InRange(soldier.enemy.transform.position.z, 19, 20);
		int hits = soldier.GetComponent<AudioSource>().played.Count;
		Assert.True(hits > 0);
		// Each clip recorded by the soldier's AudioSource counts as a hit worth 0.05 of the bar,
		// so three plays leave 0.85, compared to three decimals.
		Assert.Equal(1 - 0.05f * hits, soldier.health_bar[0].fillAmount, 3);
	}

	[Fact]
	public void Scene_3_tower_guards_fire_in_turn_once_alerted()
	{
		var game = Scene.Mission("Scene_3");
		var first = Scene.Soldier("Enemy_1", game, -5, 30);
		var second = Scene.Soldier("Enemy_2", game, 5, 30);
		Host.Step();
		Host.Run(1);
		Assert.False(first.check_fire);

		Scene.Enemy("wall", 5);
		game.player.GetComponent<GunHanddle>().Shoot();
		// After the alert the first guard fires within 0.6 while the second is in its Down clip.
		// By 3.1 the first has stopped, and by 6.1 the second fires.
		Host.Run(0.6f);
		Assert.True(first.check_fire);
		Assert.False(second.check_fire);
		Assert.Equal("Down", second.enemy.GetComponent<Animation>().playing);
		Host.Run(2.5f);
		Assert.False(first.check_fire);
		Host.Run(3);
		Assert.True(second.check_fire);
	}

	[Fact]
	public void Enemy_Agent_patrols_and_takes_cover_and_Control_Movement_walks_on_from_its_point()
	{
		Scene.Load("Scene_2");
		var agent = Scene.Obj("Agent").With<Enemy_Agent>();
		agent.gameObject.With<NavMeshAgent>();
		agent.target = Points(0, 10, 0, -10, 20, 0);
		var walker = Scene.Obj("Walker").With<Control_Movement>();
		walker.enemy = Scene.Obj("Soldier");
		walker.point = Scene.Obj("Point").At(0, 0, 3);
		walker.points = new[] { Scene.Obj("Far").At(0, 0, 50) };

		Host.Run(1.5f);
		Assert.True(agent.transform.position.z > 4.5f);
		Host.Run(2);
		Assert.True(agent.transform.position.z < 3);
		// Clearing the static is_run flag by hand stands in for the alert. The agent should then
		// head toward the third point, past x 2.
		Attack_on_Player.is_run = false;
		Host.Run(1);
		Assert.True(agent.transform.position.x > 2);

		// Control_Movement should have switched its point object off and left the soldier just
		// short of z 3.
		Assert.False(walker.point.activeSelf);
		Assert.InRange(walker.enemy.transform.position.z, 2.6f, 2.8f);
	}

	/// <summary>
	/// The player input, the camera listener and the gameplay canvas start off, so the spot choice
	/// can be seen turning them back on. Wire makes the enemies and the player spot, which then
	/// start inactive.
	/// </summary>
	static Select_Spot_to_Shoot Spots()
	{
		Scene.Load("Scene_2");
		Scene.Obj("Right_spot");
		Scene.Obj("Left_spot");
		var spots = Scene.Obj("Spots").With<Select_Spot_to_Shoot>();
		spots.player = Scene.Obj("Player");
		spots.player.With<FPSInputController>().enabled = false;
		spots.camera = Scene.Obj("Camera");
		spots.camera.With<AudioListener>().enabled = false;
		spots.Gameplay = Scene.Obj("Gameplay");
		spots.Gameplay.With<CanvasGroup>().alpha = 0;
		spots.Wire();
		foreach (var enemy in spots.Enemies.Append(spots.spot1_Player)) enemy.SetActive(false);
		Host.Step();
		return spots;
	}

	[Fact]
	public void Choosing_the_right_spot_fades_hands_control_to_the_player_and_wakes_its_enemies()
	{
		var spots = Spots();

		spots.select_spot1();
		Assert.True(spots.fadeIn.activeSelf);
		Assert.True(spots.Enemies.Take(3).All(e => e.activeSelf));
		Assert.False(spots.Enemies[3].activeSelf);
		// Choosing the right spot should leave no object named Right_spot.
		Assert.Null(GameObject.Find("Right_spot"));
		// After 37 steps the player spot is still off. On the 38th it comes on, with the move
		// camera off, gameplay visible, and input and listener back.
		Host.Step(37);
		Assert.False(spots.spot1_Player.activeSelf);
		Host.Step();
		Assert.True(spots.spot1_Player.activeSelf);
		Assert.False(spots.move_Cam.activeSelf);
		Assert.Equal(1, spots.Gameplay.GetComponent<CanvasGroup>().alpha);
		Assert.True(spots.player.GetComponent<FPSInputController>().enabled);
		Assert.True(spots.camera.GetComponent<AudioListener>().enabled);
		Assert.True(spots.fadeIn.activeSelf);
		Host.Step(100);
		Assert.False(spots.fadeIn.activeSelf || spots.fadeOut.activeSelf);
	}

	[Fact]
	public void Choosing_the_left_spot_moves_the_player_there_hides_the_jeep_and_wakes_the_other_enemies()
	{
		var spots = Spots();

		spots.select_spot2();
		Host.Step(40);
		// Spot two puts the player at this fixed point and hides the jeep and first crate. It
		// wakes enemies 3 to 5 instead of 0 to 2.
		Assert.Equal(new Vector3(-258.61f, 59.85f, 15.8f), spots.spot1_Player.transform.position);
		Assert.True(spots.spot1_Player.activeSelf);
		Assert.False(spots.jeep.activeSelf || spots.crate_position[0].activeSelf);
		Assert.Equal(new[] { false, false, false, true, true, true }, spots.Enemies.Take(6).Select(e => e.activeSelf));
	}

	[Fact]
	public void The_next_wave_wakes_only_when_the_last_is_destroyed_and_Scene_4_brings_in_the_next_helis()
	{
		Scene.Load("Scene_1");
		var waves = Scene.Obj("Waves").With<Number_of_Enemies>().Wire();
		waves.enemy4.SetActive(false);
		waves.enemy5.SetActive(false);
		Object.Destroy(waves.enemy1);
		Host.Step(2);
		Assert.False(waves.enemy4.activeSelf);
		Object.Destroy(waves.enemy2);
		Host.Step(2);
		Assert.True(waves.enemy4.activeSelf && waves.enemy5.activeSelf);

		Scene.Load("Scene_2");
		waves = Scene.Obj("Waves").With<Number_of_Enemies>().Wire();
		waves.Enemy_17.SetActive(false);
		foreach (var enemy in new[] { waves.Enemy_5, waves.Enemy_11, waves.Enemy_12, waves.Enemy_13 }) Object.Destroy(enemy);
		Host.Step(2);
		foreach (var enemy in new[] { waves.Enemy_14, waves.Enemy_15, waves.Enemy_16 }) Object.Destroy(enemy);
		Host.Step(2);
		Assert.True(waves.Enemy_17.activeSelf);

		Scene.Load("Scene_4");
		waves = Scene.Obj("Waves").With<Number_of_Enemies>().Wire();
		waves.heli_3.SetActive(false);
		waves.heli_4.SetActive(false);
		Object.Destroy(waves.heli_1);
		Host.Step(2);
		Assert.True(waves.heli_3.activeSelf);
		Assert.False(waves.heli_4.activeSelf);
	}

	[Fact]
	public void Scene_5_enemies_wake_as_the_player_comes_near()
	{
		Scene.Load("Scene_5");
		var range = Scene.Obj("Range").With<find_Enemy_player_range>().Wire();
		foreach (var enemy in range.Enemy) enemy.SetActive(false);
		// At z 40 the player is out of range. At z 32 the static in_range flag sets, and the first
		// six enemies wake while the seventh stays off.
		range.player.At(0, 0, 40);

		Host.Step();
		Assert.False(find_Enemy_player_range.in_range || range.Enemy[0].activeSelf);
		range.player.At(0, 0, 32);
		Host.Step();
		Assert.True(find_Enemy_player_range.in_range);
		Assert.Equal(new[] { true, true, true, true, true, true, false }, range.Enemy.Take(7).Select(e => e.activeSelf));
	}
}
