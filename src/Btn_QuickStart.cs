/*
 * Wraps the "Btn_QuickStart" button of the "Lobby" FairyGUI package in an ET component, binding
 * its "spine_anim" 3D loader and "GameName" text field. ComponentFactory passes the GObject to the
 * awake system below, whose Awake binds those children and registers the wrapper in GObjectHelper.
 * GetFromPool reuses a registered wrapper before creating one, and Dispose unregisters it and
 * clears the references.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_QuickStartAwakeSystem : AwakeSystem<FUIBtn_QuickStart,GObject>
    {
        public override void Awake(FUIBtn_QuickStart self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIBtn_QuickStart : FUI
    {
		
        public const string UIPackageName = "Lobby";
        public const string UIResName = "Btn_QuickStart";
        public FairyGUI.GButton self;
        public FairyGUI.GLoader3D spine_anim;
        public FairyGUI.GTextField GameName;
        private static GObject CreateGObject()
        {
            // If FairyGUI cannot find the package or resource it returns null here, and Awake then
            // binds nothing.
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
        }
        public static FUIBtn_QuickStart CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_QuickStart, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUIBtn_QuickStart> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUIBtn_QuickStart> tcs = new ETTaskCompletionSource<FUIBtn_QuickStart>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_QuickStart, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUIBtn_QuickStart Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_QuickStart, FairyGUI.GObject>(go);
        }
        
        public static FUIBtn_QuickStart GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIBtn_QuickStart>(go);
            if (ui == null)
            {
                ui = (FUIBtn_QuickStart)Create(go);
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
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            // Only a GButton resource fits here; any other GObject makes this cast throw before
            // registration.
            self = (FairyGUI.GButton)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                spine_anim = (FairyGUI.GLoader3D)com.GetChild("spine_anim");
                // Children are found by exact name; a missing one leaves its field null rather
                // than failing.
                GameName = (FairyGUI.GTextField)com.GetChild("GameName");
            }
		}
		
		public override void Dispose()
        {
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
            GObjectHelper.Remove(self);
            // Fields are cleared after unregistering, so the disposed wrapper holds no FairyGUI
            // references.
            self = null;
            spine_anim = null;
            GameName = null;


        }
    }
}
