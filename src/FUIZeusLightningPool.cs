/*
 * Wraps the Slots_Zeus component "ZeusLightningPool" and exposes its controller named "state",
 * which callers can use to switch the component's display state. ComponentFactory builds the
 * entity and the awake system hands the GObject to Awake, which binds it and registers the wrapper
 * with GObjectHelper. GetFromPool returns an existing registered wrapper, and Dispose unregisters
 * it and clears the controller reference.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeusLightningPoolAwakeSystem : AwakeSystem<FUIZeusLightningPool, GObject>
	{
		public override void Awake(FUIZeusLightningPool self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIZeusLightningPool : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "ZeusLightningPool";
		public GComponent self;
		/// <summary>
		/// A FairyGUI Controller; its selected page drives which state the component shows.
		/// </summary>
		public Controller state;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeusLightningPool CreateInstance()
		{
			return ComponentFactory.Create<FUIZeusLightningPool, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIZeusLightningPool> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeusLightningPool>();
			// The task is completed from inside FairyGUI's asynchronous creation callback.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeusLightningPool, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIZeusLightningPool Create(GObject go)
		{
            return ComponentFactory.Create<FUIZeusLightningPool, GObject>(go);
		}
		
		public static FUIZeusLightningPool GetFromPool(GObject go)
		{
			// Reuses a registered wrapper when one exists, so one GObject is not wrapped twice.
			FUIZeusLightningPool ui = GObjectHelper.Get<FUIZeusLightningPool>(go);
			if(ui == null)
			{
				ui = Create(go);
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
				// GetController returns null when the component defines no controller called
				// "state".
				this.state = com.GetController("state");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// A repeated Dispose returns at the IsDisposed guard before any cleanup.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.state = null;
		}
	}
}
