/*
 * Lets the framework run PigBankAutoGameComponent's Awake when the component is added.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class PigBankAutoGameComponentAwakeSystem : AwakeSystem<PigBankAutoGameComponent>
	{
		public override void Awake(PigBankAutoGameComponent self)
		{
			self.Awake();
		}
    }
}
