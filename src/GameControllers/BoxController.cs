namespace GameControllers
{
	/// <summary>
	/// Counts the boxes lost on a level; when the count reaches the level's limit the level is
	/// failed. A limit of 0 means boxes may be lost freely.
	/// </summary>
	public class BoxController
	{
		private const float DELAY_TO_FAIL = 1f;
		private static int numFails;
		private static int fails;

		public static void SetNumFails(int num)
		{
			numFails = num;
			fails = 0;
		}

		public static void RegisterFail()
		{
			fails++;
			if (numFails > 0 && fails == numFails)
			{
				GameOverDispatcher.DispatchGameOver(DELAY_TO_FAIL);
			}
		}
	}
}
