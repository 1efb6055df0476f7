/*
 * Binds the PersonalDetails screen of the package of the same name to an entity exposing profile
 * widgets. These are the LiveControl controller, text fields, copy, bind and rename buttons, an
 * editable StateInput, two career lists, an award image and three nested wrapper entities. Every
 * creation path goes through ComponentFactory.Create, whose AwakeSystem calls Awake. Awake records
 * the GObject, registers the entity for it in GObjectHelper and resolves children by name. Dispose
 * pairs with that: it removes the registration, disposes BaseWindow, PlayerIcon and LV_Progress,
 * and clears each field.
 */
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPersonalDetailsAwakeSystem : AwakeSystem<FUIPersonalDetails, FairyGUI.GObject>
	{
		public override void Awake(FUIPersonalDetails self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIPersonalDetails : FUI
	{
		/// <summary>
		/// Package and resource names must match the FairyGUI project exactly, and the package has
		/// to be loaded before CreateObject can find the resource.
		/// </summary>
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "PersonalDetails";
		
		public FairyGUI.GComponent self;
		public FairyGUI.Controller LiveControl;
		public FUIBaseWindow BaseWindow;
		public FUIBtn_SelfIcon PlayerIcon;
		public FairyGUI.GButton Btn_Anonym;
		public FairyGUI.GTextField Text;
		public FairyGUI.GTextField idText;
		public FairyGUI.GButton Btn_CopyID;
		public FairyGUI.GTextField PlayerName;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GTextField Phone;
		public FairyGUI.GTextField WhatsApp;
		public FairyGUI.GTextField FaceBook;
		public FairyGUI.GTextField LV;
		public FUIPro_exp LV_Progress;
		public FairyGUI.GButton Btn_BindPhone;
		public FairyGUI.GButton Btn_ChangeName;
		public FairyGUI.GButton Btn_BindWhatsApp;
		public FairyGUI.GButton Btn_BindFaceBook;
		public FairyGUI.GTextField Url;
		public FairyGUI.GButton Btn_CopyUrl;
		public FairyGUI.GGroup Live;
		public FairyGUI.GTextInput StateInput;
		public FairyGUI.GList CareerTabList;
		public FairyGUI.GList CareerItemList;
		public FairyGUI.GImage FaceBookAward;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// Builds the GObject synchronously through CreateObject, whereas CreateInstanceAsync waits
		/// for FairyGUI's callback.
		/// </summary>
		public static FUIPersonalDetails CreateInstance()
		{
			return ComponentFactory.Create<FUIPersonalDetails, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		public static ETModel.ETTask<FUIPersonalDetails> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIPersonalDetails> tcs = new ETTaskCompletionSource<FUIPersonalDetails>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIPersonalDetails, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIPersonalDetails Create(FairyGUI.GObject go) 
		{
			return ComponentFactory.Create<FUIPersonalDetails, FairyGUI.GObject>(go, false);
		}

		public static FUIPersonalDetails GetFromPool(FairyGUI.GObject go)
		{
			// GObjectHelper holds the entity registered in Awake, so a GObject that was wrapped
			// earlier returns that same entity rather than a second wrapper.
			var ui = GObjectHelper.Get<FUIPersonalDetails>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// isFromFGUIPool is set on reused and new entities alike.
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


			// After the GComponent cast above succeeds, asCom yields that same component, so this
			// branch always runs in that case.
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				this.LiveControl = com.GetController("LiveControl");
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				this.PlayerIcon = FUIBtn_SelfIcon.Create(com.GetChild("PlayerIcon"));
				this.Btn_Anonym = (FairyGUI.GButton)com.GetChild("Btn_Anonym");
				this.Text = (FairyGUI.GTextField)com.GetChild("Text");
				this.idText = (FairyGUI.GTextField)com.GetChild("idText");
				this.Btn_CopyID = (FairyGUI.GButton)com.GetChild("Btn_CopyID");
				this.PlayerName = (FairyGUI.GTextField)com.GetChild("PlayerName");
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				this.Phone = (FairyGUI.GTextField)com.GetChild("Phone");
				this.WhatsApp = (FairyGUI.GTextField)com.GetChild("WhatsApp");
				this.FaceBook = (FairyGUI.GTextField)com.GetChild("FaceBook");
				this.LV = (FairyGUI.GTextField)com.GetChild("LV");
				this.LV_Progress = FUIPro_exp.Create(com.GetChild("LV_Progress"));
				this.Btn_BindPhone = (FairyGUI.GButton)com.GetChild("Btn_BindPhone");
				this.Btn_ChangeName = (FairyGUI.GButton)com.GetChild("Btn_ChangeName");
				this.Btn_BindWhatsApp = (FairyGUI.GButton)com.GetChild("Btn_BindWhatsApp");
				this.Btn_BindFaceBook = (FairyGUI.GButton)com.GetChild("Btn_BindFaceBook");
				this.Url = (FairyGUI.GTextField)com.GetChild("Url");
				this.Btn_CopyUrl = (FairyGUI.GButton)com.GetChild("Btn_CopyUrl");
				this.Live = (FairyGUI.GGroup)com.GetChild("Live");
				// StateInput is cast to GTextInput, so the child of that name in the resource must
				// be an input field.
				this.StateInput = (FairyGUI.GTextInput)com.GetChild("StateInput");
				this.CareerTabList = (FairyGUI.GList)com.GetChild("CareerTabList");
				this.CareerItemList = (FairyGUI.GList)com.GetChild("CareerItemList");
				this.FaceBookAward = (FairyGUI.GImage)com.GetChild("FaceBookAward");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// Past this guard, the rest runs once per entity even if Dispose is called again.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.LiveControl = null;
			// BaseWindow, PlayerIcon and LV_Progress are separate entities made in Awake, and they
			// are disposed here before their fields are cleared.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.PlayerIcon.Dispose();
			this.PlayerIcon = null;
			this.Btn_Anonym = null;
			this.Text = null;
			this.idText = null;
			this.Btn_CopyID = null;
			this.PlayerName = null;
			this.Gold = null;
			this.Phone = null;
			this.WhatsApp = null;
			this.FaceBook = null;
			this.LV = null;
			this.LV_Progress.Dispose();
			this.LV_Progress = null;
			this.Btn_BindPhone = null;
			this.Btn_ChangeName = null;
			this.Btn_BindWhatsApp = null;
			this.Btn_BindFaceBook = null;
			this.Url = null;
			this.Btn_CopyUrl = null;
			this.Live = null;
			this.StateInput = null;
			this.CareerTabList = null;
			this.CareerItemList = null;
			this.FaceBookAward = null;
		}
	}
}
