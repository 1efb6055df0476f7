/*
 * Binds the Gatot_Transition component to an ET entity and caches its Spine child as a GLoader3D.
 * The static factories create or accept a GObject and pass it to ComponentFactory.Create; the
 * awake system forwards it to Awake, which casts it to a component, registers the wrapper in
 * GObjectHelper and looks up the child. GetFromPool returns the registered wrapper when there is
 * one, and Dispose removes the registration and drops both cached references.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_TransitionAwakeSystem : AwakeSystem<FUIGatot_Transition, FairyGUI.GObject>
    {
        public override void Awake(FUIGatot_Transition self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatot_Transition : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Transition";
        public FairyGUI.GComponent self;
        public FairyGUI.GLoader3D Spine;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIGatot_Transition CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Transition, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The returned task stays pending until the package callback fires, then yields the
        /// wrapper built there.
        /// </summary>
        public static async ETTask<FUIGatot_Transition> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIGatot_Transition> tcs = new ETTaskCompletionSource<FUIGatot_Transition>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Transition, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIGatot_Transition Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Transition, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// Reuses the wrapper registered for go if any, otherwise creates one, and flags it as
        /// pool-sourced in both cases.
        /// </summary>
        public static FUIGatot_Transition GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIGatot_Transition>(go);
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

            if (string.IsNullOrWhiteSpace(this.Name)) {
                this.Name = this.Id.ToString();
            }
            
            this.self = (FairyGUI.GComponent)this.GObject;
            GObjectHelper.Add(this.self, this);
            var c = this.GObject.asCom;
            if(c!=null)
            {
            // The cast throws if the Spine child is not a 3D loader.
            this.Spine = (FairyGUI.GLoader3D)c.GetChild("Spine");
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed) {
                return;
            }

            // Base disposal runs before the GObjectHelper entry is removed; a repeated call stops
            // at the IsDisposed guard.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.Spine = null;
        }
    }
}
