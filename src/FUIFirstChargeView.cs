/*
 * Binds the GiftBag FirstChargeView component to an ET component. It caches a select button, a tip
 * text field and group, and close and buy buttons. Awake fills these from the component's named
 * children after it registers the wrapper in GObjectHelper. Dispose unregisters the wrapper and
 * clears each reference; this view has no nested wrappers to dispose.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFirstChargeViewAwakeSystem : AwakeSystem<FUIFirstChargeView, FairyGUI.GObject>
	{
		public override void Awake(FUIFirstChargeView self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFirstChargeView : FUI
	{
		public const string UIPackageName = "GiftBag";
		public const string UIResName = "FirstChargeView";

		public FairyGUI.GComponent self;
		public FairyGUI.GButton Btn_Select;
		public FairyGUI.GTextField notip;
		public FairyGUI.GGroup Tip;
		public FairyGUI.GButton closeButton;
		public FairyGUI.GButton buyButton;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFirstChargeView CreateInstance()
		{
			return ComponentFactory.Create<FUIFirstChargeView, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIFirstChargeView> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFirstChargeView> tcs = new ETTaskCompletionSource<FUIFirstChargeView>();
			// FairyGUI calls this lambda with the finished object; the wrapper built in it becomes
			// the task's result.
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIFirstChargeView, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIFirstChargeView Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIFirstChargeView, FairyGUI.GObject>(go, false);
		}

		public static FUIFirstChargeView GetFromPool(FairyGUI.GObject go)
		{
			// A found wrapper skips Create entirely, so its Awake is not run again and its cached
			// child fields are kept as they are.
			FUIFirstChargeView child = GObjectHelper.Get<FUIFirstChargeView>(go);
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null go leaves the component created but unbound, with every button and text field
			// null.
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				// Each child is found by its name in the package. A child of another type with the
				// same name makes the cast throw InvalidCastException.
				Btn_Select = (FairyGUI.GButton)com.GetChild("Btn_Select");
				notip = (FairyGUI.GTextField)com.GetChild("notip");
				Tip = (FairyGUI.GGroup)com.GetChild("Tip");
				closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
				buyButton = (FairyGUI.GButton)com.GetChild("buyButton");
			}
		}
		#endregion

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			// The references cleared below are FairyGUI objects that this wrapper only looked up,
			// so they are set to null and not disposed.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			Btn_Select = null;
			notip = null;
			Tip = null;
			closeButton = null;
			buyButton = null;
		}
	}
}
