/*
 * Wraps the PANDA_BigTurnTable component of the Slots_PANDA@PANDAGame package in an ET component
 * that exposes its freeGameText group. Synchronous, asynchronous and pooled creation all pass the
 * GObject to ComponentFactory, whose awake system calls Awake to register the wrapper with
 * GObjectHelper and bind the group. Dispose unregisters it and nulls the references.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIPANDA_BigTurnTableAwakeSystem: AwakeSystem<FUIPANDA_BigTurnTable, FairyGUI.GObject>
	{
		public override void Awake(FUIPANDA_BigTurnTable self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIPANDA_BigTurnTable: FUI
	{
		public const string UIPackageName = "Slots_PANDA@PANDAGame";
		/// <summary>
		/// This is the resource name that UIPackage.CreateObject receives along with UIPackageName.
		/// </summary>
		public const string UIResName = "PANDA_BigTurnTable";

		public FairyGUI.GComponent self;
		public FairyGUI.GGroup freeGameText;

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
		public static FUIPANDA_BigTurnTable CreateInstance()
		{
			return ComponentFactory.Create<FUIPANDA_BigTurnTable, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIPANDA_BigTurnTable> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIPANDA_BigTurnTable> tcs = new ETModel.ETTaskCompletionSource<FUIPANDA_BigTurnTable>();
			// The completion source is set from FairyGUI's callback, which ties the task to the
			// moment the object exists.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPANDA_BigTurnTable, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIPANDA_BigTurnTable Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIPANDA_BigTurnTable, FairyGUI.GObject>(go);
		}

		public static FUIPANDA_BigTurnTable GetFromPool(FairyGUI.GObject go)
		{
			// This reuses the wrapper that Awake registered, and a new wrapper is created only for
			// an unregistered GObject.
			FUIPANDA_BigTurnTable ui = GObjectHelper.Get<FUIPANDA_BigTurnTable>(go);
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
			// An empty Name takes the Id's text form, for example "12" for Id 12.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				// The cast assumes the child named freeGameText is a GGroup and throws
				// InvalidCastException otherwise.
				this.freeGameText = (FairyGUI.GGroup)com.GetChild("freeGameText");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// Removing the registration stops pool lookups from finding this wrapper after
			// disposal.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.freeGameText = null;
		}
	}
}
