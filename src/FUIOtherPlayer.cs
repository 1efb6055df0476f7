/*
 * Binds the OtherPlayer screen of the PersonalDetails package to an entity. Its public fields
 * expose five controllers, text fields, copy and action buttons, two career lists and three nested
 * wrapper entities: BaseWindow, PlayerIcon and LV_Progress. Each creation path calls
 * ComponentFactory.Create, which triggers the AwakeSystem to pass the GObject to Awake. Awake
 * registers the entity against the GObject in GObjectHelper and resolves every child by name.
 * Dispose reverses this: it removes the registration, disposes the nested entities and nulls each
 * reference.
 */
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// The ObjectSystem attribute lets the framework find this AwakeSystem and run it when
	/// ComponentFactory.Create receives a GObject for FUIOtherPlayer.
	/// </summary>
	[ObjectSystem]
	public class FUIOtherPlayerAwakeSystem : AwakeSystem<FUIOtherPlayer, FairyGUI.GObject>
	{
		public override void Awake(FUIOtherPlayer self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIOtherPlayer : FUI
	{
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "OtherPlayer";
		
		public FairyGUI.GComponent self;
		public FairyGUI.Controller LiveControl;
		public FairyGUI.Controller state;
		public FairyGUI.Controller FriendState;
		public FairyGUI.Controller WhatsAppControl;
		public FairyGUI.Controller BlackControl;
		public FUIBaseWindow BaseWindow;
		public FUIBtn_SelfIcon PlayerIcon;
		public FairyGUI.GTextField Text;
		public FairyGUI.GTextField idText;
		public FairyGUI.GButton Btn_CopyID;
		public FairyGUI.GTextField PlayerName;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GTextField WhatsApp;
		public FairyGUI.GTextField LV;
		public FUIPro_exp LV_Progress;
		public FairyGUI.GButton Btn_CopyWhatsApp;
		public FairyGUI.GTextField Url;
		public FairyGUI.GButton Btn_CopyUrl;
		public FairyGUI.GGroup Live;
		public FairyGUI.GTextField StateInput;
		public FairyGUI.GList CareerTabList;
		public FairyGUI.GList CareerItemList;
		public FairyGUI.GTextField RoomInfo;
		public FairyGUI.GButton Btn_GiveGift;
		public FairyGUI.GButton Btn_Report;
		public FairyGUI.GButton Btn_Black;
		public FairyGUI.GButton Btn_Add;
		public FairyGUI.GButton Btn_Chat;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIOtherPlayer CreateInstance()
		{
			return ComponentFactory.Create<FUIOtherPlayer, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		public static ETModel.ETTask<FUIOtherPlayer> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIOtherPlayer> tcs = new ETTaskCompletionSource<FUIOtherPlayer>();
			// CreateObjectAsync may finish in a later frame, and the returned task stays pending
			// until this callback sets its result.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIOtherPlayer, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIOtherPlayer Create(FairyGUI.GObject go) 
		{
			return ComponentFactory.Create<FUIOtherPlayer, FairyGUI.GObject>(go, false);
		}

		public static FUIOtherPlayer GetFromPool(FairyGUI.GObject go)
		{
			// Reuses an entity still registered for this GObject and only builds a new one
			// otherwise; either way isFromFGUIPool is set.
			var ui = GObjectHelper.Get<FUIOtherPlayer>(go);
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
			// The root must be a GComponent; another type fails this cast after GObject and Name
			// are already assigned.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);


			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// GetController looks controllers up by name and gives null when the component
				// defines none of that name.
				this.LiveControl = com.GetController("LiveControl");
				this.state = com.GetController("state");
				this.FriendState = com.GetController("FriendState");
				this.WhatsAppControl = com.GetController("WhatsAppControl");
				this.BlackControl = com.GetController("BlackControl");
				// These three nested components become entities of their own through their Create
				// methods, so each one is disposed explicitly in Dispose.
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				this.PlayerIcon = FUIBtn_SelfIcon.Create(com.GetChild("PlayerIcon"));
				this.Text = (FairyGUI.GTextField)com.GetChild("Text");
				this.idText = (FairyGUI.GTextField)com.GetChild("idText");
				this.Btn_CopyID = (FairyGUI.GButton)com.GetChild("Btn_CopyID");
				this.PlayerName = (FairyGUI.GTextField)com.GetChild("PlayerName");
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				this.WhatsApp = (FairyGUI.GTextField)com.GetChild("WhatsApp");
				this.LV = (FairyGUI.GTextField)com.GetChild("LV");
				this.LV_Progress = FUIPro_exp.Create(com.GetChild("LV_Progress"));
				this.Btn_CopyWhatsApp = (FairyGUI.GButton)com.GetChild("Btn_CopyWhatsApp");
				this.Url = (FairyGUI.GTextField)com.GetChild("Url");
				this.Btn_CopyUrl = (FairyGUI.GButton)com.GetChild("Btn_CopyUrl");
				this.Live = (FairyGUI.GGroup)com.GetChild("Live");
				// StateInput is typed as GTextField here, while FUIPersonalDetails casts its
				// StateInput to GTextInput.
				this.StateInput = (FairyGUI.GTextField)com.GetChild("StateInput");
				this.CareerTabList = (FairyGUI.GList)com.GetChild("CareerTabList");
				this.CareerItemList = (FairyGUI.GList)com.GetChild("CareerItemList");
				this.RoomInfo = (FairyGUI.GTextField)com.GetChild("RoomInfo");
				this.Btn_GiveGift = (FairyGUI.GButton)com.GetChild("Btn_GiveGift");
				this.Btn_Report = (FairyGUI.GButton)com.GetChild("Btn_Report");
				this.Btn_Black = (FairyGUI.GButton)com.GetChild("Btn_Black");
				this.Btn_Add = (FairyGUI.GButton)com.GetChild("Btn_Add");
				this.Btn_Chat = (FairyGUI.GButton)com.GetChild("Btn_Chat");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// The guard above turns repeated calls into no-ops, so GObjectHelper.Remove and the
			// nested disposals run only once.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.LiveControl = null;
			this.state = null;
			this.FriendState = null;
			this.WhatsAppControl = null;
			this.BlackControl = null;
			// Nested entities are disposed before their references are cleared; this expects Awake
			// to have created them, which a null GObject passed to Awake would prevent.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.PlayerIcon.Dispose();
			this.PlayerIcon = null;
			this.Text = null;
			this.idText = null;
			this.Btn_CopyID = null;
			this.PlayerName = null;
			this.Gold = null;
			this.WhatsApp = null;
			this.LV = null;
			this.LV_Progress.Dispose();
			this.LV_Progress = null;
			this.Btn_CopyWhatsApp = null;
			this.Url = null;
			this.Btn_CopyUrl = null;
			this.Live = null;
			this.StateInput = null;
			this.CareerTabList = null;
			this.CareerItemList = null;
			this.RoomInfo = null;
			this.Btn_GiveGift = null;
			this.Btn_Report = null;
			this.Btn_Black = null;
			this.Btn_Add = null;
			this.Btn_Chat = null;
		}
	}
}
