/*
 * Reconnection wait state. Entering it drops both sessions and the heartbeat, then asks the player
 * whether to return to login or retry. A retry waits one second; if the device has no network it
 * offers login or entering this state again, and otherwise it hands over to the Reconnect state.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ReconnectionAttribute(ReconnectionType.Wait)]
    public class WaitState: ReconnectionBase
    {
        public override void EnterState()
        {
            Game.EventSystem.Run(EventIdType.HideWaiting);
            RealmSessionComponent.Instance.DisposeSession();
            SessionComponent.Instance.Session.Dispose();
            Game.Scene.RemoveComponent<HeartBeatComponent>();
            FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.NetWrongIsReconnect, () =>
            {
                FUIHelper.CloseAllWindows();
                Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(SceneType.Login).Coroutine();
            }, () =>
            {
                Game.EventSystem.Run(EventIdType.ShowWaiting);
                CheckNetwork().Coroutine();
            });
        }

        private async ETVoid CheckNetwork()
        {
            // The one-second wait comes before the reachability check, and the waiting indicator
            // shown by the retry callback is hidden after it.
            await TimerComponent.Instance.WaitAsync(1000);
            Game.EventSystem.Run(EventIdType.HideWaiting);
            if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
            {
                Log.Info($"网络不可达...");
                // Retrying from this dialog calls EnterState again, which repeats the session
                // teardown and the first dialog.
                FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.NetCantUse, () =>
                {
                    Game.Scene.GetComponent<GameSceneComponent>()
                        .EnterSceneAsync(SceneType.Login).Coroutine();
                }, () => { EnterState(); });
            }
            else
            {
                Log.Info($"开始重连...");
                ReconnectionComponent.EnterState(ReconnectionType.Reconnect);
            }
        }
    }
}
