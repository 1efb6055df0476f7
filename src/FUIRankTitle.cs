/*
 * Wraps the "RankTitle" component of the "Rank" package and binds only its "rankTypeControl"
 * controller; FUIRank creates one for its "RankTitle" child and disposes it along with itself.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIRankTitleAwakeSystem : AwakeSystem<FUIRankTitle, FairyGUI.GObject>
	{
		public override void Awake(FUIRankTitle self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIRankTitle : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "RankTitle";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller rankTypeControl;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIRankTitle CreateInstance()
		{
			return ComponentFactory.Create<FUIRankTitle, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIRankTitle> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIRankTitle> tcs = new ETModel.ETTaskCompletionSource<FUIRankTitle>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIRankTitle, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIRankTitle Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIRankTitle, FairyGUI.GObject>(go);
		}

		public static FUIRankTitle GetFromPool(FairyGUI.GObject go)
		{
			// A hit returns the wrapper Awake registered for go; a miss builds a new one through
			// Create.
			var ui = GObjectHelper.Get<FUIRankTitle>(go);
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
			
			// Throws InvalidCastException if go is not a GComponent.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				// This controller is fetched from this component, separate from the one of the
				// same name that FUIRank fetches from its own component.
				rankTypeControl = comp.GetController("rankTypeControl");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();//ui
							
			// Unregisters the object from GObjectHelper, so a later GetFromPool for it builds a
			// fresh wrapper instead of returning this disposed one.
			GObjectHelper.Remove(self);
			self = null;
			rankTypeControl = null;
		}
	}
}
