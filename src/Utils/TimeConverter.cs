namespace Utils
{
	public class TimeConverter
	{
		/// <summary>
		/// Minutes and seconds with a colon: 75 gives "01:15".
		/// </summary>
		public static string SecondToMinSecPoints(long seconds)
		{
			if (seconds < 0)
			{
				seconds = 0;
			}
			return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
		}
	}
}
