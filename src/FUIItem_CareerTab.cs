/*
 * Wraps the Item_CareerTab button from the PersonalDetails package as an entity that exposes its
 * Gameicon loader. The AwakeSystem passes the GObject given to ComponentFactory.Create into Awake.
 * Awake casts it to GButton, registers the pair in GObjectHelper and looks up the child. Create,
 * CreateInstance and CreateInstanceAsync differ only in where the GObject comes from. GetFromPool
 * reuses an entity already registered for the GObject and marks it as pooled.
 */
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_CareerTabAwakeSystem : AwakeSystem<FUIItem_CareerTab, FairyGUI.GObject>
	{
		public override void Awake(FUIItem_CareerTab self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_CareerTab : FUI
	{
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "Item_CareerTab";
		
		public FairyGUI.GButton self;
		public FairyGUI.GLoader Gameicon;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_CareerTab CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_CareerTab, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		public static ETModel.ETTask<FUIItem_CareerTab> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_CareerTab> tcs = new ETTaskCompletionSource<FUIItem_CareerTab>();
			// The returned task stays pending until FairyGUI invokes this callback with the loaded
			// object.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_CareerTab, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIItem_CareerTab Create(FairyGUI.GObject go) 
		{
			return ComponentFactory.Create<FUIItem_CareerTab, FairyGUI.GObject>(go, false);
		}

		public static FUIItem_CareerTab GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIItem_CareerTab>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				Name = this.Id.ToString();
			}
			// The root must be a button; any other type makes this cast throw after GObject and
			// Name are set but before the GObjectHelper registration.
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);


			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				this.Gameicon = (FairyGUI.GLoader)com.GetChild("Gameicon");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Gameicon = null;
		}
	}
}
