/*
 * None is -1, so the four tiers from Mini to Grand take 0 to 3.
 */
namespace ETHotfix
{
	public enum E_JackPotType
	{
		None = -1,
		Mini,
		Minor,
		Major,
		Grand
	}
}
