/*
 * Wraps the GiftBag scrolling-notice strip: a background loader, a group, and a nested
 * FUIDiscount_ScrollNoticeContent that holds the text and its transition. FUIDiscountGiftBag
 * creates and disposes one of these from its "Notice" child. This wrapper in turn creates and
 * disposes its content wrapper, so disposal passes from window to strip to content.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDiscount_ScrollNoticeAwakeSystem : AwakeSystem<FUIDiscount_ScrollNotice, FairyGUI.GObject>
	{
		public override void Awake(FUIDiscount_ScrollNotice self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDiscount_ScrollNotice : FUI
	{
		public const string UIPackageName = "GiftBag";
		public const string UIResName = "Discount_ScrollNotice";

		public FairyGUI.GComponent self;
		public FairyGUI.GLoader bg;
		public FUIDiscount_ScrollNoticeContent TextComponent;
		public FairyGUI.GGroup center;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDiscount_ScrollNotice CreateInstance()
		{
			return ComponentFactory.Create<FUIDiscount_ScrollNotice, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDiscount_ScrollNotice> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDiscount_ScrollNotice> tcs = new ETTaskCompletionSource<FUIDiscount_ScrollNotice>();
			// Both the synchronous and asynchronous paths end in the same ComponentFactory.Create
			// call, so an instance from either one runs the same Awake.
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIDiscount_ScrollNotice, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIDiscount_ScrollNotice Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDiscount_ScrollNotice, FairyGUI.GObject>(go, false);
		}

		public static FUIDiscount_ScrollNotice GetFromPool(FairyGUI.GObject go)
		{
			// Each GObject maps to at most one wrapper through GObjectHelper, and this lookup
			// depends on that.
			FUIDiscount_ScrollNotice child = GObjectHelper.Get<FUIDiscount_ScrollNotice>(go);
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			// Any GComponent, including subclasses such as GButton, passes this cast; any other
			// GObject throws.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				bg = (FairyGUI.GLoader)com.GetChild("bg");
				// The content wrapper is built with Create, so it registers its own
				// "TextComponent" object in GObjectHelper during its own Awake.
				TextComponent = FUIDiscount_ScrollNoticeContent.Create(com.GetChild("TextComponent"));
				center = (FairyGUI.GGroup)com.GetChild("center");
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
			bg = null;
			// Disposing the content wrapper runs its Dispose, which removes that wrapper's own
			// GObjectHelper entry before the reference is cleared here.
			TextComponent.Dispose();
			TextComponent = null;
			center = null;
		}
	}
}
