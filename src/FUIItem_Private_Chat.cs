/*
 * Wraps the Chat package's private chat row as an ET component. It binds a "state" controller and
 * four nested item wrappers: left and right chat, and left and right gift. Each nested wrapper is
 * created in Awake from the matching named child, so one row owns four separate components.
 * Instances come from a synchronous build, the async loader, an existing GObject, or the wrapper
 * registered for a pooled GObject. Dispose removes the GObjectHelper registration and disposes all
 * four nested wrappers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_Private_ChatAwakeSystem: AwakeSystem<FUIItem_Private_Chat, GObject> 
    {
        /// <summary>
        /// Forwards the GObject given at creation to the instance Awake, which binds the controller
        /// and the nested items.
        /// </summary>
        public override void Awake(FUIItem_Private_Chat self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }

	public  sealed class FUIItem_Private_Chat : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_Private_Chat";

            public FairyGUI.GComponent self;
            public FairyGUI.Controller state;
            public FUIItem_Private_LeftChat Item_LeftChat;
            public FUIItem_Private_RightChat Item_RightChat;
            public FUIItem_PrivateGiveGift_LeftChat Item_LeftGiveGift;
            public FUIItem_PrivateGiveGift_RightChat Item_RightGiveGift;

            private static GObject CreateGObject()
            {
                return UIPackage.CreateObject(UIPackageName, UIResName);
            }
            
            private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
            {
                UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
            }

            public static FUIItem_Private_Chat CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_Private_Chat, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_Private_Chat> CreateInstanceAsync(Entity domain)
            {
                // The completion source turns the loader's callback into an awaitable task that
                // resolves when FairyGUI calls back.
                ETModel.ETTaskCompletionSource<FUIItem_Private_Chat> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Private_Chat>();
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_Private_Chat, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_Private_Chat Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_Private_Chat, GObject>(go, false);
            }

            public static FUIItem_Private_Chat GetFromPool(GObject go)
            {
                // The GObjectHelper lookup matches the registration made in Awake, so a reused row
                // GObject keeps its wrapper and its four nested wrappers instead of creating new
                // ones.
                FUIItem_Private_Chat fui = GObjectHelper.Get<FUIItem_Private_Chat>(go);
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
                    // A blank name falls back to the Id text, for example 256 becomes "256".
                    Name = Id.ToString();
                }
                self = (FairyGUI.GComponent)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    state = com.GetController("state");
                    // Each Create call wraps one child as its own component, so this row ends up
                    // owning four nested wrappers that Dispose must release.
                    Item_LeftChat = FUIItem_Private_LeftChat.Create(com.GetChild("Item_LeftChat"));
                    Item_RightChat = FUIItem_Private_RightChat.Create(com.GetChild("Item_RightChat"));
                    Item_LeftGiveGift = FUIItem_PrivateGiveGift_LeftChat.Create(com.GetChild("Item_LeftGiveGift"));
                    Item_RightGiveGift = FUIItem_PrivateGiveGift_RightChat.Create(com.GetChild("Item_RightGiveGift"));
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
                state = null;
                // Each of the four nested wrappers is disposed before its field is cleared, since
                // dropping the reference alone would not dispose it.
                Item_LeftChat.Dispose();
                Item_LeftChat = null;
                Item_RightChat.Dispose();
                Item_RightChat = null;
                Item_LeftGiveGift.Dispose();
                Item_LeftGiveGift = null;
                Item_RightGiveGift.Dispose();
                Item_RightGiveGift = null;
            }
	}
}
