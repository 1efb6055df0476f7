/*
 * Wraps the Btn_SelfIcon button of the PersonalDetails package as an ET component that holds two
 * nested wrappers, a player icon and a VIP level item. Objects reach Awake through
 * ComponentFactory, whether they come from the synchronous factory, the asynchronous factory or
 * the pool lookup. Awake registers the wrapper with GObjectHelper and creates the child wrappers
 * by name. Dispose disposes both child wrappers after unregistering.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIBtn_SelfIconAwakeSystem: AwakeSystem<FUIBtn_SelfIcon, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_SelfIcon self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_SelfIcon: FUI
	{
		public const string UIPackageName = "PersonalDetails";
		/// <summary>
		/// Paired with UIPackageName, this identifies the button resource that FairyGUI
		/// instantiates.
		/// </summary>
		public const string UIResName = "Btn_SelfIcon";

		public FairyGUI.GButton self;
		public FUIBtn_Icon PlayerIcon;
		public FUIItem_VipLv VIP;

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
		public static FUIBtn_SelfIcon CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_SelfIcon, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIBtn_SelfIcon> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_SelfIcon> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_SelfIcon>();
			// The callback both wraps the object and completes the task, so awaiting callers
			// receive a ready component.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIBtn_SelfIcon, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIBtn_SelfIcon Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_SelfIcon, FairyGUI.GObject>(go);
		}

		public static FUIBtn_SelfIcon GetFromPool(FairyGUI.GObject go)
		{
			// This reuses the wrapper that Awake registered for the object and creates one only
			// when none exists.
			FUIBtn_SelfIcon ui = GObjectHelper.Get<FUIBtn_SelfIcon>(go);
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
			// A missing or whitespace Name becomes the Id string, so Id 7 gives "7".
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			this.self = (FairyGUI.GButton)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				// Each child gets its own wrapper, and both are disposed in Dispose.
				this.PlayerIcon = FUIBtn_Icon.Create(com.GetChild("PlayerIcon"));
				this.VIP = FUIItem_VipLv.Create(com.GetChild("VIP"));
			}
		}

		public override void Dispose()
		{
			// Repeated Dispose calls return here without doing anything.
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.PlayerIcon.Dispose();
			this.PlayerIcon = null;
			this.VIP.Dispose();
			this.VIP = null;
		}
	}
}
