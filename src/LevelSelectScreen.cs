using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level select: a tile for every normal level, made from the example tile, on pages of
/// PER_PAGE tiles shown one at a time; it opens on the page of the first level not yet complete.
/// It also holds the comics to see again and the master pack, the endless level, which opens
/// after MASTER_PACK_LEVELS normal levels.
/// </summary>
public class LevelSelectScreen : MonoBehaviour
{
	public const int PER_PAGE = 12;
	public const int MASTER_PACK_LEVELS = 16;

	[SerializeField]
	private ItemSelectLevel exampleTile;
	[SerializeField]
	private PageViewer pageViewer;
	[SerializeField]
	private ItemSelectCommics[] commicsTiles;

	private readonly List<GameObject> pages = new List<GameObject>();
	private int currentPage;

	void Awake()
	{
		for (int level = 1; level <= LevelData.NUM_LEVELS; level++)
		{
			int page = (level - 1) / PER_PAGE;
			if (page == pages.Count)
			{
				GameObject pageObject = new GameObject("Page" + (page + 1));
				pageObject.transform.SetParent(transform, false);
				pages.Add(pageObject);
			}
			ItemSelectLevel tile = Instantiate(exampleTile, pages[page].transform);
			tile.name = "Level" + level;
			tile.gameObject.SetActive(true);
			tile.NumberPage = (byte)page;
			tile.init((byte)level, LevelData.GetStatus(level, LevelManager.NORMAL_TYPE), LevelData.GetTimeLevelComplete(level, LevelManager.NORMAL_TYPE));
		}
		for (int i = 0; i < commicsTiles.Length; i++)
		{
			ScenesList.ScenesName name = (ScenesList.ScenesName)System.Enum.GetValues(typeof(ScenesList.ScenesName)).GetValue(i);
			commicsTiles[i].init(name, CommicsToLevelState.Opened(name));
		}
		pageViewer.SetMaxNumPages((byte)pages.Count);
		ShowPage(Mathf.Min(LevelData.LastCompleteLevelNormalGame, LevelData.NUM_LEVELS - 1) / PER_PAGE);
	}

	public void openMasterPack()
	{
		if (LevelData.LastCompleteLevelNormalGame < MASTER_PACK_LEVELS)
		{
			WindowMessage.ShowMessage(Phrase.GetPhrase(200));
			return;
		}
		if (Data.PrizeData.PrizeGiving(Data.PrizeData.MASTER_PACK))
		{
			LevelManager.OpenLevel(0, LevelManager.DYNAMICAL, false);
			return;
		}
		PrizeConctroller.GetPrize(Data.PrizeData.MASTER_PACK, () => LevelManager.OpenLevel(0, LevelManager.DYNAMICAL, false));
	}

	public void nextPage()
	{
		ShowPage((currentPage + 1) % pages.Count);
	}

	public void lastPage()
	{
		ShowPage((currentPage + pages.Count - 1) % pages.Count);
	}

	private void ShowPage(int page)
	{
		currentPage = page;
		for (int i = 0; i < pages.Count; i++)
		{
			pages[i].SetActive(i == page);
		}
		pageViewer.SelectPage((byte)page);
	}
}
