/*
 * Three dialog button layouts numbered 0 to 2, with CancelSureClose last.
 */
namespace ETHotfix
{
	public enum EDialogType
	{
		CancelSure,
		OnlySure,
		CancelSureClose,
	}
}
