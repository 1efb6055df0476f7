/*
 * Gives typed access to a player row that holds a State controller, a nested FUICommonPlayerItem,
 * an Online text field and one remove button. Creation runs from the static factories through
 * ComponentFactory.Create and the awake system into Awake, which registers the wrapper with
 * GObjectHelper and resolves the children by name. Dispose runs only once, unregisters the wrapper
 * and disposes the nested item.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIItem_BlackPlayerAwakeSystem : AwakeSystem<FUIItem_BlackPlayer, GObject>
	{
		public override void Awake(FUIItem_BlackPlayer self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_BlackPlayer : FUI 
	{
		public const string UIPackageName = "Friend";
		public const string UIResName = "Item_BlackPlayer";
		public GComponent self;
		public Controller State;
		public FUICommonPlayerItem PlayerInfo;
		public GTextField Online;
		public GButton Btn_Remove;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_BlackPlayer CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_BlackPlayer, GObject>(CreateGObject(), false);
		}

		/// <summary>
		/// Works like CreateInstance, except that the wrapper is built inside the load callback and
		/// delivered by completing the task.
		/// </summary>
		public static ETModel.ETTask<FUIItem_BlackPlayer> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_BlackPlayer> tcs = new ETModel.ETTaskCompletionSource<FUIItem_BlackPlayer>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIItem_BlackPlayer, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIItem_BlackPlayer Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_BlackPlayer, GObject>(go, false);
		}
		
		public static FUIItem_BlackPlayer GetFromPool(GObject go)
		{
			FUIItem_BlackPlayer fui = GObjectHelper.Get<FUIItem_BlackPlayer>(go);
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
			// A blank name falls back to the Id text, so Id 7 gives Name "7".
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
				// A missing PlayerInfo child passes null to Create, whose Awake then returns
				// without binding anything.
				PlayerInfo = FUICommonPlayerItem.Create(goC.GetChild("PlayerInfo"));
				Online = (GTextField)goC.GetChild("Online");
				Btn_Remove = (GButton)goC.GetChild("Btn_Remove");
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
			// The nested entity created in Awake is disposed here before its reference is dropped.
			PlayerInfo.Dispose();
			PlayerInfo = null;
			Online = null;
			Btn_Remove = null;
		}
	}
}
