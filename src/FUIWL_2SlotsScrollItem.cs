/*
 * Wraps the WL_2SlotsScrollItem component of package Slots_WL_2@WL_2Game and exposes its state
 * controller and the iconNew loader. Construction reaches Awake through ComponentFactory.Create
 * and the awake system above. Awake links the wrapper to its GComponent both through the GObject
 * property and through GObjectHelper, which GetFromPool checks before it creates a new wrapper.
 * Dispose does nothing on repeat calls because of IsDisposed, and it releases the registration and
 * both references after the base disposal.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2SlotsScrollItemAwakeSystem : AwakeSystem<FUIWL_2SlotsScrollItem, GObject> {
		public override void Awake(FUIWL_2SlotsScrollItem self, GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIWL_2SlotsScrollItem: FUI
	{
		public const string UIPackageName = "Slots_WL_2@WL_2Game";
		public const string UIResName = "WL_2SlotsScrollItem";
		public GComponent self;
		public Controller state;
		public GLoader iconNew;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_2SlotsScrollItem CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_2SlotsScrollItem, GObject>(CreateGObject());
		}

		/// <summary>
		/// CreateObjectAsync delivers the object through the callback, where the wrapper is built
		/// and the task's result is set; the task itself is returned before that happens.
		/// </summary>
		public static ETModel.ETTask<FUIWL_2SlotsScrollItem> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWL_2SlotsScrollItem>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_2SlotsScrollItem, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWL_2SlotsScrollItem Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_2SlotsScrollItem, GObject>(go);
		}

		public static FUIWL_2SlotsScrollItem GetFromPool(GObject go)
		{
			FUIWL_2SlotsScrollItem fui = GObjectHelper.Get<FUIWL_2SlotsScrollItem>(go);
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
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if (null != com)
			{
				state = com.GetController("state");
				iconNew = (GLoader)com.GetChild("iconNew");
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
			state = null;
			iconNew = null;
		}
	}
}
