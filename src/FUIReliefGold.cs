/*
 * Wraps the "ReliefGold" component of the "ReliefGold" package: a "CanGetControl" controller, a
 * nested FUIBaseWindow for "BaseWindow", the "Gold", "Tip" and "RemainedNum" text fields and a
 * "Btn_Get" button. It follows the same path as the other wrappers here: it is created through
 * ComponentFactory, bound in Awake, looked up through GObjectHelper, and unregistered and cleared
 * in Dispose.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIReliefGoldAwakeSystem : AwakeSystem<FUIReliefGold, FairyGUI.GObject>
	{
		public override void Awake(FUIReliefGold self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIReliefGold : FUI
	{
		public const string UIPackageName = "ReliefGold";
		public const string UIResName = "ReliefGold";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller CanGetControl;
		public FUIBaseWindow BaseWindow;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GTextField Tip;
		public FairyGUI.GTextField RemainedNum;
		public FairyGUI.GButton Btn_Get;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIReliefGold CreateInstance()
		{
			return ComponentFactory.Create<FUIReliefGold, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIReliefGold> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIReliefGold> tcs = new ETModel.ETTaskCompletionSource<FUIReliefGold>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIReliefGold, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIReliefGold Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIReliefGold, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// Sets isFromFGUIPool on whatever wrapper it returns, whether found or newly created.
		/// </summary>
		public static FUIReliefGold GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIReliefGold>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			// Name is kept when it is already set; only a blank one becomes the Id text.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				CanGetControl = comp.GetController("CanGetControl");
				// BaseWindow is the only child wrapped in its own FUI type, so it is the only one
				// that Dispose disposes rather than only clearing.
				BaseWindow = FUIBaseWindow.Create(comp.GetChild("BaseWindow"));
				Gold = (FairyGUI.GTextField)comp.GetChild("Gold");
				Tip = (FairyGUI.GTextField)comp.GetChild("Tip");
				RemainedNum = (FairyGUI.GTextField)comp.GetChild("RemainedNum");
				// The cast throws InvalidCastException if "Btn_Get" exists but is not a button; a
				// missing child just yields null.
				Btn_Get = (FairyGUI.GButton)comp.GetChild("Btn_Get");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();//ui
							
			// Remove takes self, so it has to run before self is set to null.
			GObjectHelper.Remove(self);
			self = null;
			CanGetControl = null;
			BaseWindow.Dispose();
			BaseWindow = null;
			Gold = null;
			Tip = null;
			RemainedNum = null;
			Btn_Get = null;
		}
	}
}
