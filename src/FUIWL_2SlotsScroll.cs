/*
 * Wraps the WL_2SlotsScroll component of package Slots_WL_2@WL_2Game, which FUIWL_2Main creates
 * from its MainScroll child and disposes along with itself. It exposes three groups, scrollColums,
 * playMenList and aperturelist, which Awake finds by name; the awake system reaches Awake whenever
 * ComponentFactory.Create builds the wrapper. Awake maps the GComponent to this wrapper in
 * GObjectHelper so that GetFromPool can find it again. Dispose removes that mapping after the base
 * disposal.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2SlotsScrollAwakeSystem : AwakeSystem<FUIWL_2SlotsScroll, GObject> {
		public override void Awake(FUIWL_2SlotsScroll self, GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIWL_2SlotsScroll: FUI
	{
		public const string UIPackageName = "Slots_WL_2@WL_2Game";
		public const string UIResName = "WL_2SlotsScroll";
		public GComponent self;
		public GGroup scrollColums;
		public GGroup playMenList;
		public GGroup aperturelist;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_2SlotsScroll CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_2SlotsScroll, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIWL_2SlotsScroll> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWL_2SlotsScroll>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_2SlotsScroll, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWL_2SlotsScroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_2SlotsScroll, GObject>(go);
		}

		public static FUIWL_2SlotsScroll GetFromPool(GObject go)
		{
			FUIWL_2SlotsScroll fui = GObjectHelper.Get<FUIWL_2SlotsScroll>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (null == go)
			{
				return;
			}
			GObject = go;
			// An empty or whitespace-only Name is replaced with the Id as a string; a Name that is
			// already set is kept.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if (null != com)
			{
				scrollColums = (GGroup)com.GetChild("scrollColums");
				playMenList = (GGroup)com.GetChild("playMenList");
				aperturelist = (GGroup)com.GetChild("aperturelist");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();  // 必须调用基类Dispose
			GObjectHelper.Remove(self);
			// Only references are cleared here, because the groups belong to the FairyGUI
			// component and not to this wrapper.
			self = null;
			scrollColums = null;
			playMenList = null;
			aperturelist = null;
		}
	}
}
