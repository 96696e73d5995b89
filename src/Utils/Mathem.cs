/*
 * Gives the straight-line distance between two points through Unity's Vector3.Distance.
 */
using UnityEngine;

namespace Utils
{
	public class Mathem
	{
		public static float GetDistance(Vector3 a, Vector3 b)
		{
			return Vector3.Distance(a, b);
		}
	}
}
