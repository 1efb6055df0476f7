/*
 * Binds the Gatot_Win_ScrollColumn component to an ET entity, caching its c1 controller and
 * wrapping the five children win_1 to win_5 as FUIGatot_Win_Item entities. FUIGatot_Win builds six
 * of these columns, so each column sits in the middle of a three-level tree of wrappers created in
 * Awake. The awake system forwards the GObject from ComponentFactory.Create to Awake,
 * GObjectHelper maps the component back to this wrapper for GetFromPool, and Dispose disposes the
 * five item wrappers it owns.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    /// <summary>
    /// Runs when a column is created with a GObject argument and hands that object to the instance
    /// Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIGatot_Win_ScrollColumnAwakeSystem : AwakeSystem<FUIGatot_Win_ScrollColumn, FairyGUI.GObject>
    {
        public override void Awake(FUIGatot_Win_ScrollColumn self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatot_Win_ScrollColumn : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Win_ScrollColumn";
        public FairyGUI.GComponent self;
        public FairyGUI.Controller c1;
        public FUIGatot_Win_Item win_1;
        public FUIGatot_Win_Item win_2;
        public FUIGatot_Win_Item win_3;
        public FUIGatot_Win_Item win_4;
        public FUIGatot_Win_Item win_5;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIGatot_Win_ScrollColumn CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Win_ScrollColumn, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Awaiting resumes only after the package callback delivers the object; the wrapper is
        /// created inside it.
        /// </summary>
        public static async ETTask<FUIGatot_Win_ScrollColumn> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIGatot_Win_ScrollColumn> tcs = new ETTaskCompletionSource<FUIGatot_Win_ScrollColumn>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Win_ScrollColumn, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIGatot_Win_ScrollColumn Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Win_ScrollColumn, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// Reuses the wrapper GObjectHelper holds for go and otherwise creates one; the pool flag
        /// is set on both paths.
        /// </summary>
        public static FUIGatot_Win_ScrollColumn GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIGatot_Win_ScrollColumn>(go);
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
            // c1 is null if the component has no controller of that name.
            this.c1 = c.GetController("c1");
            // Each item wrapper builds its own nested Kuang wrapper during its Awake.
            this.win_1 = FUIGatot_Win_Item.Create(c.GetChild("win_1"));
            this.win_2 = FUIGatot_Win_Item.Create(c.GetChild("win_2"));
            this.win_3 = FUIGatot_Win_Item.Create(c.GetChild("win_3"));
            this.win_4 = FUIGatot_Win_Item.Create(c.GetChild("win_4"));
            this.win_5 = FUIGatot_Win_Item.Create(c.GetChild("win_5"));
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
            this.c1 = null;
            // Items are disposed before their fields are cleared, so each one also drops its own
            // GObjectHelper entry and its Kuang.
            this.win_1.Dispose();
            this.win_1 = null;
            this.win_2.Dispose();
            this.win_2 = null;
            this.win_3.Dispose();
            this.win_3 = null;
            this.win_4.Dispose();
            this.win_4 = null;
            this.win_5.Dispose();
            this.win_5 = null;
        }
    }
}
