/*
 * Binds the GameLoad screen's children to fields when the framework awakes the entity with its
 * GObject. These are two loaders, a tip text, a group, two transitions and a nested
 * FUIPro_GameLoad wrapper for the progress bar. Static factories create the component either
 * synchronously or through an awaitable task, and GetFromPool reuses any wrapper already
 * registered for an object through GObjectHelper.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGameLoadAwakeSystem : AwakeSystem<FUIGameLoad, GObject>
	{
		public override void Awake(FUIGameLoad self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIGameLoad : FUI 
	{
		public const string UIPackageName = "GameLoad";
		public const string UIResName = "GameLoad";
		public GComponent self;
		public GLoader bg1;
		public GLoader bg2;
		public FUIPro_GameLoad LoadingProgress;
		public GTextField tip;
		public GGroup main;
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

		public static FUIGameLoad CreateInstance()
		{
			return ComponentFactory.Create<FUIGameLoad, GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIGameLoad> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGameLoad> tcs = new ETModel.ETTaskCompletionSource<FUIGameLoad>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIGameLoad, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIGameLoad Create(GObject go)
		{
			return ComponentFactory.Create<FUIGameLoad, GObject>(go, false);
		}
		
		/// <summary>
		/// Reuses the wrapper found through the GObjectHelper registration made in Awake and
		/// creates one only when that lookup finds none.
		/// </summary>
		public static FUIGameLoad GetFromPool(GObject go)
		{
			FUIGameLoad fui = GObjectHelper.Get<FUIGameLoad>(go);
			if( fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// With a null object Awake returns at once, leaving every field null and nothing
			// registered.
			if(go == null)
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
			
			GComponent goC = go.asCom;
			if(goC != null)
			{
				bg1 = (GLoader)goC.GetChild("bg1");
				bg2 = (GLoader)goC.GetChild("bg2");
				LoadingProgress = FUIPro_GameLoad.Create(goC.GetChild("LoadingProgress"));
				tip = (GTextField)goC.GetChild("tip");
				main = (GGroup)goC.GetChild("main");
				// GetTransition looks transitions up by name, and a name the component does not
				// define leaves its field null.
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
			bg1 = null;
			bg2 = null;
			// The nested wrapper is disposed here because Awake created it; the guard above stops
			// a second Dispose from reaching this line.
			LoadingProgress.Dispose();
			LoadingProgress = null;
			tip = null;
			main = null;
			one_two = null;
			two_one = null;
		}
	}
}
