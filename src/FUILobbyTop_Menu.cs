/*
 * Wraps the LobbyTop package's LobbyTop_Menu component in an ET component that holds three
 * FUIBtn_LobbyTopMenu wrappers, one per named menu child. The factories create or accept the
 * GObject and pass it to ComponentFactory, and the ObjectSystem forwards the awake call to Awake.
 * Awake registers this component in GObjectHelper and wraps the children. Dispose unregisters it
 * and disposes those three wrappers.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUILobbyTop_MenuAwakeSystem : AwakeSystem<FUILobbyTop_Menu, GObject>
	{
		public override void Awake(FUILobbyTop_Menu self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUILobbyTop_Menu: FUI
	{
		public const string UIPackageName = "LobbyTop";
		public const string UIResName = "LobbyTop_Menu";

		public GComponent self;
		/// <summary>
		/// All three fields share one wrapper type; only the child name passed in Awake tells them
		/// apart.
		/// </summary>
		public FUIBtn_LobbyTopMenu Btn_SetPassword;
		public FUIBtn_LobbyTopMenu Btn_KeFu;
		public FUIBtn_LobbyTopMenu Btn_Setting;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUILobbyTop_Menu CreateInstance()
		{
			return ComponentFactory.Create<FUILobbyTop_Menu, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUILobbyTop_Menu> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILobbyTop_Menu> tcs = new ETTaskCompletionSource<FUILobbyTop_Menu>();
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUILobbyTop_Menu, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUILobbyTop_Menu Create(GObject go)
		{
			return ComponentFactory.Create<FUILobbyTop_Menu, GObject>(go, false);
		}
		
		public static FUILobbyTop_Menu GetFromPool(GObject go)
		{
			// A lookup hit returns the existing component instead of wrapping go a second time.
			var c = GObjectHelper.Get<FUILobbyTop_Menu>(go);
			if (c == null)
			{
				c = FUILobbyTop_Menu.Create(go);
			}
			c.isFromFGUIPool = true;
			return c;
		}

		public void Awake(GObject go)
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
			
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// Each child is wrapped as a FUIBtn_LobbyTopMenu, whichever menu entry it is.
				this.Btn_SetPassword = FUIBtn_LobbyTopMenu.Create(com.GetChild("Btn_SetPassword"));
				this.Btn_KeFu = FUIBtn_LobbyTopMenu.Create(com.GetChild("Btn_KeFu"));
				this.Btn_Setting = FUIBtn_LobbyTopMenu.Create(com.GetChild("Btn_Setting"));
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			// Disposes the wrappers that Awake created; unlike a plain reference, each one is
			// released and not only nulled.
			this.Btn_SetPassword.Dispose();
			this.Btn_SetPassword = null;
			this.Btn_KeFu.Dispose();
			this.Btn_KeFu = null;
			this.Btn_Setting.Dispose();
			this.Btn_Setting = null;
		}
	}
}
