/*
 * Wraps the WL_2SlotsScrollColumn component of package Slots_WL_2@WL_2Game and exposes its single
 * transition, t0. Every factory method goes through ComponentFactory.Create, whose awake system
 * above forwards the GObject to Awake. Awake caches the GObject, names the entity, registers it
 * with GObjectHelper and fetches t0 by name. GetFromPool returns an already registered wrapper
 * when one exists, and Dispose clears the registration and the transition reference after the base
 * disposal.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2SlotsScrollColumnAwakeSystem : AwakeSystem<FUIWL_2SlotsScrollColumn, GObject> {
		public override void Awake(FUIWL_2SlotsScrollColumn self, GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIWL_2SlotsScrollColumn: FUI
	{
		public const string UIPackageName = "Slots_WL_2@WL_2Game";
		public const string UIResName = "WL_2SlotsScrollColumn";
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

		public static FUIWL_2SlotsScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_2SlotsScrollColumn, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIWL_2SlotsScrollColumn> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWL_2SlotsScrollColumn>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_2SlotsScrollColumn, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWL_2SlotsScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_2SlotsScrollColumn, GObject>(go);
		}

		/// <summary>
		/// For a GObject already awakened as this type, the lookup returns that instance and only
		/// the pool flag changes; for a fresh GObject, Create wraps it first.
		/// </summary>
		public static FUIWL_2SlotsScrollColumn GetFromPool(GObject go)
		{
			FUIWL_2SlotsScrollColumn fui = GObjectHelper.Get<FUIWL_2SlotsScrollColumn>(go);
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
				t0 = com.GetTransition("t0");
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
			t0 = null;
		}
	}
}
