/*
 * Parses a HuoniaogongTransmit JSON message. For a present player in the Work state, it shows the
 * HuoNiao display on that player's cannon; other players are ignored.
 */
using ETModel;

namespace ETHotfix
{
	[Event("HuoniaogongTransmit")]
	public class HuoniaogongTransmitEvent : AEvent<string>
	{
		public override void Run(string message)
		{
			HuoniaogongTransmit task = JsonHelper.FromJson<HuoniaogongTransmit>(message);
			Player target = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(task.RoleId);
			if (target != null && target.PlayerState == EPlayerState.Work)
			{
				Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(target.PlayerPosition).GetComponent<CannonShow>().GetComponent<HuoniaoShowComponent>().ShowHuoNiao();
			}
		}
	}
}
