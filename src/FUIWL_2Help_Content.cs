/*
 * Binds a GComponent built from the WL_2Help_Content resource of package Slots_WL_2@WL_2Game to
 * typed fields, so game code can reach its text fields, its group and the nested YaFen wrapper.
 * Instances come from CreateInstance, CreateInstanceAsync, Create or GetFromPool, and each of
 * these goes through ComponentFactory.Create; the awake system at the end of the file then
 * forwards the GObject to Awake. Awake registers the wrapper with GObjectHelper and looks up the
 * children by name. Dispose reverses that registration and disposes the nested wrapper it created.
 */
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIWL_2Help_Content: FUI
	{
		public const string UIPackageName = "Slots_WL_2@WL_2Game";
		public const string UIResName = "WL_2Help_Content";
		public GComponent self;
		public FUISlotsHelpYaFen YaFen;
		public GTextField WL_2_Help_1;
		public GTextField WL_2_Help_2;
		public GTextField WL_2_Help_3;
		public GTextField WL_2_Help_4;
		public GTextField WL_2_Help_5;
		public GGroup Help;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_2Help_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_2Help_Content, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIWL_2Help_Content> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWL_2Help_Content>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_2Help_Content, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWL_2Help_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_2Help_Content, GObject>(go);
		}

		/// <summary>
		/// Reuses the wrapper that an earlier Awake registered for go and creates one only when
		/// none is found; either way the result is flagged isFromFGUIPool.
		/// </summary>
		public static FUIWL_2Help_Content GetFromPool(GObject go)
		{
			FUIWL_2Help_Content fui = GObjectHelper.Get<FUIWL_2Help_Content>(go);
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
			// A blank name falls back to the entity Id as text, so Id 42 gives Name "42".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if (null != com)
			{
				// YaFen gets its own wrapper, which this one owns and disposes along with itself.
				YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
				WL_2_Help_1 = (GTextField)com.GetChild("WL_2_Help_1");
				WL_2_Help_2 = (GTextField)com.GetChild("WL_2_Help_2");
				WL_2_Help_3 = (GTextField)com.GetChild("WL_2_Help_3");
				WL_2_Help_4 = (GTextField)com.GetChild("WL_2_Help_4");
				WL_2_Help_5 = (GTextField)com.GetChild("WL_2_Help_5");
				Help = (GGroup)com.GetChild("Help");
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
			self = null;
			YaFen.Dispose();
			YaFen = null;
			WL_2_Help_1 = null;
			WL_2_Help_2 = null;
			WL_2_Help_3 = null;
			WL_2_Help_4 = null;
			WL_2_Help_5 = null;
			Help = null;
		}
	}
	[ObjectSystem]
	public class FUIWL_2Help_ContentAwakeSystem : AwakeSystem<FUIWL_2Help_Content, GObject> {
		public override void Awake(FUIWL_2Help_Content self, GObject go) {
			self.Awake(go);
		}
	}
}
