/*
 * Binds the Gatot_Win_Item component to an ET entity, caching its Boom 3D loader, Gold text field,
 * two transitions and a nested FUIGatotKuang wrapper over the Kuang child. Awake is reached
 * through the awake system when a factory calls ComponentFactory.Create; it casts the object to a
 * component, registers the wrapper in GObjectHelper and looks up each child by name. The nested
 * Kuang entity is owned here, and Dispose disposes it after removing this wrapper's registration.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_Win_ItemAwakeSystem : AwakeSystem<FUIGatot_Win_Item, FairyGUI.GObject>
    {
        public override void Awake(FUIGatot_Win_Item self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatot_Win_Item : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Win_Item";
        public FairyGUI.GComponent self;
        public FairyGUI.GLoader3D Boom;
        public FUIGatotKuang Kuang;
        public FairyGUI.GTextField Gold;
        public FairyGUI.Transition PlayWin_Gold;
        public FairyGUI.Transition PlayWin_Kuang;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIGatot_Win_Item CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Win_Item, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The task completes when the FairyGUI callback delivers the created object.
        /// </summary>
        public static async ETTask<FUIGatot_Win_Item> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIGatot_Win_Item> tcs = new ETTaskCompletionSource<FUIGatot_Win_Item>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Win_Item, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIGatot_Win_Item Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Win_Item, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// Returns the registered wrapper for go when one exists and creates it otherwise;
        /// isFromFGUIPool is set either way.
        /// </summary>
        public static FUIGatot_Win_Item GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIGatot_Win_Item>(go);
            if (ui == null) {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }


        /// <summary>
        /// A null go leaves everything unset, including Kuang.
        /// </summary>
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null) {
                return;
            }
            this.GObject = go;

            // Whitespace-only names count as blank and are replaced by the Id.
            if (string.IsNullOrWhiteSpace(this.Name)) {
                this.Name = this.Id.ToString();
            }
            
            this.self = (FairyGUI.GComponent)this.GObject;
            GObjectHelper.Add(this.self, this);
            var c = this.GObject.asCom;
            if(c!=null)
            {
            // The casts throw if a child's type differs; PlayWin_Gold and PlayWin_Kuang are looked
            // up under those same names.
            this.Boom = (FairyGUI.GLoader3D)c.GetChild("Boom");
            this.Kuang = FUIGatotKuang.Create(c.GetChild("Kuang"));
            this.Gold = (FairyGUI.GTextField)c.GetChild("Gold");
            this.PlayWin_Gold = c.GetTransition("PlayWin_Gold");
            this.PlayWin_Kuang = c.GetTransition("PlayWin_Kuang");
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
            this.Boom = null;
            // Kuang is a separate entity created in Awake, so it is disposed here with its owner.
            this.Kuang.Dispose();
            this.Kuang = null;
            this.Gold = null;
            this.PlayWin_Gold = null;
            this.PlayWin_Kuang = null;
        }
    }
}
