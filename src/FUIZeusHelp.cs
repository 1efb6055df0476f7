/*
 * Wraps the Slots_Zeus component "ZeusHelp" and builds wrapper entities for two children: the
 * BaseWindow frame and the help content. Awake binds the GObject, registers this wrapper with
 * GObjectHelper and creates both child wrappers. Dispose unregisters this wrapper and disposes
 * both children, which makes it the owner of the pair. Instances come from the factory helpers or
 * from GetFromPool on an existing GObject.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeusHelpAwakeSystem : AwakeSystem<FUIZeusHelp, GObject>
	{
		public override void Awake(FUIZeusHelp self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIZeusHelp : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "ZeusHelp";
		public GComponent self;
		/// <summary>
		/// The window frame and the help content are both wrapped and owned by this component.
		/// </summary>
		public FUIWindow_Help BaseWindow;
		public FUIZeusHelp_Content help;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeusHelp CreateInstance()
		{
			return ComponentFactory.Create<FUIZeusHelp, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIZeusHelp> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeusHelp>();
			// The wrapper is created in FairyGUI's completion callback, and the awaiting caller
			// resumes after SetResult.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeusHelp, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIZeusHelp Create(GObject go)
		{
            return ComponentFactory.Create<FUIZeusHelp, GObject>(go);
		}
		
		public static FUIZeusHelp GetFromPool(GObject go)
		{
			FUIZeusHelp ui = GObjectHelper.Get<FUIZeusHelp>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			// Marks the wrapper as pool-sourced whether it was found or newly created.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				// FUIZeusHelp_Content.Create runs the content's own Awake, which builds its nested
				// YaFen wrapper in turn.
				this.help = FUIZeusHelp_Content.Create(com.GetChild("help"));
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			// Child wrappers are disposed after this entity's base disposal and its helper
			// removal.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
		}
	}
}
