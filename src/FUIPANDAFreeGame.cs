/*
 * Wraps the PANDAFreeGame screen. Awake looks up its "state" controller, three 3D loaders, a
 * return button, a prize text field and group, and four transitions. It also builds two nested
 * wrappers for the credit-prize and free-game buttons. The awake system routes ComponentFactory's
 * GObject argument into Awake, so every creation path ends there. Dispose releases the nested
 * wrappers and clears the references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It calls Awake when a
	/// FUIPANDAFreeGame is created with a GObject argument.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDAFreeGameAwakeSystem : AwakeSystem<FUIPANDAFreeGame, GObject>
	{
		public override void Awake(FUIPANDAFreeGame self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDAFreeGame : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDAFreeGame";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.GLoader3D left;
		public FairyGUI.GLoader3D right;
		public FairyGUI.GLoader3D daiji;
		public FUIBtn_CreditPrize Btn_CreditPrize;
		public FUIBtn_FreeGame Btn_FreeGame;
		public FairyGUI.GButton Btn_Return;
		public FairyGUI.GTextField creditPrizeText;
		public FairyGUI.GGroup CreditPrize;
		public FairyGUI.Transition t7;
		public FairyGUI.Transition left_2;
		public FairyGUI.Transition right_2;
		public FairyGUI.Transition CreditPrize_2;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIPANDAFreeGame CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDAFreeGame, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Completes the returned task from inside FairyGUI's async-creation callback. Awaiting
        /// callers resume only after the object and its wrapper both exist.
        /// </summary>
        public static ETTask<FUIPANDAFreeGame> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDAFreeGame> tcs = new ETTaskCompletionSource<FUIPANDAFreeGame>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDAFreeGame, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDAFreeGame Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDAFreeGame, GObject>(go, false);
        }

        public static FUIPANDAFreeGame GetFromPool(GObject go)
        {
            FUIPANDAFreeGame fui = GObjectHelper.Get<FUIPANDAFreeGame>(go);
            if (fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

		public void Awake(GObject go)
        {
            if (go == null)
            {
                return;
            }
			
            this.GObject = go;
            // A component with a blank or whitespace name takes its numeric Id as text, so Id 42
            // becomes "42".
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
				state = com.GetController("state");
				left = (GLoader3D)com.GetChild("left");
				right = (GLoader3D)com.GetChild("right");
				daiji = (GLoader3D)com.GetChild("daiji");
				
				//另外的封装界面
				Btn_CreditPrize = FUIBtn_CreditPrize.Create(com.GetChild("Btn_CreditPrize"));
				// Each nested wrapper is a separate component made by its class's Create, so this
				// screen has to dispose it itself.
				Btn_FreeGame = FUIBtn_FreeGame.Create(com.GetChild("Btn_FreeGame"));		
				Btn_Return = (GButton)com.GetChild("Btn_Return");
				creditPrizeText = (GTextField)com.GetChild("creditPrizeText");
				CreditPrize = (GGroup)com.GetChild("CreditPrize");
				t7 = com.GetTransition("t7");
				// The transitions named "left", "right" and "CreditPrize" share names with
				// children already held in left, right and CreditPrize. That is why the
				// transitions go into the fields ending in _2.
				left_2 = com.GetTransition("left");
				right_2 = com.GetTransition("right");
				CreditPrize_2 = com.GetTransition("CreditPrize");
			}


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            GObjectHelper.Remove(this.self);
			this.self = null;
			state = null;
			left = null;
			right = null;
			daiji = null;
			// The button wrappers were created by this Awake, so they are disposed here before
			// their references are dropped.
			Btn_CreditPrize.Dispose(); this.Btn_CreditPrize = null;
			Btn_FreeGame.Dispose(); this.Btn_FreeGame = null;
			Btn_Return = null;
			creditPrizeText = null;
			CreditPrize = null;
			t7 = null;
			left_2 = null;
			right_2 = null;
			CreditPrize_2 = null;
		}

	}
}
