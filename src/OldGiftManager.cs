/*
 * A timed coin gift. The wait before each gift comes from a table indexed by the stored gift
 * number and is measured from a timestamp saved in PlayerPrefs. GetGift picks a random coin
 * amount, credits it, moves the number forward up to the last table entry, and restarts the wait
 * from now.
 */
using UnityEngine;
using Utils;

public class OldGiftManager
{
    public const string NUMBER_GIFT = "number_gift";

	private const string TIME_GET_PRESENT = "time_get_present";	

    /// <summary>
    /// Entry 0 is the wait before the first gift (none), and every later gift waits 300 seconds;
    /// NumberGift must stay within 0 to 7 to index this table.
    /// </summary>
    static readonly long[] DELAYS_TO_PRESENT = new long[8]  {
        0,
        300,
        300,
        300,
        300,
        300,
        300,
        300
    };
    
    public enum IsFirstGift
    {
        yes,
        no
    }

    static long _TimeToPresent;

    //Получен ли бесплатный подарок
    public static bool AvailableGift
    {
        get
        {
            return TimeToGift <= 0;
        }
    }


    public static long TimeToGift
    {
        get
        {
            UpdateTimeToGift();
            return _TimeToPresent;
        }
    }

    public static int NumberGift
    {
        get
        {
            return PlayerPrefs.GetInt(NUMBER_GIFT, 0);
        }
        set { PlayerPrefs.SetInt(NUMBER_GIFT, value); }
    }

    static void UpdateTimeToGift()
    {
        // For example, gift 1 saved 100 seconds ago leaves 300 - 100 = 200 seconds; a result of
        // zero or less means the gift is available.
        long delayForCurGift = DELAYS_TO_PRESENT[NumberGift];
        long timeSaveNextGift = long.Parse(PlayerPrefs.GetString(TIME_GET_PRESENT, "0"));

        // With no saved time, the full delay is returned and the clock starts now.
        if (timeSaveNextGift == 0)//0 - первый раз. Дополнительная защита от перевода текущего времени
        {
            _TimeToPresent = delayForCurGift;
            SaveGetGiftTime();
            return;
        }

        long curTime = DataTimeNow.GetSeconds();
        delayForCurGift -= curTime - timeSaveNextGift;
        _TimeToPresent = delayForCurGift;
    }

    static void SaveGetGiftTime()
    {
        long curTime = DataTimeNow.GetSeconds();
        PlayerPrefs.SetString(TIME_GET_PRESENT, curTime.ToString());
        PlayerPrefs.Save();
    }

    public static int GetGift()
    {
        int coinsInGift;
        // chance spans 0 to 100: 0 to 70 gives 40 to 59 coins, 71 to 80 gives 60 to 79, 81 to 90
        // gives 80 to 89, and 91 to 100 gives 90 to 100, since the integer upper bound is
        // excluded.
        int chance = Random.Range(0, 101);
        if (chance <= 70)
        {
            coinsInGift = Random.Range(40, 60);
        }
        else if (chance <= 80)
        {
            coinsInGift = Random.Range(60, 80);
        }
        else if (chance <= 90)
        {
            coinsInGift = Random.Range(80, 90);
        }
        else
            coinsInGift = Random.Range(90, 101);

        Balance.AddCoins(coinsInGift);

        // The number stops at the last index, so after seven gifts the 300-second wait repeats;
        // the Save call in SaveGetGiftTime also stores this change.
        if (NumberGift < DELAYS_TO_PRESENT.Length - 1)
            NumberGift++;

        SaveGetGiftTime();
        return coinsInGift;
    }
}
