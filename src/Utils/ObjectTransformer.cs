using UnityEngine;
using Utils.Delegates;

namespace Utils
{
	/// <summary>
	/// Turns an object about its vertical axis to an angle over time, then calls back.
	/// </summary>
	public class ObjectTransformer
	{
		public static void RotateTo(Transform target, float angle, float time, Callback onComplete)
		{
			FensaviaTween tween = target.GetComponent<FensaviaTween>();
			if (tween == null)
			{
				tween = target.gameObject.AddComponent<FensaviaTween>();
			}
			tween.RotateTo(FensaviaTween.Hash("y", angle, "time", time), onComplete);
		}
	}
}
