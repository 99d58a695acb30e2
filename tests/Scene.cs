using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the few objects a test's scene would hold, as the scene's inspector would wire them.</summary>
static class Scene
{
	public static readonly string[] BuildList = { "Splash_Scene", "Scene_1", "Scene_2", "Scene_3", "Scene_4", "Scene_5",
		"Main_Menu_Scene", "VR_Splash_Scene", "Level_Selection", "Game_Store_Scene", "adScene" };

	public static void Load(string scene)
	{
		Host.BuildList = BuildList;
		Host.Reset(scene);
	}

	public static GameObject Obj(string name = "Object", string tag = "Untagged", bool active = true)
	{
		var o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		return o;
	}

	public static GameObject[] Objs(int count, bool active = true) => Enumerable.Range(0, count).Select(i => Obj("Object_" + i, active: active)).ToArray();

	public static T Add<T>(string name = null, string tag = "Untagged") where T : Component, new() => Obj(name ?? typeof(T).Name, tag).AddComponent<T>();

	public static T[] Adds<T>(int count) where T : Component, new() => Enumerable.Range(0, count).Select(i => Add<T>()).ToArray();

	public static T With<T>(this GameObject o) where T : Component, new() => o.AddComponent<T>();

	public static int Count(string line) => Host.Log.Count(l => l == line);
}
