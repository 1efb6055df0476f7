/*
 * Binds the Gatot_ScrollColumn component of the Slots_Gatot@GatotGame package to an ET entity and
 * exposes its "state" controller. The static factories either build a fresh GObject from the
 * package, synchronously or through a callback, or wrap one the caller already holds, and each
 * passes it to ComponentFactory.Create. Awake casts that object to a component and registers the
 * wrapper in GObjectHelper, which is what GetFromPool looks up and what Dispose undoes.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    public sealed class FUIGatot_ScrollColumn : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_ScrollColumn";
        public FairyGUI.GComponent self;
        public FairyGUI.Controller state;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIGatot_ScrollColumn CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_ScrollColumn, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Turns FairyGUI's callback into an awaitable: the task completes only when the package
        /// invokes the callback, and the wrapper is built inside that callback.
        /// </summary>
        public static async ETTask<FUIGatot_ScrollColumn> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIGatot_ScrollColumn> tcs = new ETTaskCompletionSource<FUIGatot_ScrollColumn>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_ScrollColumn, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIGatot_ScrollColumn Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatot_ScrollColumn, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// Returns the wrapper already registered for go, or creates one; either way the result is
        /// flagged as pool-sourced.
        /// </summary>
        public static FUIGatot_ScrollColumn GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIGatot_ScrollColumn>(go);
            if (ui == null) {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }


        public void Awake(FairyGUI.GObject go)
        {
            if (go == null) {
                return;
            }
            this.GObject = go;

            // A blank or whitespace-only name falls back to the entity Id as text.
            if (string.IsNullOrWhiteSpace(this.Name)) {
                this.Name = this.Id.ToString();
            }
            
            this.self = (FairyGUI.GComponent)this.GObject;
            GObjectHelper.Add(this.self, this);
            var c = this.GObject.asCom;
            if(c!=null)
            {
            this.state = c.GetController("state");
            }
        }

        public override void Dispose()
        {
            // The IsDisposed guard makes a second call do nothing, so the registration is removed
            // only once.
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.state = null;
        }
    }
}
