/*
 * Wraps the GiftBag Item_Discount button and exposes its RedDotControl controller, in the same
 * shape as FUIBtn_GiveGift_Tab but from a different package. Awake binds the button, registers it
 * with GObjectHelper and reads the controller. Dispose unregisters the button and clears both
 * references.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_DiscountAwakeSystem : AwakeSystem<FUIItem_Discount, FairyGUI.GObject>
	{
		public override void Awake(FUIItem_Discount self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Discount : FUI
	{
		public const string UIPackageName = "GiftBag";
		public const string UIResName = "Item_Discount";

		public FairyGUI.GButton self;
		public FairyGUI.Controller RedDotControl;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Discount CreateInstance()
		{
			// Builds the button from the package by name and binds it through Create in a single
			// call.
			return ComponentFactory.Create<FUIItem_Discount, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_Discount> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Discount> tcs = new ETTaskCompletionSource<FUIItem_Discount>();
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIItem_Discount, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIItem_Discount Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_Discount, FairyGUI.GObject>(go, false);
		}

		public static FUIItem_Discount GetFromPool(FairyGUI.GObject go)
		{
			FUIItem_Discount child = GObjectHelper.Get<FUIItem_Discount>(go);
			// For a button already seen, the registered wrapper is returned and no new one is
			// built.
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			// The passed object must be a GButton; any other type throws InvalidCastException
			// here.
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				// A GButton is a GComponent, so asCom is not null on this path and the controller
				// lookup always runs.
				RedDotControl = com.GetController("RedDotControl");
			}
		}
		#endregion

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			// Cleanup runs only once, because of the IsDisposed check above.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			RedDotControl = null;
		}
	}
}
