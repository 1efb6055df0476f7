/*
 * Wraps the "Rank" component of the "Rank" package: a "rankTypeControl" controller, the "RankList"
 * GList, three update-time text fields, and wrappers for a base window, four FUIBtn_Tab_Left tabs,
 * a RankTitle, a RankSelf, a free-gold button and a Rank_JpSelect panel. Awake fetches plain
 * children by name and builds a child wrapper for each composite child. Dispose releases the
 * wrappers it built and only clears the references to plain FairyGUI objects, which it did not
 * create.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	public sealed class FUIRank : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "Rank";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller rankTypeControl;
		public FUIBaseWindow baseWindow;
		public FUIBtn_Tab_Left RickRankButton;
		public FUIBtn_Tab_Left TotalWinButton;
		public FUIBtn_Tab_Left WeekButton;
		public FUIBtn_Tab_Left MonthButton;
		// 排行榜列表
		public FairyGUI.GList RankList;
		public FUIRankTitle RankTitle;
		public FUIRankSelf RankSelf;
		public FairyGUI.GTextField updateTime;
		public FairyGUI.GTextField updateTime1;
		public FairyGUI.GTextField updateTime2;
		public FUIFreeGold Btn_FreeGold;
		public FUIRank_JpSelect Rank_JpSelect;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIRank CreateInstance()
		{
			return ComponentFactory.Create<FUIRank, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIRank> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIRank> tcs = new ETModel.ETTaskCompletionSource<FUIRank>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIRank, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIRank Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIRank, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// Looks up the wrapper GObjectHelper holds for go and creates one only on a miss;
		/// isFromFGUIPool is set true in both cases.
		/// </summary>
		public static FUIRank GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIRank>(go);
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
			
			// Throws InvalidCastException when go is not a GComponent, and nothing has been
			// registered in GObjectHelper at that point.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				rankTypeControl = comp.GetController("rankTypeControl");
				baseWindow = FUIBaseWindow.Create(comp.GetChild("baseWindow"));
				RickRankButton = FUIBtn_Tab_Left.Create(comp.GetChild("RickRankButton"));
				TotalWinButton = FUIBtn_Tab_Left.Create(comp.GetChild("TotalWinButton"));
				WeekButton = FUIBtn_Tab_Left.Create(comp.GetChild("WeekButton"));
				MonthButton = FUIBtn_Tab_Left.Create(comp.GetChild("MonthButton"));
				// RankList is kept as a plain GList; Dispose only drops this reference and does
				// not touch its items.
				RankList = (FairyGUI.GList)comp.GetChild("RankList");
				RankTitle = FUIRankTitle.Create(comp.GetChild("RankTitle"));
				RankSelf = FUIRankSelf.Create(comp.GetChild("RankSelf"));
				updateTime = (FairyGUI.GTextField)comp.GetChild("updateTime");
				updateTime1 = (FairyGUI.GTextField)comp.GetChild("updateTime1");
				updateTime2 = (FairyGUI.GTextField)comp.GetChild("updateTime2");
				Btn_FreeGold = FUIFreeGold.Create(comp.GetChild("Btn_FreeGold"));
				Rank_JpSelect = FUIRank_JpSelect.Create(comp.GetChild("Rank_JpSelect"));
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();//ui
							
			// Remove needs the self reference, so it comes before self is cleared.
			GObjectHelper.Remove(self);
			self = null;
			rankTypeControl = null;
			// Each wrapper built in Awake is disposed here before its reference is dropped; plain
			// FairyGUI children are only set to null.
			baseWindow.Dispose();
			baseWindow = null;
			RickRankButton.Dispose();
			RickRankButton = null;
			TotalWinButton.Dispose();
			TotalWinButton = null;
			WeekButton.Dispose();
			WeekButton = null;
			MonthButton.Dispose();
			MonthButton = null;
			RankList = null;
			RankTitle.Dispose();
			RankTitle = null;
			RankSelf.Dispose();
			RankSelf = null;
			updateTime = null;
			updateTime1 = null;
			updateTime2 = null;
			Btn_FreeGold.Dispose();
			Btn_FreeGold = null;
			Rank_JpSelect.Dispose();
			Rank_JpSelect = null;
		}
	}
}
