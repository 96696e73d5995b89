/*
 * Keeps the player's gear count in PlayerPrefs and moves it up or down. Level rewards, paid packs
 * and purchases all change the count through the NumCoins property, which saves on every set. Each
 * change made through AddCoins or WriteCoins dispatches UPDATE_NUM_COINS so listeners can refresh.
 * First-completion bonuses are tracked with one PlayerPrefs flag per level, which GetReward sets
 * after paying out.
 */
using System.Collections.Generic;
using Controls;
using UnityEngine;

public class Balance
{
    // Константы

    // Таблица, которая хранит количество шестеренок в платных паках
    private static readonly Dictionary<string, int> PACKS_GEARS = new Dictionary<string, int>()
    {
        {"smallgears.grasscutter", 5000},
        {"mediumgears.grasscutter", 12500},
        {"biggears.grasscutter", 30000}
    };

    // Ключи
    private const string NUM_COINS = "NUM_COINS_TO_GIFT";

    // Сообщение, которое отправляется, когда изменилось количество шестеренок

    public const string UPDATE_NUM_COINS = "UPDATE_NUM_COINS";
    static byte CHRISTMAS_FIRST_BONUS = 150;

    // Количество шестеренок
    private static int NumCoins
    {
        get { return PlayerPrefs.GetInt(NUM_COINS, 0); }
        set
        {
            PlayerPrefs.SetInt(NUM_COINS, value);
            PlayerPrefs.Save();
        }
    }

    public static bool AddCoins(int numCoins)
    {
        NumCoins += numCoins;
        EventManager.DispatchEvent(UPDATE_NUM_COINS);
        return true;
    }

    public static int NUM_BONUS_FOR_FIRST_COMPLETE
    {
        // The base bonus is 35 times the reward multiplier, plus 150 when the current level type
        // is "Christmas". For example, a multiplier of 2 on such a level gives 70 + 150 = 220.
        get { return 35 * Data.BonusRewardData.Multiplier + (LevelManager.CurrentType.Equals("Christmas") ? CHRISTMAS_FIRST_BONUS : 0); }
    }
    

    /**
     * Количество монет
     */

    public static int GetNumCoins()
    {
        return NumCoins;
    }

    public static int GetReward(string typeLevel, int numLevel, byte numStars, out bool isFirstReward)
    {
        isFirstReward = IsFirstReward(typeLevel, numLevel);
        // Pays stars times the per-star reward, plus the first-completion bonus if the level is
        // not flagged yet. For example, 10 per star with 3 stars on a new level gives 30 +
        // NUM_BONUS_FOR_FIRST_COMPLETE.
        int numCoins = Data.BonusRewardData.GetRewardStar(typeLevel, numLevel) * numStars +
                       (isFirstReward ? NUM_BONUS_FOR_FIRST_COMPLETE : 0);
        AddCoins(numCoins);
        // The flag is set only after isFirstReward was read, so only the first call for a level
        // pays the bonus. Later calls read 1 and pay for stars only.
        SetStateFirstRewardComplete(typeLevel, numLevel);
        return numCoins;
    }

    public static bool IsFirstReward(string typeLevel, int numLevel)
    {
        // The key is "FirstReward_" followed by the type and then the number, with no separator. A
        // missing key reads as 0, which means the bonus is still due.
        return PlayerPrefs.GetInt("FirstReward_" + typeLevel + numLevel, 0) == 0;
    }

    public static void SetStateFirstRewardComplete(string typeLevel, int numLevel)
    {
        PlayerPrefs.SetInt("FirstReward_" + typeLevel + numLevel, 1);
        PlayerPrefs.Save();
    }

    /*
    // Функция для траты количества шестеренок. В качестве аргументов принимает количество и идентификатор товара
    // Возвращает false, когда нам недостаточно шестеренок
    */

    public static bool WriteCoins(int coins, string idGood, string typeGood, int numGood)
    {
        int num = Balance.NumCoins;

        // With too few gears nothing is deducted. The player sees a message, the store opens and
        // the caller gets false.
        if (num < coins)
        {
            WindowMessage.ShowMessage(Phrase.GetPhrase(158), null);
            WindowStore.Open();
            return false;
        }

        NumCoins = num - coins;
        EventManager.DispatchEvent(UPDATE_NUM_COINS);

        // Reports the spend with the balance before it (num) and after it (NumCoins).
        StatDevToDev.InAppPurchase(idGood, typeGood, numGood, coins, num, NumCoins);

        return true;
    }

    public static int GetNumCoinsInPack(string idPack)
    {
        // An id that is not in PACKS_GEARS throws KeyNotFoundException. ApplyPack below does the
        // same.
        return PACKS_GEARS[idPack];
    }

    public static void ApplyPack(string idPack)
    {
        Balance.AddCoins(PACKS_GEARS[idPack]);
    }
}
