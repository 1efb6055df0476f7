/*
 * Binds the PANDA_SmallTurnTable component of the Slots_PANDA@PANDAGame package to an ET component
 * that exposes its scaterText group. Every creation path funnels the GObject into
 * ComponentFactory, whose awake system calls Awake to register the wrapper with GObjectHelper and
 * bind the group by name. Dispose is guarded against repeat calls, unregisters the wrapper and
 * clears its two references.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIPANDA_SmallTurnTableAwakeSystem: AwakeSystem<FUIPANDA_SmallTurnTable, FairyGUI.GObject>
	{
		public override void Awake(FUIPANDA_SmallTurnTable self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIPANDA_SmallTurnTable: FUI
	{
		public const string UIPackageName = "Slots_PANDA@PANDAGame";
		/// <summary>
		/// This is the resource name passed to FairyGUI with UIPackageName by both creation
		/// helpers.
		/// </summary>
		public const string UIResName = "PANDA_SmallTurnTable";

		public FairyGUI.GComponent self;
		public FairyGUI.GGroup scaterText;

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
		public static FUIPANDA_SmallTurnTable CreateInstance()
		{
			return ComponentFactory.Create<FUIPANDA_SmallTurnTable, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIPANDA_SmallTurnTable> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIPANDA_SmallTurnTable> tcs = new ETModel.ETTaskCompletionSource<FUIPANDA_SmallTurnTable>();
			// The wrapper is created inside FairyGUI's callback, and that same call completes the
			// awaited task.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPANDA_SmallTurnTable, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIPANDA_SmallTurnTable Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIPANDA_SmallTurnTable, FairyGUI.GObject>(go);
		}

		public static FUIPANDA_SmallTurnTable GetFromPool(FairyGUI.GObject go)
		{
			// This finds the wrapper registered for this GObject in Awake, and a new one is
			// created only when that lookup returns null.
			FUIPANDA_SmallTurnTable ui = GObjectHelper.Get<FUIPANDA_SmallTurnTable>(go);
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
			// A missing or whitespace Name is filled with the Id text, for example "3" for Id 3.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				// The cast assumes the child named scaterText is a GGroup and throws
				// InvalidCastException otherwise.
				this.scaterText = (FairyGUI.GGroup)com.GetChild("scaterText");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// This unregistering is what keeps the disposed wrapper out of later GetFromPool
			// results.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.scaterText = null;
		}
	}
}
