/*
 * On Awake, shows only the first rivals for the current dynamic level and hides the rest; the
 * count comes from a level-to-count table, and a level missing from the table uses every assigned
 * rival.
 */
using UnityEngine;
using System.Collections.Generic;

public class DynamicRivalsController : MonoBehaviour
{
	[SerializeField]
	private Rival[] rivals;

	private Dictionary<int, int> NUM_RIVALS_ON_LEVEL = new Dictionary<int, int>()
	{
		{0, 1},
		{1, 2},
		{2, 3},
		{3, 3},
		{4, 4},
		{5, 4},
		{6, 4},
		{7, 4},
		{8, 5},
		{9, 6}
	};

	private int numRivals
	{
		get
		{
			if (NUM_RIVALS_ON_LEVEL.ContainsKey(LevelDynamic.CurrentNumLevel))
			{
				return NUM_RIVALS_ON_LEVEL[LevelDynamic.CurrentNumLevel];
			}
			return rivals.Length;
		}
	}

	void Awake()
	{
		init();
	}

	void init()
	{
		int curNumRivals = numRivals;
		for (int i = 0; i < rivals.Length; i++)
		{
			// For example, level 4 maps to 4, so indices 0 to 3 are active and index 4 onward is
			// hidden.
			bool state = curNumRivals > i;
			rivals[i].gameObject.SetActive(state);
		}
	}
}
