// Stand-in for the game server: asked on entering a slots game whether a free game was left
// unfinished; none is kept, so the answer is State 1 (State 0 would restore one).
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_Slots_ReconnectHandler : Handler<C2MP_FreeGame_Slots_Reconnect, MP2C_FreeGame_Slots_Reconnect>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_Slots_Reconnect request, MP2C_FreeGame_Slots_Reconnect response)
		{
			response.State = 1;
		}
	}
}
