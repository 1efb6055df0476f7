/*
 * Binds a search result row: two controllers, State and FriendControl, a nested
 * FUICommonPlayerItem, an Online text and three buttons. The static factories create the component
 * from the Friend package, and ComponentFactory.Create routes it through the awake system into
 * Awake. Awake registers the wrapper in GObjectHelper, which GetFromPool checks first, and Dispose
 * removes the registration and disposes the nested item.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIItem_SearchPlayerAwakeSystem : AwakeSystem<FUIItem_SearchPlayer, GObject>
	{
		public override void Awake(FUIItem_SearchPlayer self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_SearchPlayer : FUI 
	{
		public const string UIPackageName = "Friend";
		public const string UIResName = "Item_SearchPlayer";
		public GComponent self;
		public Controller State;
		public Controller FriendControl;
		public FUICommonPlayerItem PlayerInfo;
		public GTextField Online;
		public GButton Btn_GiveGift;
		public GButton Btn_Add;
		public GButton Btn_Chat;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_SearchPlayer CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_SearchPlayer, GObject>(CreateGObject(), false);
		}

		/// <summary>
		/// The task finishes only after the asynchronous object load calls back and the wrapper has
		/// been created inside that callback.
		/// </summary>
		public static ETModel.ETTask<FUIItem_SearchPlayer> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_SearchPlayer> tcs = new ETModel.ETTaskCompletionSource<FUIItem_SearchPlayer>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIItem_SearchPlayer, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIItem_SearchPlayer Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_SearchPlayer, GObject>(go, false);
		}
		
		public static FUIItem_SearchPlayer GetFromPool(GObject go)
		{
			// A hit returns the wrapper that Awake registered for this object; a miss builds and
			// registers a new one through Create.
			FUIItem_SearchPlayer fui = GObjectHelper.Get<FUIItem_SearchPlayer>(go);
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
			// The cast throws if go is not a GComponent, so the rest of Awake never runs for such
			// an object.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			GComponent goC = go.asCom;
			if(goC != null)
			{
				State = goC.GetController("State");
				FriendControl = goC.GetController("FriendControl");
				PlayerInfo = FUICommonPlayerItem.Create(goC.GetChild("PlayerInfo"));
				Online = (GTextField)goC.GetChild("Online");
				Btn_GiveGift = (GButton)goC.GetChild("Btn_GiveGift");
				Btn_Add = (GButton)goC.GetChild("Btn_Add");
				Btn_Chat = (GButton)goC.GetChild("Btn_Chat");
			}
			
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			
			self = null;
			State = null;
			FriendControl = null;
			// The nested wrapper goes first: Awake created it, so this row disposes it before
			// dropping the reference.
			PlayerInfo.Dispose();
			PlayerInfo = null;
			Online = null;
			Btn_GiveGift = null;
			Btn_Add = null;
			Btn_Chat = null;
		}
	}
}
