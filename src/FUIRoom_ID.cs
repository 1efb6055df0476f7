/*
 * Binds the "##Room_ID" item of the "slots@Slots" package to an FUI component that exposes its
 * roomIdText text field. The marked awake system forwards the GObject to Awake, which stores it,
 * registers the wrapper in GObjectHelper and looks up the text child by name. GetFromPool reuses a
 * registered wrapper before creating a new one. Dispose unregisters the wrapper and drops its
 * references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIRoom_IDAwakeSystem : AwakeSystem<FUIRoom_ID, FairyGUI.GObject>
	{
		public override void Awake(FUIRoom_ID self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIRoom_ID : FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "##Room_ID";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField roomIdText;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIRoom_ID CreateInstance()
		{
			return ComponentFactory.Create<FUIRoom_ID, FairyGUI.GObject>(FUIRoom_ID.CreateGObject());
		}

		public static async ETTask<FUIRoom_ID> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIRoom_ID> tcs = new ETTaskCompletionSource<FUIRoom_ID>();
			FUIRoom_ID.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIRoom_ID, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIRoom_ID Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIRoom_ID, FairyGUI.GObject>(go);
		}

		public static FUIRoom_ID GetFromPool(FairyGUI.GObject go)
		{
			// A GObject registered by an earlier Awake yields its existing wrapper; only an
			// unregistered one reaches Create, whose Awake then registers it.
			FUIRoom_ID component = GObjectHelper.Get<FUIRoom_ID>(go);
			if (component == null)
			{
				component = Create(go);
			}

			component.isFromFGUIPool = true;
			return component;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// With a null object nothing is bound or registered, so GObject, self and roomIdText
			// all keep their defaults.
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				this.roomIdText = (FairyGUI.GTextField)com.GetChild("roomIdText");
			}
		}

		public override void Dispose()
		{
			// A second Dispose returns here, so the registry removal and the nulling run once per
			// instance.
			if (this.IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.roomIdText = null;
		}
	}
}
