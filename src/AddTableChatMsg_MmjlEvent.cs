/*
 * Routes AddTableChatMsg chat text to the MMJL room chat bubbles, only when the current scene is
 * exactly MMJL_Game.
 */
using ETModel;

namespace ETHotfix
{
    [Event("AddTableChatMsg")]
    public class AddTableChatMsg_MmjlEvent: AEvent<string,long>
    {
        public override void Run(string content, long playerid)
        {
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene=="MMJL_Game")
            {
                Game.Scene.GetComponent<FUIMMJL_RoomChatComponent>()?.PlayMsg(content,playerid);
            }

        }
    }
}
