/*
 * Wraps a FairyGUI button from the Friend package and exposes its RedDotControl controller to
 * hotfix code. Every creation path ends in ComponentFactory.Create, whose Awake system calls Awake
 * to bind the fields and register the wrapper with GObjectHelper. GetFromPool looks that
 * registration up, and Dispose removes it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIBtn_Friend_TabAwakeSystem : AwakeSystem<FUIBtn_Friend_Tab, GObject>
	{
		public override void Awake(FUIBtn_Friend_Tab self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_Friend_Tab : FUI
	{
		public const string UIPackageName = "Friend";
		public const string UIResName = "Btn_Friend_Tab";
	
		public GButton self;
		public Controller RedDotControl;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_Friend_Tab CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Friend_Tab, GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The task completes inside FairyGUI's creation callback, so an awaiting caller resumes
		/// only once the object exists and Awake has run on it.
		/// </summary>
		public static ETTask<FUIBtn_Friend_Tab> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_Friend_Tab> tcs = new ETTaskCompletionSource<FUIBtn_Friend_Tab>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Friend_Tab, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIBtn_Friend_Tab Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Friend_Tab, GObject>(go);
		}

		public static FUIBtn_Friend_Tab GetFromPool(GObject go)
		{
			// Reuses a wrapper already registered for go, so one object does not get a second
			// wrapper; a miss creates and registers a new one.
			FUIBtn_Friend_Tab ui = GObjectHelper.Get<FUIBtn_Friend_Tab>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
				return;
			GObject = go;
			if(string.IsNullOrWhiteSpace(Name))
				Name = Id.ToString();

			self = (GButton)go;

			GObjectHelper.Add(self, this);

			GComponent goC = go.asCom;
			if (goC != null)
			{
				RedDotControl = goC.GetController("RedDotControl");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			RedDotControl = null;
		}
	}
}
