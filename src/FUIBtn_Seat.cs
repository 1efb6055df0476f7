/*
 * Wraps the "Btn_Seat" button of the "Room" package, binding its "SeatState" controller, its
 * "name" text field and a nested FUIBtn_Icon for "Playericon". Awake builds the nested wrapper
 * from the child object, and Dispose disposes that wrapper along with this one, so the icon
 * wrapper's lifetime follows the seat's.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIBtn_SeatAwakeSystem : AwakeSystem<FUIBtn_Seat, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_Seat self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_Seat : FUI
	{
		public const string UIPackageName = "Room";
		public const string UIResName = "Btn_Seat";
		public FairyGUI.GButton self;
		public FairyGUI.Controller SeatState;
		public FUIBtn_Icon Playericon;
		public FairyGUI.GTextField name;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIBtn_Seat CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Seat, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIBtn_Seat> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_Seat> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Seat>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Seat, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIBtn_Seat Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Seat, FairyGUI.GObject>(go);
		}

		public static FUIBtn_Seat GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_Seat>(go);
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
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			// The hard cast throws InvalidCastException if go is not a GButton, and this happens
			// before anything is registered in GObjectHelper.
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				SeatState = comp.GetController("SeatState");
				// Created here, so this seat owns it and Dispose below disposes it.
				Playericon = FUIBtn_Icon.Create(comp.GetChild("Playericon"));
				name = (FairyGUI.GTextField)comp.GetChild("name");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();//ui
							
			// Remove runs while self still holds the button; clearing self first would pass null
			// instead.
			GObjectHelper.Remove(self);
			self = null;
			SeatState = null;
			// The nested wrapper is disposed, not just dropped, because Awake created it.
			Playericon.Dispose();
			Playericon = null;
			name = null;
		}
	}
}
