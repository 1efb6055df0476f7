/*
 * Forwards the framework's awake callback for FUIBindFaceBookComponent to that component's own
 * Awake method.
 */
using ETModel;
using Facebook.Unity;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBindFaceBookComponentAwakeSystem : AwakeSystem<FUIBindFaceBookComponent>
	{
		public override void Awake(FUIBindFaceBookComponent self)
		{
			self.Awake();
		}
	}
}
