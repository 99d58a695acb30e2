using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the few objects a test's scene would hold, as the scene's inspector would wire them.</summary>
static class Scene
{
	public static readonly string[] BuildList = { "Splash_Scene", "Scene_1", "Scene_2", "Scene_3", "Scene_4", "Scene_5",
		"Main_Menu_Scene", "VR_Splash_Scene", "Level_Selection", "Game_Store_Scene", "adScene" };

	static (FieldInfo field, object value)[] initial;

	/// <summary>Starts as a fresh run of the game would: the scripts' statics as they start, the engine reset, the scene named.</summary>
	public static void Load(string scene)
	{
		initial ??= typeof(Game_UI).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();
		foreach (var (field, value) in initial) field.SetValue(null, value);
		Host.BuildList = BuildList;
		Host.Reset(scene);
	}

	public static GameObject Obj(string name = "Object", string tag = "Untagged", bool active = true)
	{
		var o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		return o;
	}

	public static T With<T>(this GameObject o) where T : Component, new() => o.AddComponent<T>();

	public static GameObject At(this GameObject o, float x, float y, float z)
	{
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>Fills each empty public field with a new object of its kind, arrays with ten.</summary>
	public static T Wire<T>(this T script) where T : Component
	{
		foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null) continue;
			var type = field.FieldType;
			object value = type.IsArray ? Array(type.GetElementType(), field.Name) : Make(type, field.Name);
			if (value != null) field.SetValue(script, value);
		}
		return script;
	}

	static Array Array(Type type, string name)
	{
		if (Make(type, name) == null) return null;
		var array = System.Array.CreateInstance(type, 10);
		for (int i = 0; i < 10; i++) array.SetValue(Make(type, name + "_" + i), i);
		return array;
	}

	static object Make(Type type, string name)
	{
		if (type == typeof(GameObject)) return Obj(name);
		if (type == typeof(Transform)) return Obj(name).transform;
		if (typeof(Component).IsAssignableFrom(type))
			return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(Obj(name), null);
		if (type == typeof(Texture2D)) return new Texture2D(64, 64);
		if (type == typeof(AudioClip) || type == typeof(Sprite)) return Activator.CreateInstance(type);
		return null;
	}

	public static int Count(string line) => Host.Log.Count(l => l == line);

	/// <summary>A mission scene: the player with its kits, the main camera at its head looking along z, the UI manager.</summary>
	public static Game_UI Mission(string scene)
	{
		Load(scene);
		return Mission();
	}

	/// <summary>The mission's objects, in the scene now loaded.</summary>
	public static Game_UI Mission()
	{
		Obj("Game_play"); Obj("Game_play1"); Obj("Cardboard");
		var cash = Obj("Cash", "cash");
		cash.With<Text>();
		cash.With<Animator>();
		var player = Obj("Player", "Player");
		player.With<GunHanddle>(); player.With<RadarSystem>(); player.With<FPSInputController>(); player.With<FPSController>();
		player.With<BoxCollider>().size = new Vector3(2, 2, 2);
		var camera = Obj("Main Camera", "MainCamera");
		camera.With<Camera>(); camera.With<AudioListener>(); camera.tag = "MainCamera";
		var ui = Obj("UI_manager");
		ui.With<AudioSource>();
		var game = ui.With<Game_UI>();
		game.player = player;
		game.mainCam = camera;
		game.Wire();
		foreach (var dialog in game.mission_comp_dia.Concat(game.mission_failed_dia).Append(game.Pause_dia).Append(game.mapCam)) dialog.SetActive(false);
		foreach (var shot in game.shot) shot.With<Text>();
		game.playerCam.With<StereoController>();
		game.gunCam.With<StereoController>();
		return game;
	}

	/// <summary>Player_Health as the mission scene wires it: the main camera aims, the health bar is the one enemies lower.</summary>
	public static Player_Health Health(Game_UI game)
	{
		var health = Obj("Health").With<Player_Health>();
		health.NormalCamera = game.mainCam.GetComponent<Camera>();
		health.Wire();
		foreach (var dialog in health.mission_comp_dia) dialog.SetActive(false);
		return health;
	}

	/// <summary>A soldier: the root that aims and fires, with its agent, and the model that animates and walks.</summary>
	public static Attack_on_Player Soldier(string name, Game_UI game, float x, float z)
	{
		var root = Obj(name).At(x, 0, z);
		root.With<AudioSource>(); root.With<Animation>(); root.With<NavMeshAgent>();
		var model = Obj(name + "_model").At(x, 0, z);
		model.With<Animation>();
		var walk = model.With<Enemy_Movement>();
		walk.enemy = model;
		walk.Wire();
		var attack = root.With<Attack_on_Player>();
		attack.enemy = model;
		attack.player = game.player;
		attack.base_entrance = model;
		attack.fire_position = root.transform;
		attack.bullet = Obj("Bullet", active: false);
		attack.bullet.With<Rigidbody>();
		attack.Wire();
		attack.radar_Cam.SetActive(false);
		return attack;
	}

	/// <summary>An enemy root with its collider, tagged as the part the crosshair meets.</summary>
	public static GameObject Enemy(string tag, float z, float x = 0)
	{
		var enemy = Obj("Enemy_" + tag, tag).At(x, 0, z);
		enemy.With<BoxCollider>();
		enemy.With<Enemy_Status>();
		var hitter = enemy.With<Hit_Body_main>();
		hitter.RootObject = enemy;
		hitter.source_object = Obj("Voice");
		hitter.source_object.With<AudioSource>();
		hitter.Wire();
		return enemy;
	}
}
