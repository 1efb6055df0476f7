/*
 * Wraps a progress bar component that contains a movie clip; FUIGameLoad and FUIGameDownLoad
 * create it for their LoadingProgress child. Awake is reached through the awake system, stores the
 * root as a GProgressBar, registers it with GObjectHelper and looks up the movie clip. Dispose
 * unregisters it and clears both references.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIPro_GameLoadAwakeSystem : AwakeSystem<FUIPro_GameLoad, GObject>
	{
		public override void Awake(FUIPro_GameLoad self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIPro_GameLoad : FUI 
	{
		public const string UIPackageName = "GameLoad";
		public const string UIResName = "Pro_GameLoad";
		public GProgressBar self;
		public GMovieClip movie;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIPro_GameLoad CreateInstance()
		{
			return ComponentFactory.Create<FUIPro_GameLoad, GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIPro_GameLoad> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIPro_GameLoad> tcs = new ETModel.ETTaskCompletionSource<FUIPro_GameLoad>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIPro_GameLoad, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIPro_GameLoad Create(GObject go)
		{
			return ComponentFactory.Create<FUIPro_GameLoad, GObject>(go, false);
		}
		
		public static FUIPro_GameLoad GetFromPool(GObject go)
		{
			FUIPro_GameLoad fui = GObjectHelper.Get<FUIPro_GameLoad>(go);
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
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			// Unlike the other wrappers, this one casts the root to GProgressBar, so a root of any
			// other type throws here.
			self = (GProgressBar)go;
			GObjectHelper.Add(self, this);
			
			// GProgressBar derives from GComponent, so its children can be searched through asCom.
			GComponent goC = go.asCom;
			if(goC != null)
			{
				movie = (GMovieClip)goC.GetChild("movie");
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
			// There are no nested wrappers, so clearing the references is all the cleanup needed
			// after unregistering.
			movie = null;
		}
	}
}
