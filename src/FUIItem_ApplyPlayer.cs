/*
 * Wraps a list item that has a State controller, a nested FUICommonPlayerItem, a text field and
 * two buttons. The awake system forwards the GObject from ComponentFactory.Create to Awake, which
 * resolves every child by name and registers the wrapper in GObjectHelper so that GetFromPool can
 * find it later. Dispose undoes that registration and disposes the nested player item it created.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIItem_ApplyPlayerAwakeSystem : AwakeSystem<FUIItem_ApplyPlayer, GObject>
	{
		public override void Awake(FUIItem_ApplyPlayer self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_ApplyPlayer : FUI 
	{
		public const string UIPackageName = "Friend";
		public const string UIResName = "Item_ApplyPlayer";
		public GComponent self;
		public Controller State;
		public FUICommonPlayerItem PlayerInfo;
		public GTextField Online;
		public GButton Btn_Refuse;
		public GButton Btn_Accept;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_ApplyPlayer CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_ApplyPlayer, GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIItem_ApplyPlayer> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_ApplyPlayer> tcs = new ETModel.ETTaskCompletionSource<FUIItem_ApplyPlayer>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIItem_ApplyPlayer, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIItem_ApplyPlayer Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_ApplyPlayer, GObject>(go, false);
		}
		
		/// <summary>
		/// Every wrapper returned here is marked isFromFGUIPool, whether it was found registered or
		/// newly created.
		/// </summary>
		public static FUIItem_ApplyPlayer GetFromPool(GObject go)
		{
			FUIItem_ApplyPlayer fui = GObjectHelper.Get<FUIItem_ApplyPlayer>(go);
			if( fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		/// <summary>
		/// Does nothing when go is null, and an object that is not a GComponent makes the cast
		/// below throw.
		/// </summary>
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
			if(goC != null)
			{
				State = goC.GetController("State");
				// PlayerInfo is a separate entity built on the child object; this wrapper created
				// it and disposes it in Dispose.
				PlayerInfo = FUICommonPlayerItem.Create(goC.GetChild("PlayerInfo"));
				Online = (GTextField)goC.GetChild("Online");
				Btn_Refuse = (GButton)goC.GetChild("Btn_Refuse");
				Btn_Accept = (GButton)goC.GetChild("Btn_Accept");
			}
			
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removing the registration stops GetFromPool from returning this disposed wrapper for
			// the same object.
			GObjectHelper.Remove(self);
			
			self = null;
			State = null;
			PlayerInfo.Dispose();
			PlayerInfo = null;
			Online = null;
			Btn_Refuse = null;
			Btn_Accept = null;
		}
	}
}
