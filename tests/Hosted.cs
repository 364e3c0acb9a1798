using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and empty PlayerPrefs, with a main camera, and reads what
/// the scripts log.
/// </summary>
public abstract class Hosted : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();
	protected readonly Camera camera;
	int spot;

	protected Hosted()
	{
		Host.Reset();
		Console.SetOut(log);
		GameObject cameraObject = new GameObject("Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.transform.position = new Vector3(0f, 0f, -10f);
		camera = cameraObject.AddComponent<Camera>();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Log { get { return log.ToString(); } }

	protected int Logged(string line)
	{
		return Log.Split(Environment.NewLine).Count(l => l == line);
	}

	/// <summary>
	/// The script on an object of its own with a sound, its empty public fields linked as a scene would link
	/// them: each GameObject on a spot of its own on the screen with a collider and a text mesh,
	/// cameras to the main camera, other components (but scripts) and sprites new.
	/// </summary>
	protected MonoBehaviour Scene(Type type)
	{
		GameObject owner = new GameObject(type.Name);
		owner.AddComponent<AudioSource>();
		MonoBehaviour script = (MonoBehaviour)Add(owner, type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.FieldType.IsValueType || field.FieldType.IsArray || field.GetValue(script) != null
				|| typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
				continue;
			object value;
			if (field.FieldType == typeof(GameObject))
			{
				GameObject obj = new GameObject(field.Name);
				obj.transform.position = new Vector3(-8f + 1.5f * (spot % 11), 3f + 1.5f * (spot / 11), 0f);
				spot++;
				obj.AddComponent<Collider>();
				obj.AddComponent<TextMesh>();
				value = obj;
			}
			else if (field.FieldType == typeof(Camera))
				value = camera;
			else if (field.FieldType == typeof(Transform))
				value = new GameObject(field.Name).transform;
			else if (field.FieldType == typeof(Sprite))
				value = new Sprite();
			else
				value = Add(new GameObject(field.Name), field.FieldType);
			if (value is Button button)
				button.image = button.gameObject.AddComponent<Image>();
			field.SetValue(script, value);
		}
		return script;
	}

	protected T Scene<T>() where T : MonoBehaviour
	{
		return (T)Scene(typeof(T));
	}

	static object Add(GameObject obj, Type type)
	{
		return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(obj, null);
	}

	/// <summary>
	/// On Android, with the AdmobInter prefab that the ads manager loads from Resources.
	/// </summary>
	protected static void OnAndroidWithAdmobInter()
	{
		Application.platform = RuntimePlatform.Android;
		GameObject interstitial = Host.Prefab("AdmobInter");
		interstitial.AddComponent<AdmobInt>();
		Host.Resource("AdmobInter", interstitial);
	}

	protected static GameObject[] Objects(string name, int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			objects[i] = new GameObject(name + i);
			objects[i].SetActive(false);
		}
		return objects;
	}

	protected static GameObject Prefab(string tag)
	{
		GameObject prefab = Host.Prefab(tag);
		prefab.tag = tag;
		return prefab;
	}

	/// <summary>
	/// Clicks the object where the main camera shows it, and runs that frame.
	/// </summary>
	protected void Click(GameObject button)
	{
		Host.Click(camera.WorldToScreenPoint(button.transform.position));
		Host.Frame(0.1f);
	}

	protected static string Label(GameObject obj)
	{
		return obj.GetComponent<TextMesh>().text;
	}

	protected static GameObject Field(object script, string name)
	{
		return (GameObject)script.GetType().GetField(name).GetValue(script);
	}
}
