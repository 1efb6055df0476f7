/*
 * Wraps the StarLightPrincess_Bg component as an ET entity exposing its "State" controller. The
 * [ObjectSystem] AwakeSystem here forwards the GObject given to ComponentFactory.Create into
 * Awake, so CreateInstance, CreateInstanceAsync and Create all end in the same binding step.
 * Dispose reverses that binding: the base entity is disposed first, then the component is removed
 * and the references cleared.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_BgAwakeSystem : AwakeSystem<FUIStarLightPrincess_Bg,FairyGUI.GObject>
    {
        /// <summary>
        /// Forwards the awake argument unchanged, so a null GObject reaches Awake and is ignored
        /// there.
        /// </summary>
        public override void Awake(FUIStarLightPrincess_Bg self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIStarLightPrincess_Bg : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincess_Bg";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller State;

        static FairyGUI.GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincess_Bg CreateInstance()
        {
            return ComponentFactory.Create<FUIStarLightPrincess_Bg, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETTask<FUIStarLightPrincess_Bg> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincess_Bg> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Bg>();

            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Bg, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincess_Bg Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincess_Bg, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincess_Bg GetFromPool(FairyGUI.GObject go)
        {
            // Create is called only when this lookup fails; a wrapper found on the object is
            // returned as it is, apart from isFromFGUIPool being set.
            FUIStarLightPrincess_Bg fui = go.Get<FUIStarLightPrincess_Bg>();
            if (fui == null)
            {
                fui = FUIStarLightPrincess_Bg.Create(go);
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
            // The explicit cast requires a GComponent, and go.asCom below then yields that same
            // component.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if(com != null)
            {
                // Controller names come from the package; a name with no match leaves State null.
                State = com.GetController("State");
            }
        }
        public override void Dispose()
        {
            // Repeat calls do nothing once the entity is marked disposed.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            self.Remove();
            self = null;
            State = null;
        }
    }
}
