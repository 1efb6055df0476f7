/*
 * Binds the GameDownLoad screen to typed fields. The awake system below receives the GObject
 * passed to ComponentFactory.Create and forwards it to Awake, which fills two loaders, a text
 * field, two transitions and a nested progress-bar wrapper. Dispose disposes that nested wrapper,
 * since this one created it, and then clears every reference.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGameDownLoadAwakeSystem : AwakeSystem<FUIGameDownLoad, GObject>
	{
		/// <summary>
		/// Runs when ComponentFactory.Create builds this type with a GObject; it only forwards that
		/// object, and all binding happens in Awake.
		/// </summary>
		public override void Awake(FUIGameDownLoad self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIGameDownLoad : FUI 
	{
		public const string UIPackageName = "GameLoad";
		public const string UIResName = "GameDownLoad";
		public GComponent self;
		public GLoader bg2;
		public GLoader bg1;
		public FUIPro_GameLoad LoadingProgress;
		public GTextField tip;
		public Transition one_two;
		public Transition two_one;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGameDownLoad CreateInstance()
		{
			return ComponentFactory.Create<FUIGameDownLoad, GObject>(CreateGObject(), false);
		}

		/// <summary>
		/// The returned task completes when the asynchronous load invokes the callback with the
		/// created object.
		/// </summary>
		public static ETModel.ETTask<FUIGameDownLoad> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGameDownLoad> tcs = new ETModel.ETTaskCompletionSource<FUIGameDownLoad>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIGameDownLoad, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIGameDownLoad Create(GObject go)
		{
			return ComponentFactory.Create<FUIGameDownLoad, GObject>(go, false);
		}
		
		public static FUIGameDownLoad GetFromPool(GObject go)
		{
			FUIGameDownLoad fui = GObjectHelper.Get<FUIGameDownLoad>(go);
			if( fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;
			// A blank name such as "" or "  " is replaced by the entity Id, so Id 42 gives Name
			// "42".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			GComponent goC = go.asCom;
			if(goC != null)
			{
				bg2 = (GLoader)goC.GetChild("bg2");
				bg1 = (GLoader)goC.GetChild("bg1");
				// The progress bar gets its own wrapper; if the child is missing, Create receives
				// null and that wrapper's Awake returns early.
				LoadingProgress = FUIPro_GameLoad.Create(goC.GetChild("LoadingProgress"));
				tip = (GTextField)goC.GetChild("tip");
				one_two = goC.GetTransition("one_two");
				two_one = goC.GetTransition("two_one");
			}
			
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			
			self = null;
			bg2 = null;
			bg1 = null;
			LoadingProgress.Dispose();
			LoadingProgress = null;
			tip = null;
			one_two = null;
			two_one = null;
		}
	}
}
