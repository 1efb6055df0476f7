/*
 * Wraps the Slots_WL help page component as an FUI entity that holds two child wrappers,
 * BaseWindow and help. The awake system feeds the GObject into Awake. Awake registers this wrapper
 * with GObjectHelper and then builds both child wrappers from the children of the same names.
 * Dispose unregisters this wrapper and disposes both children, so their lifetime follows this
 * page.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLHelpAwakeSystem : AwakeSystem<FUIWLHelp, GObject>
	{
		public override void Awake(FUIWLHelp self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWLHelp: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WLHelp";

		public FairyGUI.GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIWL_Help_Content help;
		#region 页面工厂

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWLHelp CreateInstance()
		{
			return ComponentFactory.Create<FUIWLHelp, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWLHelp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWLHelp> tcs = new ETTaskCompletionSource<FUIWLHelp>();
			
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWLHelp, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWLHelp Create(GObject go)
		{
			return ComponentFactory.Create<FUIWLHelp,GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper already registered for go by an earlier Awake, or builds a new one.
		/// A second call with the same GObject yields the same instance.
		/// </summary>
		public static FUIWLHelp GetFromPool(GObject go)
		{
			FUIWLHelp fui = GObjectHelper.Get<FUIWLHelp>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		#endregion

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Each child gets its own FUI wrapper through its Create factory, which is why
				// Dispose has to dispose them explicitly rather than just clearing the fields.
				BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				help = FUIWL_Help_Content.Create(com.GetChild("help"));
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			BaseWindow.Dispose();
			BaseWindow = null;
			help.Dispose();
			help = null;
		}

	}
}
