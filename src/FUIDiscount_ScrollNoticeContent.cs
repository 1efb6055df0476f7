/*
 * Wraps the GiftBag scroll-notice content and exposes its text field, named "notcieText" in the
 * package, and its noticeTransition transition. FUIDiscount_ScrollNotice's Awake creates this
 * wrapper from its "TextComponent" child, and that parent's Dispose disposes it. Awake here binds
 * the object, registers it and looks up both children; Dispose removes the registration and clears
 * the references.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDiscount_ScrollNoticeContentAwakeSystem : AwakeSystem<FUIDiscount_ScrollNoticeContent, FairyGUI.GObject>
	{
		public override void Awake(FUIDiscount_ScrollNoticeContent self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDiscount_ScrollNoticeContent : FUI
	{
		public const string UIPackageName = "GiftBag";
		public const string UIResName = "Discount_ScrollNoticeContent";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField notcieText;
		public FairyGUI.Transition noticeTransition;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDiscount_ScrollNoticeContent CreateInstance()
		{
			return ComponentFactory.Create<FUIDiscount_ScrollNoticeContent, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDiscount_ScrollNoticeContent> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDiscount_ScrollNoticeContent> tcs = new ETTaskCompletionSource<FUIDiscount_ScrollNoticeContent>();
			// The callback creates the wrapper and completes the task in one step, so the task
			// result is always an instance on which Awake has already run.
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIDiscount_ScrollNoticeContent, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIDiscount_ScrollNoticeContent Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDiscount_ScrollNoticeContent, FairyGUI.GObject>(go, false);
		}

		public static FUIDiscount_ScrollNoticeContent GetFromPool(FairyGUI.GObject go)
		{
			// A FUIDiscount_ScrollNotice parent has already registered a wrapper for its content
			// object, so a pool lookup on that object returns the parent-owned instance.
			FUIDiscount_ScrollNoticeContent child = GObjectHelper.Get<FUIDiscount_ScrollNoticeContent>(go);
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			// This cast runs after GObject is set, so if it throws, GObject is already assigned
			// but the wrapper is not yet registered.
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				notcieText = (FairyGUI.GTextField)com.GetChild("notcieText");
				// The transition is looked up by name on the same component as the text field.
				// Dispose only clears this reference.
				noticeTransition = com.GetTransition("noticeTransition");
			}
		}
		#endregion

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			// base.Dispose runs before the helper entry is removed. The IsDisposed check above
			// keeps a repeated call from running either step again.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			notcieText = null;
			noticeTransition = null;
		}
	}
}
