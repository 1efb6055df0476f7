/*
 * Wraps the PANDA_Help_Content component of the Slots_PANDA@PANDAGame package as an ET component.
 * It exposes a nested YaFen wrapper, seven numbered help text fields and a Help group. The
 * factories and the pool lookup pass the GObject to ComponentFactory, and the awake system
 * forwards it to Awake, which registers the wrapper with GObjectHelper and binds each child by
 * name. Dispose runs once, unregisters the wrapper, disposes the YaFen wrapper and nulls the
 * remaining fields.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIPANDA_Help_ContentAwakeSystem: AwakeSystem<FUIPANDA_Help_Content, FairyGUI.GObject>
	{
		public override void Awake(FUIPANDA_Help_Content self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIPANDA_Help_Content: FUI
	{
		public const string UIPackageName = "Slots_PANDA@PANDAGame";
		/// <summary>
		/// Together with UIPackageName, this identifies the help content resource that FairyGUI
		/// creates.
		/// </summary>
		public const string UIResName = "PANDA_Help_Content";

		public FairyGUI.GComponent self;
		public FUISlotsHelpYaFen YaFen;
		public FairyGUI.GTextField PANDA_Help_1;
		public FairyGUI.GTextField PANDA_Help_2;
		public FairyGUI.GTextField PANDA_Help_3;
		public FairyGUI.GTextField PANDA_Help_4;
		public FairyGUI.GTextField PANDA_Help_5;
		public FairyGUI.GTextField PANDA_Help_6;
		public FairyGUI.GTextField PANDA_Help_7;
		public FairyGUI.GGroup Help;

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
		public static FUIPANDA_Help_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIPANDA_Help_Content, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIPANDA_Help_Content> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIPANDA_Help_Content> tcs = new ETModel.ETTaskCompletionSource<FUIPANDA_Help_Content>();
			// The task completes when FairyGUI's callback delivers the object and it has been
			// wrapped.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPANDA_Help_Content, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIPANDA_Help_Content Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIPANDA_Help_Content, FairyGUI.GObject>(go);
		}

		public static FUIPANDA_Help_Content GetFromPool(FairyGUI.GObject go)
		{
			// A wrapper already registered for this GObject is returned instead of a new one, so
			// reused objects keep their bindings.
			FUIPANDA_Help_Content ui = GObjectHelper.Get<FUIPANDA_Help_Content>(go);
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
			// A blank Name becomes the Id string, for example "900" for Id 900.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			// This throws InvalidCastException if the object is not a GComponent.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				// YaFen is a separate wrapped component that this class owns and disposes in
				// Dispose.
				this.YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
				// The seven help fields are looked up by their exact child names PANDA_Help_1
				// through PANDA_Help_7, and each must be a text field for its cast to succeed.
				this.PANDA_Help_1 = (FairyGUI.GTextField)com.GetChild("PANDA_Help_1");
				this.PANDA_Help_2 = (FairyGUI.GTextField)com.GetChild("PANDA_Help_2");
				this.PANDA_Help_3 = (FairyGUI.GTextField)com.GetChild("PANDA_Help_3");
				this.PANDA_Help_4 = (FairyGUI.GTextField)com.GetChild("PANDA_Help_4");
				this.PANDA_Help_5 = (FairyGUI.GTextField)com.GetChild("PANDA_Help_5");
				this.PANDA_Help_6 = (FairyGUI.GTextField)com.GetChild("PANDA_Help_6");
				this.PANDA_Help_7 = (FairyGUI.GTextField)com.GetChild("PANDA_Help_7");
				// The cast assumes the child named Help is a GGroup and throws
				// InvalidCastException otherwise.
				this.Help = (FairyGUI.GGroup)com.GetChild("Help");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// After unregistering, GetFromPool creates a fresh wrapper for this GObject instead of
			// returning this one.
			GObjectHelper.Remove(this.self);
			this.self = null;
			// The nested wrapper is disposed before its reference is cleared, so its own cleanup
			// still runs.
			this.YaFen.Dispose();
			this.YaFen = null;
			this.PANDA_Help_1 = null;
			this.PANDA_Help_2 = null;
			this.PANDA_Help_3 = null;
			this.PANDA_Help_4 = null;
			this.PANDA_Help_5 = null;
			this.PANDA_Help_6 = null;
			this.PANDA_Help_7 = null;
			this.Help = null;
		}
	}
}
