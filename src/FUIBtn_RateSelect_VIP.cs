/*
 * Wraps the "Btn_RateSelect_VIP" button of the "Room" package and exposes its "GameType"
 * controller. Objects come from FairyGUI synchronously or asynchronously, or from a caller, and go
 * through ComponentFactory to Awake. They stay tracked in GObjectHelper from Awake until Dispose.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIBtn_RateSelect_VIPAwakeSystem : AwakeSystem<FUIBtn_RateSelect_VIP, FairyGUI.GObject>
	{
		/// <summary>
		/// Passes the creation argument through to the instance Awake, where all field binding
		/// happens.
		/// </summary>
		public override void Awake(FUIBtn_RateSelect_VIP self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_RateSelect_VIP : FUI
	{
		public const string UIPackageName = "Room";
		public const string UIResName = "Btn_RateSelect_VIP";
		public FairyGUI.GButton self;
		public FairyGUI.Controller GameType;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIBtn_RateSelect_VIP CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_RateSelect_VIP, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIBtn_RateSelect_VIP> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_RateSelect_VIP> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_RateSelect_VIP>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_RateSelect_VIP, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIBtn_RateSelect_VIP Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_RateSelect_VIP, FairyGUI.GObject>(go);
		}

		public static FUIBtn_RateSelect_VIP GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_RateSelect_VIP>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		/// <summary>
		/// A null go returns before GObject, Name or any field is set. Name falls back to the Id
		/// text only when blank, so Id 42 gives "42" while a name set earlier is kept.
		/// </summary>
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
			
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				// GetController returns null when the component has no controller by this name.
				GameType = comp.GetController("GameType");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();//ui
							
			GObjectHelper.Remove(self);
			self = null;
			GameType = null;
		}
	}
}
