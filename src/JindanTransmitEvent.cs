/*
 * Parses a JindanTransmit JSON message and acts only for a player who is present and in the Work
 * state, working through that player's cannon.
 */
using ETModel;

namespace ETHotfix
{
	[Event("JindanTransmit")]
	public class JindanTransmitEvent : AEvent<string>
	{
		public override void Run(string message)
		{
			JindanTransmit task = JsonHelper.FromJson<JindanTransmit>(message);

			Player target = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(task.RoleId);
			if (target != null && target.PlayerState == EPlayerState.Work)
			{
                // A select message replays the other player's pick by index; any other type starts
                // a small game with gameId and index.
                if (task.jindanType == EJindanType.select)
                {
					Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(target.PlayerPosition).GetComponent<CannonShow>().GetComponent<JindanShowComponent>().otherPlayerSelectJindanByIndex(task.index);
				}
                else
                {
					Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(target.PlayerPosition).GetComponent<CannonShow>().GetComponent<SmallGameQueueComponent>().PlaySmallGame(task.gameId, task.index);
				}
			}

		}
	}
}
