/*
 * Keeps the current level number and type in static state and decides whether a requested level
 * may be opened. OpenLevel runs its checks in order: a comics intro for Normal levels, the
 * Dynamical type, level 1, pack unlocks, then progress in LevelData. Every path that starts play
 * goes through OpenLevelNum, which spends one HP, records the previous type, updates the current
 * level and type, and loads the game scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LevelManager {
  public const string NORMAL_TYPE = "Normal";
  public const string TERMINATOR_TYPE = "Terminator";
  public const string PARADISE_TYPE = "Paradise";
  public const string SWEET_TYPE = "Sweet";
  public const string DYNAMICAL = "Dynamical";
  public const string CHRISMTAS = "Christmas";
  /// <summary>
  /// Starts at level 1 of the Normal type until OpenLevelNum replaces both.
  /// </summary>
  private static byte _CurrentLevel = 1;
  private static string _CurrentType = NORMAL_TYPE;

  /// <summary>
  /// Dynamical and Christmas are not listed, so IsSuperPack is false for them.
  /// </summary>
  public static readonly List<string> SECRET_TYPES = new List<string> {
    TERMINATOR_TYPE, PARADISE_TYPE, SWEET_TYPE
  };

  public static byte CurrentLevel {
    get { return _CurrentLevel; }
  }
  public static string CurrentType {
    get { return _CurrentType; }
  }

  /// <summary>
  /// Pads to three digits: 7 gives "007", 42 gives "042", 150 gives "150".
  /// </summary>
  public static string GetLevelName() {
    if (_CurrentLevel < 10)
      return "00" + _CurrentLevel;
    if (_CurrentLevel < 100)
      return "0" + _CurrentLevel;
    return _CurrentLevel.ToString();
  }

  public static bool IsSuperPack(string type) {
    return SECRET_TYPES.Contains(type);
  }

  public static string GetLevelType() {
    return CurrentType;
  }

  public static void SetLevelType(string typeLevel) {
    _CurrentType = typeLevel;
  }

  /// <summary>
  /// Written by the unblocker before it opens a pack level; this class only stores them.
  /// </summary>
  public static bool AnywayOpenMainPackSelectLevelAfterComplete = false;
  public static byte AnywayOpenMainLevelAfterComplete = 0;

  public static bool OpenLevel(byte level, string typeLevel, bool ignoreCommics) {
    // Loads the comics scene instead of the level and returns false, because play has not started;
    // with no HP the buy offer is shown instead.
    if (typeLevel.Equals(NORMAL_TYPE) && !ignoreCommics && CommicsToLevelState.CommicsBeforeLevel(level, typeLevel)) {
      var hp = HealthData.NumHP;
      if (hp <= 0) {
        OfferBuyHP();
        return false;
      }
      PreloaderGame.ShowAndLoadScene((int) CommicsToLevelState.GetSceneNameToCommics(level));
      return false;
    }

    // Dynamical always opens as level 0, whatever level was passed.
    if (typeLevel.Equals(DYNAMICAL))
      return OpenLevelNum(0, typeLevel);

    ///пак 31
    if (level == 1 && !typeLevel.Equals(DYNAMICAL) && !IsSuperPack(typeLevel))
      return OpenLevelNum(level, typeLevel);

    // Any other type that is neither Normal nor Christmas opens only if SuperPackData reports it
    // unlocked.
    if (!typeLevel.Equals(NORMAL_TYPE) && !typeLevel.Equals(CHRISMTAS)) {
      if (Data.SuperPackData.IsLevelUnlock(level, typeLevel))
        return OpenLevelNum(level, typeLevel);
      return false;
    }

    bool state = true;
    // Below the last normal level, a level counts as reachable if the next one is already
    // unblocked. From there up, the level itself must be complete. Either way, completing the
    // previous level also opens it.
    if (level < LevelData.NUM_LEVELS) {
      state = LevelData.GetStatus(level + 1, typeLevel) == LevelData.Status.unblock;
    } else {
      state = LevelData.LevelComplete(level, typeLevel);
    }
    if (state || LevelData.LevelComplete(level - 1, typeLevel))
      return OpenLevelNum(level, typeLevel);
    return false;
  }

  /// <summary>
  /// If CheckOffer returns true, nothing more happens; otherwise the blocked sound plays and the HP
  /// repair window opens.
  /// </summary>
  private static void OfferBuyHP() {
    if (AdHpRewardManager.CheckOffer())
      return;
    GuiAudio.LevelBlock();
    WindowRepairHP.Open();
  }

  public static string LastTypeLevel { get { return _LastTypeLevel; } }
  private static string _LastTypeLevel = string.Empty;

  private static bool OpenLevelNum(byte level, string levelType) {
    // HP is spent before any state changes, so a failed UseHP leaves the level, type and
    // LastTypeLevel untouched.
    if (!HealthData.UseHP()) {
      OfferBuyHP();
      return false;
    }

    // Saved before _CurrentType is overwritten, so it holds the type played before this one.
    _LastTypeLevel = _CurrentType;

    LevelData.CountPlusOneGamingLevel(level, levelType);
    _CurrentLevel = level;
    _CurrentType = levelType;
    PreloaderGame.ShowAndLoadScene((int) SceneEntity.Type.Game);
    return true;
  }

  /// <summary>
  /// Comics are skipped, but a replay still spends HP and passes the same unlock and progress
  /// checks.
  /// </summary>
  public static bool ReplayLevel() {
    return OpenLevel(CurrentLevel, GetLevelType(), true);
  }
}
