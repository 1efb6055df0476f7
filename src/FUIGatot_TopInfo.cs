/*
 * Binds the Gatot_TopInfo component to an ET entity, caching its icon loader, background image,
 * Gold and Rate text fields, the Win group, eight transitions and four nested wrappers built over
 * child objects. The nested wrappers are separate FUIItem_Gatot_FlyRate and
 * FUIItem_Gatot_TotalRate entities created in Awake, so this wrapper owns them and disposes each
 * one in its own Dispose. Creation goes through the static factories into ComponentFactory.Create,
 * whose awake system forwards the GObject to Awake. GObjectHelper maps the component back to this
 * wrapper for GetFromPool until Dispose removes the entry.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_TopInfoAwakeSystem : AwakeSystem<FUIGatot_TopInfo, FairyGUI.GObject>
    {
        public override void Awake(FUIGatot_TopInfo self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatot_TopInfo : FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_TopInfo";
        public FairyGUI.GComponent self;
        public FairyGUI.GLoader icon;
        public FairyGUI.GImage bg;
        public FairyGUI.GTextField Gold;
        public FairyGUI.GTextField Rate;
        public FairyGUI.GGroup Win;
        public FUIItem_Gatot_FlyRate FlyRate;
        public FUIItem_Gatot_TotalRate Fly_Rate_Total;
        public FUIItem_Gatot_FlyRate FlyRate_Pos;
        public FUIItem_Gatot_TotalRate Fly_Rate_Total_Pos;
        /// <summary>
        /// Holds the transition named "Win"; the field carries a suffix because Win already names
        /// the group child of the same name.
        /// </summary>
        public FairyGUI.Transition Win_2;
        public FairyGUI.Transition Normal;
        public FairyGUI.Transition RateBig;
        public FairyGUI.Transition ScoreBig;
        public FairyGUI.Transition RateFly;
        public FairyGUI.Transition TotalRate_Fly;
        public FairyGUI.Transition Win_Reverse;
        public FairyGUI.Transition Normal_Reverse;

        static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIGatot_TopInfo CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_TopInfo, FairyGUI.GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Awaiting completes when FairyGUI's asynchronous creation calls back; the wrapper is
        /// built in that callback.
        /// </summary>
        public static async ETTask<FUIGatot_TopInfo> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIGatot_TopInfo> tcs = new ETTaskCompletionSource<FUIGatot_TopInfo>();
            CreateGObjectAsync(delegate(FairyGUI.GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_TopInfo, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIGatot_TopInfo Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatot_TopInfo, FairyGUI.GObject>(go, false);
        }

        /// <summary>
        /// Looks up an existing wrapper for go in GObjectHelper before creating one, so the same
        /// GObject keeps one wrapper; isFromFGUIPool is set on both paths.
        /// </summary>
        public static FUIGatot_TopInfo GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIGatot_TopInfo>(go);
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
            // Each cast throws if the child's type in the package differs; a child missing by name
            // gives null, which the cast passes through.
            this.icon = (FairyGUI.GLoader)c.GetChild("icon");
            this.bg = (FairyGUI.GImage)c.GetChild("bg");
            this.Gold = (FairyGUI.GTextField)c.GetChild("Gold");
            this.Rate = (FairyGUI.GTextField)c.GetChild("Rate");
            this.Win = (FairyGUI.GGroup)c.GetChild("Win");
            // Each nested wrapper is its own entity over a child object; a null child makes its
            // Awake return early.
            this.FlyRate = FUIItem_Gatot_FlyRate.Create(c.GetChild("FlyRate"));
            this.Fly_Rate_Total = FUIItem_Gatot_TotalRate.Create(c.GetChild("Fly_Rate_Total"));
            this.FlyRate_Pos = FUIItem_Gatot_FlyRate.Create(c.GetChild("FlyRate_Pos"));
            this.Fly_Rate_Total_Pos = FUIItem_Gatot_TotalRate.Create(c.GetChild("Fly_Rate_Total_Pos"));
            // Transitions are cached once here so playing them later needs no name lookup.
            this.Win_2 = c.GetTransition("Win");
            this.Normal = c.GetTransition("Normal");
            this.RateBig = c.GetTransition("RateBig");
            this.ScoreBig = c.GetTransition("ScoreBig");
            this.RateFly = c.GetTransition("RateFly");
            this.TotalRate_Fly = c.GetTransition("TotalRate_Fly");
            this.Win_Reverse = c.GetTransition("Win_Reverse");
            this.Normal_Reverse = c.GetTransition("Normal_Reverse");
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
            this.icon = null;
            this.bg = null;
            this.Gold = null;
            this.Rate = null;
            this.Win = null;
            // Nested wrappers are disposed before their fields are cleared, which also removes
            // their own GObjectHelper entries.
            this.FlyRate.Dispose();
            this.FlyRate = null;
            this.Fly_Rate_Total.Dispose();
            this.Fly_Rate_Total = null;
            this.FlyRate_Pos.Dispose();
            this.FlyRate_Pos = null;
            this.Fly_Rate_Total_Pos.Dispose();
            this.Fly_Rate_Total_Pos = null;
            this.Win_2 = null;
            this.Normal = null;
            this.RateBig = null;
            this.ScoreBig = null;
            this.RateFly = null;
            this.TotalRate_Fly = null;
            this.Win_Reverse = null;
            this.Normal_Reverse = null;
        }
    }
}
