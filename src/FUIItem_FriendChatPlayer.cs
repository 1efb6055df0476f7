/*
 * Wraps the Chat package's friend chat player entry, whose root is a GButton, as an ET component.
 * It binds the two controllers, the images, the texts, the group, the loader and a nested icon
 * button wrapper to fields. An instance comes from a synchronous build, the async loader, an
 * existing GObject, or the wrapper already registered for a pooled GObject. The awake system hands
 * the GObject to Awake, which registers the wrapper with GObjectHelper and looks up each child by
 * name. Dispose removes that registration, disposes the nested icon wrapper and clears the fields.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_FriendChatPlayerAwakeSystem: AwakeSystem<FUIItem_FriendChatPlayer, GObject> 
    {
        /// <summary>
        /// Forwards the GObject given at component creation to the instance Awake, where all field
        /// binding happens.
        /// </summary>
        public override void Awake(FUIItem_FriendChatPlayer self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }

	public  sealed class FUIItem_FriendChatPlayer : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_FriendChatPlayer";

            public FairyGUI.GButton self;
            public FairyGUI.Controller OnLineStateControl;
            public FairyGUI.Controller RedDotControl;
            public FairyGUI.GImage selectBg;
            public FUIBtn_Icon iconButton;
            public FairyGUI.GTextField nickNameText;
            public FairyGUI.GTextField OnLineState;
            public FairyGUI.GGroup texts;
            public FairyGUI.GImage redDot;
            public FairyGUI.GLoader Btn_OpenInfo;

            private static GObject CreateGObject()
            {
                return UIPackage.CreateObject(UIPackageName, UIResName);
            }
            
            private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
            {
                UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
            }

            public static FUIItem_FriendChatPlayer CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_FriendChatPlayer, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_FriendChatPlayer> CreateInstanceAsync(Entity domain)
            {
                // The completion source converts the loader's callback into an awaitable task that
                // resolves only once FairyGUI calls back.
                ETModel.ETTaskCompletionSource<FUIItem_FriendChatPlayer> tcs = new ETModel.ETTaskCompletionSource<FUIItem_FriendChatPlayer>();
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_FriendChatPlayer, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_FriendChatPlayer Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_FriendChatPlayer, GObject>(go, false);
            }

            public static FUIItem_FriendChatPlayer GetFromPool(GObject go)
            {
                // A GObject that was wrapped before returns its registered wrapper. Only an unseen
                // one gets a new component, and both paths mark the result as pooled.
                FUIItem_FriendChatPlayer fui = GObjectHelper.Get<FUIItem_FriendChatPlayer>(go);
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
                    // An empty or whitespace name is replaced by the Id, so Id 42 gives the name
                    // "42".
                    Name = Id.ToString();
                }
                // The root has to be a GButton. Any other GObject type makes this cast throw
                // InvalidCastException.
                self = (FairyGUI.GButton)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    OnLineStateControl = com.GetController("OnLineStateControl");
                    RedDotControl = com.GetController("RedDotControl");
                    selectBg = (FairyGUI.GImage)com.GetChild("selectBg");
                    // The icon child gets its own FUIBtn_Icon component, which this item creates
                    // and later disposes.
                    iconButton = FUIBtn_Icon.Create(com.GetChild("iconButton"));
                    nickNameText = (FairyGUI.GTextField)com.GetChild("nickNameText");
                    OnLineState = (FairyGUI.GTextField)com.GetChild("OnLineState");
                    texts = (FairyGUI.GGroup)com.GetChild("texts");
                    redDot = (FairyGUI.GImage)com.GetChild("redDot");
                    Btn_OpenInfo = (FairyGUI.GLoader)com.GetChild("Btn_OpenInfo");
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
                OnLineStateControl = null;
                RedDotControl = null;
                selectBg = null;
                // The nested wrapper is a separate component, so clearing the field alone would
                // not dispose it. That is why Dispose is called on it before the reference is
                // dropped.
                iconButton.Dispose();
                iconButton = null;
                nickNameText = null;
                OnLineState = null;
                texts = null;
                redDot = null;
                Btn_OpenInfo = null;
            }
	}
}
