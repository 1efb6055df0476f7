/*
 * Wraps the "Item_Game" button of the "Lobby" FairyGUI package in an ET component and binds six
 * controllers, eleven child objects and two transitions to public fields by name, for callers to
 * drive. Creation through ComponentFactory runs the awake system below, whose Awake does the
 * binding and registers the wrapper in GObjectHelper keyed by the button. GetFromPool reuses a
 * registered wrapper, and Dispose unregisters it and clears every field.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_GameAwakeSystem : AwakeSystem<FUIItem_Game,GObject>
    {
        public override void Awake(FUIItem_Game self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIItem_Game : FUI
    {
		
        public const string UIPackageName = "Lobby";
        public const string UIResName = "Item_Game";
        public FairyGUI.GButton self;
        public FairyGUI.Controller GameTip;
        public FairyGUI.Controller JackPortControl;
        public FairyGUI.Controller ActivityControl;
        public FairyGUI.Controller GameTypeControl;
        public FairyGUI.Controller StatePos;
        public FairyGUI.Controller LockStateControl;
        public FairyGUI.GLoader3D spine_GLoader;
        public FairyGUI.GTextField grandText;
        public FairyGUI.GImage newGame;
        public FairyGUI.GImage hotGame;
        public FairyGUI.GTextField playeCountText;
        public FairyGUI.GGroup OnLinePlayer;
        public FairyGUI.GButton ActivityGame;
        public FairyGUI.GLoader3D jackpot;
        public FairyGUI.GTextField jackpot_Text;
        public FairyGUI.GGroup Jackpot;
        public FairyGUI.GGroup LockState;
        public FairyGUI.Transition t0;
        public FairyGUI.Transition t1;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
        }
        public static FUIItem_Game CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_Game, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUIItem_Game> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUIItem_Game> tcs = new ETTaskCompletionSource<FUIItem_Game>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIItem_Game, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUIItem_Game Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_Game, FairyGUI.GObject>(go);
        }
        
        public static FUIItem_Game GetFromPool(FairyGUI.GObject go)
        {
            // Returns the wrapper an earlier Awake registered for go, so a reused GObject is not
            // wrapped twice.
            var ui = GObjectHelper.Get<FUIItem_Game>(go);
            if (ui == null)
            {
                ui = (FUIItem_Game)Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
            GObject = go;
            // An unset or whitespace Name becomes the entity Id as text, for example Id 7 gives
            // "7".
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            // The resource root must be a GButton; anything else throws here, before the wrapper
            // is registered.
            self = (FairyGUI.GButton)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                // Each lookup returns null for a name the resource lacks, so any of these fields
                // may stay null without an error when binding.
                GameTip = com.GetController("GameTip");
                JackPortControl = com.GetController("JackPortControl");
                ActivityControl = com.GetController("ActivityControl");
                GameTypeControl = com.GetController("GameTypeControl");
                StatePos = com.GetController("StatePos");
                LockStateControl = com.GetController("LockStateControl");
                // A child that exists under the name but has another type makes its cast throw
                // InvalidCastException, which ends Awake with the later fields unbound.
                spine_GLoader = (FairyGUI.GLoader3D)com.GetChild("spine_GLoader");
                grandText = (FairyGUI.GTextField)com.GetChild("grandText");
                newGame = (FairyGUI.GImage)com.GetChild("newGame");
                hotGame = (FairyGUI.GImage)com.GetChild("hotGame");
                playeCountText = (FairyGUI.GTextField)com.GetChild("playeCountText");
                OnLinePlayer = (FairyGUI.GGroup)com.GetChild("OnLinePlayer");
                // ActivityGame is bound as a plain GButton, not wrapped in its own FUI class, so
                // this code gives it no GObjectHelper entry.
                ActivityGame = (FairyGUI.GButton)com.GetChild("ActivityGame");
                // Lookups match names exactly, so "jackpot" here and "Jackpot" below bind two
                // different children: a 3D loader and a group.
                jackpot = (FairyGUI.GLoader3D)com.GetChild("jackpot");
                jackpot_Text = (FairyGUI.GTextField)com.GetChild("jackpot_Text");
                Jackpot = (FairyGUI.GGroup)com.GetChild("Jackpot");
                LockState = (FairyGUI.GGroup)com.GetChild("LockState");
                // t0 and t1 are only looked up; nothing in this class plays them.
                t0 = com.GetTransition("t0");
                t1 = com.GetTransition("t1");
            }
		}
		
		public override void Dispose()
        {
			if (IsDisposed)
			{
				return;
			}

			// base.Dispose runs first, then the button's registration is removed while self is
			// still set, because Remove needs it as the key; only then is each reference cleared.
			base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            GameTip = null;
            JackPortControl = null;
            ActivityControl = null;
            GameTypeControl = null;
            StatePos = null;
            LockStateControl = null;
            spine_GLoader = null;
            grandText = null;
            newGame = null;
            hotGame = null;
            playeCountText = null;
            OnLinePlayer = null;
            ActivityGame = null;
            jackpot = null;
            jackpot_Text = null;
            Jackpot = null;
            LockState = null;
            t0 = null;
            t1 = null;


        }
    }
}
