/*
 * Wraps one DFDC_2SlotsScrollItem cell, caching two loaders, di and iconNew, and two transitions,
 * win and men. The AwakeSystem sends every created object to Awake, which binds those four parts
 * and registers the wrapper with GObjectHelper so GetFromPool can return it for the same object.
 * Dispose reverses the registration and clears the parts.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2SlotsScrollItemAwakeSystem : AwakeSystem<FUIDFDC_2SlotsScrollItem ,GObject>
	{
		public override void Awake(FUIDFDC_2SlotsScrollItem self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2SlotsScrollItem: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2SlotsScrollItem";
		public GComponent self;
		public GLoader di;
		public GLoader iconNew;
		public Transition win;
		public Transition men;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIDFDC_2SlotsScrollItem CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2SlotsScrollItem, GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIDFDC_2SlotsScrollItem> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2SlotsScrollItem> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2SlotsScrollItem>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2SlotsScrollItem, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2SlotsScrollItem Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2SlotsScrollItem, GObject>(go);
		}

		public static FUIDFDC_2SlotsScrollItem GetFromPool(GObject go)
		{
			// Returns the existing wrapper if an earlier Awake registered one for this object,
			// otherwise creates it; in both cases isFromFGUIPool is set to true.
			var ui = GObjectHelper.Get<FUIDFDC_2SlotsScrollItem>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2SlotsScrollItem.Create(go);
			}

			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go is null)
			{
				return;
			}
			
			this.GObject = go;
			
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp is object)
			{
				// These casts require di and iconNew to be loaders in the layout; a missing child
				// comes back as null, which the cast passes through unchanged.
				di = (GLoader)comp.GetChild("di");
				iconNew = (GLoader)comp.GetChild("iconNew");
				win = comp.GetTransition("win");
				men = comp.GetTransition("men");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// Only the registration and the cached references are dropped; the loaders and
			// transitions themselves are not disposed here.
			GObjectHelper.Remove(self);
			self = null;
			di = null;
			iconNew = null;
			win = null;
			men = null;
		}
	}
}
