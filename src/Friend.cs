/*
 * Wraps the Friend panel from the Friend package. It binds a State controller, tab buttons, lists,
 * inputs and the groups named Friend, Apply, Black and Search, plus eleven nested wrappers built
 * from child objects. Awake binds every child by name and creates the nested wrappers through
 * their own Create methods. Dispose tears this down in the same order, disposing each nested
 * wrapper and nulling the plain FairyGUI references, which are dropped rather than disposed here.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIFriendAwakeSystem : AwakeSystem<FUIFriend, GObject>
	{
		public override void Awake(FUIFriend self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFriend : FUI
	{
		public const string UIPackageName = "Friend";
		public const string UIResName = "Friend";
	
		public GComponent self;
		/// <summary>
		/// A controller looked up on the root; it stays null if the package defines none with this
		/// name.
		/// </summary>
		public Controller State;
		public FUIBaseWindow BaseWindow;
		/// <summary>
		/// The four tab fields all use FUIBtn_Friend_Tab, so each has its own RedDotControl field,
		/// bound by that class's Awake.
		/// </summary>
		public FUIBtn_Friend_Tab Btn_FriendList;
		public FUIBtn_Friend_Tab Btn_ApplyList;
		public FUIBtn_Friend_Tab Btn_BlackList;
		public FUIBtn_Friend_Tab Btn_SearchList;
		public GButton Btn_QuickSearch;
		public GTextInput quickSearch_Input;
		public GGroup QuickSearch;
		public GList ApplyList;
		public FUIWindowFill_Button No_Apply;
		public FUIFriendSetting Friend_Setting;
		public GGroup Apply;
		public GTextField OnLine_Friend;
		public GList FriendList;
		public FUIWindowFill_Button No_Friend;
		public GGroup Friend;
		public GList BlackList;
		public FUIWinodwFill No_Black;
		public GGroup Black;
		public GTextInput Search_Input;
		public GButton Btn_Search;
		public FUIItem_SearchPlayer Item_SearchPlayer;
		public FUIWinodwFill No_Search;
		public GGroup Search;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFriend CreateInstance()
		{
			return ComponentFactory.Create<FUIFriend, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIFriend> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFriend> tcs = new ETTaskCompletionSource<FUIFriend>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFriend, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIFriend Create(GObject go)
		{
			return ComponentFactory.Create<FUIFriend, GObject>(go);
		}

		public static FUIFriend GetFromPool(GObject go)
		{
			// A hit returns the registered wrapper with its nested wrappers intact; a miss runs
			// Create, which builds all eleven anew.
			FUIFriend ui = GObjectHelper.Get<FUIFriend>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
				return;
			GObject = go;
			if(string.IsNullOrWhiteSpace(Name))
				Name = Id.ToString();

			self = (GComponent)go;

			GObjectHelper.Add(self, this);

			GComponent goC = go.asCom;
			if (goC != null)
			{
				State = goC.GetController("State");
				// Nested wrappers are built here through their own Create, so they exist when
				// Awake returns. A missing child name passes null, and FUIBtn_Friend_Tab's Awake
				// then returns early for that tab.
				BaseWindow = FUIBaseWindow.Create(goC.GetChild("BaseWindow"));
				Btn_FriendList = FUIBtn_Friend_Tab.Create(goC.GetChild("Btn_FriendList"));
				Btn_ApplyList = FUIBtn_Friend_Tab.Create(goC.GetChild("Btn_ApplyList"));
				Btn_BlackList = FUIBtn_Friend_Tab.Create(goC.GetChild("Btn_BlackList"));
				Btn_SearchList = FUIBtn_Friend_Tab.Create(goC.GetChild("Btn_SearchList"));
				Btn_QuickSearch = (GButton)goC.GetChild("Btn_QuickSearch");
				quickSearch_Input = (GTextInput)goC.GetChild("quickSearch_Input");
				QuickSearch = (GGroup)goC.GetChild("QuickSearch");
				ApplyList = (GList)goC.GetChild("ApplyList");
				No_Apply = FUIWindowFill_Button.Create(goC.GetChild("No_Apply"));
				Friend_Setting = FUIFriendSetting.Create(goC.GetChild("Friend_Setting"));
				Apply = (GGroup)goC.GetChild("Apply");
				OnLine_Friend = (GTextField)goC.GetChild("OnLine_Friend");
				FriendList = (GList)goC.GetChild("FriendList");
				No_Friend = FUIWindowFill_Button.Create(goC.GetChild("No_Friend"));
				Friend = (GGroup)goC.GetChild("Friend");
				BlackList = (GList)goC.GetChild("BlackList");
				No_Black = FUIWinodwFill.Create(goC.GetChild("No_Black"));
				Black = (GGroup)goC.GetChild("Black");
				Search_Input = (GTextInput)goC.GetChild("Search_Input");
				Btn_Search = (GButton)goC.GetChild("Btn_Search");
				Item_SearchPlayer = FUIItem_SearchPlayer.Create(goC.GetChild("Item_SearchPlayer"));
				No_Search = FUIWinodwFill.Create(goC.GetChild("No_Search"));
				Search = (GGroup)goC.GetChild("Search");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			State = null;
			// Dispose expects Awake to have bound every nested wrapper, since each one is called
			// directly.
			BaseWindow.Dispose();
			BaseWindow = null;
			Btn_FriendList.Dispose();
			Btn_FriendList = null;
			Btn_ApplyList.Dispose();
			Btn_ApplyList = null;
			Btn_BlackList.Dispose();
			Btn_BlackList = null;
			Btn_SearchList.Dispose();
			Btn_SearchList = null;
			// Plain FairyGUI children are only dereferenced here, not disposed.
			Btn_QuickSearch = null;
			quickSearch_Input = null;
			QuickSearch = null;
			ApplyList = null;
			No_Apply.Dispose();
			No_Apply = null;
			Friend_Setting.Dispose();
			Friend_Setting = null;
			Apply = null;
			OnLine_Friend = null;
			FriendList = null;
			No_Friend.Dispose();
			No_Friend = null;
			Friend = null;
			BlackList = null;
			No_Black.Dispose();
			No_Black = null;
			Black = null;
			Search_Input = null;
			Btn_Search = null;
			Item_SearchPlayer.Dispose();
			Item_SearchPlayer = null;
			No_Search.Dispose();
			No_Search = null;
			Search = null;
		}
	}
}
