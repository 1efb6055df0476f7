/*
 * Binds the GiftBag package's DiscountGiftBag window to an ET component. It caches the window's
 * list, loaders, text fields, graphs and two buy buttons, plus three nested wrappers:
 * FUIBaseWindow, FUIDiscount_ScrollNotice and FUIFreeGold. The object system calls Awake after
 * ComponentFactory.Create, and Awake registers the wrapper with GObjectHelper before it looks up
 * children by name, so later GetFromPool calls find it. Dispose unregisters the wrapper, disposes
 * the three nested wrappers it created and nulls the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDiscountGiftBagAwakeSystem : AwakeSystem<FUIDiscountGiftBag, FairyGUI.GObject>
	{
		public override void Awake(FUIDiscountGiftBag self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDiscountGiftBag : FUI
	{
		public const string UIPackageName = "GiftBag";
		public const string UIResName = "DiscountGiftBag";

		/// <summary>
		/// Refers to the same component as GObject, typed as GComponent so callers can use it
		/// without casting.
		/// </summary>
		public FairyGUI.GComponent self;
		public FUIBaseWindow BaseWindow;
		public FairyGUI.GList GiftBagList;
		public FairyGUI.GLoader Ratio;
		public FairyGUI.GTextField BaseGold;
		public FairyGUI.GTextField Box_MaxGold;
		public FairyGUI.GTextField Box_MinGold;
		public FairyGUI.GGraph Gold_Icon_Effect;
		public FairyGUI.GLoader Gold_Icon;
		public FairyGUI.GGraph Box_Icon_Effect;
		public FairyGUI.GLoader Box_Icon;
		public FairyGUI.GButton Btn_Buy_Base;
		public FairyGUI.GButton Btn_Buy_Box;
		public FairyGUI.GTextField vip_1;
		public FairyGUI.GTextField vip_2;
		public FUIDiscount_ScrollNotice Notice;
		public FairyGUI.GTextField Times;
		public FUIFreeGold Btn_FreeGold;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// Synchronous path: CreateObject builds the object immediately, and Create runs Awake on
		/// it before the wrapper is returned.
		/// </summary>
		public static FUIDiscountGiftBag CreateInstance()
		{
			return ComponentFactory.Create<FUIDiscountGiftBag, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDiscountGiftBag> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDiscountGiftBag> tcs = new ETTaskCompletionSource<FUIDiscountGiftBag>();
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIDiscountGiftBag, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIDiscountGiftBag Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDiscountGiftBag, FairyGUI.GObject>(go, false);
		}

		public static FUIDiscountGiftBag GetFromPool(FairyGUI.GObject go)
		{
			FUIDiscountGiftBag child = GObjectHelper.Get<FUIDiscountGiftBag>(go);
			if (child == null)child = Create(go);
			// The flag is set both for a reused wrapper and for one created on the line above, so
			// callers cannot tell the two cases apart by it.
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			// Registration comes before the child lookups, so the GObject-to-wrapper mapping
			// exists even if one of the casts below throws.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				// Nested wrappers built with Create get their own Id and run their own Awake. This
				// window owns them and disposes them in Dispose.
				BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				// A named child of a different FairyGUI type makes this cast throw
				// InvalidCastException.
				GiftBagList = (FairyGUI.GList)com.GetChild("GiftBagList");
				Ratio = (FairyGUI.GLoader)com.GetChild("Ratio");
				BaseGold = (FairyGUI.GTextField)com.GetChild("BaseGold");
				Box_MaxGold = (FairyGUI.GTextField)com.GetChild("Box_MaxGold");
				Box_MinGold = (FairyGUI.GTextField)com.GetChild("Box_MinGold");
				Gold_Icon_Effect = (FairyGUI.GGraph)com.GetChild("Gold_Icon_Effect");
				Gold_Icon = (FairyGUI.GLoader)com.GetChild("Gold_Icon");
				Box_Icon_Effect = (FairyGUI.GGraph)com.GetChild("Box_Icon_Effect");
				Box_Icon = (FairyGUI.GLoader)com.GetChild("Box_Icon");
				Btn_Buy_Base = (FairyGUI.GButton)com.GetChild("Btn_Buy_Base");
				Btn_Buy_Box = (FairyGUI.GButton)com.GetChild("Btn_Buy_Box");
				vip_1 = (FairyGUI.GTextField)com.GetChild("vip_1");
				vip_2 = (FairyGUI.GTextField)com.GetChild("vip_2");
				Notice = FUIDiscount_ScrollNotice.Create(com.GetChild("Notice"));
				Times = (FairyGUI.GTextField)com.GetChild("Times");
				Btn_FreeGold = FUIFreeGold.Create(com.GetChild("Btn_FreeGold"));
			}
		}
		#endregion

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			// BaseWindow's own Dispose removes its GObjectHelper mapping for the "BaseWindow"
			// child. Notice and Btn_FreeGold below are handled the same way.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			GiftBagList = null;
			Ratio = null;
			BaseGold = null;
			Box_MaxGold = null;
			Box_MinGold = null;
			Gold_Icon_Effect = null;
			Gold_Icon = null;
			Box_Icon_Effect = null;
			Box_Icon = null;
			Btn_Buy_Base = null;
			Btn_Buy_Box = null;
			vip_1 = null;
			vip_2 = null;
			Notice.Dispose();
			Notice = null;
			Times = null;
			Btn_FreeGold.Dispose();
			Btn_FreeGold = null;
		}
	}
}
