/*
 * Wraps the StarLightPrincessPool component of the slot game's FairyGUI package as an ET entity
 * that exposes its single controller. The static factories create or reuse the FairyGUI object and
 * pass it to ComponentFactory.Create. Awake binds the wrapper to that object and fetches the
 * controller. Dispose detaches the wrapper and clears both references, so it relies on Awake
 * having set self.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public sealed class FUIStarLightPrincessPool : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincessPool";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller state;

        static FairyGUI.GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincessPool CreateInstance()
        {
            return ComponentFactory.Create<FUIStarLightPrincessPool, FairyGUI.GObject>(CreateGObject(), false);
        }
        /// <summary>
        /// Turns the callback-based load into an awaitable task. The task finishes only when
        /// FairyGUI invokes the callback with the loaded object.
        /// </summary>
        public static async ETTask<FUIStarLightPrincessPool> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincessPool> tcs = new ETTaskCompletionSource<FUIStarLightPrincessPool>();

            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincessPool, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincessPool Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincessPool, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincessPool GetFromPool(FairyGUI.GObject go)
        {
            // An object that already carries a wrapper gets that wrapper back instead of a second
            // one; both paths then flag it as pooled.
            FUIStarLightPrincessPool fui = go.Get<FUIStarLightPrincessPool>();
            if (fui == null)
            {
                fui = FUIStarLightPrincessPool.Create(go);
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
                // Fallback name taken from the entity Id, used only when Name is null, empty or
                // whitespace; for example Id 1024 gives Name "1024".
                this.Name = this.Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if(com != null)
            {
                state = com.GetController("state");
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
            state = null;
        }
    }
}
