/*
 * Binds the Btn_Photo button of the PersonalDetails package to an ET component with typed access
 * to its player-icon wrapper and frame loader. The factories and the pool lookup pass the GObject
 * to ComponentFactory, and the awake system forwards it to Awake for name-based binding and
 * registration with GObjectHelper. Dispose runs once, then removes the registration, disposes the
 * nested icon wrapper and clears the fields.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIBtn_PhotoAwakeSystem: AwakeSystem<FUIBtn_Photo, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_Photo self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_Photo: FUI
	{
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "Btn_Photo";

		public FairyGUI.GButton self;
		public FUIIconGloader playerIcon;
		public FairyGUI.GLoader iconKuang;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			// FairyGUI builds the object and hands it to the callback passed in here.
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static FUIBtn_Photo CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Photo, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIBtn_Photo> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_Photo> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Photo>();
			// SetResult runs inside FairyGUI's callback, which is what lets the awaiting caller
			// resume.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIBtn_Photo, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIBtn_Photo Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Photo, FairyGUI.GObject>(go);
		}

		public static FUIBtn_Photo GetFromPool(FairyGUI.GObject go)
		{
			// The lookup depends on the registration that Awake makes, so the same GObject always
			// maps back to one wrapper.
			FUIBtn_Photo ui = GObjectHelper.Get<FUIBtn_Photo>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		/// <summary>
		/// A null GObject leaves every field unset and skips registration.
		/// </summary>
		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			// This throws InvalidCastException if the object is not a GButton.
			this.self = (FairyGUI.GButton)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				this.playerIcon = FUIIconGloader.Create(com.GetChild("playerIcon"));
				this.iconKuang = (FairyGUI.GLoader)com.GetChild("iconKuang");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// The base class runs its own disposal first, and then this wrapper's references are
			// cleared.
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			// The icon wrapper was created in Awake, so this component disposes it.
			this.playerIcon.Dispose();
			this.playerIcon = null;
			this.iconKuang = null;
		}
	}
}
