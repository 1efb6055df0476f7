/*
 * Pooled component behind one activity tab in the rank tab list. SetData stores the activity,
 * shows its name and time, and names the tab "Time_Type". Activity_RankComponent compares that
 * name to ignore repeat clicks. When the tab receives "onChanged", it asks FUIActivityComponent to
 * request that activity's rank with isquest true.
 */
using System;
using ETModel;
using FairyGUI;
using static ETHotfix.MessageOpcode;
namespace ETHotfix
{
	/// <summary>
	/// 排行榜左边活动按钮组件
	/// </summary>
	[ObjectSystem]
	public class FUIItem_ActivityRankButtonComponentAwakeSystem : AwakeSystem<FUIItem_ActivityRankButtonComponent>
	{
		/// <summary>
		/// Forwards the framework's awake to FUIItem_ActivityRankButtonComponent.Awake.
		/// </summary>
		public override void Awake(FUIItem_ActivityRankButtonComponent self)
		{
			self.Awake();
		}
	}
	public class FUIItem_ActivityRankButtonComponent : ItemPoolComponent<FUIItem_ActivityRankButtonComponent>
	{
		private FUIItem_Activity_Rank_Tab Item_WealTab;
		private RankActivityType type;
		public void Awake()
		{
			Item_WealTab = this.GetParent<FUIItem_Activity_Rank_Tab>();
			Item_WealTab.self.onChanged.Add(OnClickItem);
			type = new RankActivityType();
		}

		/// <summary>
		/// Wraps the list's GObject in a pooled tab view and sets its parent before taking the
		/// pooled component attached to it.
		/// </summary>
		public static FUIItem_ActivityRankButtonComponent GetFromPool(GObject gObject, Component parent)
		{
			FUIItem_Activity_Rank_Tab FUIItem_Activity_Rank_Tab = FUIItem_Activity_Rank_Tab.GetFromPool(gObject);
			FUIItem_Activity_Rank_Tab.Parent = parent;
			return GetFromPool(FUIItem_Activity_Rank_Tab);
		}

		public void SetData(RankActivityType type)
		{
			this.type = type;
			Item_WealTab.NameText.text = RankLanguageId.GetActivityName(type.Type) + "\n" + type.Time;
			Item_WealTab.Name = type.Time + "_" + type.Type.ToString();

		}

		private void OnClickItem()
		{
			Game.Scene.GetComponent<FUIActivityComponent>().RequestActivityRank(type, true);

		}
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
		}
	}
}
