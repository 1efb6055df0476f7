// Stand-in for the game server: the keys collected this week (their indexes), and when the week ends.
using System;
using ETHotfix;

namespace Server
{
	public class C2MH_Info_CollectKeysHandler : Handler<C2MH_Info_CollectKeys, MH2C_Info_CollectKeys>
	{
		protected override void Run(ServerSession session, C2MH_Info_CollectKeys request, MH2C_Info_CollectKeys response)
		{
			LobbyFeatures features = session.Server.FeaturesOf(session);
			response.State = features.KeysGot? 1 : 0;
			response.Num = features.KeyIndex.Count;
			response.Index.AddRange(features.KeyIndex);
			response.EndTime = LobbyFeatures.Now + TimeSpan.FromDays(3).Ticks;
		}
	}
}
