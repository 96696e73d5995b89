using System;
using System.Collections;
using UnityEngine;
using Utils.Delegates;

/// <summary>
/// Moves, rotates or scales its object towards the axes named in a Hash over frames, then calls the
/// callback. Keys: x, y, z, time or speed (also "velocity"), islocal, ignoretimescale; keys
/// ignore case, and a missing time and speed mean one second. A new tween of a kind replaces the
/// running one of that kind.
/// </summary>
public class FensaviaTween : MonoBehaviour
{
	private enum Kind { Move, Rotate, Scale }

	private readonly Coroutine[] running = new Coroutine[3];

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public void MoveTo(Hashtable args, Callback onComplete = null)
	{
		Begin(Kind.Move, args, onComplete);
	}

	public void RotateTo(Hashtable args, Callback onComplete = null)
	{
		Begin(Kind.Rotate, args, onComplete);
	}

	public void ScaleTo(Hashtable args, Callback onComplete = null)
	{
		Begin(Kind.Scale, args, onComplete);
	}

	public void Stop()
	{
		StopAllCoroutines();
		Array.Clear(running, 0, running.Length);
	}

	private void Begin(Kind kind, Hashtable args, Callback onComplete)
	{
		if (running[(int)kind] != null)
		{
			StopCoroutine(running[(int)kind]);
		}
		running[(int)kind] = StartCoroutine(Tween(kind, args, onComplete));
	}

	private IEnumerator Tween(Kind kind, Hashtable args, Callback onComplete)
	{
		bool local = Flag(args, "islocal");
		bool realTime = Flag(args, "ignoretimescale");
		Vector3 from = Get(kind, local);
		Vector3 to = from;
		string[] axes = { "x", "y", "z" };
		for (int i = 0; i < 3; i++)
		{
			if (args.ContainsKey(axes[i]))
			{
				to[i] = Number(args, axes[i], 0f);
				if (kind == Kind.Rotate)
				{
					// Turns the short way round.
					to[i] = from[i] + Mathf.Repeat(to[i] - from[i] + 180f, 360f) - 180f;
				}
			}
		}

		float speed = Number(args, "speed", Number(args, "velocity", 0f));
		float duration = args.ContainsKey("time") ? Number(args, "time", 1f)
			: speed > 0f ? Vector3.Distance(from, to) / speed : 1f;
		float elapsed = 0f;
		while (elapsed < duration)
		{
			yield return null;
			elapsed += realTime ? Time.unscaledDeltaTime : Time.deltaTime;
			Set(kind, local, Vector3.Lerp(from, to, elapsed / duration));
		}
		Set(kind, local, to);
		running[(int)kind] = null;
		if (onComplete != null)
		{
			onComplete();
		}
	}

	private Vector3 Get(Kind kind, bool local)
	{
		switch (kind)
		{
			case Kind.Move: return local ? transform.localPosition : transform.position;
			case Kind.Rotate: return local ? transform.localEulerAngles : transform.eulerAngles;
			default: return transform.localScale;
		}
	}

	private void Set(Kind kind, bool local, Vector3 value)
	{
		switch (kind)
		{
			case Kind.Move:
				if (local) transform.localPosition = value; else transform.position = value;
				break;
			case Kind.Rotate:
				if (local) transform.localEulerAngles = value; else transform.eulerAngles = value;
				break;
			default:
				transform.localScale = value;
				break;
		}
	}

	private static bool Flag(Hashtable args, string key)
	{
		return args.ContainsKey(key) && Convert.ToBoolean(args[key]);
	}

	private static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}
}
