// Stand-in for the game server: the biggest wins of the week (Type 1) or the month (2), of a game or of all (GameId 0).
// A known player's row carries the player's biggest round of the period that SlotsGame2 settled in
// the game (a paid spin and the free spins it started), which the rank plays back.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_MaxWinHandler : Handler<C2MH_Rank_MaxWin, MH2C_Rank_Info>
	{
		protected override void Run(ServerSession session, C2MH_Rank_MaxWin request, MH2C_Rank_Info response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures.Rank(session.Server, player, response, p => p.Info.NGold / (request.Type == 1? 100 : 50), request.GameId);
			long since = LobbyFeatures.Now - TimeSpan.FromDays(request.Type == 1? 7 : 30).Ticks;
			foreach (M_RankItem item in response.Items)
			{
				(SlotsGame2 game, SlotsGame2.Record record) = SlotsGame2.All.Where(g => request.GameId == 0 || (int) g.Id == request.GameId)
						.SelectMany(g => g.Records.Where(r => r.AccountId == item.Player.Id && r.Time >= since).Select(r => (g, r)))
						.OrderByDescending(best => best.r.Win).FirstOrDefault();
				if (record == null)
				{
					continue;
				}
				(item.Score, item.Odds, item.GameId, item.TimeStamp) = (record.Win, (int) (record.Win / record.Bet), (int) game.Id, record.Time);
				item.Info = new M_Rank_Info { Bet = record.Bet };
				foreach (M_Slots_Zeus_Info spin in record.Spins)
				{
					M_Slots_Info info = new M_Slots_Info();
					foreach (M_Slots_Zeus_Item reel in spin.Result)
					{
						M_Slots_Item shown = new M_Slots_Item();
						shown.Result.AddRange(reel.Result);
						info.Result.Add(shown);
					}
					item.Info.Info.Add(info);
				}
			}
			List<M_RankItem> items = response.Items.OrderByDescending(item => item.Score).ToList();
			response.Items.Clear();
			response.Items.AddRange(items);
			response.SelfRank = items.FindIndex(item => item.Player.Id == player.Info.NPlayerId) + 1;
			response.SelfScore = items.FirstOrDefault(item => item.Player.Id == player.Info.NPlayerId)?.Score ?? response.SelfScore;
		}
	}
}
