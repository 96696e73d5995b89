using UnityEngine;
using UnityEngine.UI;
using Utils.Delegates;

/// <summary>
/// Announces the rank that the total stars have reached.
/// </summary>
public class WindowNewRank : IWindwow
{
	private static WindowNewRank instance;

	[SerializeField]
	private Text labelRank;

	void Awake()
	{
		instance = this;
	}

	public static bool Opened
	{
		get { return instance != null && instance.gameObject.activeSelf; }
	}

	public static void Open(Callback callback)
	{
		instance.labelRank.text = Data.RankData.GetCurrentNameRank();
		instance.open(callback);
	}
}
