/*
 * Wraps the StarLightPrincess_FreeGameWin component as an ET entity. It holds two 3D loaders,
 * three text fields (Gold, total_count_Text and tip), the Main group, a nested FUIBtn_SkipWin
 * wrapper and the show and hide transitions. A factory builds the FairyGUI object,
 * ComponentFactory.Create routes it through the AwakeSystem into Awake, and Dispose reverses the
 * binding. Awake and Dispose touch the same set of fields, so adding a child means editing both.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_FreeGameWinAwakeSystem : AwakeSystem<FUIStarLightPrincess_FreeGameWin,FairyGUI.GObject>
    {
        public override void Awake(FUIStarLightPrincess_FreeGameWin self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIStarLightPrincess_FreeGameWin : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincess_FreeGameWin";

        public FairyGUI.GComponent self;
        public FairyGUI.GLoader3D Show_Spine;
        public FairyGUI.GLoader3D Change_Spine;
        public FairyGUI.GTextField Gold;
        public FairyGUI.GTextField total_count_Text;
        public FairyGUI.GTextField tip;
        public FairyGUI.GGroup Main;
        public FUIBtn_SkipWin Btn_Skin;
        public FairyGUI.Transition show;
        public FairyGUI.Transition hide;

        static FairyGUI.GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            // Callback form of object creation. result receives the built GObject and is the only
            // hook CreateInstanceAsync uses.
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincess_FreeGameWin CreateInstance()
        {
            return ComponentFactory.Create<FUIStarLightPrincess_FreeGameWin, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETTask<FUIStarLightPrincess_FreeGameWin> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincess_FreeGameWin> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_FreeGameWin>();

            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_FreeGameWin, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincess_FreeGameWin Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincess_FreeGameWin, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincess_FreeGameWin GetFromPool(FairyGUI.GObject go)
        {
            // Pooled path: looks for a FreeGameWin wrapper on the object and creates one only if
            // none is found. isFromFGUIPool is then set on whichever wrapper is returned.
            FUIStarLightPrincess_FreeGameWin fui = go.Get<FUIStarLightPrincess_FreeGameWin>();
            if (fui == null)
            {
                fui = FUIStarLightPrincess_FreeGameWin.Create(go);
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
            // self and com refer to the same component; self is kept for Dispose, and com is used
            // for the child lookups.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if(com != null)
            {
                // GetChild returns null for a name the component does not contain, which leaves
                // the matching field null. A child of another type makes its cast throw.
                Show_Spine = (FairyGUI.GLoader3D)com.GetChild("Show_Spine");
                Change_Spine = (FairyGUI.GLoader3D)com.GetChild("Change_Spine");
                Gold = (FairyGUI.GTextField)com.GetChild("Gold");
                total_count_Text = (FairyGUI.GTextField)com.GetChild("total_count_Text");
                tip = (FairyGUI.GTextField)com.GetChild("tip");
                Main = (FairyGUI.GGroup)com.GetChild("Main");
                // This entity creates and owns the skip-win wrapper, and Dispose releases it.
                Btn_Skin = FUIBtn_SkipWin.Create(com.GetChild("Btn_Skin"));
                show = com.GetTransition("show");
                hide = com.GetTransition("hide");
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // The base entity teardown runs before the FairyGUI side. Then self and the children
            // are released in declaration order.
            base.Dispose();

            self.Remove();
            self = null;
            Show_Spine = null;
            Change_Spine = null;
            Gold = null;
            total_count_Text = null;
            tip = null;
            Main = null;
            Btn_Skin.Dispose();
            Btn_Skin = null;
            show = null;
            hide = null;
        }
    }
}
