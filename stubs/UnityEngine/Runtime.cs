// Stand-in for the Unity engine, which can't be had here: time, scenes, input, saved prefs, screen and log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		/// <summary>Runs on at timeScale 0.</summary>
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Host.BuildList.Length) Host.pendingLevel = index;
			else Debug.Log("Scene with build index " + index + " couldn't be loaded: it is not in the build list");
		}

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(Host.BuildList, name);
			if (index >= 0) Host.pendingLevel = index;
			else Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build list");
		}

		/// <summary>
		/// Quit here only sets Host.QuitCalled and OpenURL only logs the address, while Unity quits
		/// the running player and opens the link.
		/// </summary>
		public static void Quit() => Host.QuitCalled = true;
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<int> buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();
		internal static Touch[] frameTouches = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }
		public static Touch[] touches => frameTouches;
		public static Touch GetTouch(int index) => frameTouches[index];
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
		public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);
	}

	/// <summary>Kept in memory, across scene loads.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		/// <summary>
		/// Save does nothing here, unlike Unity, which writes the prefs to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, whereas Unity reports the real screen size.
		/// </summary>
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope => Host.SupportsGyroscope;
	}

	public static class LayerMask
	{
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Radar", "Invisible" };
		public static int NameToLayer(string layerName) => Array.IndexOf(layers, layerName);
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Log.Add(message?.ToString());
		public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public static class GUI
	{
		/// <summary>Keeps what was drawn, for the host to read.</summary>
		public static void DrawTexture(Rect position, Texture image) => Host.Drawn.Add((position, image));
	}
}
