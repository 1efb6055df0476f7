/*
 * Routes AddTableChatMsg chat text to the fish room chat bubbles, but only while the current scene
 * name contains Fish.
 */
using ETModel;

namespace ETHotfix
{
    [Event("AddTableChatMsg")]
    public class AddTableChatMsg_FishEvent: AEvent<string,long>
    {
        public override void Run(string content, long playerid)
        {
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene.Contains("Fish"))
            {
                Game.Scene.GetComponent<FUIFishRoomChatComponent>()?.PlayMsg(content,playerid);
            }
        }
    }
}
