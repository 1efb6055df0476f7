/*
 * Wraps the Chat package's left-side red packet item as an ET component. It binds the name text
 * plus two nested wrappers, an icon button and a red packet list button. An instance is built
 * synchronously, built by the async loader, wrapped around an existing GObject, or reused from the
 * GObjectHelper registration for pooled GObjects. Awake creates that registration and the nested
 * wrappers. Dispose removes the registration and disposes both nested wrappers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_LeftRedPackerAwakeSystem: AwakeSystem<FUIItem_LeftRedPacker, GObject> 
    {
        /// <summary>
        /// Passes the creation GObject through to Awake, where the children are bound.
        /// </summary>
        public override void Awake(FUIItem_LeftRedPacker self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }

	public  sealed class FUIItem_LeftRedPacker : FUI
	{

            public const string UIPackageName = "Chat";
            public const string UIResName = "Item_LeftRedPacker";

            public FairyGUI.GComponent self;
            public FUIBtn_Icon Btn_Icon;
            public FairyGUI.GTextField name;
            public FUIBtn_ListLeftRedPacker Btn_ListRedPacker;

            private static GObject CreateGObject()
            {
                return UIPackage.CreateObject(UIPackageName, UIResName);
            }
            
            private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
            {
                UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
            }

            public static FUIItem_LeftRedPacker CreateInstance()
            {
                return ComponentFactory.Create<FUIItem_LeftRedPacker, GObject>(CreateGObject(), false);
            }
        
            public static async ETModel.ETTask<FUIItem_LeftRedPacker> CreateInstanceAsync(Entity domain)
            {
                ETModel.ETTaskCompletionSource<FUIItem_LeftRedPacker> tcs = new ETModel.ETTaskCompletionSource<FUIItem_LeftRedPacker>();
                // The callback from the async loader completes the task source, and awaiting its
                // task yields the wrapper.
                CreateGObjectAsync((go) =>
                {
                    tcs.SetResult(ComponentFactory.Create<FUIItem_LeftRedPacker, GObject>(go, false));
                });
                return await tcs.Task;
            }

            public static FUIItem_LeftRedPacker Create(GObject go)
            {
                return ComponentFactory.Create<FUIItem_LeftRedPacker, GObject>(go, false);
            }

            public static FUIItem_LeftRedPacker GetFromPool(GObject go)
            {
                // An already registered GObject gives back its wrapper, so reusing a pooled
                // GObject does not stack a second component on it.
                FUIItem_LeftRedPacker fui = GObjectHelper.Get<FUIItem_LeftRedPacker>(go);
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
                    // Without a name, the Id becomes the name, for example Id 300 gives "300".
                    Name = Id.ToString();
                }
                self = (FairyGUI.GComponent)go;
                GObjectHelper.Add(self, this);

                var com = go.asCom;
                if (com != null)
                {
                    Btn_Icon = FUIBtn_Icon.Create(com.GetChild("Btn_Icon"));
                    name = (FairyGUI.GTextField)com.GetChild("name");
                    // Each nested wrapper is a separate component created here, which is why
                    // Dispose disposes both of them.
                    Btn_ListRedPacker = FUIBtn_ListLeftRedPacker.Create(com.GetChild("Btn_ListRedPacker"));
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
                // Both nested wrappers are disposed before their fields are cleared, because
                // dropping the reference alone would not dispose them.
                Btn_Icon.Dispose();
                Btn_Icon = null;
                name = null;
                Btn_ListRedPacker.Dispose();
                Btn_ListRedPacker = null;
            }
	}
}
