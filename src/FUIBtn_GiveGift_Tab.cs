/*
 * Wraps a FairyGUI button from the GiveGift package in an ET component and exposes the button's
 * RedDotControl controller. The object system sends the framework's Awake call to the instance
 * Awake. That method binds the GObject, registers the wrapper in GObjectHelper and looks up the
 * controller. Every static creator, and GetFromPool when it finds nothing, ends in
 * ComponentFactory.Create, and Dispose removes the registration.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_GiveGift_TabAwakeSystem : AwakeSystem<FUIBtn_GiveGift_Tab, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_GiveGift_Tab self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_GiveGift_Tab : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Btn_GiveGift_Tab";

		/// <summary>
		/// After Awake this is the same object as GObject, typed as a button; the cast in Awake
		/// throws InvalidCastException when the passed object is not a GButton.
		/// </summary>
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

		public static FUIBtn_GiveGift_Tab CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_GiveGift_Tab, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIBtn_GiveGift_Tab> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_GiveGift_Tab> tcs = new ETTaskCompletionSource<FUIBtn_GiveGift_Tab>();
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIBtn_GiveGift_Tab, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIBtn_GiveGift_Tab Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_GiveGift_Tab, FairyGUI.GObject>(go, false);
		}

		/// <summary>
		/// Returns the wrapper already registered for go, so a GObject that is seen again gets the
		/// same wrapper and not a second one. Only when none is registered does it create one, and
		/// either way the result is flagged as pool-owned.
		/// </summary>
		public static FUIBtn_GiveGift_Tab GetFromPool(FairyGUI.GObject go)
		{
			FUIBtn_GiveGift_Tab child = GObjectHelper.Get<FUIBtn_GiveGift_Tab>(go);
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			// Only a null, empty or whitespace Name is replaced: with Id 1005, a blank Name
			// becomes "1005" and a Name of "tab" is kept.
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				RedDotControl = com.GetController("RedDotControl");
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
			RedDotControl = null;
		}
	}
}
