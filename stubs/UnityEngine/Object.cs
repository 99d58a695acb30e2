// Stand-in for the Unity engine, which can't be had here: objects, game objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>A destroyed object compares equal to null and converts to false, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => o is Object other ? this == other : o is null && this == null;
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Host.toDestroy.Add(obj);
		}

		/// <summary>Copies a game object with its components and their field values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be passed; a component fails this cast, unlike Unity, which
			// clones the component's whole object and returns the matching component of the copy.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			copy.activeSelf = source.activeSelf;
			foreach (var component in source.components.Skip(1))
			{
				var clone = (Component)Activator.CreateInstance(component.GetType());
				// Field values are copied as they stand, so a field that points at the original
				// object or one of its components still points at the original, unlike Unity,
				// which remaps such references to the copy.
				for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
				{
					if (type == typeof(MonoBehaviour)) continue;
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(clone, field.GetValue(component));
				}
				copy.Attach(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; internal set; } = true;
		/// <summary>No parenting here, so this is the object's own state.</summary>
		public bool activeInHierarchy => activeSelf && !destroyed;
		public Transform transform => (Transform)components[0];

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		internal void Attach(Component component)
		{
			component.owner = this;
			components.Add(component);
		}

		/// <summary>On a destroyed object it throws, as in Unity.</summary>
		public void SetActive(bool value)
		{
			if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			return component;
		}

		/// <summary>Also on inactive objects, as in Unity.</summary>
		public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();

		/// <summary>Find and the tag searches see active objects only.</summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string tag => owner.tag;
		public override string name { get => owner.name; set => owner.name = value; }
		public T GetComponent<T>() => owner.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		/// <summary>Moves in local space.</summary>
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
		public void LookAt(Transform target)
		{
			var direction = target.position - position;
			if (direction.magnitude > 1e-5f) rotation = Quaternion.LookRotation(direction);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, onEnableCalled;

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var found)) return found;
			for (var t = type; found == null && t != null; t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[(type, name)] = found;
		}

		/// <summary>Calls a message if the script has it; an exception is logged and the frame goes on.</summary>
		internal object Send(string message)
		{
			var method = Method(GetType(), message);
			if (method == null) return null;
			// A message written as an IEnumerator, such as Start, only builds its iterator here
			// and none of its body runs, unlike Unity, which runs a Start that returns IEnumerator
			// as a coroutine.
			try { return method.Invoke(this, null); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + GetType().Name + "." + message); }
			return null;
		}

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate, order = Host.order++ });

		/// <summary>Runs to the first yield now; the frame resumes it.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			var routine = new Coroutine { owner = this, body = (System.Collections.IEnumerator)Send(methodName) };
			if (routine.body != null && routine.Advance()) Host.coroutines.Add(routine);
			return routine;
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator body;
		internal float resumeAt;
		internal int frame;

		/// <summary>Runs to the next yield; false once the routine is done.</summary>
		internal bool Advance()
		{
			try
			{
				if (!body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + ": " + e.Message + " in a coroutine of " + owner.GetType().Name);
				return false;
			}
			frame = Host.frame;
			resumeAt = body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			return true;
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
