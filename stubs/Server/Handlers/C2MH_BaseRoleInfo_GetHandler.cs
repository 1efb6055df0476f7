// Stand-in for the game server: the players named, those that are accounts.
using ETHotfix;

namespace Server
{
	public class C2MH_BaseRoleInfo_GetHandler : Handler<C2MH_BaseRoleInfo_Get, MH2C_BaseRoleInfo_Get>
	{
		protected override void Run(ServerSession session, C2MH_BaseRoleInfo_Get request, MH2C_BaseRoleInfo_Get response)
		{
			foreach (long id in request.AccountIds)
			{
				SocialPlayer player = session.Server.SocialOf(id);
				if (player != null)
				{
					response.Infos.Add(session.Server.RoleOf(player));
				}
			}
		}
	}
}
