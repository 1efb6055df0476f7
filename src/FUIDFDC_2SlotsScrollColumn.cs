/*
 * Wraps the DFDC_2SlotsScrollColumn component and caches its single transition, t0. Creation,
 * pooled lookup through GObjectHelper and disposal follow the same sequence as the other wrappers
 * in this package. The AwakeSystem hands the object to Awake, Awake binds and registers it, and
 * Dispose unregisters it and clears t0.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2SlotsScrollColumnAwakeSystem : AwakeSystem<FUIDFDC_2SlotsScrollColumn ,GObject>
	{
		public override void Awake(FUIDFDC_2SlotsScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2SlotsScrollColumn: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2SlotsScrollColumn";
		public GComponent self;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIDFDC_2SlotsScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2SlotsScrollColumn, GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The lambda runs when FairyGUI finishes loading; until then the awaited task stays
		/// pending.
		/// </summary>
		public static async ETModel.ETTask<FUIDFDC_2SlotsScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2SlotsScrollColumn> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2SlotsScrollColumn>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2SlotsScrollColumn, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2SlotsScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2SlotsScrollColumn, GObject>(go);
		}

		/// <summary>
		/// A pooled object may already carry a wrapper from an earlier Awake, so that wrapper is
		/// reused instead of registering a second one for the same object.
		/// </summary>
		public static FUIDFDC_2SlotsScrollColumn GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2SlotsScrollColumn>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2SlotsScrollColumn.Create(go);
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
				// If the component has no transition with this name, GetTransition returns null
				// and t0 stays null.
				t0 = comp.GetTransition("t0");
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
			t0 = null;
		}
	}
}
