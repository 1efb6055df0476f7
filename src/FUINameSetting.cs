/*
 * Binds the NameSetting component of the PersonalDetails package to an entity that exposes a name
 * input, a tip text field, a top text field and a nested FUIWindow_OneButton wrapper for
 * BaseWindow. The AwakeSystem routes the GObject given to ComponentFactory.Create into Awake.
 * Awake registers the entity and GObject in GObjectHelper and resolves the children by name.
 * Dispose removes that registration, disposes the nested window entity and clears the references.
 */
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUINameSettingAwakeSystem : AwakeSystem<FUINameSetting, FairyGUI.GObject>
	{
		public override void Awake(FUINameSetting self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUINameSetting : FUI
	{
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "NameSetting";
		
		public FairyGUI.GComponent self;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GTextInput NameInput;
		public FairyGUI.GTextField TipsText;
		public FairyGUI.GTextField topText;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUINameSetting CreateInstance()
		{
			return ComponentFactory.Create<FUINameSetting, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		public static ETModel.ETTask<FUINameSetting> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUINameSetting> tcs = new ETTaskCompletionSource<FUINameSetting>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUINameSetting, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUINameSetting Create(FairyGUI.GObject go) 
		{
			return ComponentFactory.Create<FUINameSetting, FairyGUI.GObject>(go, false);
		}

		public static FUINameSetting GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUINameSetting>(go);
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
			// A name set before Awake is kept; only a blank or whitespace name is replaced by the
			// entity Id as text.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				Name = this.Id.ToString();
			}
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);


			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// Children are found by their names in the FairyGUI component, so renaming one
				// there breaks this binding; for the plain casts, a missing child leaves the field
				// null.
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				this.NameInput = (FairyGUI.GTextInput)com.GetChild("NameInput");
				this.TipsText = (FairyGUI.GTextField)com.GetChild("TipsText");
				this.topText = (FairyGUI.GTextField)com.GetChild("topText");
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
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.NameInput = null;
			this.TipsText = null;
			this.topText = null;
		}
	}
}
