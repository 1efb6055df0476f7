/*
 * Wraps the "Btn_global" button of the "Lobby" FairyGUI package in an ET component and binds its
 * "redDotControl" controller; FUILobby builds several of its buttons from this type. Creation
 * through ComponentFactory runs the awake system below, whose Awake binds the controller and
 * registers the wrapper in GObjectHelper keyed by the button. GetFromPool reuses that entry, and
 * Dispose removes it.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_globalAwakeSystem : AwakeSystem<FUIBtn_global,GObject>
    {
        public override void Awake(FUIBtn_global self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIBtn_global : FUI
    {
		
        public const string UIPackageName = "Lobby";
        public const string UIResName = "Btn_global";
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
        public static FUIBtn_global CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_global, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUIBtn_global> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUIBtn_global> tcs = new ETTaskCompletionSource<FUIBtn_global>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_global, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUIBtn_global Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_global, FairyGUI.GObject>(go);
        }
        
        public static FUIBtn_global GetFromPool(FairyGUI.GObject go)
        {
            // The lookup is by GObject, so a button reused from FairyGUI's pool gets back the
            // wrapper it already had.
            var ui = GObjectHelper.Get<FUIBtn_global>(go);
            if (ui == null)
            {
                ui = (FUIBtn_global)Create(go);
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
            // Whitespace counts as empty here, so a name of " " is also replaced with the Id text.
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            self = (FairyGUI.GButton)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                // A missing controller leaves redDotControl null, so code using it meets null when
                // the resource has none.
                redDotControl = com.GetController("redDotControl");
            }
		}
		
		public override void Dispose()
        {
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
            // Unregistering before clearing self keeps the button available as the key for the
            // removal.
            GObjectHelper.Remove(self);
            self = null;
            redDotControl = null;
        }
    }
}
