/*
 * A window contract: Show with or without an object array, and Hide.
 */
namespace ETHotfix
{
	public interface IWindow
	{
		void Show(object[] objs);
		void Show();
		void Hide();
	}
}
