/*
 * Forwards Awake of the ranking window to that component's own Awake method.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// FUI排行榜界面
	/// </summary>
	[ObjectSystem]
	public class FUIRankComponentAwakeSystem : AwakeSystem<FUIRankComponent>
	{
		public override void Awake(FUIRankComponent self)
		{
			self.Awake();
		}
	}
}
