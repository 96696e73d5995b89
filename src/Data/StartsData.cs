using UnityEngine;

namespace Data
{
	/// <summary>
	/// The best number of stars of each level, and their total over every pack.
	/// </summary>
	public class StartsData
	{
		private const string STARS = "STARS_";
		private const string TOTAL_STARS = "TOTAL_STARS";

		public static int TotalStars
		{
			get { return PlayerPrefs.GetInt(TOTAL_STARS, 0); }
		}

		public static int GetNumStarsToLevel(string type, int level)
		{
			return PlayerPrefs.GetInt(STARS + type + "_" + level, 0);
		}

		/// <summary>
		/// Keeps the best result: fewer stars than before are not saved.
		/// </summary>
		public static void SaveNumStarsToLevel(string type, int level, byte stars)
		{
			if (stars <= GetNumStarsToLevel(type, level))
			{
				return;
			}
			PlayerPrefs.SetInt(STARS + type + "_" + level, stars);
			PlayerPrefs.Save();
		}

		public static void CalcTotalStars()
		{
			int total = SumStars(LevelManager.NORMAL_TYPE, LevelData.NUM_LEVELS) + SumStars(LevelManager.CHRISMTAS, LevelData.NUM_CHRISTMAS_LEVELS);
			foreach (string type in LevelManager.SECRET_TYPES)
			{
				total += SumStars(type, SuperPackData.NUM_LEVELS);
			}
			PlayerPrefs.SetInt(TOTAL_STARS, total);
			PlayerPrefs.Save();
		}

		private static int SumStars(string type, int numLevels)
		{
			int sum = 0;
			for (int level = 1; level <= numLevels; level++)
			{
				sum += GetNumStarsToLevel(type, level);
			}
			return sum;
		}
	}
}
