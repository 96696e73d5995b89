using UnityEngine;

/// <summary>
/// Marks an object made by an ObjectsPool; destroy hides it and gives it back for reuse.
/// </summary>
public class ObjectAddedInPool : MonoBehaviour
{
	internal ObjectsPool pool;

	public void destroy()
	{
		gameObject.SetActive(false);
		if (pool != null)
		{
			pool.GiveBack(this);
		}
	}
}
