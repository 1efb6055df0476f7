/*
 * Binds the Gatot_Scroll_Item component to an ET entity and caches its Multiple controller plus
 * seven named transitions (PlayWin, SpringBack and Remove_0 to Remove_4), so callers can play them
 * without looking them up by name. Each static factory passes a GObject to
 * ComponentFactory.Create, and the [ObjectSystem] awake system forwards that object to the
 * instance Awake, which does the binding. Awake registers the wrapper in GObjectHelper against its
 * component, which is what GetFromPool looks up; Dispose removes that entry and clears every
 * cached reference.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    /// <summary>
    /// The [ObjectSystem] attribute registers this class so the entity system runs it when a
    /// FUIGatot_Scroll_Item is created with a GObject argument.
    /// </summary>
    [ObjectSystem]
    public class FUIGatot_Scroll_ItemAwakeSystem : AwakeSystem<FUIGatot_Scroll_Item, FairyGUI.GObject>
    {
        public override void Awake(FUIGatot_Scroll_Item self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatot_Scroll_Item : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Scroll_Item";
        public FairyGUI.GComponent self;
        public FairyGUI.Controller Multiple;
        public FairyGUI.Transition PlayWin;
        public FairyGUI.Transition SpringBack;
        public FairyGUI.Transition Remove_0;
        public FairyGUI.Transition Remove_1;
        public FairyGUI.Transition Remove_2;
        public FairyGUI.Transition Remove_3;
        public FairyGUI.Transition Remove_4;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIGatot_Scroll_Item CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Scroll_Item, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The task finishes only once FairyGUI calls back with the created object; the wrapper is
        /// built inside that callback.
        /// </summary>
        public static async ETTask<FUIGatot_Scroll_Item> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIGatot_Scroll_Item> tcs = new ETTaskCompletionSource<FUIGatot_Scroll_Item>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Scroll_Item, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIGatot_Scroll_Item Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Scroll_Item, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// Reuses the wrapper GObjectHelper holds for go and creates one only when none is
        /// registered; isFromFGUIPool is set on both paths.
        /// </summary>
        public static FUIGatot_Scroll_Item GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIGatot_Scroll_Item>(go);
            if (ui == null) {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }


        /// <summary>
        /// A null go returns at once, leaving GObject and every cached reference null.
        /// </summary>
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null) {
                return;
            }
            this.GObject = go;

            if (string.IsNullOrWhiteSpace(this.Name)) {
                this.Name = this.Id.ToString();
            }
            
            // The cast requires the resource to be a component; the GObjectHelper entry made next
            // maps this component back to the wrapper.
            this.self = (FairyGUI.GComponent)this.GObject;
            GObjectHelper.Add(this.self, this);
            var c = this.GObject.asCom;
            if(c!=null)
            {
            this.Multiple = c.GetController("Multiple");
            this.PlayWin = c.GetTransition("PlayWin");
            this.SpringBack = c.GetTransition("SpringBack");
            this.Remove_0 = c.GetTransition("Remove_0");
            this.Remove_1 = c.GetTransition("Remove_1");
            this.Remove_2 = c.GetTransition("Remove_2");
            this.Remove_3 = c.GetTransition("Remove_3");
            this.Remove_4 = c.GetTransition("Remove_4");
            }
        }

        public override void Dispose()
        {
            // The IsDisposed check makes a second Dispose a no-op, so the GObjectHelper entry is
            // removed only once.
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.Multiple = null;
            this.PlayWin = null;
            this.SpringBack = null;
            this.Remove_0 = null;
            this.Remove_1 = null;
            this.Remove_2 = null;
            this.Remove_3 = null;
            this.Remove_4 = null;
        }
    }
}
