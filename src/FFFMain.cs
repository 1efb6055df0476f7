/*
 * Wraps the "FFFMain" screen of the Slots_FFF@FFFGame package: its Bg controller plus six child
 * panels (gold and shop, center, room info, in-game menu, bottom menu and dropped goods), each
 * wrapped through its own type's Create. Instances come from CreateInstance, CreateInstanceAsync,
 * Create or GetFromPool, and all of these end in ComponentFactory and then Awake(go). Awake
 * registers the wrapper with GObjectHelper and builds the children. Dispose unregisters it and
 * disposes every child wrapper it built.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFFMainAwakeSystem : AwakeSystem<FUIFFFMain, GObject>
	{
		public override void Awake(FUIFFFMain self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFFMain : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFFMain";
		public GComponent self;
		public Controller Bg;
		public FUIGoldAndShop GoldAndShop;
		public FUIFFF_Center Center;
		public FUIRoom_ID RoomInfo;
		public FUIInGameTool Menu;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FUISlots_DropGoods DropGoods;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFFMain CreateInstance() => (FUIFFFMain) ComponentFactory.Create<FUIFFFMain, GObject>(CreateGObject());
		public static ETTask<FUIFFFMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFFMain> tcs = new ETTaskCompletionSource<FUIFFFMain>();
			CreateGObjectAsync(go =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIFFFMain, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFFMain Create(GObject go)
		{
			return (FUIFFFMain) ComponentFactory.Create<FUIFFFMain, GObject>(go);
		}
		public static FUIFFFMain GetFromPool(GObject go)
		{
			FUIFFFMain p = GObjectHelper.Get<FUIFFFMain>(go);
			if(p==null)
			{
				p = Create(go);
			}
			p.isFromFGUIPool = true;
			return p;
		}
		public void Awake(GObject go)
		{
			if(go==null) return;
			this.GObject = go;
			
			// 若没有设定 Name，则使用 Id 作为 Name
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
			
			// The cast requires go to be a GComponent. Any other GObject throws
			// InvalidCastException here, after GObject and Name have already been set.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				Bg = com.GetController("Bg");
				GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
				// Center is an FUIFFF_Center, which in turn wraps the MainScroll child and the
				// lamp and line groups.
				Center = FUIFFF_Center.Create(com.GetChild("Center"));
				RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));
				Menu = FUIInGameTool.Create(com.GetChild("Menu"));
				Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));
				DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			self = null;
			// Only the reference to the controller is dropped; the controller itself is not
			// disposed here, unlike the child wrappers below.
			Bg = null;
			GoldAndShop.Dispose();
			GoldAndShop = null;
			Center.Dispose();
			Center = null;
			RoomInfo.Dispose();
			RoomInfo = null;
			Menu.Dispose();
			Menu = null;
			Slots_BottomMenu.Dispose();
			Slots_BottomMenu = null;
			DropGoods.Dispose();
			DropGoods = null;
		}
	}
}
