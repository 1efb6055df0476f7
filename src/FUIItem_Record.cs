/*
 * Wraps one Item_Record entry of the GiveGift package. It holds two controllers, a time text field
 * and two nested wrappers, FUICommonPlayerItem and FUIItem_Gold, built from named children. Awake,
 * reached through the awake system, registers this wrapper in GObjectHelper before it resolves the
 * children. Dispose removes the registration, then disposes the nested wrappers it created before
 * dropping its references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_RecordAwakeSystem : AwakeSystem<FUIItem_Record,FairyGUI.GObject>
	{
		public override void Awake(FUIItem_Record self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIItem_Record : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Item_Record";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller CompletState;
		public FairyGUI.Controller TypeState;
		public FUICommonPlayerItem PlayerInfo;
		public FUIItem_Gold Gold;
		public FairyGUI.GTextField timeText;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIItem_Record CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Record, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUIItem_Record> CreateInstanceAsync(Entity domain)
		{
			// Completion waits for FairyGUI's callback, so awaiting this task waits for the
			// asynchronous object creation to finish.
			var tcs = new ETTaskCompletionSource<FUIItem_Record>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIItem_Record, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIItem_Record Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_Record,FairyGUI.GObject>(go, false);
		}
		public static FUIItem_Record GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIItem_Record>(go);
			
			if (fui == null)
			{
				fui = Create(go);
			}
			// Whether the wrapper was found or newly created, it is marked as coming from the
			// pool.
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// Falls back to the entity Id as the name when no name has been set.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.CompletState = com.GetController("CompletState");
				this.TypeState = com.GetController("TypeState");
				this.PlayerInfo = FUICommonPlayerItem.Create(com.GetChild("PlayerInfo"));
				this.Gold = FUIItem_Gold.Create(com.GetChild("Gold"));
				this.timeText = (FairyGUI.GTextField)com.GetChild("timeText");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.CompletState = null;
			this.TypeState = null;
			// PlayerInfo and Gold are separate FUI objects made in Awake, so this record disposes
			// each one before clearing its reference; disposing only the record would leave them
			// alive.
			this.PlayerInfo.Dispose();
			this.PlayerInfo = null;
			this.Gold.Dispose();
			this.Gold = null;
			this.timeText = null;
		}
	}
}
