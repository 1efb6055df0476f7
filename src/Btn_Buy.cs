/*
 * Wraps the "Btn_Buy" button of the "LobbyTop" FairyGUI package in an ET component and binds its
 * "spin_anim" 3D loader to a field. Every creation path hands a GObject to ComponentFactory, which
 * runs the awake system below. That system calls Awake, which binds the field and registers the
 * wrapper in GObjectHelper under its button. GetFromPool reads that registration back so a GObject
 * keeps one wrapper, and Dispose removes the registration and drops the references.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_BuyAwakeSystem : AwakeSystem<FUIBtn_Buy,GObject>
    {
        public override void Awake(FUIBtn_Buy self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIBtn_Buy : FUI
    {
		
        public const string UIPackageName = "LobbyTop";
        public const string UIResName = "Btn_Buy";
        public FairyGUI.GButton self;
        public FairyGUI.GLoader3D spin_anim;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
        }
        public static FUIBtn_Buy CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_Buy, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUIBtn_Buy> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUIBtn_Buy> tcs = new ETTaskCompletionSource<FUIBtn_Buy>();
			// The task completes only inside FairyGUI's callback, so an awaiting caller resumes
			// after the object is built and the wrapper has run Awake.
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_Buy, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUIBtn_Buy Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_Buy, FairyGUI.GObject>(go);
        }
        
        public static FUIBtn_Buy GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIBtn_Buy>(go);
            if (ui == null)
            {
                ui = (FUIBtn_Buy)Create(go);
            }

            // Set on a found wrapper and on a newly created one alike.
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
		{
			// With a null go nothing is bound or registered, and every field keeps its default.
			if (go == null)
			{
				return;
			}
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            self = (FairyGUI.GButton)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                spin_anim = (FairyGUI.GLoader3D)com.GetChild("spin_anim");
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
            self = null;
            spin_anim = null;


        }
    }
}
