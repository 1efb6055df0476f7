/*
 * Forwards the framework's awake call to FUIRegisterAccountComponent's own Awake method.
 */
using ETModel;
using FairyGUI;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIRegisterAccountComponentAwakeSystem : AwakeSystem<FUIRegisterAccountComponent>
	{
		public override void Awake(FUIRegisterAccountComponent self)
		{
			self.Awake();
		}
	}
}
