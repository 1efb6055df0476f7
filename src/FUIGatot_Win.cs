/*
 * Binds the Gatot_Win component to an ET entity and wraps its six children cloumn_1 to cloumn_6,
 * each as a FUIGatot_Win_ScrollColumn entity. Each column wrapper in turn builds five item
 * wrappers, so creating one Win builds a tree of nested entities in Awake, and disposing it
 * disposes that tree. Entities come from the static factories through ComponentFactory.Create,
 * whose awake system forwards the GObject to Awake; GObjectHelper maps each component to its
 * wrapper for GetFromPool.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_WinAwakeSystem : AwakeSystem<FUIGatot_Win, FairyGUI.GObject>
    {
        public override void Awake(FUIGatot_Win self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatot_Win : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Win";
        public FairyGUI.GComponent self;
        public FUIGatot_Win_ScrollColumn cloumn_1;
        public FUIGatot_Win_ScrollColumn cloumn_2;
        public FUIGatot_Win_ScrollColumn cloumn_3;
        public FUIGatot_Win_ScrollColumn cloumn_4;
        public FUIGatot_Win_ScrollColumn cloumn_5;
        public FUIGatot_Win_ScrollColumn cloumn_6;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIGatot_Win CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Win, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Completion comes from the package callback, so the await resumes only after FairyGUI has
        /// built the object.
        /// </summary>
        public static async ETTask<FUIGatot_Win> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIGatot_Win> tcs = new ETTaskCompletionSource<FUIGatot_Win>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Win, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIGatot_Win Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Win, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// An already registered wrapper is returned as is; otherwise a new one is created over go;
        /// both get isFromFGUIPool set.
        /// </summary>
        public static FUIGatot_Win GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIGatot_Win>(go);
            if (ui == null) {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }


        /// <summary>
        /// A null go returns immediately, so no column wrappers are built and every field stays
        /// null.
        /// </summary>
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null) {
                return;
            }
            this.GObject = go;

            // A blank name defaults to the entity Id as text.
            if (string.IsNullOrWhiteSpace(this.Name)) {
                this.Name = this.Id.ToString();
            }
            
            this.self = (FairyGUI.GComponent)this.GObject;
            GObjectHelper.Add(this.self, this);
            var c = this.GObject.asCom;
            if(c!=null)
            {
            // Each column is matched by child name; a missing child yields a column wrapper whose
            // Awake returned early on null.
            this.cloumn_1 = FUIGatot_Win_ScrollColumn.Create(c.GetChild("cloumn_1"));
            this.cloumn_2 = FUIGatot_Win_ScrollColumn.Create(c.GetChild("cloumn_2"));
            this.cloumn_3 = FUIGatot_Win_ScrollColumn.Create(c.GetChild("cloumn_3"));
            this.cloumn_4 = FUIGatot_Win_ScrollColumn.Create(c.GetChild("cloumn_4"));
            this.cloumn_5 = FUIGatot_Win_ScrollColumn.Create(c.GetChild("cloumn_5"));
            this.cloumn_6 = FUIGatot_Win_ScrollColumn.Create(c.GetChild("cloumn_6"));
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
            // Each column is disposed, which in turn disposes its five item wrappers, before its
            // field is cleared.
            this.cloumn_1.Dispose();
            this.cloumn_1 = null;
            this.cloumn_2.Dispose();
            this.cloumn_2 = null;
            this.cloumn_3.Dispose();
            this.cloumn_3 = null;
            this.cloumn_4.Dispose();
            this.cloumn_4 = null;
            this.cloumn_5.Dispose();
            this.cloumn_5 = null;
            this.cloumn_6.Dispose();
            this.cloumn_6 = null;
        }
    }
}
