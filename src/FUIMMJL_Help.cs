/*
 * Wraps the help screen template, which contains two nested wrapped components: a window frame
 * (BaseWindow) and the help content. Awake builds each nested wrapper with its own Create from the
 * named child, so they are bound and registered with GObjectHelper like this one. Dispose tears
 * this wrapper down first and then disposes both nested wrappers, so the whole tree is released
 * through one call.
 */
using FairyGUI;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	/// <summary>
	/// ET finds this system through ObjectSystem and uses it to forward the creation argument into
	/// Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIMMJL_HelpAwakeSystem : AwakeSystem<FUIMMJL_Help, GObject> {
		public override void Awake(FUIMMJL_Help self, GObject go) { 
			self.Awake(go);
		 }
	} 
	public sealed class FUIMMJL_Help : FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "MMJL_Help";
		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIMMJL_Help_Content help;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIMMJL_Help CreateInstance()
		{
			return ComponentFactory.Create<FUIMMJL_Help, GObject>(CreateGObject());
		}

		/// <summary>
		/// The domain argument is ignored. The task resolves from FairyGUI's asynchronous creation
		/// callback.
		/// </summary>
		public static ETTask<FUIMMJL_Help> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIMMJL_Help> tcs = new ETTaskCompletionSource<FUIMMJL_Help>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIMMJL_Help, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIMMJL_Help Create(GObject go)
		{
			return ComponentFactory.Create<FUIMMJL_Help, GObject>(go);
		}
		
		/// <summary>
		/// Looks up an existing registered wrapper for go, creates one if none exists, and flags it
		/// isFromFGUIPool.
		/// </summary>
		public static FUIMMJL_Help GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIMMJL_Help>(go);
			if (ui == null)
			{
				ui = FUIMMJL_Help.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject=go;
			// The Id is used as the name when none has been set.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// The cast throws when go is not a component.
			self = (GComponent)go;
			GObjectHelper.Add(self,this);
			var goCom = go.asCom;
			// The nested wrappers are created only when go is a component. Otherwise BaseWindow
			// and help stay null.
			if (goCom != null)
			{
				// Each child gets its own wrapper, which its own Awake binds and registers.
				this.BaseWindow = FUIWindow_Help.Create(goCom.GetChild("BaseWindow"));
				this.help = FUIMMJL_Help_Content.Create(goCom.GetChild("help"));
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}		
			// This wrapper's own teardown runs before the nested wrappers are disposed.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			// Disposes the nested wrappers this instance created in Awake, then drops the
			// references.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
		}
		
	}
}
