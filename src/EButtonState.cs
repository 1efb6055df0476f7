/*
 * Three button states numbered from zero: normal is 0, on is 1 and disable is 2.
 */
namespace ETHotfix
{
	public enum EButtonState
	{
		normal = 0,
		on,
		disable,
	}
}
