/*
 * Pooled component that draws one row of the compressed rank list. The row index decides the rank
 * label, the player slot and the award.
 */
using ETModel;
using FairyGUI;
using static ETHotfix.MessageOpcode;
namespace ETHotfix
{
	/// <summary>
	/// 排行榜奖励item组件
	/// </summary>
	[ObjectSystem]
	public class FUIItem_ActivityRankComponentAwakeSystem : AwakeSystem<FUIItem_ActivityRankComponent>
	{
		/// <summary>
		/// Forwards the framework's awake to FUIItem_ActivityRankComponent.Awake.
		/// </summary>
		public override void Awake(FUIItem_ActivityRankComponent self)
		{
			self.Awake();
		}
	}
	public class FUIItem_ActivityRankComponent : ItemPoolComponent<FUIItem_ActivityRankComponent>
	{
		private FUIItem_ActivityRank item;
		private FUICommonPlayerItemComponent playerItem_1;
		private FUICommonPlayerItemComponent playerItem_2;
		public void Awake()
		{
			item = this.GetParent<FUIItem_ActivityRank>();
			playerItem_1 = FUICommonPlayerItemComponent.GetFromPool(item.PlayerItem_1.self, this);
			playerItem_2 = FUICommonPlayerItemComponent.GetFromPool(item.PlayerItem_2.self, this);
		}

		public static FUIItem_ActivityRankComponent GetFromPool(GObject gObject, Component parent)
		{
			FUIItem_ActivityRank FUIItem_ActivityRank = FUIItem_ActivityRank.GetFromPool(gObject);
			FUIItem_ActivityRank.Parent = parent;
			return GetFromPool(FUIItem_ActivityRank);
		}

		/// <summary>
		/// Rows 0–2 get badges and use playerItem_1. Rows 3–4 show their number and use
		/// playerItem_2. In both cases the award id is rank + 1.
		/// </summary>
		public void SetData(M_RankItem info, int rank , GList gList)
		{
			if (rank < 5)
			{
				IConfig config = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(ActivityAwardConfig), rank + 1);
				item.rankControl.selectedIndex = rank < 3 ? rank : 3;
				item.rank.text = (rank + 1).ToString();
				if (rank < 3)
				{
					playerItem_1.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, gList);
				}
				else
				{
					playerItem_2.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, gList);
				}
				GoldHelper.SetGold(item.Award.title, (config as ActivityAwardConfig).award);
			}
			else
			{
				// Rows from 5 up stand for five ranks each. Example: row 6 gives index (6-5)*5 =
				// 5, the label "11~15" and award id 15.
				int index = (rank - 5) * 5;
				IConfig config = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(ActivityAwardConfig), index + 10);

				item.rankControl.selectedIndex = 3;
				item.rank.text = (index + 6).ToString() + "~" + (index + 10).ToString();
				playerItem_2.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, gList);
				GoldHelper.SetGold(item.Award.title, (config as ActivityAwardConfig).award);
			}
			GoldHelper.SetGold(item.Gold.title, info.Score);
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			// The two player items belong to this row, so they are disposed with it.
			playerItem_1.Dispose();
			playerItem_1 = null;
			playerItem_2.Dispose();
			playerItem_2 = null;
		}
	}
}
