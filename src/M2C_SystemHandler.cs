/*
 * Forwards each M2C_SysItem message to GameSceneComponent for the current scene to handle.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class M2C_SystemHandler : AMHandler<M2C_SysItem>
	{
		protected override ETTask Run(Session session, M2C_SysItem message)
		{
			Game.Scene.GetComponent<GameSceneComponent>().M2C_SystemHandler(message);
			return ETTask.CompletedTask;
		}
	}
}
