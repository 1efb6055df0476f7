/*
 * Wraps the WL_2JpMain component of package Slots_WL_2@WL_2Game and exposes its BlockControl
 * controller, block graph and aperturelist group as fields. ComponentFactory.Create reaches the
 * awake system declared first, so every factory method here ends in Awake(go). Awake caches the
 * GObject, names the entity, registers it with GObjectHelper and resolves the children by name.
 * Dispose runs the base disposal before clearing the registration and the fields, and a second
 * call returns at once.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2JpMainAwakeSystem : AwakeSystem<FUIWL_2JpMain, GObject> {
		public override void Awake(FUIWL_2JpMain self, GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIWL_2JpMain: FUI
	{
		public const string UIPackageName = "Slots_WL_2@WL_2Game";
		public const string UIResName = "WL_2JpMain";
		public GComponent self;
		public Controller BlockControl;
		public GGraph block;
		public GGroup aperturelist;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_2JpMain CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_2JpMain, GObject>(CreateGObject());
		}

		/// <summary>
		/// The task completes from inside the FairyGUI callback, so awaiting code resumes only once
		/// the object has been built and awakened.
		/// </summary>
		public static ETModel.ETTask<FUIWL_2JpMain> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWL_2JpMain>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_2JpMain, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWL_2JpMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_2JpMain, GObject>(go);
		}

		public static FUIWL_2JpMain GetFromPool(GObject go)
		{
			FUIWL_2JpMain fui = GObjectHelper.Get<FUIWL_2JpMain>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			// A null go returns early and leaves GObject and every field unset.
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
				BlockControl = com.GetController("BlockControl");
				block = (GGraph)com.GetChild("block");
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
			self = null;
			BlockControl = null;
			block = null;
			aperturelist = null;
		}
	}
}
