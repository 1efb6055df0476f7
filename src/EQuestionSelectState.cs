/*
 * hide is pinned at 0, so show follows implicitly as 1.
 */
namespace ETHotfix
{
	public enum EQuestionSelectState
	{
		hide = 0,
		show,
	}
}
