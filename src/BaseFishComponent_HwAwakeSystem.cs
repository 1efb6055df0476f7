/*
 * Awake hook that calls _Awake on each new BaseFishComponent_Hw.
 */
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class BaseFishComponent_HwAwakeSystem : AwakeSystem<BaseFishComponent_Hw>
	{
		public override void Awake(BaseFishComponent_Hw self)
		{
			self._Awake();
		}
	}
}
