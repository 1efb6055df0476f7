/*
 * Controls the partner info panel of the private chat tab. SetData shows the panel with the
 * partner's name and decides whether the gift button is visible. The panel's three buttons act on
 * the role passed to the last SetData. Deleting asks for confirmation first, then calls back into
 * the scene's private chat component and the chat window.
 */
using FairyGUI;
using ETModel;


namespace ETHotfix
{
    [ObjectSystem]
    public class PrivateChatPlayerInfoComponentAwakeSystem : AwakeSystem<PrivateChatPlayerInfoComponent>
    {
        public override void Awake(PrivateChatPlayerInfoComponent self)
        {
            self.Awake();
        }
    }
    
    public class PrivateChatPlayerInfoComponent : Component
    {
        private FUIChat fuiChat;
        /// <summary>
        /// Holds the role from the last SetData; all three button handlers read it.
        /// </summary>
        private M_Role_Base_Info Info;
        
        public void Awake()
        {
            fuiChat = GetParent<FUIChat>();

            fuiChat.Private_PlayerInfo.Btn_Add.onClick.Add(OnClickAddFriend);
            fuiChat.Private_PlayerInfo.Btn_GiveGift.onClick.Add(OnClickGiveGift);
            fuiChat.Private_PlayerInfo.Btn_DeleteChat.onClick.Add(OnClickDeleteButton);
        }
        
        public void HideSelf()
        {
            fuiChat.Private_PlayerInfo.Visible = false;
        }
        
        public void SetData(M_Role_Base_Info Info)
        {
            // The gift button is hidden in a game entity scene. Elsewhere it is shown only when
            // the web config's GiveGift is 0 and the user info allows it.
            if (Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
            {
                fuiChat.Private_PlayerInfo.Btn_GiveGift.visible = false;
            }
            else
            {
                if (WebConfigComponent.Instance.WebConfig.GiveGift == 0 &&
                    UserInfoComponent.Instance.GetIsShowGiveGift())
                {
                    fuiChat.Private_PlayerInfo.Btn_GiveGift.visible = true;
                }
                else
                {
                    fuiChat.Private_PlayerInfo.Btn_GiveGift.visible = false;    
                }
            }

            // The parameter has the same name as the field, so this.Info is needed to store it.
            this.Info = Info;
            fuiChat.Private_PlayerInfo.Visible = true;
            fuiChat.Private_PlayerInfo.name.text = Info.Name;
        }

        public void OnClickGiveGift()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIGiveGiftSureComponent>().ShowView(Info);
        }
        
        public void OnClickAddFriend()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Friend_Helper.RequestApplyAddFriendAsync(Info.Id).Coroutine();
        }

        public void OnClickDeleteButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            
            // The delete runs only in the confirm callback. The private chat is removed first, and
            // then SetNoMsgAndBgState updates the chat window.
            FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.SureDeleteChatRecord, null, () =>
            {
                Game.Scene.GetComponent<FUIChatComponent>().privateChatComponent.DeletePrivateChat(Info);
                Game.Scene.GetComponent<FUIChatComponent>().SetNoMsgAndBgState();
            }, true);
        }
        
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            base.Dispose();
        }
    }
}
