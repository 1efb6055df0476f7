/*
 * Wraps the DFDC_2SlotsScroll component that FUIDFDC_2Main binds as MainScroll, caching its
 * scrollColums, aperturelist and playMenList groups. Every factory path reaches Awake through the
 * AwakeSystem. Awake registers the object with GObjectHelper for GetFromPool, and Dispose
 * unregisters it before clearing the group references.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2SlotsScrollAwakeSystem : AwakeSystem<FUIDFDC_2SlotsScroll ,GObject>
	{
		public override void Awake(FUIDFDC_2SlotsScroll self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2SlotsScroll: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2SlotsScroll";
		public GComponent self;
		public GGroup scrollColums;
		public GGroup aperturelist;
		public GGroup playMenList;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIDFDC_2SlotsScroll CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2SlotsScroll, GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIDFDC_2SlotsScroll> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2SlotsScroll> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2SlotsScroll>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2SlotsScroll, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2SlotsScroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2SlotsScroll, GObject>(go);
		}

		public static FUIDFDC_2SlotsScroll GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2SlotsScroll>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2SlotsScroll.Create(go);
			}

			ui.isFromFGUIPool = true;
			return ui;
		}

		/// <summary>
		/// A null object returns before registration, so the groups stay null and GetFromPool
		/// cannot find this wrapper.
		/// </summary>
		public void Awake(GObject go)
		{
			if (go is null)
			{
				return;
			}
			
			this.GObject = go;
			
			// For example, an unnamed wrapper with Id 42 is named "42"; a Name that is already set
			// is kept.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp is object)
			{
				scrollColums = (GGroup)comp.GetChild("scrollColums");
				aperturelist = (GGroup)comp.GetChild("aperturelist");
				playMenList = (GGroup)comp.GetChild("playMenList");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// The IsDisposed guard makes repeated disposal a no-op. The groups are plain FairyGUI
			// children, so there are no nested wrappers to dispose here.
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			scrollColums = null;
			aperturelist = null;
			playMenList = null;
		}
	}
}
