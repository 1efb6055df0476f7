/*
 * Wraps the Chat package's left-side chat message item as an ET component. It binds a controller,
 * the name and rich text fields, and a nested icon button wrapper. The awake system passes the
 * created GObject to Awake, which ties wrapper and GObject together through GObjectHelper and
 * resolves the children by name. GetFromPool reuses that tie for pooled GObjects, and Dispose
 * undoes it and disposes the nested icon wrapper.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_LeftChatAwakeSystem: AwakeSystem<FUIItem_LeftChat, GObject> 
    {
        /// <summary>
        /// Hands the GObject from the awake event to the instance Awake, so binding lives in one
        /// method.
        /// </summary>
        public override void Awake(FUIItem_LeftChat self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }

	public  sealed class FUIItem_LeftChat : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_LeftChat";

            public FairyGUI.GComponent self;
            public FairyGUI.Controller playerTypeControl;
            public FUIBtn_Icon Btn_Icon;
            public FairyGUI.GTextField name;
            public FairyGUI.GRichTextField ChatText;

            private static GObject CreateGObject()
            {
                return UIPackage.CreateObject(UIPackageName, UIResName);
            }
            
            private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
            {
                UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
            }

            public static FUIItem_LeftChat CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_LeftChat, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_LeftChat> CreateInstanceAsync(Entity domain)
            {
                // The loader is callback based, so the completion source supplies the awaited
                // task. The task never resolves if the callback is not invoked.
                ETModel.ETTaskCompletionSource<FUIItem_LeftChat> tcs = new ETModel.ETTaskCompletionSource<FUIItem_LeftChat>();
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_LeftChat, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_LeftChat Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_LeftChat, GObject>(go, false);
            }

            public static FUIItem_LeftChat GetFromPool(GObject go)
            {
                // The lookup depends on the GObjectHelper.Add done in Awake, so only a GObject
                // seen for the first time creates a new wrapper.
                FUIItem_LeftChat fui = GObjectHelper.Get<FUIItem_LeftChat>(go);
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
                    // A blank name defaults to the Id as a string, for example 7 becomes "7".
                    Name = Id.ToString();
                }
                self = (FairyGUI.GComponent)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    playerTypeControl = com.GetController("playerTypeControl");
                    // The icon child is wrapped in a FUIBtn_Icon component owned by this item.
                    Btn_Icon = FUIBtn_Icon.Create(com.GetChild("Btn_Icon"));
                    name = (FairyGUI.GTextField)com.GetChild("name");
                    ChatText = (FairyGUI.GRichTextField)com.GetChild("ChatText");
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
                playerTypeControl = null;
                // The icon wrapper is its own component, so it is disposed explicitly before the
                // field is cleared.
                Btn_Icon.Dispose();
                Btn_Icon = null;
                name = null;
                ChatText = null;
            }
	}
}
