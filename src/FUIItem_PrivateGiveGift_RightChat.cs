/*
 * Wraps the Chat package's right-side private gift message item as an ET component. It binds the
 * time text plus two nested wrappers, an icon button and a gift chat button. Instances come from a
 * synchronous build, the async loader, an existing GObject, or reuse of the wrapper registered for
 * a pooled GObject. Awake creates the GObjectHelper registration and the nested wrappers. Dispose
 * removes the registration, disposes both nested wrappers and clears every field.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_PrivateGiveGift_RightChatAwakeSystem: AwakeSystem<FUIItem_PrivateGiveGift_RightChat, GObject> 
    {
        /// <summary>
        /// Routes the GObject from the awake event to the instance Awake, which binds the fields.
        /// </summary>
        public override void Awake(FUIItem_PrivateGiveGift_RightChat self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }

	public  sealed class FUIItem_PrivateGiveGift_RightChat : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_PrivateGiveGift_RightChat";

            public FairyGUI.GComponent self;
            public FUIBtn_Icon Btn_Icon;
            public FUIBtn_GiveGiftRightChat Btn_GiveGiftRightChat;
            public FairyGUI.GTextField time;

            private static GObject CreateGObject()
            {
                return UIPackage.CreateObject(UIPackageName, UIResName);
            }
            
            private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
            {
                UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
            }

            public static FUIItem_PrivateGiveGift_RightChat CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_PrivateGiveGift_RightChat, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_PrivateGiveGift_RightChat> CreateInstanceAsync(Entity domain)
            {
                // The loader reports its result through a callback, so the task source makes that
                // result awaitable. The task resolves only once the callback fires.
                ETModel.ETTaskCompletionSource<FUIItem_PrivateGiveGift_RightChat> tcs = new ETModel.ETTaskCompletionSource<FUIItem_PrivateGiveGift_RightChat>();
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_PrivateGiveGift_RightChat, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_PrivateGiveGift_RightChat Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_PrivateGiveGift_RightChat, GObject>(go, false);
            }

            public static FUIItem_PrivateGiveGift_RightChat GetFromPool(GObject go)
            {
                // A GObject already registered by Awake gives back its wrapper, so pooled reuse
                // does not create duplicates. The pool flag is set on both paths.
                FUIItem_PrivateGiveGift_RightChat fui = GObjectHelper.Get<FUIItem_PrivateGiveGift_RightChat>(go);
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
                    // Without a name, the Id text is used, for example 9 becomes "9".
                    Name = Id.ToString();
                }
                self = (FairyGUI.GComponent)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    Btn_Icon = FUIBtn_Icon.Create(com.GetChild("Btn_Icon"));
                    // This nested wrapper, like the icon one, is a separate component that Dispose
                    // must dispose explicitly.
                    Btn_GiveGiftRightChat = FUIBtn_GiveGiftRightChat.Create(com.GetChild("Btn_GiveGiftRightChat"));
                    time = (FairyGUI.GTextField)com.GetChild("time");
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
                // Both nested wrappers are disposed before their references are dropped, because
                // clearing a field alone would not dispose them.
                Btn_Icon.Dispose();
                Btn_Icon = null;
                Btn_GiveGiftRightChat.Dispose();
                Btn_GiveGiftRightChat = null;
                time = null;
            }
	}
}
