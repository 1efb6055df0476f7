// Stand-in for the game server: what playing and buying add to an account, and how the client is told.
// Every bet taken (GameServer.TakeBet) gives as much level experience as the gold bet; the levels are
// the client's PlayerLevelConfig, and a level crossed is pushed as the level reward (RewardSourceType.Lv,
// Reason.Value2 the new level). The novice period (IsNewPlayer) ends at the level the client's
// PlayerLevelLimitFunction gives it (LvUpHelper.GetLimitLv). VIP experience crossing a VipConfig level
// adds the VIP reward (RewardSourceType.Vip, Reason.Value2 the new VIP level) to what the client is told.
// A VIP period (set by the developer's C2MH_Test_Modify_VipTime) that runs out takes the VIP experience
// away and is told as C_VipExpire.
using System;
using System.Collections.Generic;
using System.Threading;
using ETHotfix;

namespace Server
{
	public static class Progress
	{
		/// <summary>The level of an experience, as the client works it out (LvUpHelper.GetPlayerLv).</summary>
		public static int Level(double exp)
		{
			List<PlayerLevelConfig> rows = LobbyRules.Rows<PlayerLevelConfig>();
			for (int i = rows.Count - 1; i >= 0; i--)
			{
				if (rows[i].exp <= exp)
				{
					return (int) rows[i].Id;
				}
			}
			return 1;
		}

		/// <summary>Adds VIP experience; gives the VIP reward to tell where it crosses a level, else null.</summary>
		public static M_Rewards AddVipExp(LobbyPlayer player, long exp)
		{
			int before = LobbyRules.VipLevel(player.Info.VipExp);
			player.Info.VipExp += exp;
			int after = LobbyRules.VipLevel(player.Info.VipExp);
			return after > before? new M_Rewards { Type = RewardSourceType.Vip, Reason = new NKNV { Value = before, Value2 = after } } : null;
		}
	}

	public sealed partial class GameServer
	{
		private readonly Dictionary<long, Timer> vipPeriods = new Dictionary<long, Timer>();

		/// <summary>The level experience of a bet taken: one a gold.</summary>
		public void GainExperience(LobbyPlayer player, long bet)
		{
			int before = Progress.Level(player.Info.Exp);
			player.Info.Exp += bet;
			int after = Progress.Level(player.Info.Exp);
			if (after >= LobbyRules.Row<PlayerLevelLimitFunction>((long) EPlayerLevelLimitFunction.NewPlayer).UnLockLv)
			{
				player.Info.IsNewPlayer = false;
			}
			if (after > before)
			{
				M_Rewards rewards = new M_Rewards { Type = RewardSourceType.Lv, Reason = new NKNV { Value = before, Value2 = after } };
				rewards.Rewards.Add(new M_Reward { Type = EGoodType.ELvExp, DiffValue = bet, FinalValue = (long) player.Info.Exp });
				this.Push(player.Info.NPlayerId, new G2C_Rewardss_Actor_Message { Rewardss = new M_Rewardss { Rewardss = { rewards } } });
			}
		}

		/// <summary>The account's VIP period ends then (UTC ticks): its VIP experience goes, and the client is told (C_VipExpire).</summary>
		public void SetVipEnd(LobbyPlayer player, long end)
		{
			long id = player.Info.NPlayerId;
			if (this.vipPeriods.Remove(id, out Timer before))
			{
				before.Dispose();
			}
			Timer timer = null;
			timer = new Timer(_ =>
			{
				lock (this.handleLock)
				{
					if (!this.vipPeriods.TryGetValue(id, out Timer now) || now != timer)
					{
						return;
					}
					this.vipPeriods.Remove(id);
					timer.Dispose();
					player.Info.VipExp = 0;
					this.Push(id, new C_VipExpire { VipExp = player.Info.VipExp, VipExpireDate = end });
				}
			}, null, TimeSpan.FromTicks(Math.Max(0, end - DateTime.UtcNow.Ticks)), Timeout.InfiniteTimeSpan);
			this.vipPeriods[id] = timer;
		}
	}
}
