/*
 * Wraps the StarLightPrincess_FreeGameAdd component as an ET entity with two 3D loaders, the Times
 * and tip text fields, the Main group, a nested skip-win button wrapper and the show and hide
 * transitions. ComponentFactory.Create passes the GObject through the AwakeSystem into Awake,
 * which looks these children up by name and creates the nested wrapper. Dispose disposes that
 * nested wrapper and clears every other field, so callers should not keep using Btn_Skin after
 * this entity is disposed.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_FreeGameAddAwakeSystem : AwakeSystem<FUIStarLightPrincess_FreeGameAdd,FairyGUI.GObject>
    {
        public override void Awake(FUIStarLightPrincess_FreeGameAdd self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIStarLightPrincess_FreeGameAdd : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincess_FreeGameAdd";

        public FairyGUI.GComponent self;
        public FairyGUI.GLoader3D Show_Spine;
        public FairyGUI.GLoader3D Change_Spine;
        public FairyGUI.GTextField Times;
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
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincess_FreeGameAdd CreateInstance()
        {
            return ComponentFactory.Create<FUIStarLightPrincess_FreeGameAdd, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETTask<FUIStarLightPrincess_FreeGameAdd> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincess_FreeGameAdd> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_FreeGameAdd>();

            // The completion source is resolved from inside FairyGUI's callback, so the awaiting
            // caller resumes once the object exists.
            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_FreeGameAdd, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincess_FreeGameAdd Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincess_FreeGameAdd, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincess_FreeGameAdd GetFromPool(FairyGUI.GObject go)
        {
            // Finds the wrapper previously attached to this object, if there is one, so repeated
            // lookups on the same object share a single entity.
            FUIStarLightPrincess_FreeGameAdd fui = go.Get<FUIStarLightPrincess_FreeGameAdd>();
            if (fui == null)
            {
                fui = FUIStarLightPrincess_FreeGameAdd.Create(go);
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
            // The wrapper is attached to the component before any children are resolved, and
            // Dispose later relies on the self set in this step.
            self.Add(this);
            var com = go.asCom;
            if(com != null)
            {
                Show_Spine = (FairyGUI.GLoader3D)com.GetChild("Show_Spine");
                Change_Spine = (FairyGUI.GLoader3D)com.GetChild("Change_Spine");
                Times = (FairyGUI.GTextField)com.GetChild("Times");
                tip = (FairyGUI.GTextField)com.GetChild("tip");
                Main = (FairyGUI.GGroup)com.GetChild("Main");
                // The child named Btn_Skin is wrapped as FUIBtn_SkipWin. The field names and child
                // names must stay in step with the package.
                Btn_Skin = FUIBtn_SkipWin.Create(com.GetChild("Btn_Skin"));
                // Transitions are looked up by name and only referenced here; none is played.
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
            base.Dispose();

            self.Remove();
            self = null;
            Show_Spine = null;
            Change_Spine = null;
            Times = null;
            tip = null;
            Main = null;
            // Disposed rather than just nulled, because Awake created this wrapper.
            Btn_Skin.Dispose();
            Btn_Skin = null;
            show = null;
            hide = null;
        }
    }
}
