/*
 * Parses a GuaGuaKaTransmit JSON message. When the named player is present and in the Work state,
 * it queues gameId with index 1 on that player's cannon small-game queue.
 */
using ETModel;

namespace ETHotfix
{
	[Event("GuaGuaKaTransmit")]
	public class GuaGuaKaTransmitEvent : AEvent<string>
	{
		public override void Run(string message)
		{
			GuaGuaKaTransmit task = JsonHelper.FromJson<GuaGuaKaTransmit>(message);
			Player target = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(task.RoleId);

			if (target != null && target.PlayerState == EPlayerState.Work)
			{
				Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(target.PlayerPosition).GetComponent<CannonShow>().GetComponent<SmallGameQueueComponent>().PlaySmallGame(task.gameId, 1);
			}
		}
	}
}
