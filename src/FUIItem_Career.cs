/*
 * Binds the Item_Career component of the PersonalDetails FairyGUI package to an entity that
 * exposes its title and value text fields. Instances come from a newly created GObject, made
 * synchronously or asynchronously, or from an existing one. GetFromPool reuses the entity already
 * registered for a GObject through GObjectHelper. Awake links the entity and the GObject; Dispose
 * undoes that and drops the references.
 */
using ETModel;
namespace ETHotfix
{
	public sealed class FUIItem_Career : FUI
	{
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "Item_Career";
		
		public FairyGUI.GComponent self;
		public FairyGUI.GTextField title;
		public FairyGUI.GTextField value;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Career CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Career, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		public static ETModel.ETTask<FUIItem_Career> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Career> tcs = new ETTaskCompletionSource<FUIItem_Career>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Career, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIItem_Career Create(FairyGUI.GObject go) 
		{
			return ComponentFactory.Create<FUIItem_Career, FairyGUI.GObject>(go, false);
		}

		public static FUIItem_Career GetFromPool(FairyGUI.GObject go)
		{
			// An entity that Awake registered earlier for this GObject is returned as is, and only
			// an unregistered GObject leads to Create.
			var ui = GObjectHelper.Get<FUIItem_Career>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			// A null GObject leaves the entity unbound, with self, title and value all still null.
			if (go == null) return;
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				Name = this.Id.ToString();
			}
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);


			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				this.title = (FairyGUI.GTextField)com.GetChild("title");
				this.value = (FairyGUI.GTextField)com.GetChild("value");
			}
		}
		
		public override void Dispose()
		{
			// A repeated Dispose returns here, so the GObjectHelper entry is removed only once.
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.title = null;
			this.value = null;
		}
	}
}
