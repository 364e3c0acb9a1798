// Stand-in for the Unity engine (UnityEngine), not the engine: objects, components and
// behaviours, with only the members that the game's scripts call. Host.cs runs them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// False for null and for a destroyed object, as `if (obj)` reads in Unity.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// A copy of the object with its tag and components, put into the scene.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			if (original == null)
				throw new System.ArgumentException("The Object you want to instantiate is null.");
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				clone.Copied();
				copy.components.Add(clone);
			}
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removed at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		/// <summary>
		/// Removed at the end of the first frame that is t seconds of game time from now.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Host.destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			tag = "Untagged";
			activeSelf = true;
			transform = new Transform(this);
			if (inScene)
				Host.scene.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; }
		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found && !component.destroyed)
					return found;
			return null;
		}

		/// <summary>
		/// The active scene objects with that tag; prefabs are not in the scene.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.scene.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		/// <summary>
		/// Calls the method of that name, of any access, on each behaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour behaviour)
					Host.Call(behaviour, methodName, value);
		}

		internal override void Remove()
		{
			base.Remove();
			Host.scene.Remove(this);
			foreach (Component component in components)
				component.destroyed = true;
			foreach (GameObject child in Host.scene.FindAll(o => o.transform.parent == transform))
				child.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// The first such component on this object, then on its parents.
		/// </summary>
		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return null;
		}

		internal override void Remove()
		{
			base.Remove();
			gameObject.components.Remove(this);
		}

		/// <summary>
		/// Clears the engine's own state on a copy made by Instantiate.
		/// </summary>
		internal virtual void Copied()
		{
			destroyed = false;
		}
	}

	/// <summary>
	/// Positions are world positions: the parent only counts for lookups, activity and destroy.
	/// </summary>
	public class Transform : Component
	{
		internal Transform(GameObject owner)
		{
			gameObject = owner;
			rotation = Quaternion.identity;
			localScale = new Vector3(1f, 1f, 1f);
		}

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
		public Vector3 localScale { get; set; }
		public Transform parent { get; set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			if (coroutine.Step())
				Host.coroutines.Add(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Host.Call(this, methodName, null));
		}

		internal override void Copied()
		{
			base.Copied();
			awoken = started = false;
		}
	}

	public class YieldInstruction
	{
	}

	/// <summary>
	/// Waits that many seconds of scaled game time.
	/// </summary>
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Resumed at most once a frame, after Update; it ends with its behaviour.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		double resumeAt;
		int steppedIn;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready
		{
			get { return Host.frameCount > steppedIn && Time.now + Time.epsilon >= resumeAt; }
		}

		/// <summary>
		/// Runs up to the next yield; false once the routine has ended.
		/// </summary>
		internal bool Step()
		{
			steppedIn = Host.frameCount;
			if (!routine.MoveNext())
				return false;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = wait == null ? 0 : Time.now + wait.seconds;
			return true;
		}
	}
}
