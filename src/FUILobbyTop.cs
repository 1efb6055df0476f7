/*
 * Wraps the LobbyTop package's LobbyTop component in an ET component. It binds controllers, plain
 * widgets and a transition, and it wraps several children in components of their own. The
 * factories create or accept the GObject and pass it to ComponentFactory, and the ObjectSystem
 * forwards the awake call to Awake. Awake binds everything and registers this component in
 * GObjectHelper. Dispose unregisters it, disposes each child wrapper and clears every field, so
 * the child wrappers end with this component.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUILobbyTopAwakeSystem : AwakeSystem<FUILobbyTop, GObject>
	{
		public override void Awake(FUILobbyTop self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUILobbyTop: FUI
	{
		public const string UIPackageName = "LobbyTop";
		public const string UIResName = "LobbyTop";

		public GComponent self;
		public Controller MenuControl;
		public Controller SetPwdState;
		public GImage jb;
		public GGraph jb_pos;
		public GTextField goldNumText;
		/// <summary>
		/// These children are held as wrapper components; this class creates them in Awake and
		/// disposes them in Dispose.
		/// </summary>
		public FUIBtn_Buy buyButton;
		public FUIBtn_Icon playerInfo;
		public GButton Btn_ChangeUserInfo;
		public GButton Btn_SetPwd;
		public GButton Btn_KeFu;
		public FUILobbyTop_Menu LobbyTop_Menu;
		public FUIBtn_menu Btn_menu;
		public FUIBtn_MonthlyCard Btn_MonthlyCard;
		public FUIBtn_Discount Btn_Discount;
		public GButton Btn_GiftBag;
		public FUIBtn_OnLine Btn_OnLine;
		public Transition addGold;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUILobbyTop CreateInstance()
		{
			return ComponentFactory.Create<FUILobbyTop, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUILobbyTop> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILobbyTop> tcs = new ETTaskCompletionSource<FUILobbyTop>();
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUILobbyTop, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUILobbyTop Create(GObject go)
		{
			return ComponentFactory.Create<FUILobbyTop, GObject>(go, false);
		}
		
		/// <summary>
		/// Returns the component registered for go if there is one, or else a new one; either way
		/// it is flagged as pooled.
		/// </summary>
		public static FUILobbyTop GetFromPool(GObject go)
		{
			var c = GObjectHelper.Get<FUILobbyTop>(go);
			if (c == null)
			{
				c = FUILobbyTop.Create(go);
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
			
			// The cast to GComponent throws InvalidCastException for any other GObject type.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				this.MenuControl = com.GetController("MenuControl");
				this.SetPwdState = com.GetController("SetPwdState");
				this.jb = (GImage)com.GetChild("jb");
				this.jb_pos = (GGraph)com.GetChild("jb_pos");
				this.goldNumText = (GTextField)com.GetChild("goldNumText");
				// Children that have a generated class are wrapped through that class's Create
				// rather than cast, unlike the plain GButton children.
				this.buyButton = FUIBtn_Buy.Create(com.GetChild("buyButton"));
				this.playerInfo = FUIBtn_Icon.Create(com.GetChild("playerInfo"));
				this.Btn_ChangeUserInfo = (GButton)com.GetChild("Btn_ChangeUserInfo");
				this.Btn_SetPwd = (GButton)com.GetChild("Btn_SetPwd");
				this.Btn_KeFu = (GButton)com.GetChild("Btn_KeFu");
				this.LobbyTop_Menu = FUILobbyTop_Menu.Create(com.GetChild("LobbyTop_Menu"));
				this.Btn_menu = FUIBtn_menu.Create(com.GetChild("Btn_menu"));
				this.Btn_MonthlyCard = FUIBtn_MonthlyCard.Create(com.GetChild("Btn_MonthlyCard"));
				this.Btn_Discount = FUIBtn_Discount.Create(com.GetChild("Btn_Discount"));
				this.Btn_GiftBag = (GButton)com.GetChild("Btn_GiftBag");
				this.Btn_OnLine = FUIBtn_OnLine.Create(com.GetChild("Btn_OnLine"));
				// GetTransition, like GetController, looks the entry up by the name set in the
				// package.
				this.addGold = com.GetTransition("addGold");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			// Base disposal comes first; the child wrappers are disposed afterwards.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.MenuControl = null;
			this.SetPwdState = null;
			this.jb = null;
			this.jb_pos = null;
			this.goldNumText = null;
			// Null-conditional calls skip any child wrapper that Awake never created, e.g. when go
			// was null or not a component.
			this.buyButton?.Dispose();
			this.buyButton = null;
			this.playerInfo?.Dispose();
			this.playerInfo = null;
			this.Btn_ChangeUserInfo = null;
			this.Btn_SetPwd = null;
			this.Btn_KeFu = null;
			this.LobbyTop_Menu?.Dispose();
			this.LobbyTop_Menu = null;
			this.Btn_menu?.Dispose();
			this.Btn_menu = null;
			this.Btn_MonthlyCard?.Dispose();
			this.Btn_MonthlyCard = null;
			this.Btn_Discount?.Dispose();
			this.Btn_Discount = null;
			this.Btn_GiftBag = null;
			this.Btn_OnLine?.Dispose();
			this.Btn_OnLine = null;
			this.addGold = null;
		}
	}
}
