using ETModel;
using FairyGUI;
using UnityEngine;
/// <summary>
/// 类似结构体
/// </summary>
namespace ETHotfix
{
    public class PrivateChatGiveGiftInfo
    {
        public long Id;
        public long Gold;
        public EGiveGiftState State;
    }

    public class PrivateChatMessage
    {
        public PrivatePlayerInfo ChatUserInfo;
        public string Content;
        
        public PrivateChatMessage()
        {
            ChatUserInfo = new PrivatePlayerInfo();
        }
    }

    public class PrivatePlayerInfo
    {
        public int State;
        public long Id;
        public string Name;
        public string Pic;
        public int Vip;
        public int PlayerType;
        public int HeadFrame;
    }
}
