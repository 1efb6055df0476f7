/*
 * Wraps the Btn_IconSelect button from the PersonalDetails package as an ET component that exposes
 * a nested player-icon wrapper and a frame loader. Create, CreateInstance, CreateInstanceAsync and
 * GetFromPool all route the GObject through ComponentFactory. The awake system then calls Awake,
 * which registers the wrapper with GObjectHelper and binds the children by name. Dispose
 * unregisters the wrapper, disposes the icon wrapper and nulls the fields.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIBtn_IconSelectAwakeSystem: AwakeSystem<FUIBtn_IconSelect, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_IconSelect self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_IconSelect: FUI
	{
		public const string UIPackageName = "PersonalDetails";
		/// <summary>
		/// This is the resource name within UIPackageName that the two CreateObject helpers load.
		/// </summary>
		public const string UIResName = "Btn_IconSelect";

		public FairyGUI.GButton self;
		public FUIIconGloader playerIcon;
		public FairyGUI.GLoader iconKuang;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static FUIBtn_IconSelect CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_IconSelect, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIBtn_IconSelect> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_IconSelect> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_IconSelect>();
			// The task finishes only after FairyGUI invokes the callback and the wrapper has been
			// created.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIBtn_IconSelect, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIBtn_IconSelect Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_IconSelect, FairyGUI.GObject>(go);
		}

		public static FUIBtn_IconSelect GetFromPool(FairyGUI.GObject go)
		{
			// An existing wrapper registered for this GObject is reused, and only an unregistered
			// object gets a new one.
			FUIBtn_IconSelect ui = GObjectHelper.Get<FUIBtn_IconSelect>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			// An empty or whitespace Name is replaced by the Id as text, for example Id 42 gives
			// "42".
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			// The root must be a GButton, or the cast throws InvalidCastException.
			this.self = (FairyGUI.GButton)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				// The child icon is wrapped in its own component, which this class disposes in
				// Dispose.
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
			base.Dispose();
			
			// Unregistering keeps GetFromPool from returning this wrapper once it has been
			// disposed.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.playerIcon.Dispose();
			this.playerIcon = null;
			this.iconKuang = null;
		}
	}
}
