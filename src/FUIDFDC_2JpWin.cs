/*
 * Binds the DFDC_2JpWin component to an entity: its AwakeSystem forwards the FairyGUI object to
 * Awake, which caches the state controller and the JpWinText field. Factory methods create the
 * object synchronously, by async load, or from a given object. GetFromPool reuses the wrapper that
 * Awake registered with GObjectHelper, and Dispose unregisters it and drops the cached references.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2JpWinAwakeSystem : AwakeSystem<FUIDFDC_2JpWin ,GObject>
	{
		/// <summary>
		/// Runs when ComponentFactory.Create builds this entity, so every factory method below ends
		/// up in Awake with the same GObject.
		/// </summary>
		public override void Awake(FUIDFDC_2JpWin self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2JpWin: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2JpWin";
		public GComponent self;
		public Controller state;
		public GTextField JpWinText;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIDFDC_2JpWin CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2JpWin, GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIDFDC_2JpWin> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2JpWin> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2JpWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2JpWin, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2JpWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2JpWin, GObject>(go);
		}

		public static FUIDFDC_2JpWin GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2JpWin>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2JpWin.Create(go);
			}

			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			// With a null object nothing is bound or registered, and the fields stay null.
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
				state = comp.GetController("state");
				JpWinText = (GTextField)comp.GetChild("JpWinText");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// Unregistering keeps GetFromPool from handing out this disposed wrapper for the same
			// object.
			GObjectHelper.Remove(self);
			self = null;
			
			state = null;
			JpWinText = null;
		}
	}
}
