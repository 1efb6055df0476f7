/*
 * Wraps the "RankSelf" component of the "Rank" package. It binds two controllers,
 * "rankTypeControl" and "rankControl", text fields for rank, rate and time, a "GameIcon" loader,
 * two FUICommonPlayerItem wrappers and a FUIRankItem_Gold for "Gold". Awake binds all of these
 * from the component by name, and Dispose disposes the three wrappers it created before dropping
 * the rest. FUIRank builds one of these for its own "RankSelf" child.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIRankSelfAwakeSystem : AwakeSystem<FUIRankSelf, FairyGUI.GObject>
	{
		public override void Awake(FUIRankSelf self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIRankSelf : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "RankSelf";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller rankTypeControl;
		public FairyGUI.Controller rankControl;
		public FairyGUI.GTextField rank;
		public FUICommonPlayerItem PlayerItem;
		public FUICommonPlayerItem PlayerItem_1;
		public FUIRankItem_Gold Gold;
		public FairyGUI.GLoader GameIcon;
		public FairyGUI.GTextField Rate;
		public FairyGUI.GTextField Time;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIRankSelf CreateInstance()
		{
			return ComponentFactory.Create<FUIRankSelf, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIRankSelf> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIRankSelf> tcs = new ETModel.ETTaskCompletionSource<FUIRankSelf>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIRankSelf, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIRankSelf Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIRankSelf, FairyGUI.GObject>(go);
		}

		public static FUIRankSelf GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIRankSelf>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		/// <summary>
		/// Binding order is GObject and Name first, then the GObjectHelper registration, then the
		/// children; GetFromPool can find this wrapper only after the registration step.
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
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				rankTypeControl = comp.GetController("rankTypeControl");
				rankControl = comp.GetController("rankControl");
				rank = (FairyGUI.GTextField)comp.GetChild("rank");
				// PlayerItem and PlayerItem_1 are two separate wrappers over two distinct child
				// objects, and Dispose disposes each one on its own.
				PlayerItem = FUICommonPlayerItem.Create(comp.GetChild("PlayerItem"));
				PlayerItem_1 = FUICommonPlayerItem.Create(comp.GetChild("PlayerItem_1"));
				// Gold is a FUIRankItem_Gold, so its "title" text is reached through Gold.title.
				Gold = FUIRankItem_Gold.Create(comp.GetChild("Gold"));
				GameIcon = (FairyGUI.GLoader)comp.GetChild("GameIcon");
				Rate = (FairyGUI.GTextField)comp.GetChild("Rate");
				Time = (FairyGUI.GTextField)comp.GetChild("Time");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			// The IsDisposed check above makes repeated calls a no-op, so child wrappers are
			// disposed at most once through this path.
			base.Dispose();//ui
							
			GObjectHelper.Remove(self);
			self = null;
			rankTypeControl = null;
			rankControl = null;
			rank = null;
			PlayerItem.Dispose();
			PlayerItem = null;
			PlayerItem_1.Dispose();
			PlayerItem_1 = null;
			Gold.Dispose();
			Gold = null;
			GameIcon = null;
			Rate = null;
			Time = null;
		}
	}
}
