/*
 * Wraps a FairyGUI component that holds two buttons as an entity. The static factories build the
 * component from its package, and ComponentFactory.Create hands it to Awake, which registers the
 * wrapper in GObjectHelper and looks up the buttons by name. GetFromPool reuses a registered
 * wrapper, and Dispose unregisters it and clears the references.
 */
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIFriendSetting : FUI 
	{
		public const string UIPackageName = "Friend";
		public const string UIResName = "FriendSetting";
		public GComponent self;
		public GButton Btn_Refuse_Msg;
		public GButton Btn_Refuse_Apply;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFriendSetting CreateInstance()
		{
			return ComponentFactory.Create<FUIFriendSetting, GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIFriendSetting> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIFriendSetting> tcs = new ETModel.ETTaskCompletionSource<FUIFriendSetting>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUIFriendSetting, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUIFriendSetting Create(GObject go)
		{
			return ComponentFactory.Create<FUIFriendSetting, GObject>(go, false);
		}
		
		/// <summary>
		/// Returns the wrapper already registered for go and creates one only when none exists;
		/// either way the result is flagged as pool-sourced.
		/// </summary>
		public static FUIFriendSetting GetFromPool(GObject go)
		{
			FUIFriendSetting fui = GObjectHelper.Get<FUIFriendSetting>(go);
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
			// This cast throws if go is not a GComponent; the registration that follows is what
			// lets GetFromPool find this wrapper later.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			GComponent goC = go.asCom;
			if(goC != null)
			{
				Btn_Refuse_Msg = (GButton)goC.GetChild("Btn_Refuse_Msg");
				Btn_Refuse_Apply = (GButton)goC.GetChild("Btn_Refuse_Apply");
			}
			
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			// Unregistering after the base dispose stops GetFromPool from handing out this
			// disposed wrapper for the same object.
			base.Dispose();
			GObjectHelper.Remove(self);
			
			self = null;
			Btn_Refuse_Msg = null;
			Btn_Refuse_Apply = null;
		}
	}
}
