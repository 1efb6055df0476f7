/*
 * Wraps the DFDC_2JuBaoPen component and exposes its getGlod and open transitions; FUIDFDC_2Main
 * builds one for its juBaoPen child and disposes it along with itself. The AwakeSystem routes
 * every factory path into Awake. Awake registers the object with GObjectHelper so GetFromPool can
 * find it again, and Dispose reverses that registration.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2JuBaoPenAwakeSystem : AwakeSystem<FUIDFDC_2JuBaoPen ,GObject>
	{
		public override void Awake(FUIDFDC_2JuBaoPen self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2JuBaoPen: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2JuBaoPen";
		public GComponent self;
		public Transition getGlod;
		public Transition open;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIDFDC_2JuBaoPen CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2JuBaoPen, GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The returned task finishes only once FairyGUI's load callback has delivered the object
		/// and the entity exists.
		/// </summary>
		public static async ETModel.ETTask<FUIDFDC_2JuBaoPen> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2JuBaoPen> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2JuBaoPen>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2JuBaoPen, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2JuBaoPen Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2JuBaoPen, GObject>(go);
		}

		public static FUIDFDC_2JuBaoPen GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2JuBaoPen>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2JuBaoPen.Create(go);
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
			
			// The cast requires go to be a component; the asCom check below then guards the
			// transition lookups.
			self = (GComponent)go;
			
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp is object)
			{
				getGlod = comp.GetTransition("getGlod");
				open = comp.GetTransition("open");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			// The transitions are only dereferenced here, not stopped or disposed.
			getGlod = null;
			open = null;
		}
	}
}
