/*
 * Lists every achievement as one line of name, current count and needed count in labelList; Open
 * goes through the static instance that Awake sets.
 */
using System.Text;
using AchievementsGame;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lists every achievement with its progress, one a line.
/// </summary>
public class WindowAchievements : IWindwow
{
	private static WindowAchievements instance;

	[SerializeField]
	private Text labelList;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		StringBuilder list = new StringBuilder();
		foreach (string id in AchievementsData.ListAllAchs.Keys)
		{
			string name = id, description = string.Empty;
			AchievementsData.GetNameAndDescription(id, ref name, ref description);
			list.Append(name).Append(' ').Append(AchievementsData.GetCurrentNumAction(id)).Append('/').Append(AchievementsData.NeededNumAction(id)).Append('\n');
		}
		// Drops the newline after the last line, so "A 2/5\nB 0/3\n" becomes "A 2/5\nB 0/3".
		instance.labelList.text = list.ToString().TrimEnd('\n');
		instance.open();
	}
}
