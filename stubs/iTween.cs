// Stand-in for the iTween tweening library, which can't be had here: a small working replacement
// with only what the game's scripts call. MoveTo moves the object's y to args "y" over args "time"
// seconds as frames run, at an even pace; the ease and loop types are accepted and not applied.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInBack,
		easeOutBack
	}

	public enum LoopType
	{
		none
	}

	float fromY, toY, duration, elapsed;

	/// <summary>
	/// Pairs of key and value.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>
	/// A new move on an object replaces the one that it is running.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>();
		if (!tween)
			tween = target.AddComponent<iTween>();
		tween.fromY = target.transform.position.y;
		tween.toY = System.Convert.ToSingle(args["y"]);
		tween.duration = System.Convert.ToSingle(args["time"]);
		tween.elapsed = 0f;
	}

	void Update()
	{
		if (elapsed >= duration)
			return;
		elapsed += Time.deltaTime;
		float t = duration > 0f ? System.Math.Min(elapsed / duration, 1f) : 1f;
		Vector3 position = transform.position;
		position.y = fromY + (toY - fromY) * t;
		transform.position = position;
	}
}
