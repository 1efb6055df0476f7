/*
 * Wraps the Chat package's FriendChat_PlayerInfo panel, binding a name text field and two buttons
 * named Btn_GiveGift and Btn_DeleteChat. The AwakeSystem forwards the creation GObject to Awake,
 * which records it and registers the wrapper with GObjectHelper. GetFromPool uses that
 * registration to reuse the wrapper. Dispose removes the registration and clears the references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIFriendChat_PlayerInfoAwakeSystem : AwakeSystem<FUIFriendChat_PlayerInfo, FairyGUI.GObject> 
    {
        public override void Awake(FUIFriendChat_PlayerInfo self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	public sealed class FUIFriendChat_PlayerInfo : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "FriendChat_PlayerInfo";
		public FairyGUI.GComponent self;
		/// <summary>
		/// Lowercase field bound to the child named "name"; it is separate from the entity's Name
		/// set in Awake.
		/// </summary>
		public FairyGUI.GTextField name;
		public FairyGUI.GButton Btn_GiveGift;
		public FairyGUI.GButton Btn_DeleteChat;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		
		public static FUIFriendChat_PlayerInfo CreateInstance()
		{
			return ComponentFactory.Create<FUIFriendChat_PlayerInfo, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// Completes the returned task from FairyGUI's load callback with a new wrapper around the
		/// loaded object.
		/// </summary>
		public static ETTask<FUIFriendChat_PlayerInfo> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFriendChat_PlayerInfo> tcs = new ETTaskCompletionSource<FUIFriendChat_PlayerInfo>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFriendChat_PlayerInfo, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIFriendChat_PlayerInfo Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIFriendChat_PlayerInfo, FairyGUI.GObject>(go);
		}
		
		/// <summary>
		/// Reuses the registered wrapper for go or creates one, and marks it as pooled either way.
		/// </summary>
		public static FUIFriendChat_PlayerInfo GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIFriendChat_PlayerInfo>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		/// <summary>
		/// A null go leaves every field null. The lookups succeed only when go is a component
		/// containing children with these names.
		/// </summary>
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if(string.IsNullOrWhiteSpace(Name)) Name=this.Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var goCom = go.asCom;
			if (goCom != null)
			{
				name = (FairyGUI.GTextField)goCom.GetChild("name");
				Btn_GiveGift = (FairyGUI.GButton)goCom.GetChild("Btn_GiveGift");
				Btn_DeleteChat = (FairyGUI.GButton)goCom.GetChild("Btn_DeleteChat");
			}
		}
		
		/// <summary>
		/// The IsDisposed check makes this idempotent, and base disposal runs before
		/// deregistration.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			name = null;
			Btn_GiveGift = null;
			Btn_DeleteChat = null;
		}
	}
}
