/*
 * Wraps the "Lobby" component of the "Lobby" FairyGUI package in an ET component, binding its
 * controller, background, game list and group, and wrapping eight child buttons in their own FUI
 * components. Awake is reached through the awake system below after ComponentFactory creation; it
 * registers the lobby in GObjectHelper and creates each child wrapper with Create, so each child
 * registers itself in turn. The lobby owns those child wrappers: Dispose unregisters the lobby,
 * then disposes and clears each child before dropping the remaining references.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUILobbyAwakeSystem : AwakeSystem<FUILobby,GObject>
    {
        public override void Awake(FUILobby self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUILobby : FUI
    {
		
        public const string UIPackageName = "Lobby";
        public const string UIResName = "Lobby";
        public FairyGUI.GComponent self;
        public FairyGUI.Controller GiveGiftControl;
        public FairyGUI.GComponent bg;
        public FairyGUI.GList GameList;
        /// <summary>
        /// FriendButton through NoticeButton share one type, FUIBtn_global, so each gets its own
        /// redDotControl from its own button.
        /// </summary>
        public FUIBtn_global FriendButton;
        public FUIBtn_global RankButton;
        public FUIBtn_global ActivityButton;
        public FUIBtn_global VIPButton;
        public FUIBtn_global MailButton;
        public FUIBtn_global NoticeButton;
        public FUIBtn_GiveGift Btn_GiveGift;
        public FUIBtn_GoldCenter Btn_GoldCenter;
        public FairyGUI.GGroup center_Buttom;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
        }
        public static FUILobby CreateInstance()
        {
            return ComponentFactory.Create<FUILobby, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUILobby> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUILobby> tcs = new ETTaskCompletionSource<FUILobby>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUILobby, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUILobby Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUILobby, FairyGUI.GObject>(go);
        }
        
        public static FUILobby GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUILobby>(go);
            if (ui == null)
            {
                ui = (FUILobby)Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            // The root is cast to GComponent, so any component resource fits here, not only a
            // button.
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                GiveGiftControl = com.GetController("GiveGiftControl");
                // bg is held as a plain GComponent and GameList as a GList; neither is wrapped, so
                // Dispose only drops the references.
                bg = (FairyGUI.GComponent)com.GetChild("bg");
                GameList = (FairyGUI.GList)com.GetChild("GameList");
                // Create is used rather than GetFromPool, so each child gets a new wrapper without
                // the pool flag. If a child name is missing, Create receives null and that
                // wrapper's Awake binds nothing.
                FriendButton = FUIBtn_global.Create(com.GetChild("FriendButton"));
                RankButton = FUIBtn_global.Create(com.GetChild("RankButton"));
                ActivityButton = FUIBtn_global.Create(com.GetChild("ActivityButton"));
                VIPButton = FUIBtn_global.Create(com.GetChild("VIPButton"));
                MailButton = FUIBtn_global.Create(com.GetChild("MailButton"));
                NoticeButton = FUIBtn_global.Create(com.GetChild("NoticeButton"));
                // FUIBtn_GiveGift and FUIBtn_GoldCenter are wrapped through their own static
                // Create, like the buttons above.
                Btn_GiveGift = FUIBtn_GiveGift.Create(com.GetChild("Btn_GiveGift"));
                Btn_GoldCenter = FUIBtn_GoldCenter.Create(com.GetChild("Btn_GoldCenter"));
                center_Buttom = (FairyGUI.GGroup)com.GetChild("center_Buttom");
            }
		}
		
		public override void Dispose()
        {
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            GiveGiftControl = null;
            bg = null;
            GameList = null;
            // This lobby created the child wrappers, so it disposes them here; each child's own
            // Dispose removes its GObjectHelper entry.
            FriendButton.Dispose();
            FriendButton = null;
            RankButton.Dispose();
            RankButton = null;
            ActivityButton.Dispose();
            ActivityButton = null;
            VIPButton.Dispose();
            VIPButton = null;
            MailButton.Dispose();
            MailButton = null;
            NoticeButton.Dispose();
            NoticeButton = null;
            Btn_GiveGift.Dispose();
            Btn_GiveGift = null;
            Btn_GoldCenter.Dispose();
            Btn_GoldCenter = null;
            center_Buttom = null;


        }
    }
}
