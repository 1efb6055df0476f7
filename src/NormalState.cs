/*
 * On entering the normal reconnection state, closes every window and reloads the lobby scene.
 */
using ETModel;

namespace ETHotfix
{
	[ReconnectionAttribute("Normal")]
	public class NormalState : ReconnectionBase
	{
		public override void EnterState()
		{
			FUIHelper.CloseAllWindows();
			Reload();
		}

		private void Reload()
		{
			Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync("Lobby").Coroutine();
		}
	}
}
