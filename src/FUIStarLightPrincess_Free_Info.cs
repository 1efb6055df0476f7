/*
 * Wraps the StarLightPrincess_Free_Info component as an ET entity. It exposes a nested
 * FUIItem_StarLightPrincess_TotalRate wrapper, the Free_Residue text, a 3D loader and five
 * transitions: playScale and playScale_1 through playScale_4. The AwakeSystem passes the
 * factory-built GObject to Awake, which binds the entity, resolves these by name and creates the
 * nested wrapper from the Total_Rate child. Dispose disposes that nested wrapper and clears the
 * rest, so Total_Rate is unusable once this entity is disposed.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_Free_InfoAwakeSystem : AwakeSystem<FUIStarLightPrincess_Free_Info,FairyGUI.GObject>
    {
        /// <summary>
        /// The awake argument is passed through unchanged, including null.
        /// </summary>
        public override void Awake(FUIStarLightPrincess_Free_Info self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIStarLightPrincess_Free_Info : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincess_Free_Info";

        public FairyGUI.GComponent self;
        public FUIItem_StarLightPrincess_TotalRate Total_Rate;
        public FairyGUI.GTextField Free_Residue;
        public FairyGUI.GLoader3D Spine;
        public FairyGUI.Transition playScale;
        public FairyGUI.Transition playScale_1;
        public FairyGUI.Transition playScale_2;
        public FairyGUI.Transition playScale_3;
        public FairyGUI.Transition playScale_4;

        static FairyGUI.GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincess_Free_Info CreateInstance()
        {
            // Builds the object synchronously from the package and wraps it in the same call,
            // unlike CreateInstanceAsync.
            return ComponentFactory.Create<FUIStarLightPrincess_Free_Info, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETTask<FUIStarLightPrincess_Free_Info> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincess_Free_Info> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Free_Info>();

            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Free_Info, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincess_Free_Info Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincess_Free_Info, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincess_Free_Info GetFromPool(FairyGUI.GObject go)
        {
            FUIStarLightPrincess_Free_Info fui = go.Get<FUIStarLightPrincess_Free_Info>();
            if (fui == null)
            {
                fui = FUIStarLightPrincess_Free_Info.Create(go);
            }
            // Set on both the reused wrapper and a newly created one.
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
                // Only a null or whitespace Name is replaced; for example, Id 55 gives "55".
                this.Name = this.Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if(com != null)
            {
                // Total_Rate wraps the child named Total_Rate in its own entity rather than
                // holding the raw GObject.
                Total_Rate = FUIItem_StarLightPrincess_TotalRate.Create(com.GetChild("Total_Rate"));
                Free_Residue = (FairyGUI.GTextField)com.GetChild("Free_Residue");
                Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
                // The five playScale transitions are fetched by exact name; any transition not
                // defined in the package leaves its field null.
                playScale = com.GetTransition("playScale");
                playScale_1 = com.GetTransition("playScale_1");
                playScale_2 = com.GetTransition("playScale_2");
                playScale_3 = com.GetTransition("playScale_3");
                playScale_4 = com.GetTransition("playScale_4");
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                // Returns early on a second call, so Total_Rate is disposed at most once through
                // this method.
                return;
            }
            base.Dispose();

            // self is removed first, then the nested Total_Rate wrapper is disposed before its
            // field is cleared.
            self.Remove();
            self = null;
            Total_Rate.Dispose();
            Total_Rate = null;
            Free_Residue = null;
            Spine = null;
            playScale = null;
            playScale_1 = null;
            playScale_2 = null;
            playScale_3 = null;
            playScale_4 = null;
        }
    }
}
