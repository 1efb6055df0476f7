/*
 * Wraps the Player_IconFrameSelect component from the PersonalDetails package and exposes its List
 * and its Btn_Sure button. The factory methods pass a GObject to ComponentFactory.Create. Awake
 * binds the wrapper to that object and finds the two children by name. Dispose unregisters the
 * wrapper and clears the references.
 */
namespace ETHotfix
{
	public sealed class FUIPlayer_IconFrameSelect: FUI
	{
		public const string UIPackageName = "PersonalDetails";
	    public const string UIResName = "Player_IconFrameSelect";
	    
	    public FairyGUI.GComponent self;
		public FairyGUI.GList List;
		public FairyGUI.GButton Btn_Sure;
			
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIPlayer_IconFrameSelect CreateInstance()
		{
			return ComponentFactory.Create<FUIPlayer_IconFrameSelect, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIPlayer_IconFrameSelect> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIPlayer_IconFrameSelect> tcs = new ETModel.ETTaskCompletionSource<FUIPlayer_IconFrameSelect>();

			// The callback completes the task, so a caller awaiting CreateInstanceAsync gets the
			// wrapper only after FairyGUI has finished creating the object.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIPlayer_IconFrameSelect, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIPlayer_IconFrameSelect Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIPlayer_IconFrameSelect, FairyGUI.GObject>(go, false);
		}
		
		public static FUIPlayer_IconFrameSelect GetFromPool(FairyGUI.GObject go)
		{
		    FUIPlayer_IconFrameSelect fui =  GObjectHelper.Get<FUIPlayer_IconFrameSelect>(go);
			if (fui == null)
			{
				// No wrapper is known for this GObject yet, so one is created for it here.
				fui = FUIPlayer_IconFrameSelect.Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

		    // The cast fixes the root as a GComponent; any other GObject type throws
		    // InvalidCastException here.
		    self = (FairyGUI.GComponent) go;
		    GObjectHelper.Add(self, this);

			
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
					List = (FairyGUI.GList)com.GetChild("List");
					Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// The base teardown runs first, and then the wrapper is removed from GObjectHelper
			// while self still refers to the object.
			base.Dispose();
		    GObjectHelper.Remove(self);
		    self = null;

				List = null;
			Btn_Sure = null;
			
		}
	}
}
