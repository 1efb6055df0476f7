/*
 * Wraps the SweetBonanzaHelp component of the Slots_SweetBonanza package, which nests two child
 * components, BaseWindow and help, each with its own wrapper. Awake, reached through the
 * AwakeSystem, binds and registers this wrapper, then builds the child wrappers through their
 * Create methods on the named children. Dispose unregisters this wrapper and then disposes the
 * child wrappers in turn.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanzaHelpAwakeSystem : AwakeSystem<FUISweetBonanzaHelp, GObject>
	{
		public override void Awake(FUISweetBonanzaHelp self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanzaHelp : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanzaHelp";
		
		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUISweetBonanzaHelp_Content help;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISweetBonanzaHelp CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanzaHelp, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUISweetBonanzaHelp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanzaHelp> tcs = new ETTaskCompletionSource<FUISweetBonanzaHelp>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanzaHelp, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUISweetBonanzaHelp Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanzaHelp, GObject>(go, false);
		}

		public static FUISweetBonanzaHelp GetFromPool(GObject go)
		{
			var fui = GObjectHelper.Get<FUISweetBonanzaHelp>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				// A null object leaves every field unset.
				return;
			}
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GComponent) go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if (com != null)
			{
			// Child wrappers come from each type's Create on the child object rather than from
			// GetFromPool, so no registered wrapper is looked up first.
			this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				this.help = FUISweetBonanzaHelp_Content.Create(com.GetChild("help"));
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
			// The child wrappers are disposed here because this wrapper created them in Awake and
			// owns them.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
		}
	}
}
