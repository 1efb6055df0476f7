/*
 * Wraps the "Btn_LobbyTopMenu" button of the "LobbyTop" FairyGUI package in an ET component and
 * binds its "redDotControl" controller. ComponentFactory hands the GObject to the awake system
 * below, and its Awake call binds the controller and registers the wrapper in GObjectHelper keyed
 * by the button. GetFromPool looks that entry up first, and Dispose removes it.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_LobbyTopMenuAwakeSystem : AwakeSystem<FUIBtn_LobbyTopMenu,GObject>
    {
        public override void Awake(FUIBtn_LobbyTopMenu self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIBtn_LobbyTopMenu : FUI
    {
		
        public const string UIPackageName = "LobbyTop";
        public const string UIResName = "Btn_LobbyTopMenu";
        public FairyGUI.GButton self;
        public FairyGUI.Controller redDotControl;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
        }
        public static FUIBtn_LobbyTopMenu CreateInstance()
        {
            // CreateGObject builds the object synchronously, so the wrapper is already bound when
            // this returns.
            return ComponentFactory.Create<FUIBtn_LobbyTopMenu, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUIBtn_LobbyTopMenu> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUIBtn_LobbyTopMenu> tcs = new ETTaskCompletionSource<FUIBtn_LobbyTopMenu>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_LobbyTopMenu, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUIBtn_LobbyTopMenu Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_LobbyTopMenu, FairyGUI.GObject>(go);
        }
        
        public static FUIBtn_LobbyTopMenu GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIBtn_LobbyTopMenu>(go);
            if (ui == null)
            {
                ui = (FUIBtn_LobbyTopMenu)Create(go);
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
            self = (FairyGUI.GButton)go;
            // Registering under self, the same object as go, is what lets GetFromPool find this
            // wrapper later.
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                redDotControl = com.GetController("redDotControl");
            }
		}
		
		public override void Dispose()
        {
			// Repeat calls stop here once the wrapper counts as disposed, so the unregister step
			// below is not repeated.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
            // This must run before self is set to null, because the button is the key passed to
            // the helper.
            GObjectHelper.Remove(self);
            self = null;
            redDotControl = null;


        }
    }
}
