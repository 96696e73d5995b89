using System;

namespace Utils
{
	public class DataTimeNow
	{
		/// <summary>
		/// The device clock in whole seconds.
		/// </summary>
		public static long GetSeconds()
		{
			return DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond;
		}
	}
}
