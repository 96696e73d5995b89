// Stand-in for the analytics service wrapper (not the service): each event the game reports is
// written as one line to standard error.
using System;

public class StatDevToDev
{
	private static void Write(string name, params object[] values)
	{
		Console.Error.WriteLine("analytics " + name + " " + string.Join(" ", values));
	}

	public static void LevelComplete(bool firstReward, int level, string type, byte stars, int seconds, float percent)
	{
		Write("LevelComplete", firstReward, level, type, stars, seconds, percent);
	}

	public static void LevelFiled(int level, string type)
	{
		Write("LevelFiled", level, type);
	}

	public static void LevelDynamicalComplete(int result)
	{
		Write("LevelDynamicalComplete", result);
	}

	public static void InAppPurchase(string idGood, string typeGood, int numGood, int coins, int oldBalance, int balance)
	{
		Write("InAppPurchase", idGood, typeGood, numGood, coins, oldBalance, balance);
	}

	public static void ActivatePowerup(string powerup)
	{
		Write("ActivatePowerup", powerup);
	}

	public static void DeactivatePowerup(string powerup)
	{
		Write("DeactivatePowerup", powerup);
	}

	public static void UsePowerup(string powerup)
	{
		Write("UsePowerup", powerup);
	}

	public static void GetAchievements(string id)
	{
		Write("GetAchievements", id);
	}
}
