/*
 * Binds the PlayerIconSelect component of the PersonalDetails package to an entity. The entity has
 * a State controller, two buttons and three nested wrapper entities: a FUIWindow_OneButton base
 * window and the FUIPlayer_IconSelect and FUIPlayer_IconFrameSelect panels. The AwakeSystem
 * forwards the GObject from ComponentFactory.Create to Awake. Awake registers the pair in
 * GObjectHelper and resolves the children by name. Dispose removes the registration and disposes
 * the three nested entities before clearing all fields.
 */
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPlayerIconSelectAwakeSystem : AwakeSystem<FUIPlayerIconSelect, FairyGUI.GObject>
	{
		public override void Awake(FUIPlayerIconSelect self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIPlayerIconSelect : FUI
	{
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "PlayerIconSelect";
		
		public FairyGUI.GComponent self;
		public FairyGUI.Controller State;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GButton Btn_Icon_Select;
		public FairyGUI.GButton Btn_IconFrame_Select;
		public FUIPlayer_IconSelect Icon_Select;
		public FUIPlayer_IconFrameSelect IconFrame_Select;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIPlayerIconSelect CreateInstance()
		{
			return ComponentFactory.Create<FUIPlayerIconSelect, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		public static ETModel.ETTask<FUIPlayerIconSelect> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIPlayerIconSelect> tcs = new ETTaskCompletionSource<FUIPlayerIconSelect>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIPlayerIconSelect, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIPlayerIconSelect Create(FairyGUI.GObject go) 
		{
			return ComponentFactory.Create<FUIPlayerIconSelect, FairyGUI.GObject>(go, false);
		}

		/// <summary>
		/// Returns the entity that Awake registered for go when there is one; otherwise it creates
		/// and registers a new one.
		/// </summary>
		public static FUIPlayerIconSelect GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIPlayerIconSelect>(go);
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
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);


			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// State is fetched by name, and GetController returns null when the component has
				// no controller called State.
				this.State = com.GetController("State");
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				this.Btn_Icon_Select = (FairyGUI.GButton)com.GetChild("Btn_Icon_Select");
				this.Btn_IconFrame_Select = (FairyGUI.GButton)com.GetChild("Btn_IconFrame_Select");
				// Each panel is wrapped through its own Create, so it becomes a separate entity
				// that Dispose must dispose as well.
				this.Icon_Select = FUIPlayer_IconSelect.Create(com.GetChild("Icon_Select"));
				this.IconFrame_Select = FUIPlayer_IconFrameSelect.Create(com.GetChild("IconFrame_Select"));
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// This part runs once, because a repeated call stops at the IsDisposed check above.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.State = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.Btn_Icon_Select = null;
			this.Btn_IconFrame_Select = null;
			this.Icon_Select.Dispose();
			this.Icon_Select = null;
			this.IconFrame_Select.Dispose();
			this.IconFrame_Select = null;
		}
	}
}
