/*
 * Forwards the Mahjong pool component's awake call to its own Awake method.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjongPoolComponentAwakeSystem : AwakeSystem<FUIMahjongPoolComponent>
	{

		public override void Awake(FUIMahjongPoolComponent self)
		{

			self.Awake();

		}

	}

}
