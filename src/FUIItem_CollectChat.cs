/*
 * Wraps a FairyGUI component from the Chat package as an ET component and binds its rich text
 * child and its transition to fields. A wrapper comes from one of four sources: a GObject built
 * synchronously, one built by the async loader, an existing GObject, or the wrapper already
 * registered for a pooled GObject. Awake links the GObject and the wrapper through GObjectHelper,
 * and Dispose removes that link, so a lookup by GObject finds only wrappers that have not been
 * disposed.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public  sealed class FUIItem_CollectChat : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_CollectChat";

            public FairyGUI.GComponent self;
            public FairyGUI.GRichTextField ChatText;
            public FairyGUI.Transition MoveTransition;

            private static GObject CreateGObject()
            {
                return UIPackage.CreateObject(UIPackageName, UIResName);
            }
            
            private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
            {
                UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
            }

            public static FUIItem_CollectChat CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_CollectChat, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_CollectChat> CreateInstanceAsync(Entity domain)
            {
                // The async loader reports through a callback, so the completion source turns that
                // callback into an awaitable task. The task finishes only when FairyGUI invokes
                // the callback.
                ETModel.ETTaskCompletionSource<FUIItem_CollectChat> tcs = new ETModel.ETTaskCompletionSource<FUIItem_CollectChat>();
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_CollectChat, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_CollectChat Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_CollectChat, GObject>(go, false);
            }

            public static FUIItem_CollectChat GetFromPool(GObject go)
            {
                // Awake registers each wrapper under its GObject, so a GObject seen before returns
                // its existing wrapper instead of getting a second component. The pool flag is set
                // on both paths.
                FUIItem_CollectChat fui = GObjectHelper.Get<FUIItem_CollectChat>(go);
                if (fui == null)
                {
                    fui = Create(go);
                }
                fui.isFromFGUIPool = true;
                return fui;
            }

            /// <summary>
            /// A null GObject returns at once and leaves every field null.
            /// </summary>
            public void Awake(GObject go)
            {
                if (go == null)
                {
                    return;
                }
                GObject = go;
                if (string.IsNullOrWhiteSpace(Name))
                {
                    // A blank name falls back to the entity Id as text. For example, Id 1001 gives
                    // the name "1001".
                    Name = Id.ToString();
                }
                self = (FairyGUI.GComponent)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    // FairyGUI returns null for a missing child, and casting null keeps the field
                    // null instead of throwing.
                    ChatText = (FairyGUI.GRichTextField)com.GetChild("ChatText");
                    MoveTransition = com.GetTransition("MoveTransition");
                }
            }

            public override void Dispose()
            {
                // A wrapper that is already disposed returns here, so the helper entry is not
                // removed a second time.
                if (IsDisposed)
                {
                    return;
                }
                
                base.Dispose();

                GObjectHelper.Remove(self);
                self = null;
                ChatText = null;
                MoveTransition = null;
            }
	}
}
