/*
 * Wraps the help screen of the StarLightPrincess package, which nests two child wrappers: a help
 * window frame and the help content. Awake is reached through the awake system from any factory,
 * and it creates those children from the child objects named BaseWindow and help. Each child is
 * therefore a component in its own right. Dispose first disposes this wrapper and removes its
 * GObjectHelper pairing. It then disposes both children explicitly, because nulling the fields
 * alone would not dispose them.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIStarLightPrincessHelpAwakeSystem : AwakeSystem<FUIStarLightPrincessHelp,GObject>
	{
		public override void Awake(FUIStarLightPrincessHelp self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIStarLightPrincessHelp : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincessHelp";
		
		public GComponent self;
		
		public FUIWindow_Help BaseWindow;

		public FUIStarLightPrincessHelp_Content help;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIStarLightPrincessHelp CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincessHelp, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIStarLightPrincessHelp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIStarLightPrincessHelp> tcs = new ETTaskCompletionSource<FUIStarLightPrincessHelp>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincessHelp, GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIStarLightPrincessHelp Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincessHelp, GObject>(go);
		}
		
		public static FUIStarLightPrincessHelp GetFromPool(GObject go)
		{
			FUIStarLightPrincessHelp fui= GObjectHelper.Get<FUIStarLightPrincessHelp>(go);
			if(fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}
	
		public void Awake(GObject go)
		{	
			if(go == null)
			{
				return;
			}
			this.GObject = go;

			// Name falls back to the entity Id as a string only when Name is null, empty or
			// whitespace; for example, Id 42 gives "42".
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if(com != null)
			{
				// The children are built with Create rather than GetFromPool, so this path does
				// not set isFromFGUIPool on them.
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
			this.help = FUIStarLightPrincessHelp_Content.Create(com.GetChild("help"));
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
		}
	}
}
