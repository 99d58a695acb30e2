/*
 * Tests the mission flow: crosshair hits on tagged enemy parts, the score and saved cash, the
 * Scene_1 and Scene_4 mission steps, heli and soldier fire lowering the player's health, and
 * completing or failing a mission. Each test builds its mission with Scene.Mission and
 * Scene.Health. An object from Scene.Enemy placed on the z axis is what the main camera aims at,
 * and the tag it is given picks head, body, wall, gunship or jeep.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	[Fact]
	public void Looking_at_a_head_fires_and_kills_the_enemy_adding_its_points_to_the_saved_cash()
	{
		var game = Scene.Mission("Scene_1");
		Scene.Health(game);
		// Cash of 1000 plus one head kill gives 1200, and one kill of four shows 1 / 4 with the
		// bar at 0.75.
		PlayerPrefs.SetInt("Total_points1", 1000);
		var enemy = Scene.Enemy("Head", 10);

		Host.Step();

		Assert.True(enemy == null);
		Assert.Equal("1 / 4", game.Game_score[0].text);
		Assert.Equal(0.75f, game.score_bar[0].fillAmount);
		Assert.Equal(1200, PlayerPrefs.GetInt("Total_points1"));
	}

	[Fact]
	public void A_body_needs_a_second_hit_and_a_shot_into_a_wall_alerts_the_enemies()
	{
		var game = Scene.Mission("Scene_1");
		Scene.Health(game);
		// A body at z 10 takes two steps to die and is worth 100. The second body, at x 50, is hit
		// only after it is moved onto the axis.
		var body = Scene.Enemy("Body", 10);
		var second = Scene.Enemy("Body", 10, x: 50);

		Host.Step();
		Assert.False(body == null);
		Assert.Equal(0, Game_UI.score);
		Host.Step();
		Assert.True(body == null);
		Assert.Equal(1, Game_UI.score);
		Assert.Equal(100, PlayerPrefs.GetInt("Total_points1"));
		second.At(0, 0, 10);
		Host.Step(2);
		Assert.True(second == null);

		// The static is_run is true after a step, and a shot into the wall clears it and get_Alert
		// while the wall stays.
		var wall = Scene.Enemy("wall", 10);
		Host.Step();
		Assert.True(Attack_on_Player.is_run);
		game.player.GetComponent<GunHanddle>().Shoot();
		Assert.False(Attack_on_Player.is_run);
		Assert.False(Attack_on_Player.get_Alert);
		Assert.False(wall == null);
	}

	[Fact]
	public void Scene_2_gunship_falls_to_one_look_adds_its_points_and_completes_the_mission()
	{
		var game = Scene.Mission("Scene_2");
		Scene.Health(game);
		// A gunship dies in one step, is worth 1000 and sets the mission status to 2.
		var gunship = Scene.Enemy("gunship", 30);

		Host.Step();
		Assert.True(gunship == null);
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_points1"));
		Assert.Equal(2, Player_Health.check_mission_status);
	}

	[Fact]
	public void Scene_1_kills_switch_in_the_RPG_type_the_next_order_and_the_jeep_completes_the_mission()
	{
		var game = Scene.Mission("Scene_1");
		var health = Scene.Health(game);
		var order = Scene.Obj("Order", active: false).With<mission_Text_typing>();
		order.source_object = game.gameObject;
		order.Wire();
		game.message_txt = order.gameObject;
		for (int i = 0; i < 4; i++) Scene.Enemy("Head", 10 + i);
		var jeep = Scene.Enemy("jeep", 10, x: 50);
		jeep.GetComponent<BoxCollider>().enabled = false;
		game.Jeeps[0] = jeep;

		// Four head kills fill the second score text and empty its bar. 2.1 units later the gun is
		// 6, and 4.5 after that the RPG order has been typed.
		Host.Step(4);
		Assert.Equal("4 / 4", game.Game_score[1].text);
		Assert.Equal(0f, game.score_bar[1].fillAmount);
		Host.Run(2.1f);
		Assert.Equal(6, game.player.GetComponent<GunHanddle>().current_gun);
		Host.Run(4.5f);
		Assert.Equal("Now you have to destroy humvee with RPG Go ahead", order.editor1.text);

		jeep.At(0, 0, 12);
		Host.Step();
		Assert.True(jeep == null);
		Assert.Equal(1, PlayerPrefs.GetInt("level_1"));
		// The total is 4 kills at 200, the jeep's 500 and a 2500 reward, so 3800, and level_1 is
		// saved as 1.
		Assert.Equal(4 * 200 + 500 + 2500, PlayerPrefs.GetInt("Total_points1"));
		Assert.False(health.mission_comp_dia[0].activeSelf);
		// Completion waits 131 steps and stops time. 4.1 units later Scene_2 loads, built with a
		// mission by SceneBuilder, and there time runs again.
		Host.Step(131);
		Assert.True(health.mission_comp_dia[0].activeSelf);
		Assert.Equal(0, Time.timeScale);
		Host.SceneBuilder = _ => Scene.Health(Scene.Mission());
		Host.Run(4.1f);
		Assert.Equal("Scene_2", Application.loadedLevelName);
		Host.Step();
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Scene_4_third_kill_brings_the_helis_and_the_machine_gun()
	{
		var game = Scene.Mission("Scene_4");
		Scene.Health(game);
		// With the helis off, the third kill should set minimumY to 1 and move the player to a
		// fixed spot. 1.7 units later it wakes Heli[2] and switches to gun 6, after which the
		// player can be moved freely.
		foreach (var heli in game.Heli) heli.SetActive(false);
		for (int i = 0; i < 3; i++) Scene.Enemy("Head", 10 + i);

		Host.Step(4);
		Assert.Equal("3 / 8", game.Game_score[0].text);
		Assert.Equal(1, game.player.GetComponent<FPSController>().minimumY);
		Assert.Equal(new Vector3(-229.27f, 47.51f, -23.05f), game.player.transform.position);
		Host.Run(1.7f);
		Assert.True(game.Heli[2].activeSelf);
		Assert.Equal(6, game.player.GetComponent<GunHanddle>().current_gun);
		game.player.At(0, 50, 0);
		Host.Step();
		Assert.Equal(new Vector3(0, 50, 0), game.player.transform.position);
	}

	[Fact]
	public void Heli_fire_lowers_the_health_bars_until_the_mission_fails_and_the_level_reloads()
	{
		var game = Scene.Mission("Scene_2");
		var health = Scene.Health(game);
		var heli = Scene.Obj("Heli").At(0, 0, 40);
		heli.With<AudioSource>();
		// The heli fires from two points at z 40 and is given both bars, which are expected to
		// stay equal.
		var attack = heli.With<HeliAttackPlayer>();
		attack.player = game.player;
		attack.heli = heli;
		attack.health_bar = new[] { health.health, game.score_bar[0] };
		attack.fire_position = new[] { heli.transform, Scene.Obj().At(1, 0, 40).transform };
		attack.bullet = Scene.Obj("Bullet", active: false);
		attack.bullet.With<Rigidbody>();
		attack.Wire();

		Host.Run(2.1f);
		Assert.InRange(health.health.fillAmount, 0.1f, 0.92f);
		Assert.Equal(health.health.fillAmount, game.score_bar[0].fillAmount);
		// The text reads 35% after 2.1 units. After 30 more, health is 0, the failed dialog shows
		// and time stops, and 4.1 later Scene_2 reloads and its name is saved as which_level.
		Assert.Equal("35%", attack.health_percentage.text);
		Host.Run(30);
		Assert.Equal(0, health.health.fillAmount);
		Assert.Equal("0%", attack.health_percentage.text);
		Assert.True(game.mission_failed_dia[0].activeSelf);
		Assert.Equal(0, Time.timeScale);
		Host.Run(4.1f);
		Assert.True(game == null);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("Scene_2", PlayerPrefs.GetString("which_level"));

		game = Scene.Mission("Scene_5");
		health = Scene.Health(game);
		Host.Step();
		// Setting health to 0 by hand fails Scene_5 the same way.
		health.health.fillAmount = 0;
		Host.Run(4.1f);
		Assert.True(game == null);
		Assert.Equal("Scene_5", PlayerPrefs.GetString("which_level"));
	}

	[Fact]
	public void A_soldier_at_the_entrance_fires_at_the_player_and_the_percentage_follows()
	{
		var game = Scene.Mission("Scene_1");
		var health = Scene.Health(game);
		var soldier = Scene.Soldier("Enemy_1", game, 0, 20);
		// The soldier is given the same two bars. After 4.1 units it has fired, health is between
		// 0.96 and 0.982, and the text reads 90%.
		soldier.health_bar = new[] { health.health, game.score_bar[0] };

		Host.Run(4.1f);
		Assert.True(soldier.check_fire);
		Assert.InRange(health.health.fillAmount, 0.96f, 0.982f);
		Assert.Equal("90%", soldier.health_percentage.text);
	}
}
