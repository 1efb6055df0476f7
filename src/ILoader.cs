/*
 * A loader that reports integer progress and whether it has finished, and loads asynchronously
 * through ETTask.
 */
using ETModel;

namespace ETHotfix
{
	public interface ILoader
	{
		int GetProgress();
		bool IsFinished();
		ETTask LoadAsync();
	}
}
