/*
 * Binds a friend row to fields: a State controller, a nested FUICommonPlayerItem for player
 * details, an Online text and three buttons. ComponentFactory.Create passes the row's GObject
 * through the awake system to Awake, which registers this wrapper in GObjectHelper. GetFromPool
 * looks the wrapper up there before creating anything, and Dispose reverses the registration and
 * disposes the nested item.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIItem_FriendAwakeSystem : AwakeSystem<FUIItem_Friend, GObject>
	{
		/// <summary>
		/// The framework calls this with the GObject given to ComponentFactory.Create, and all
		/// binding happens in Awake.
		/// </summary>
		public override void Awake(FUIItem_Friend self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_Friend : FUI 
	{
		public const string UIPackageName = "Friend";
		public const string UIResName = "Item_Friend";
		public GComponent self;
		public Controller State;
		public FUICommonPlayerItem PlayerInfo;
		public GTextField Online;
		public GButton Btn_GiveGift;
		public GButton Btn_Delete;
		public GButton Btn_Chat;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// Builds the component synchronously from the Friend package's Item_Friend resource and
		/// wraps it.
		/// </summary>
		public static FUIItem_Friend CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Friend, GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIItem_Friend> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_Friend> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Friend>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIItem_Friend, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIItem_Friend Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Friend, GObject>(go, false);
		}
		
		public static FUIItem_Friend GetFromPool(GObject go)
		{
			FUIItem_Friend fui = GObjectHelper.Get<FUIItem_Friend>(go);
			if( fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			GComponent goC = go.asCom;
			// A missing child leaves its field null, because casting null succeeds; a child of
			// another type makes the cast throw.
			if(goC != null)
			{
				State = goC.GetController("State");
				PlayerInfo = FUICommonPlayerItem.Create(goC.GetChild("PlayerInfo"));
				Online = (GTextField)goC.GetChild("Online");
				Btn_GiveGift = (GButton)goC.GetChild("Btn_GiveGift");
				Btn_Delete = (GButton)goC.GetChild("Btn_Delete");
				Btn_Chat = (GButton)goC.GetChild("Btn_Chat");
			}
			
		}

		public override void Dispose()
		{
			// Repeat calls return here, so PlayerInfo is disposed and the registration removed at
			// most once.
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			
			self = null;
			State = null;
			PlayerInfo.Dispose();
			PlayerInfo = null;
			Online = null;
			Btn_GiveGift = null;
			Btn_Delete = null;
			Btn_Chat = null;
		}
	}
}
