/*
 * Binds the Item_Gatot_FlyRate component to an ET entity and caches its Rate text field.
 * FUIGatot_TopInfo creates two of these over its FlyRate and FlyRate_Pos children and disposes
 * them when it is disposed. Awake is reached through the awake system from ComponentFactory.Create
 * and registers the wrapper in GObjectHelper so GetFromPool can find it; Dispose removes that
 * entry.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_Gatot_FlyRateAwakeSystem : AwakeSystem<FUIItem_Gatot_FlyRate, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_Gatot_FlyRate self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIItem_Gatot_FlyRate : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Item_Gatot_FlyRate";
        public FairyGUI.GComponent self;
        public FairyGUI.GTextField Rate;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIItem_Gatot_FlyRate CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_Gatot_FlyRate, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The task is completed from inside FairyGUI's creation callback, so awaiting it waits for
        /// the object to exist.
        /// </summary>
        public static async ETTask<FUIItem_Gatot_FlyRate> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIItem_Gatot_FlyRate> tcs = new ETTaskCompletionSource<FUIItem_Gatot_FlyRate>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIItem_Gatot_FlyRate, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIItem_Gatot_FlyRate Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_Gatot_FlyRate, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// The GObjectHelper lookup keeps one wrapper per GObject; a new one is created only when
        /// none is registered, and both paths set isFromFGUIPool.
        /// </summary>
        public static FUIItem_Gatot_FlyRate GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIItem_Gatot_FlyRate>(go);
            if (ui == null) {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }


        public void Awake(FairyGUI.GObject go)
        {
            // Returning here on null lets a wrapper exist for a missing child, with GObject and
            // Rate left null.
            if (go == null) {
                return;
            }
            this.GObject = go;

            if (string.IsNullOrWhiteSpace(this.Name)) {
                this.Name = this.Id.ToString();
            }
            
            this.self = (FairyGUI.GComponent)this.GObject;
            GObjectHelper.Add(this.self, this);
            var c = this.GObject.asCom;
            if(c!=null)
            {
            // Throws if the Rate child is not a text field; a missing child gives null.
            this.Rate = (FairyGUI.GTextField)c.GetChild("Rate");
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.Rate = null;
        }
    }
}
