/*
 * Wraps the GiftBag Discount_Gold component and exposes its GoldNum text field. FUIDiscountBox
 * builds one from its "Gold" child and disposes it. It can also be created on its own through
 * CreateInstance or CreateInstanceAsync. Awake binds and registers the GObject, and Dispose
 * unregisters it and clears the field.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDiscount_GoldAwakeSystem : AwakeSystem<FUIDiscount_Gold, FairyGUI.GObject>
	{
		public override void Awake(FUIDiscount_Gold self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDiscount_Gold : FUI
	{
		public const string UIPackageName = "GiftBag";
		public const string UIResName = "Discount_Gold";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField GoldNum;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDiscount_Gold CreateInstance()
		{
			return ComponentFactory.Create<FUIDiscount_Gold, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDiscount_Gold> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDiscount_Gold> tcs = new ETTaskCompletionSource<FUIDiscount_Gold>();
			// The lambda runs when FairyGUI delivers the object. Create then runs Awake, and only
			// after that does SetResult hand the bound wrapper to whoever awaits the task.
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIDiscount_Gold, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIDiscount_Gold Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDiscount_Gold, FairyGUI.GObject>(go, false);
		}

		public static FUIDiscount_Gold GetFromPool(FairyGUI.GObject go)
		{
			// A wrapper already bound to go is reused, so FUIDiscountBox and a later pool lookup
			// on the same "Gold" child share one instance.
			FUIDiscount_Gold child = GObjectHelper.Get<FUIDiscount_Gold>(go);
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			// A Name set before Awake is kept; the Id is used only when Name is null or
			// whitespace.
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				GoldNum = (FairyGUI.GTextField)com.GetChild("GoldNum");
			}
		}
		#endregion

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			// The base dispose runs first, then the GObjectHelper entry for self is removed, so a
			// later GetFromPool on the same object creates a new wrapper.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			GoldNum = null;
		}
	}
}
