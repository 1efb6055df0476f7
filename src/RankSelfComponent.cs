/*
 * Fills the viewer's own rank row under the list. The awake system passes the FUIRankSelf view in,
 * and two pooled player-item helpers are bound to its two player slots. SetData uses the first
 * slot for coin and total-win ranks and the second for weekly and monthly win ranks, which also
 * show game icon, multiplier and win time.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class RankSelfComponentAwakeSystem : AwakeSystem<RankSelfComponent, FUIRankSelf>
	{
		public override void Awake(RankSelfComponent self, FUIRankSelf a)
		{
			self.Awake(a);
		}
	}

	public class RankSelfComponent : Component
	{
		private FUIRankSelf rankSelf;

		private FUICommonPlayerItemComponent SelfPlayerItem_1;
		private FUICommonPlayerItemComponent SelfPlayerItem_2;
		public void Awake(FUIRankSelf self)
		{
			rankSelf = self;

			SelfPlayerItem_1 = FUICommonPlayerItemComponent.GetFromPool(rankSelf.PlayerItem.self, this);
			SelfPlayerItem_2 = FUICommonPlayerItemComponent.GetFromPool(rankSelf.PlayerItem_1.self, this);
		}

		public void SetData(MH2C_Rank_Info info, EOpenRankType rankType)
		{
			switch (rankType)
			{
				case EOpenRankType.RichRank:
				case EOpenRankType.TotalWinRank:
				{
					SelfPlayerItem_1.SetPlayerInfo(UserInfoComponent.Instance.UserInfo);

					// SelfRank 0 means unranked: page 3 with a dash and no amount.
					if (info.SelfRank == 0)
					{
						rankSelf.rankControl.selectedIndex = 3;
						rankSelf.Gold.Visible = false;
						rankSelf.rank.text = "-";
					}
					else
					{
						// Ranks 1 to 3 map to controller pages 0 to 2; e.g. rank 2 selects page 1,
						// while rank 7 selects page 3 and writes "7" into the text.
						if (info.SelfRank < 4)
						{
							rankSelf.rankControl.selectedIndex = info.SelfRank - 1;
						}
						else
						{
							rankSelf.rankControl.selectedIndex = 3;
							rankSelf.rank.text = info.SelfRank.ToString();
						}

						if (info.SelfScore == 0)
						{
							rankSelf.Gold.Visible = false;
						}
						else
						{
							rankSelf.Gold.Visible = true;
							// Abbreviated amounts here, comma-separated ones in the win ranks
							// below.
							rankSelf.Gold.title.text = info.SelfScore.ToAbbreviationNumber(true);
						}
					}
				}
				break;
				case EOpenRankType.WeekWinRank:
				case EOpenRankType.MonthWinRank:
				{
					SelfPlayerItem_2.SetPlayerInfo(UserInfoComponent.Instance.UserInfo);

					if (info.SelfRank == 0)
					{
						rankSelf.rankControl.selectedIndex = 3;
						rankSelf.Time.text = "--";
						rankSelf.rank.text = "-";
						rankSelf.GameIcon.url = "";
						rankSelf.Gold.Visible = false;
						rankSelf.Rate.text = "";
					}
					else
					{
						if (info.SelfRank < 4)
						{
							rankSelf.rankControl.selectedIndex = info.SelfRank - 1;
						}
						else
						{
							rankSelf.rankControl.selectedIndex = 3;
							rankSelf.rank.text = info.SelfRank.ToString();
						}

						// The icon URL is the package path plus the EServerGameId enum name of
						// info.GameId.
						rankSelf.GameIcon.url = "ui://Common_NoCompression/" + ((EServerGameId)info.GameId).ToString();

						if (info.SelfScore == 0)
						{
							rankSelf.Gold.Visible = false;
						}
						else
						{
							rankSelf.Gold.Visible = true;
							rankSelf.Gold.title.text = info.SelfScore.ToCommasNumber();
						}

						if (info.SelfOdds == 0)
						{
							rankSelf.Rate.text = "";
						}
						else
						{
							// Odds of 0 hide the multiplier; e.g. odds 25 show "x25".
							rankSelf.Rate.text = "x" + info.SelfOdds.ToString();
						}

						// Win time of the viewer's entry, formatted from ticks by
						// RankHelper.GetTime.
						rankSelf.Time.text = RankHelper.GetTime(info.SelfTimeStamp);
					}
				}
				break;
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
		}
	}
}
