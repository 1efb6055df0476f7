/*
 * Two country-code choices, yn at 0 and china at 1.
 */
namespace ETHotfix
{
	public enum ECountryCodeControl
	{
		yn = 0,
		china,
	}
}
