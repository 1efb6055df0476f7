/*
 * Wraps the "Btn_Discount" button of the "LobbyTop" FairyGUI package in an ET component, binding
 * its "RedDotControl" controller and "spine" 3D loader. ComponentFactory passes the GObject to the
 * awake system below, whose Awake call binds the fields and registers the wrapper in
 * GObjectHelper. GetFromPool reads that registration back before creating anything, and Dispose
 * removes it.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_DiscountAwakeSystem : AwakeSystem<FUIBtn_Discount,GObject>
    {
        public override void Awake(FUIBtn_Discount self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIBtn_Discount : FUI
    {
		
        public const string UIPackageName = "LobbyTop";
        public const string UIResName = "Btn_Discount";
        public FairyGUI.GButton self;
        public FairyGUI.Controller RedDotControl;
        public FairyGUI.GLoader3D spine;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
        }
        public static FUIBtn_Discount CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_Discount, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUIBtn_Discount> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUIBtn_Discount> tcs = new ETTaskCompletionSource<FUIBtn_Discount>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_Discount, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUIBtn_Discount Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_Discount, FairyGUI.GObject>(go);
        }
        
        public static FUIBtn_Discount GetFromPool(FairyGUI.GObject go)
        {
            // A wrapper already registered for go by an earlier Awake is reused, so two calls with
            // the same GObject return the same instance.
            var ui = GObjectHelper.Get<FUIBtn_Discount>(go);
            if (ui == null)
            {
                ui = (FUIBtn_Discount)Create(go);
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
            // An empty or whitespace Name is replaced by the entity Id as text, for example Id
            // 1001 gives "1001"; a name that is already set is kept.
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            // The cast throws InvalidCastException when go is not a GButton, and this happens
            // before anything is registered.
            self = (FairyGUI.GButton)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                // GetController and GetChild give null for a missing name, and casting null keeps
                // it null, so a resource without these parts leaves the fields null.
                RedDotControl = com.GetController("RedDotControl");
                spine = (FairyGUI.GLoader3D)com.GetChild("spine");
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
            RedDotControl = null;
            spine = null;


        }
    }
}
