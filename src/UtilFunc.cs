namespace ETHotfix
{
	public static class UtilFunc
	{
		/// <summary>
		/// Masks a bound phone number for display: the country code before '-' and the first three
		/// and last two digits stay, the digits between show as '*'.
		/// </summary>
		public static string HidePhoneNum(string phone)
		{
			int dash = phone.IndexOf('-');
			string prefix = dash < 0 ? "" : phone.Substring(0, dash + 1);
			string number = phone.Substring(dash + 1);
			if (number.Length <= 5)
			{
				return phone;
			}
			return prefix + number.Substring(0, 3) + new string('*', number.Length - 5) + number.Substring(number.Length - 2);
		}
	}
}
