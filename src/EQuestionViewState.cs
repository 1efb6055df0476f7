/*
 * set is 0 and show is 1, both given explicitly.
 */
namespace ETHotfix
{
	public enum EQuestionViewState
	{
		set = 0,
		show = 1,
	}
}
