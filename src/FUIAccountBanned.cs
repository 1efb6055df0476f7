/*
 * Binds the Account/AccountBanned FairyGUI component to an entity wrapper: the factory methods
 * create or wrap a GObject, the awake system hands it to Awake, which registers the wrapper with
 * GObjectHelper and looks up the named child widgets, and Dispose undoes both.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIAccountBannedAwakeSystem : AwakeSystem<FUIAccountBanned, FairyGUI.GObject>
	{
		public override void Awake(FUIAccountBanned self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIAccountBanned : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "AccountBanned";
		
		public FairyGUI.GComponent self;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GTextField ruleText;
		public FairyGUI.GTextField sendText;
		public FairyGUI.GTextField contentText;
		public FairyGUI.GTextField dataText;
		public FairyGUI.GGroup main;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}

		public static FUIAccountBanned CreateInstance()
		{
			// Creates the GObject synchronously, then builds the wrapper, whose Awake runs through
			// the awake system above.
			return ComponentFactory.Create<FUIAccountBanned, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// The task completes only when the FairyGUI async callback fires and the wrapper has been
		/// built from the loaded object.
		/// </summary>
		public static ETModel.ETTask<FUIAccountBanned> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIAccountBanned> tcs = new ETModel.ETTaskCompletionSource<FUIAccountBanned>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIAccountBanned, FairyGUI.GObject>(go));
			});
			return tcs.Task;

		}

		public static FUIAccountBanned Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIAccountBanned, FairyGUI.GObject>(go);
		}
		
		/// <summary>
		/// Reuses the wrapper already registered for this GObject if there is one, otherwise builds
		/// a new one; in both cases it marks the wrapper as taken from the FGUI pool.
		/// </summary>
		public static FUIAccountBanned GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIAccountBanned>(go);
			if (ui == null)
			{
				ui = FUIAccountBanned.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves the wrapper unbound, with every child field still null.
			if (go == null) return;
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			// This is an explicit cast, so an object that is not a GComponent throws
			// InvalidCastException here.
			self = (FairyGUI.GComponent)go;
			// GetFromPool later looks up this registration, and Dispose removes it.
			GObjectHelper.Add(self, this);
			
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				this.ruleText = (FairyGUI.GTextField)com.GetChild("ruleText");
				this.sendText = (FairyGUI.GTextField)com.GetChild("sendText");
				this.contentText = (FairyGUI.GTextField)com.GetChild("contentText");
				this.dataText = (FairyGUI.GTextField)com.GetChild("dataText");
				this.main = (FairyGUI.GGroup)com.GetChild("main");
				
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			// The nested BaseWindow wrapper created in Awake is disposed together with this one.
			BaseWindow.Dispose();
			BaseWindow = null;
			this.ruleText = null;
			this.sendText = null;
			this.contentText = null;
			this.dataText = null;
			this.main = null;
		}
		
	}
}
