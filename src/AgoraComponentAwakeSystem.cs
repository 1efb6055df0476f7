/*
 * Lets the framework's awake step call AgoraComponent.Awake.
 */
using agora_gaming_rtc;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class AgoraComponentAwakeSystem : AwakeSystem<AgoraComponent>
	{
		public override void Awake(AgoraComponent self)
		{
			self.Awake();
		}
	}
}
