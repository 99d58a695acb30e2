// Stand-in for the Unity engine, which can't be had here: the built-in components; state only where Unity would render, play or animate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public int layer;
		public float weight, speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip that plays.</summary>
		public string playing;
		/// <summary>
		/// A name with no state gets a new one here, so this indexer never gives null, unlike
		/// Unity, where a clip the Animation lacks gives null.
		/// </summary>
		public AnimationState this[string clip] => states.TryGetValue(clip, out var s) ? s : states[clip] = new AnimationState();
		public void Play(string clip) => playing = clip;
		public void Stop(string clip) { if (playing == clip) playing = null; }
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public int rebinds;
		public void SetInteger(string name, int value) => integers[name] = value;
		public void Rebind() => rebinds++;
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		/// <summary>The clips played, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip) => played.Add(clip);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Host.PlayedAtPoint.Add(clip);
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class Rigidbody : Component
	{
		/// <summary>A property, as in Unity: a change to the returned copy leaves the body's velocity as it was.</summary>
		public Vector3 velocity { get; set; }
		public bool isKinematic;
		/// <summary>
		/// The force is added straight to velocity, with no mass or time step and even while
		/// isKinematic is set, unlike Unity, whose default force mode scales by mass and the
		/// physics step and whose kinematic bodies ignore forces.
		/// </summary>
		public void AddForce(Vector3 force) => velocity += force;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>Centred on its transform's position and axis-aligned.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box on an active object that the ray meets; a box holding the origin is passed over.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			float nearest = maxDistance;
			foreach (var o in Host.objects)
			{
				// Only the first BoxCollider of each object can be hit and layers are not looked
				// at, unlike Unity's Raycast, which meets every collider type and by default skips
				// the Ignore Raycast layer.
				var box = o.GetComponent<BoxCollider>();
				if (!o.activeInHierarchy || box == null || !box.enabled) continue;
				Vector3 min = o.transform.position - box.size / 2, max = o.transform.position + box.size / 2;
				if (Inside(origin, min, max)) continue;
				float near = 0, far = float.MaxValue;
				if (!Slab(origin.x, d.x, min.x, max.x, ref near, ref far) || !Slab(origin.y, d.y, min.y, max.y, ref near, ref far) ||
					!Slab(origin.z, d.z, min.z, max.z, ref near, ref far) || near > nearest) continue;
				nearest = near;
				hitInfo = new RaycastHit { collider = box, point = origin + d * near, distance = near };
			}
			return hitInfo.collider != null;
		}

		static bool Inside(Vector3 p, Vector3 min, Vector3 max) =>
			p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;

		static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(direction) < 1e-7f) return origin >= min && origin <= max;
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	/// <summary>Plain pinhole math, no rendering.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (var o in Host.objects)
				{
					var camera = o.GetComponent<Camera>();
					if (o.activeInHierarchy && camera != null && camera.enabled && o.tag == "MainCamera") return camera;
				}
				return null;
			}
		}

		float Focal => Screen.height / 2f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + local.x / local.z * Focal, Screen.height / 2f + local.y / local.z * Focal, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var local = new Vector3((position.x - Screen.width / 2f) * position.z / Focal, (position.y - Screen.height / 2f) * position.z / Focal, position.z);
			return transform.position + transform.rotation * local;
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			var local = new Vector3((position.x - 0.5f) * Screen.width / Focal, (position.y - 0.5f) * Screen.height / Focal, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	/// <summary>Moves straight toward destination at speed each frame unless stopped.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		internal bool stopped, hasPath;
		Vector3 target;
		public Vector3 destination { get => target; set { target = value; hasPath = true; } }
		public void Stop(bool stopUpdates) => stopped = true;
		public void Resume() => stopped = false;

		internal void Move()
		{
			if (stopped || !hasPath) return;
			var gap = target - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = gap.magnitude <= step ? target : transform.position + gap.normalized * step;
		}
	}
}
