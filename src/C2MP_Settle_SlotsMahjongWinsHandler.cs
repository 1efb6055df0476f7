/*
 * Handles the settle reply from the server: when State is 0, it passes a copy of the result to the
 * mahjong main window, if that window exists.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class C2MP_Settle_SlotsMahjongWinsHandler: AMHandler<MP2C_Settle_SlotsMahjongWins>
	{
	    protected override ETTask Run(ETModel.Session session, MP2C_Settle_SlotsMahjongWins message)
	    {
			FUIMahjong_MainComponent main = Game.Scene.GetComponent<FUIMahjong_MainComponent>();
	        if (message.State == 0)
	        {
            	main?.SetResult(message.State, MessageHelper.Clone(message.Info), message.AwardNoticeId, false);
	        }
	        return ETTask.CompletedTask;
	    }
	}
}
