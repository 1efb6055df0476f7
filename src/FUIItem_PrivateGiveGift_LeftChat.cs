/*
 * Wraps the Chat package's left-side private gift message item as an ET component. It binds the
 * time text plus two nested wrappers, an icon button and a gift chat button. An instance comes
 * from a synchronous build, the async loader, an existing GObject, or the wrapper already
 * registered for a pooled GObject. Awake registers the wrapper under its GObject in GObjectHelper
 * and creates the nested wrappers. Dispose removes that registration and disposes both nested
 * wrappers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_PrivateGiveGift_LeftChatAwakeSystem: AwakeSystem<FUIItem_PrivateGiveGift_LeftChat, GObject> 
    {
        /// <summary>
        /// Sends the creation GObject on to Awake, where the children are looked up.
        /// </summary>
        public override void Awake(FUIItem_PrivateGiveGift_LeftChat self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }

	public  sealed class FUIItem_PrivateGiveGift_LeftChat : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_PrivateGiveGift_LeftChat";

            public FairyGUI.GComponent self;
            public FUIBtn_Icon Btn_Icon;
            public FairyGUI.GTextField time;
            public FUIBtn_GiveGiftLeftChat Btn_GiveGiftLeftChat;

            private static GObject CreateGObject()
            {
                return UIPackage.CreateObject(UIPackageName, UIResName);
            }
            
            private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
            {
                UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
            }

            public static FUIItem_PrivateGiveGift_LeftChat CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_PrivateGiveGift_LeftChat, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_PrivateGiveGift_LeftChat> CreateInstanceAsync(Entity domain)
            {
                // The completion source bridges the callback-based loader to an awaitable task,
                // which completes when the loader invokes the callback.
                ETModel.ETTaskCompletionSource<FUIItem_PrivateGiveGift_LeftChat> tcs = new ETModel.ETTaskCompletionSource<FUIItem_PrivateGiveGift_LeftChat>();
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_PrivateGiveGift_LeftChat, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_PrivateGiveGift_LeftChat Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_PrivateGiveGift_LeftChat, GObject>(go, false);
            }

            public static FUIItem_PrivateGiveGift_LeftChat GetFromPool(GObject go)
            {
                // Awake's registration makes a repeated GObject return its existing wrapper. Only
                // an unregistered GObject gets a new component, and the result is marked pooled
                // either way.
                FUIItem_PrivateGiveGift_LeftChat fui = GObjectHelper.Get<FUIItem_PrivateGiveGift_LeftChat>(go);
                if (fui == null)
                {
                    fui = Create(go);
                }
                fui.isFromFGUIPool = true;
                return fui;
            }

            public void Awake(GObject go)
            {
                if (go == null)
                {
                    return;
                }
                GObject = go;
                if (string.IsNullOrWhiteSpace(Name))
                {
                    // A blank name takes the Id as text, so Id 55 yields "55".
                    Name = Id.ToString();
                }
                self = (FairyGUI.GComponent)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    Btn_Icon = FUIBtn_Icon.Create(com.GetChild("Btn_Icon"));
                    time = (FairyGUI.GTextField)com.GetChild("time");
                    // Both nested wrappers are new components created here, and Dispose disposes
                    // each of them.
                    Btn_GiveGiftLeftChat = FUIBtn_GiveGiftLeftChat.Create(com.GetChild("Btn_GiveGiftLeftChat"));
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
                // Each nested wrapper is disposed explicitly, since clearing the field alone would
                // not dispose it.
                Btn_Icon.Dispose();
                Btn_Icon = null;
                time = null;
                Btn_GiveGiftLeftChat.Dispose();
                Btn_GiveGiftLeftChat = null;
            }
	}
}
