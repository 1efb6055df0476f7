/*
 * Fills the player's own rank panel from a rank reply: the player's info, a top-three badge or a
 * rank number, the score, and the award from ActivityAwardConfig for that rank.
 */
using ETModel;
using FairyGUI;
using static ETHotfix.MessageOpcode;
namespace ETHotfix
{
	/// <summary>
	/// 排行榜排名组件
	/// </summary>
	[ObjectSystem]
	public class Activity_RankSelfComponentAwakeSystem : AwakeSystem<Activity_RankSelfComponent, FUIActivity_RankSelf>
	{
		/// <summary>
		/// Forwards the framework's awake, with its FUIActivity_RankSelf view, to
		/// Activity_RankSelfComponent.Awake.
		/// </summary>
		public override void Awake(Activity_RankSelfComponent self, FUIActivity_RankSelf a)
		{
			self.Awake(a);
		}
	}
	public class Activity_RankSelfComponent : Component
	{
		private FUIActivity_RankSelf rankSelf;
		private FUICommonPlayerItemComponent SelfPlayerItem;

		public void Awake(FUIActivity_RankSelf self)
		{
			rankSelf = self;
			SelfPlayerItem = FUICommonPlayerItemComponent.GetFromPool(rankSelf.PlayerItem.self, this);
		}
		public void SetData(MH2C_Rank_Info info)
		{
			SelfPlayerItem.SetPlayerInfo(UserInfoComponent.Instance.UserInfo);
			// A SelfRank of 0 means unranked and shows "-". Ranks 1–3 use badge pages 0–2. Higher
			// ranks use page 3 with the number, so rank 7 shows "7".
			if (info.SelfRank != 0)
			{
				if (info.SelfRank < 4)
				{
					// 排名前三的显示
					rankSelf.rankControl.selectedIndex = info.SelfRank - 1;
				}
				else
				{
					rankSelf.rankControl.selectedIndex = 3;
					rankSelf.rank.text = info.SelfRank.ToString();
				}
			}
			else
			{
				rankSelf.rankControl.selectedIndex = 3;
				rankSelf.rank.text = "-";
			}
			GoldHelper.SetGold(rankSelf.Gold.title, info.SelfScore);
			// The award is looked up by rank id only for ranks 1 to 30. Any other rank shows 0.
			if (info.SelfRank > 0 && info.SelfRank <= 30)
			{
				IConfig config = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(ActivityAwardConfig), info.SelfRank);
				GoldHelper.SetGold(rankSelf.Award.title, (config as ActivityAwardConfig).award);
			}
			else
			{
				GoldHelper.SetGold(rankSelf.Award.title, 0);
			}

		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
		}
	}

}
