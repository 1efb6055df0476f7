/*
 * Binds the GiftBag package's DiscountBox component to an ET component. It caches two spine
 * loaders, two images, a gold graph, three transitions and a nested FUIDiscount_Gold wrapper.
 * Awake is reached through the object system from any creator and fills these fields from the
 * component's named children. Dispose clears them and disposes the nested wrapper, which this
 * component creates and so owns.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDiscountBoxAwakeSystem : AwakeSystem<FUIDiscountBox, FairyGUI.GObject>
	{
		public override void Awake(FUIDiscountBox self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDiscountBox : FUI
	{
		public const string UIPackageName = "GiftBag";
		public const string UIResName = "DiscountBox";

		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D spine;
		public FairyGUI.GGraph gold_effect;
		public FUIDiscount_Gold Gold;
		public FairyGUI.GLoader3D boom_spine;
		public FairyGUI.GImage bg;
		public FairyGUI.GImage top;
		public FairyGUI.Transition tween;
		public FairyGUI.Transition changeScale;
		public FairyGUI.Transition PlayTop;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDiscountBox CreateInstance()
		{
			return ComponentFactory.Create<FUIDiscountBox, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDiscountBox> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDiscountBox> tcs = new ETTaskCompletionSource<FUIDiscountBox>();
			// The task completes inside FairyGUI's callback, once the object exists and Create has
			// run Awake on it; until then the returned ETTask stays pending.
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIDiscountBox, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIDiscountBox Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDiscountBox, FairyGUI.GObject>(go, false);
		}

		public static FUIDiscountBox GetFromPool(FairyGUI.GObject go)
		{
			// Finds the wrapper through the mapping that Awake adds with GObjectHelper.Add; a new
			// wrapper is built only when that lookup gives null.
			FUIDiscountBox child = GObjectHelper.Get<FUIDiscountBox>(go);
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// On a null go, Awake returns before anything is set, so GObject, self and every child
			// field stay null.
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				spine = (FairyGUI.GLoader3D)com.GetChild("spine");
				gold_effect = (FairyGUI.GGraph)com.GetChild("gold_effect");
				// Gold is a separate ET component built with Create, so its own Awake binds and
				// registers the "Gold" child. If that child is absent, Gold's own Awake returns
				// early.
				Gold = FUIDiscount_Gold.Create(com.GetChild("Gold"));
				boom_spine = (FairyGUI.GLoader3D)com.GetChild("boom_spine");
				bg = (FairyGUI.GImage)com.GetChild("bg");
				top = (FairyGUI.GImage)com.GetChild("top");
				tween = com.GetTransition("tween");
				changeScale = com.GetTransition("changeScale");
				PlayTop = com.GetTransition("PlayTop");
			}
		}
		#endregion

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			// The IsDisposed check above makes a second Dispose call return at once, before it
			// reaches fields that are already null.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			spine = null;
			gold_effect = null;
			// Gold is disposed and not just dropped because this component's Awake created it;
			// plain FairyGUI children are only referenced and are set to null.
			Gold.Dispose();
			Gold = null;
			boom_spine = null;
			bg = null;
			top = null;
			tween = null;
			changeScale = null;
			PlayTop = null;
		}
	}
}
