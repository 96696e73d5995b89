/*
 * Shows the player's star total, current rank name and icon, and progress toward the next rank.
 * Each enable waits for the end of the frame, then refreshes the labels from StartsData and
 * RankData; optional fields left null are skipped. Reaching the top rank registers the "LEVEL_GOD"
 * achievement in Awake.
 */
using Data;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using AchievementsGame;

public class ItemUserLevel : MonoBehaviour {
  [SerializeField] private Text label;
  [SerializeField] private Text labelRang;
  [SerializeField] private Text starsToNextLevel;
  [SerializeField] private Image iconRank;
  [SerializeField] private Image iconNextRank;
  [SerializeField] private bool isSmallIconRank = true;
  [SerializeField] private bool isSmallIconNextRank = true;
  [SerializeField] private ProgressbarStrip progressbarToNextRank;

  /// <summary>
  /// Cached once, so every enable reuses the same yield instruction.
  /// </summary>
  private WaitForEndOfFrame waitForEndOfFrame;

  private void Awake() {
    waitForEndOfFrame = new WaitForEndOfFrame();

    if (RankData.GetCurrentIndexRank() == RankData.MAX_RANK) {
      AchievementsManager.RegisterAction("LEVEL_GOD");
    }
  }

  private void OnEnable() {
    StartCoroutine(updateData());
  }

  private IEnumerator updateData() {
    yield return waitForEndOfFrame;

    setNumLevel();
    setRank();
    if (starsToNextLevel != null) {
      initLabelToNextLevel();
    }
  }

  private void initLabelToNextLevel() {
    // At the top rank there is no next rank. Next-rank data is hidden and the method returns
    // before reading index MAX_RANK + 1.
    if (RankData.GetCurrentIndexRank() == RankData.MAX_RANK) {
      starsToNextLevel.text = "MAXIMAL RANK";
      if (iconNextRank != null) { iconNextRank.gameObject.SetActive(false); }
      if (progressbarToNextRank != null) { progressbarToNextRank.gameObject.SetActive(false); }

      return;
    }

    int nextIndexRank = RankData.GetCurrentIndexRank() + 1;

    int pStartCurrentRank = RankData.GetNumStarsAtIndex(RankData.GetCurrentIndexRank());
    int pStartNextRank = RankData.GetNumStarsAtIndex(nextIndexRank);
    int deltaStars = pStartNextRank - pStartCurrentRank;
    // If the current rank starts at 20 stars, the next at 35 and the total is 28, then deltaStars
    // is 15 and pStar is 7 stars still needed.
    int pStar = pStartNextRank - StartsData.TotalStars;

    // The phrase's first format placeholder receives the number of stars still needed.
    starsToNextLevel.text = string.Format(Phrase.GetPhrase(21), pStar);
    if (iconNextRank != null) {
      iconNextRank.overrideSprite = RankData.GetSpriteRank(nextIndexRank, isSmallIconNextRank);
    }
    if (progressbarToNextRank != null) {
      // Filled with stars gained inside the current rank; in the example, 8 of 15.
      progressbarToNextRank.progress(deltaStars - pStar, deltaStars);
    }
  }

  private void setNumLevel() {
    if (label == null) { return; }
    int currentLevel = StartsData.TotalStars;
    // Single digits are padded, so 7 shows as "07" and 12 as "12".
    string txtLabel = (currentLevel < 10)? "0"+currentLevel : currentLevel.ToString();
    label.text = txtLabel;
  }

  private void setRank() {
    // labelRang has no null check, so it must be assigned, unlike the optional fields.
    labelRang.text = RankData.GetCurrentNameRank();

    if (iconRank != null) {
      iconRank.overrideSprite = RankData.GetSpriteCurrentRank(isSmallIconRank);
    }
  }

  public void openWindowRanks() {
    WindowCurrentRank.Open();
  }
}
