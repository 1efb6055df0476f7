/*
 * Binds a second button resource from the same UI package to an ET entity, exposing its State
 * controller and gold text field. Every creation path funnels into ComponentFactory.Create, after
 * which the framework calls Awake through the AwakeSystem. Awake stores the GObject, names the
 * entity, registers it with GObjectHelper and looks up the children. Dispose unregisters the
 * wrapper and clears the same fields.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_Gatot_UpFreeGameAwakeSystem : AwakeSystem<FUIBtn_Gatot_UpFreeGame, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_Gatot_UpFreeGame self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIBtn_Gatot_UpFreeGame: FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Btn_Gatot_UpFreeGame";

        public FairyGUI.GButton self;
        public FairyGUI.Controller State;
        public FairyGUI.GTextField gold;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIBtn_Gatot_UpFreeGame实例, 并自动查找组件
        /// </summary>
        public static FUIBtn_Gatot_UpFreeGame CreateInstance()
        {
            return FUIBtn_Gatot_UpFreeGame.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIBtn_Gatot_UpFreeGame实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIBtn_Gatot_UpFreeGame> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIBtn_Gatot_UpFreeGame> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Gatot_UpFreeGame>();
            // The lambda runs when FairyGUI finishes building the object, so SetResult both wraps
            // it and completes the task that CreateInstanceAsync awaits.
            FUIBtn_Gatot_UpFreeGame.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIBtn_Gatot_UpFreeGame.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIBtn_Gatot_UpFreeGame Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_Gatot_UpFreeGame,FairyGUI.GObject>(go, false);
        }

        public static FUIBtn_Gatot_UpFreeGame GetFromPool(FairyGUI.GObject go)
        {
            FUIBtn_Gatot_UpFreeGame fui = GObjectHelper.Get<FUIBtn_Gatot_UpFreeGame>(go);
            if (fui == null) 
            {
                fui = Create(go);
            }

            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {

            if (null == go)
            {
                // With a null GObject, Awake returns at once, leaving GObject, self, State and
                // gold unset and the wrapper unregistered.
                return;
            }

            this.GObject = go;
            if(string.IsNullOrWhiteSpace(Name))
            {
               this.Name = Id.ToString();
            }
            this.self = (FairyGUI.GButton)this.GObject;

            // Registration keys the wrapper on its button, which is how GetFromPool later finds it
            // instead of building a duplicate.
            GObjectHelper.Add(this.self, this);

            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                // GetController looks up by exact name, so the capital S in "State" must match the
                // package. The buy button in this package looks up a lower-case "state".
                this.State = com.GetController("State");
                this.gold = (FairyGUI.GTextField)com.GetChild("gold");
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            // The IsDisposed check above makes repeat calls return early. Otherwise base disposal
            // runs before the wrapper is unregistered and its references cleared.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.State = null;
            this.gold = null;
        }
    }
}
