using System;

namespace Bonus
{
	public class TimeManager
	{
		/// <summary>
		/// The device clock, in UTC so that saved times survive a change of time zone.
		/// </summary>
		public static DateTime GetCurrentTime()
		{
			return DateTime.UtcNow;
		}
	}
}
