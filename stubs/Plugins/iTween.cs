// Stand-in for the iTween animation plug-in (not the plug-in itself): MoveTo, Stop and Hash as the
// game calls them, moving the object over frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;

	/// <summary>Pairs of key and value; keys ignore case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>Moves the target to the given x, y and z over "time" seconds (one by default).</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			Destroy(tween);
		}
	}

	private IEnumerator Start()
	{
		bool local = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]);
		bool realTime = args.ContainsKey("ignoretimescale") && Convert.ToBoolean(args["ignoretimescale"]);
		float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		Vector3 from = local ? transform.localPosition : transform.position;
		Vector3 to = from;
		if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
		float elapsed = 0f;
		while (elapsed < time)
		{
			elapsed += realTime ? Time.unscaledDeltaTime : Time.deltaTime;
			Vector3 p = Vector3.Lerp(from, to, elapsed / time);
			if (local) transform.localPosition = p; else transform.position = p;
			yield return null;
		}
		Destroy(this);
	}
}
