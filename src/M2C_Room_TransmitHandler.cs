/*
 * Reads EventId from a room message's JSON payload, then runs that event with the raw JSON string
 * so each listener parses its own fields.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.MessageHandler]
	public class M2C_Room_TransmitHandler : AMHandler<M2C_Room_Transmit>
	{
		protected override ETTask Run(ETModel.Session session, M2C_Room_Transmit message)
		{
            ITransmitMessage iMsg = JsonHelper.FromJson<ITransmitMessage>(message.Msg);
            Game.EventSystem.Run(iMsg.EventId, message.Msg);

            return ETTask.CompletedTask;
		}
	}
}
