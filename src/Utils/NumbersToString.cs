namespace Utils
{
	public class NumbersToString
	{
		/// <summary>
		/// At least two digits: 7 gives "07".
		/// </summary>
		public static string Min2Symbols(int value)
		{
			return value.ToString("00");
		}
	}
}
