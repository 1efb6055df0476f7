/*
 * Wraps the WL_SlotsScroll component of the Slots_WL package and exposes three groups:
 * scrollColums, aperturelist and playMenList. The main screen wrapper creates it as its MainScroll
 * child and disposes it along with itself. Awake binds and registers the wrapper and resolves the
 * groups by name. Dispose unregisters the wrapper and clears the references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_SlotsScrollAwakeSystem : AwakeSystem<FUIWL_SlotsScroll, GObject>
	{
		public override void Awake(FUIWL_SlotsScroll self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWL_SlotsScroll: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WL_SlotsScroll";

		public FairyGUI.GComponent self;
		public FairyGUI.GGroup scrollColums;
		public FairyGUI.GGroup aperturelist;
		public FairyGUI.GGroup playMenList;
		#region 页面工厂

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_SlotsScroll CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_SlotsScroll, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWL_SlotsScroll> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWL_SlotsScroll> tcs = new ETTaskCompletionSource<FUIWL_SlotsScroll>();
			
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_SlotsScroll, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWL_SlotsScroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_SlotsScroll,GObject>(go);
		}

		public static FUIWL_SlotsScroll GetFromPool(GObject go)
		{
			// Calling this twice with the same GObject first builds and registers a wrapper, then
			// returns that same wrapper. Both calls mark it as coming from the pool.
			FUIWL_SlotsScroll fui = GObjectHelper.Get<FUIWL_SlotsScroll>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		#endregion

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// The three group names must match the component's children exactly; a name that
				// is not present leaves its field null.
				scrollColums = (FairyGUI.GGroup)com.GetChild("scrollColums");
				aperturelist = (FairyGUI.GGroup)com.GetChild("aperturelist");
				playMenList = (FairyGUI.GGroup)com.GetChild("playMenList");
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
			// The group references are plain FairyGUI objects, so they are only set to null, not
			// disposed.
			this.self = null;
			scrollColums = null;
			aperturelist = null;
			playMenList = null;
		}

	}
}
