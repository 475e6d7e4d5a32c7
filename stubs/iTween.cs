// Stand-in for iTween (outside tweening script): ValueTo and MoveTo only. Each tween is a
// component on its target that runs over game time and removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring }

	Hashtable args;
	bool move;
	float from, to, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Sends onupdate with the value to the target every frame and oncomplete at the end.</summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	/// <summary>Moves the target to the height y.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool move)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.move = move;
		tween.from = move ? target.transform.position.y : Number(args, "from");
		tween.to = Number(args, move ? "y" : "to");
	}

	static float Number(Hashtable args, string key) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0; }

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp01((elapsed - Number(args, "delay")) / Number(args, "time"));
		if (EaseType.spring.Equals(args["easeType"]))
			// Overshoots the end and settles on it.
			t = 1 - (float)Math.Cos(t * Mathf.PI * 3) * (1 - t) * (1 - t);
		float value = from + (to - from) * t;
		if (move)
		{
			Vector3 p = transform.position;
			p.y = value;
			transform.position = p;
		}
		else if (args["onupdate"] != null)
			gameObject.SendMessage((string)args["onupdate"], value);
		if (elapsed - Number(args, "delay") < Number(args, "time")) return;
		if (args["oncomplete"] != null) gameObject.SendMessage((string)args["oncomplete"]);
		Destroy(this);
	}
}
