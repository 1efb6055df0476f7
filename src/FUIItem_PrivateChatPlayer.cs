/*
 * Wraps the Chat package's private chat player entry, whose root is a GButton, as an ET component.
 * It binds the online-state and red-dot controllers, a background image, the texts and group, a
 * loader, and a nested icon button wrapper. The awake system forwards the GObject to Awake, which
 * registers the wrapper in GObjectHelper and resolves each child by name. That registration lets
 * GetFromPool return the same wrapper for a pooled GObject. Dispose removes the registration,
 * disposes the icon wrapper and clears the fields.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_PrivateChatPlayerAwakeSystem: AwakeSystem<FUIItem_PrivateChatPlayer, GObject> 
    {
        /// <summary>
        /// Forwards the GObject supplied at creation to the instance Awake, which performs all
        /// binding.
        /// </summary>
        public override void Awake(FUIItem_PrivateChatPlayer self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }

	public  sealed class FUIItem_PrivateChatPlayer : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_PrivateChatPlayer";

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

            public static FUIItem_PrivateChatPlayer CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_PrivateChatPlayer, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_PrivateChatPlayer> CreateInstanceAsync(Entity domain)
            {
                // Turns the loader's completion callback into an awaitable task. Awaiting it
                // resumes only after FairyGUI calls back with the GObject.
                ETModel.ETTaskCompletionSource<FUIItem_PrivateChatPlayer> tcs = new ETModel.ETTaskCompletionSource<FUIItem_PrivateChatPlayer>();
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_PrivateChatPlayer, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_PrivateChatPlayer Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_PrivateChatPlayer, GObject>(go, false);
            }

            public static FUIItem_PrivateChatPlayer GetFromPool(GObject go)
            {
                // The lookup relies on Awake having called GObjectHelper.Add. A GObject with no
                // registered wrapper gets a fresh one, and either result is marked as pooled.
                FUIItem_PrivateChatPlayer fui = GObjectHelper.Get<FUIItem_PrivateChatPlayer>(go);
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
                    // A blank name is replaced by the Id text, for example 12 becomes "12".
                    Name = Id.ToString();
                }
                // The cast throws InvalidCastException when the root is not a GButton.
                self = (FairyGUI.GButton)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    OnLineStateControl = com.GetController("OnLineStateControl");
                    RedDotControl = com.GetController("RedDotControl");
                    selectBg = (FairyGUI.GImage)com.GetChild("selectBg");
                    // The icon child receives its own FUIBtn_Icon component, which this item owns
                    // and disposes.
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
                // The icon wrapper is a separate component, so it gets its own Dispose call
                // instead of only losing its reference.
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
