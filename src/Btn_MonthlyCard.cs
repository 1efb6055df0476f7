/*
 * Wraps the "Btn_MonthlyCard" button of the "LobbyTop" FairyGUI package in an ET component,
 * binding its "RedDotControl" controller and "spine" 3D loader. The awake system below forwards
 * the GObject that ComponentFactory receives into Awake, which binds these and registers the
 * wrapper in GObjectHelper. GetFromPool consults that registry before creating a wrapper, and
 * Dispose unregisters it and clears the fields.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_MonthlyCardAwakeSystem : AwakeSystem<FUIBtn_MonthlyCard,GObject>
    {
        public override void Awake(FUIBtn_MonthlyCard self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIBtn_MonthlyCard : FUI
    {
		
        public const string UIPackageName = "LobbyTop";
        public const string UIResName = "Btn_MonthlyCard";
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
        public static FUIBtn_MonthlyCard CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_MonthlyCard, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUIBtn_MonthlyCard> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUIBtn_MonthlyCard> tcs = new ETTaskCompletionSource<FUIBtn_MonthlyCard>();
			// The wrapper is created inside the callback, so its Awake runs when FairyGUI finishes
			// building the object, not when this method returns.
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_MonthlyCard, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUIBtn_MonthlyCard Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_MonthlyCard, FairyGUI.GObject>(go);
        }
        
        public static FUIBtn_MonthlyCard GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIBtn_MonthlyCard>(go);
            if (ui == null)
            {
                // The new wrapper's Awake registers it, so a later GetFromPool with the same go
                // finds it instead of creating another.
                ui = (FUIBtn_MonthlyCard)Create(go);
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
            // A Name that is already set is kept; otherwise the entity Id becomes the name, for
            // example Id 42 gives "42".
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            self = (FairyGUI.GButton)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                RedDotControl = com.GetController("RedDotControl");
                // A missing "spine" child gives null and the cast keeps it null; a child of a type
                // other than GLoader3D makes the cast throw.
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
