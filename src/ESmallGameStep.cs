/*
 * Steps with explicit values 1, 2 and 50, leaving 3 to 49 unnamed.
 */
namespace ETHotfix
{
	public enum ESmallGameStep
	{
		Select = 1,
		Open = 2,
		Finish = 50,
	}
}
