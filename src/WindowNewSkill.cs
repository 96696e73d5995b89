using UnityEngine;
using Utils.Delegates;

/// <summary>
/// Announces an upgrade reached by level: of its children, only the one named
/// "item_&lt;type&gt;_&lt;level&gt;" (as ItemNewSkill names itself) is shown.
/// </summary>
public class WindowNewSkill : IWindwow
{
	private static WindowNewSkill instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open(Data.SkillsData.TypeSkill typeSkill, int level, Callback callback)
	{
		string name = "item_" + typeSkill + "_" + level;
		foreach (Transform child in instance.transform)
		{
			if (child.name.StartsWith("item_"))
			{
				child.gameObject.SetActive(child.name == name);
			}
		}
		instance.open(callback);
	}
}
