/*
 * Forwards each M2C_Other_Leave_Room message to GameSceneComponent, which passes it to the current
 * scene.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class M2C_Other_Leave_RoomHandler : AMHandler<M2C_Other_Leave_Room>
	{
		protected override ETTask Run(Session session, M2C_Other_Leave_Room message)
		{
			Game.Scene.GetComponent<GameSceneComponent>().M2C_Other_Leave_RoomHandler(message);
			return ETTask.CompletedTask;
		}
	}
}
