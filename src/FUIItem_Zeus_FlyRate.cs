/*
 * Wraps the Slots_Zeus component "Item_Zeus_FlyRate" in an ET entity that holds its Rate text
 * field. An instance is built by ComponentFactory from a GObject made synchronously, made
 * asynchronously, or passed in. The awake system forwards that GObject to Awake, which stores it,
 * names the entity and registers it with GObjectHelper. Dispose unregisters the wrapper and clears
 * the field.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Zeus_FlyRateAwakeSystem : AwakeSystem<FUIItem_Zeus_FlyRate, GObject>
	{
		public override void Awake(FUIItem_Zeus_FlyRate self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIItem_Zeus_FlyRate : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Item_Zeus_FlyRate";
		public GComponent self;
		public GTextField Rate;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_Zeus_FlyRate CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Zeus_FlyRate, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIItem_Zeus_FlyRate> CreateInstanceAsync(Entity domain)
		{
			// The completion source bridges FairyGUI's callback-style async creation into an
			// awaitable ETTask.
			var tcs = new ETTaskCompletionSource<FUIItem_Zeus_FlyRate>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Zeus_FlyRate, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIItem_Zeus_FlyRate Create(GObject go)
		{
            return ComponentFactory.Create<FUIItem_Zeus_FlyRate, GObject>(go);
		}
		
		public static FUIItem_Zeus_FlyRate GetFromPool(GObject go)
		{
			FUIItem_Zeus_FlyRate ui = GObjectHelper.Get<FUIItem_Zeus_FlyRate>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			// The pool flag is set even on a freshly created wrapper.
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
			// Keeps a name already set, otherwise uses the entity Id converted to a string.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			// Registration maps the component to this wrapper, which GetFromPool relies on.
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.Rate = (GTextField)com.GetChild("Rate");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// The base entity is disposed before the helper mapping and the child reference are
			// cleared.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Rate = null;
		}
	}
}
