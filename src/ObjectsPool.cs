using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out copies of an example object, reusing the ones given back through
/// ObjectAddedInPool.destroy before making new ones.
/// </summary>
public class ObjectsPool
{
	private readonly List<ObjectAddedInPool> free = new List<ObjectAddedInPool>();

	/// <summary>
	/// The copy is active when returned; T is looked up on the copy, so it may differ from the
	/// example's own type.
	/// </summary>
	public T createObject<T>(Component example) where T : Component
	{
		ObjectAddedInPool item = null;
		while (item == null && free.Count > 0)
		{
			item = free[free.Count - 1];
			free.RemoveAt(free.Count - 1);
		}
		if (item == null)
		{
			GameObject copy = Object.Instantiate(example.gameObject);
			item = copy.GetComponent<ObjectAddedInPool>();
			if (item == null)
			{
				item = copy.AddComponent<ObjectAddedInPool>();
			}
			item.pool = this;
		}
		item.gameObject.SetActive(true);
		return item.GetComponent<T>();
	}

	internal void GiveBack(ObjectAddedInPool item)
	{
		if (!free.Contains(item))
		{
			free.Add(item);
		}
	}
}
