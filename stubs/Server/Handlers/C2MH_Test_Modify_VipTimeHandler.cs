// Stand-in for the game server: the developer's VIP time: the account's VIP period ends Time seconds from now (Progress: then its VIP experience goes and C_VipExpire tells the client).
using System;
using ETHotfix;

namespace Server
{
	public class C2MH_Test_Modify_VipTimeHandler : Handler<C2MH_Test_Modify_VipTime>
	{
		protected override void Run(ServerSession session, C2MH_Test_Modify_VipTime message)
		{
			session.Server.SetVipEnd(session.Server.PlayerOf(session), DateTime.UtcNow.AddSeconds(message.Time).Ticks);
		}
	}
}
