/*
 * Wraps the StarLightPrincess_BigWin component as an ET entity with typed references to its three
 * graph layers, a 3D loader, the win text, a skip-win button wrapper and a transition. The
 * AwakeSystem hands the created GObject to Awake, which resolves each child by name and builds a
 * nested FUIBtn_SkipWin wrapper for the button. Dispose disposes that nested wrapper, because this
 * entity created it, while the other children only have their references cleared.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_BigWinAwakeSystem : AwakeSystem<FUIStarLightPrincess_BigWin,FairyGUI.GObject>
    {
        public override void Awake(FUIStarLightPrincess_BigWin self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIStarLightPrincess_BigWin : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincess_BigWin";

        public FairyGUI.GComponent self;
        public FairyGUI.GGraph bigWin_lower;
        public FairyGUI.GGraph bigWin_mid;
        public FairyGUI.GGraph bigWin_high;
        public FairyGUI.GLoader3D Spine;
        public FairyGUI.GTextField WinText;
        public FUIBtn_SkipWin Btn_SkipWin;
        public FairyGUI.Transition t0;

        static FairyGUI.GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincess_BigWin CreateInstance()
        {
            return ComponentFactory.Create<FUIStarLightPrincess_BigWin, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETTask<FUIStarLightPrincess_BigWin> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincess_BigWin> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_BigWin>();

            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_BigWin, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincess_BigWin Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincess_BigWin, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincess_BigWin GetFromPool(FairyGUI.GObject go)
        {
            FUIStarLightPrincess_BigWin fui = go.Get<FUIStarLightPrincess_BigWin>();
            // The pooled path skips Create when the object already carries a wrapper, so Awake
            // does not run again and the existing child references are reused.
            if (fui == null)
            {
                fui = FUIStarLightPrincess_BigWin.Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {
            if(go == null)
            {
                return;
            }

            this.GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if(com != null)
            {
                // Each cast expects the child to have exactly that type in the package. A missing
                // child yields null, while a child of another type makes the cast throw
                // InvalidCastException.
                bigWin_lower = (FairyGUI.GGraph)com.GetChild("bigWin_lower");
                bigWin_mid = (FairyGUI.GGraph)com.GetChild("bigWin_mid");
                bigWin_high = (FairyGUI.GGraph)com.GetChild("bigWin_high");
                Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
                WinText = (FairyGUI.GTextField)com.GetChild("WinText");
                // The button gets its own wrapper entity through FUIBtn_SkipWin.Create, so this
                // entity owns that wrapper's lifetime until Dispose.
                Btn_SkipWin = FUIBtn_SkipWin.Create(com.GetChild("Btn_SkipWin"));
                t0 = com.GetTransition("t0");
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                // An already disposed entity returns here, so the nested button wrapper is not
                // disposed twice through this method.
                return;
            }
            base.Dispose();

            self.Remove();
            self = null;
            bigWin_lower = null;
            bigWin_mid = null;
            bigWin_high = null;
            Spine = null;
            WinText = null;
            // The nested wrapper is disposed before its reference is dropped, unlike the plain
            // FairyGUI children, which are simply released.
            Btn_SkipWin.Dispose();
            Btn_SkipWin = null;
            t0 = null;
        }
    }
}
