/*
 * A two-step initialisation contract, BeginInit then EndInit, with no arguments or results.
 */
namespace ETHotfix
{
	public interface ISupportInitialize
	{
		void BeginInit();
		void EndInit();
	}
}
