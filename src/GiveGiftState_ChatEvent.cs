using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// What became of a gift (1 refused, 2 taken, later ones expired), as the server told it when
    /// the gift was looked at, goes into the gift's row of the conversation with that player.
    /// </summary>
    [Event("LookGiveGift")]
    public class LookGiveGift_ChatEvent : AEvent<long, int, long>
    {
        public override void Run(long giftId, int state, long playerId)
        {
            ChatHelper.InitPlayerChatRecordPrefasData(playerId);
            foreach (PrivateChatMessage_TimeStamp msg in ChatHelper.ChatRecords_Dic[playerId].Msgs)
            {
                if (msg.GiveGiftInfo != null && msg.GiveGiftInfo.Id == giftId)
                {
                    msg.GiveGiftInfo.State = state > (int)EGiveGiftState.HavePastTime ? EGiveGiftState.HavePastTime : (EGiveGiftState)state;
                }
            }
            ChatHelper.SavePrivateChatRecordPrefsData(playerId);
            Game.Scene.GetComponent<FUIChatComponent>()?.OpenGiveGift(playerId);
        }
    }

    /// <summary>The receiver took the gift (state 0), or it already had a state, told as when it is looked at.</summary>
    [Event("AcceptGiveGift")]
    public class AcceptGiveGift_ChatEvent : AEvent<long, int, long>
    {
        public override void Run(long recordId, int state, long senderId)
        {
            new LookGiveGift_ChatEvent().Run(recordId, state == 0 ? (int)EGiveGiftState.HaveGet : state, senderId);
        }
    }

    /// <summary>The receiver refused the gift (state 0), or it already had a state, told as when it is looked at.</summary>
    [Event("RefuseGiveGift")]
    public class RefuseGiveGift_ChatEvent : AEvent<long, int, long>
    {
        public override void Run(long recordId, int state, long senderId)
        {
            new LookGiveGift_ChatEvent().Run(recordId, state == 0 ? (int)EGiveGiftState.HaveRefuse : state, senderId);
        }
    }
}
