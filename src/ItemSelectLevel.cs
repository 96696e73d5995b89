/*
 * A level tile on a level-select page. init picks the boss or normal layout and the lock look.
 * Only an unblocked level gets its number, time and stars filled in. Every tile gets a click
 * handler, but the level opens only if the previous one is complete.
 */
using UnityEngine;
using Utils;
using UnityEngine.UI;
using Data;


public class ItemSelectLevel : MonoBehaviour, ItemIPageinfo {
	public GameObject dataLevel;
	public GameObject icoBlock;
	public GameObject icoBoss;
	public GameObject substrateUnlock;
	public GameObject substrateLock;
	[SerializeField] private GameObject substrateBoss;
	public Star[] stars;
	public Text label;
	public Text timeLabel;

	private byte level;
	private byte numberPage;

    [SerializeField] private Color colorNormalDisableStars;
    [SerializeField] private Color colorBossDisableStars;
	[SerializeField] private Image[] starsDisable;

    /// <summary>
    /// The category key used in every LevelData, StartsData and LevelManager call for this tile.
    /// </summary>
    protected string typeLevel = "Normal";

	public byte Level { get { return level; } }
	public byte NumberPage { get { return numberPage; } set { numberPage=value; } }

	public void init(byte numLevel, LevelData.Status status, int timeComplete) {
		// Hidden first, so blocked tiles never show a time; initStars may show it again.
		timeLabel.gameObject.SetActive(false);
		level = numLevel;
		// Only block status shows the lock look; only unblock status gets the data below.
		setState(status == LevelData.Status.block);

		if (status == LevelData.Status.unblock) {
			setTimeLabel(timeComplete);
			setLabelLevel();
			initStars();
		}

		initAsButton();
	}

	private void initAsButton() {
		gameObject
		.GetComponent<Button>()
		.onClick
		.AddListener(openLevel);
	}

	private void setState(bool showBlock) {
        Color currentColor;

        // Boss tiles hide both normal backings and the number label. The boss icon shows only when
        // the tile is not blocked.
        if (LevelData.IsBossLevel(level, typeLevel)) {
            currentColor = colorBossDisableStars;

            substrateBoss.SetActive(true);

			substrateUnlock.SetActive(false);
			substrateLock.SetActive(false);

			icoBlock.SetActive(showBlock);
			icoBoss.SetActive(!showBlock);

			this.label.gameObject.SetActive(false);
		} else {
            currentColor = colorNormalDisableStars;
			substrateBoss.SetActive(false);

			substrateUnlock.SetActive(!showBlock);
			icoBlock.SetActive(showBlock);
			substrateLock.SetActive(showBlock);

			icoBoss.SetActive(false);

			this.label.gameObject.SetActive(true);
		}
		// The level data group is visible only for tiles that are not blocked.
		dataLevel.SetActive(!showBlock);


		// The disabled star images take the boss or normal tint chosen above.
		foreach (Image img in starsDisable) {
			img.color = currentColor;
		}
	}

	private void setLabelLevel() {
		label.text = level.ToString();
	}

	private void initStars() {
		for (int i = 0; i < stars.Length; i ++) {
			stars[i].disable();
		}

		// starsComplete must not exceed stars.Length. With 3 stars and 2 earned, stars 0 and 1 are
		// enabled and star 2 stays disabled.
		int starsComplete = StartsData.GetNumStarsToLevel(typeLevel, level);

		for (int i = 0; i < starsComplete; i++) {
			stars[i].enable();
		}

		// The time shows only when at least one star was earned, so a never-finished level shows
		// no time.
		this.timeLabel.gameObject.SetActive(starsComplete > 0);
	}

	private void setTimeLabel(int timeComplete) {
		timeLabel.text = TimeConverter.SecondToMinSecPoints(timeComplete);
	}

	private void openLevel() {
        // Level 5 opens only if level 4 is complete in the same typeLevel. Levels 0 and 1 skip the
        // check.
        if (level > 1 && !LevelData.LevelComplete(level-1, typeLevel)) {return;}
		LevelManager.OpenLevel(level, typeLevel, false);
	}
}
