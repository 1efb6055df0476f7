/*
 * Wraps the Waiting component from the Waiting package, binding its state controller, block graph,
 * loading image, the three images dian_1 to dian_3, and the two transitions loadTransition and
 * dian. It is the only wrapper here outside package Slots_WL_2@WL_2Game, but it follows the same
 * path: a factory method calls ComponentFactory.Create, the awake system forwards the GObject to
 * Awake, and Awake registers the wrapper in GObjectHelper before resolving the children by name.
 * Dispose undoes the registration after the base disposal and clears every reference. None of the
 * fields is a nested wrapper, so nothing else is disposed.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWaitingAwakeSystem : AwakeSystem<FUIWaiting, GObject> {
		public override void Awake(FUIWaiting self, GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIWaiting: FUI
	{
		public const string UIPackageName = "Waiting";
		public const string UIResName = "Waiting";
		public GComponent self;
		public Controller state;
		public GGraph block;
		public GImage loading;
		public GImage dian_1;
		public GImage dian_2;
		public GImage dian_3;
		public Transition loadTransition;
		public Transition dian;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWaiting CreateInstance()
		{
			return ComponentFactory.Create<FUIWaiting, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIWaiting> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWaiting>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWaiting, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWaiting Create(GObject go)
		{
			return ComponentFactory.Create<FUIWaiting, GObject>(go);
		}

		/// <summary>
		/// Sets isFromFGUIPool whether the wrapper was found or newly created.
		/// </summary>
		public static FUIWaiting GetFromPool(GObject go)
		{
			FUIWaiting fui = GObjectHelper.Get<FUIWaiting>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			// A null go leaves the wrapper unbound, and nothing is registered.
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
				block = (GGraph)com.GetChild("block");
				loading = (GImage)com.GetChild("loading");
				dian_1 = (GImage)com.GetChild("dian_1");
				dian_2 = (GImage)com.GetChild("dian_2");
				dian_3 = (GImage)com.GetChild("dian_3");
				loadTransition = com.GetTransition("loadTransition");
				dian = com.GetTransition("dian");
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
			block = null;
			loading = null;
			dian_1 = null;
			dian_2 = null;
			dian_3 = null;
			loadTransition = null;
			dian = null;
		}
	}
}
