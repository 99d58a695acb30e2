// Stand-in for the Unity engine, which can't be had here: the host's part, which only the host calls (the example and the tests).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>What Unity's player does around the scripts: runs frames, feeds input, loads scenes.</summary>
	public static class Host
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float due, repeat;
			public long order;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int pendingLevel = -1, frame;
		internal static long order;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly HashSet<int> buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();
		static readonly List<Touch> touches = new List<Touch>();

		/// <summary>Scene names by build index.</summary>
		public static string[] BuildList = new string[0];
		/// <summary>Builds a scene's objects after a load.</summary>
		public static Action<string> SceneBuilder;
		public static readonly List<string> Log = new List<string>();
		public static readonly List<(Rect position, Texture image)> Drawn = new List<(Rect, Texture)>();
		public static readonly List<AudioClip> PlayedAtPoint = new List<AudioClip>();
		public static bool QuitCalled, SupportsGyroscope;

		/// <summary>Clears everything and starts as if the named scene were loaded, empty.</summary>
		public static void Reset(string scene = "")
		{
			foreach (var o in objects) Kill(o);
			objects.Clear(); toDestroy.Clear(); timers.Clear(); coroutines.Clear();
			keys.Clear(); buttonsDown.Clear(); buttonsUp.Clear(); touches.Clear();
			Log.Clear(); Drawn.Clear(); PlayedAtPoint.Clear(); PlayerPrefs.values.Clear();
			pendingLevel = -1; frame = 0;
			QuitCalled = SupportsGyroscope = AudioListener.pause = false;
			SceneBuilder = null;
			Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.mousePosition = Input.acceleration = Vector3.zero;
			Random.source = new System.Random(1);
			Application.loadedLevel = Array.IndexOf(BuildList, scene);
			Application.loadedLevelName = scene;
		}

		/// <summary>Input is pressed for the next frame, and reads so until the frame after it.</summary>
		public static void PressKey(KeyCode key) => keys.Add(key);
		public static void MouseButton(int button, bool down, Vector3 position)
		{
			(down ? buttonsDown : buttonsUp).Add(button);
			Input.mousePosition = position;
		}
		public static void Touch(Vector2 position, TouchPhase phase) => touches.Add(new Touch { position = position, phase = phase });
		public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;

		public static void Run(float seconds) => Step((int)Math.Ceiling(seconds * 60));

		/// <summary>Runs frames at 60 a second, in Unity's order.</summary>
		public static void Step(int frames = 1)
		{
			for (int n = 0; n < frames; n++)
			{
				frame++;
				Time.deltaTime = Time.timeScale / 60f;
				Time.time += Time.deltaTime;
				Time.realtimeSinceStartup += 1 / 60f;
				Swap(keys, Input.keysDown); Swap(buttonsDown, Input.buttonsDown); Swap(buttonsUp, Input.buttonsUp);
				Input.frameTouches = touches.ToArray(); touches.Clear();

				// Awake, and OnEnable below, come only at the start of the next step, unlike
				// Unity, which sends them as soon as the object or component is created, so a
				// script added between steps is not awake until the host steps.
				foreach (var b in Running(false).Where(b => !b.awoken)) { b.awoken = true; b.Send("Awake"); }
				foreach (var b in All())
				{
					bool on = Live(b, true);
					if (on && !b.onEnableCalled) b.Send("OnEnable");
					b.onEnableCalled = on;
				}
				foreach (var b in Running(true).Where(b => !b.started)) if (Live(b, true)) { b.started = true; b.Send("Start"); }
				foreach (var b in Running(true)) if (Live(b, true)) b.Send("Update");

				foreach (var t in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ThenBy(t => t.order).ToList())
				{
					if (t.repeat < 0 || t.owner == null) timers.Remove(t);
					else t.due += Math.Max(t.repeat, 1e-4f);
					if (t.owner != null) t.owner.Send(t.method);
				}
				foreach (var c in coroutines.ToList())
				{
					if (c.owner == null || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
					else if ((c.resumeAt >= 0 ? Time.time >= c.resumeAt : frame > c.frame) && !c.Advance()) coroutines.Remove(c);
				}
				foreach (var o in objects.Where(o => o.activeInHierarchy).ToList())
				{
					var agent = o.GetComponent<NavMeshAgent>();
					if (agent != null && agent.enabled) agent.Move();
				}
				foreach (var b in Running(true)) if (Live(b, true)) b.Send("LateUpdate");
				// OnGUI is sent once a frame, unlike Unity, which calls it at least twice a frame,
				// for layout and for repaint, and again for each input event.
				foreach (var b in Running(true)) if (Live(b, true)) b.Send("OnGUI");

				foreach (var o in toDestroy) Kill(o);
				toDestroy.Clear();
				objects.RemoveAll(o => o.destroyed);
				timers.RemoveAll(t => t.owner == null);
				if (pendingLevel >= 0)
				{
					foreach (var o in objects) Kill(o);
					objects.Clear(); timers.Clear(); coroutines.Clear();
					Application.loadedLevel = pendingLevel;
					Application.loadedLevelName = BuildList[pendingLevel];
					pendingLevel = -1;
					SceneBuilder?.Invoke(Application.loadedLevelName);
				}
			}
		}

		static void Swap<T>(HashSet<T> pending, HashSet<T> current)
		{
			current.Clear();
			current.UnionWith(pending);
			pending.Clear();
		}

		static bool Live(MonoBehaviour b, bool needsEnabled) => b.gameObject.activeInHierarchy && !b.destroyed && (b.enabled || !needsEnabled);

		static List<MonoBehaviour> All() => objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static List<MonoBehaviour> Running(bool needsEnabled) => All().Where(b => Live(b, needsEnabled)).ToList();

		static void Kill(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g) foreach (var c in g.components) c.destroyed = true;
		}
	}
}
