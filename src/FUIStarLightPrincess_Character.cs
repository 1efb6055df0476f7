/*
 * Wraps the StarLightPrincess_Character component as an ET entity holding four GLoader3D children:
 * Idle_Spine, Free_Spine, Multiple_Spine and Change_Spine. The AwakeSystem routes the object built
 * by the factories into Awake, which binds the entity to that object and resolves the loaders by
 * name. All four are plain FairyGUI references, so Dispose removes the component and clears them
 * without disposing anything else.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_CharacterAwakeSystem : AwakeSystem<FUIStarLightPrincess_Character,FairyGUI.GObject>
    {
        public override void Awake(FUIStarLightPrincess_Character self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIStarLightPrincess_Character : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincess_Character";

        public FairyGUI.GComponent self;
        public FairyGUI.GLoader3D Idle_Spine;
        public FairyGUI.GLoader3D Free_Spine;
        public FairyGUI.GLoader3D Multiple_Spine;
        public FairyGUI.GLoader3D Change_Spine;

        static FairyGUI.GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincess_Character CreateInstance()
        {
            return ComponentFactory.Create<FUIStarLightPrincess_Character, FairyGUI.GObject>(CreateGObject(), false);
        }
        /// <summary>
        /// Awaiting this yields the wrapper only after FairyGUI has built the object and called
        /// back. SetResult inside the callback is the single completion point.
        /// </summary>
        public static async ETTask<FUIStarLightPrincess_Character> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincess_Character> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Character>();

            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Character, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincess_Character Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincess_Character, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincess_Character GetFromPool(FairyGUI.GObject go)
        {
            // go.Get returns null when no wrapper of this type is attached, and that is the only
            // case in which a new wrapper is created.
            FUIStarLightPrincess_Character fui = go.Get<FUIStarLightPrincess_Character>();
            if (fui == null)
            {
                fui = FUIStarLightPrincess_Character.Create(go);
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
            // An existing non-blank Name is kept; otherwise, for example, Id 7 becomes Name "7".
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if(com != null)
            {
                // Each loader is cast from GetChild using its package name. A child that is absent
                // from the package leaves its field null instead of failing here.
                Idle_Spine = (FairyGUI.GLoader3D)com.GetChild("Idle_Spine");
                Free_Spine = (FairyGUI.GLoader3D)com.GetChild("Free_Spine");
                Multiple_Spine = (FairyGUI.GLoader3D)com.GetChild("Multiple_Spine");
                Change_Spine = (FairyGUI.GLoader3D)com.GetChild("Change_Spine");
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Base disposal runs before self.Remove(). The guard above keeps a second Dispose call
            // from reaching self after it has been nulled.
            base.Dispose();

            self.Remove();
            self = null;
            Idle_Spine = null;
            Free_Spine = null;
            Multiple_Spine = null;
            Change_Spine = null;
        }
    }
}
