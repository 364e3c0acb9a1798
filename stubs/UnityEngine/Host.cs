// Stand-in for the Unity engine: the part that the engine plays around the scripts. A host (the
// example, the tests) builds a scene with it and runs frames. One scene at a time, in static state.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static bool sceneEnding;
		internal static int frameCount;

		/// <summary>
		/// An empty scene, empty PlayerPrefs, and the engine's starting values.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject obj in scene.ToArray())
				obj.Remove();
			coroutines.Clear();
			destroys.Clear();
			sceneEnding = false;
			frameCount = 0;
			Time.now = 0;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			PlayerPrefs.ints.Clear();
			Resources.assets.Clear();
			Input.mousePosition = new Vector3(0f, 0f, 0f);
			Input.mouseUp = false;
			Input.keys.Clear();
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Application.openedURL = null;
			Screen.width = 1920;
			Screen.height = 1080;
			Random.source = new System.Random(0);
		}

		/// <summary>
		/// An object made only to be copied: it is not in the scene, so its scripts don't run and
		/// lookups don't find it.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>
		/// What Resources.Load hands out under that name.
		/// </summary>
		public static void Resource(string name, Object asset)
		{
			Resources.assets[name] = asset;
		}

		/// <summary>
		/// Puts the pointer at that screen point and releases the mouse button in the next frame.
		/// </summary>
		public static void Click(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.mouseUp = true;
		}

		/// <summary>
		/// Presses the key in the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			Input.keys.Add(key);
		}

		public static void Frames(int count, float seconds)
		{
			for (int i = 0; i < count; i++)
				Frame(seconds);
		}

		/// <summary>
		/// One frame of that many seconds: Awake then Start once for each new active behaviour,
		/// Update on every active one, coroutines, then pending destroys.
		/// </summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;

			List<MonoBehaviour> fresh = Behaviours().FindAll(b => !b.started);
			foreach (MonoBehaviour behaviour in fresh)
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake", null);
				}
			}
			foreach (MonoBehaviour behaviour in fresh)
			{
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && behaviour.gameObject.activeInHierarchy)
					Call(behaviour, "Update", null);

			foreach (Coroutine coroutine in coroutines.ToArray())
				if (!coroutine.owner || (coroutine.Ready && !coroutine.Step()))
					coroutines.Remove(coroutine);

			foreach (KeyValuePair<Object, double> pending in destroys.ToArray())
			{
				if (Time.now + Time.epsilon >= pending.Value)
				{
					destroys.Remove(pending);
					pending.Key.Remove();
				}
			}
			if (sceneEnding)
			{
				sceneEnding = false;
				foreach (GameObject obj in scene.ToArray())
					obj.Remove();
			}
			Input.mouseUp = false;
			Input.keys.Clear();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject obj in scene.ToArray())
				if (obj.activeInHierarchy)
					foreach (Component component in obj.components.ToArray())
						if (component is MonoBehaviour behaviour)
							behaviours.Add(behaviour);
			return behaviours;
		}

		/// <summary>
		/// Calls a script's method by name, of any access, as Unity does; none there does nothing.
		/// </summary>
		internal static object Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			return method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
