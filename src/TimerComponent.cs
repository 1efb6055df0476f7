/*
 * Wraps ETModel.TimerComponent so that delays follow Time.timeScale. Each wait first polls every 1
 * ms while timeScale is 0, then waits the time divided by timeScale; 1000 ms at timeScale 2
 * becomes 500 ms. WaitUntilCancelAsync uses a shared token source, so CancelToken ends all such
 * pending waits at once.
 */
using System.Threading;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class TimerComponentAwakeSystem : AwakeSystem<TimerComponent>
    {
        public override void Awake(TimerComponent self)
        {
            self.Awake();
        }
    }


    public class TimerComponent : Component
    {
        public static TimerComponent Instance { get; private set; }
        private CancellationTokenSource cancellationTokenSource;

        public void Awake()
        {
            Instance = this;
            cancellationTokenSource = new CancellationTokenSource();
        }


        /// <summary>
        ///  用重置后的TimeScale 作为毫秒延时
        /// </summary>
        /// <param name="time"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async ETTask WaitAsync(long time, CancellationToken cancellationToken)
        {
             await WaitWhilePaused(cancellationToken);
             // The cast truncates: 100 ms at timeScale 0.3 becomes 333 ms.
             await ETModel.TimerComponent.Instance.WaitAsync((long)(time /Time.timeScale),cancellationToken);
        }

        private static async ETTask WaitWhilePaused(CancellationToken cancellationToken)
        {
            // While the game is paused, this waits 1 ms at a time until timeScale is nonzero
            // again.
            while (Time.timeScale == 0)
            {
                await ETModel.TimerComponent.Instance.WaitAsync(1, cancellationToken);
            }
        }
        
        
        public async ETTask WaitAsync(long time)
        {
            await WaitWhilePaused(default);
            await ETModel.TimerComponent.Instance.WaitAsync((long)(time /Time.timeScale));
        }

        public async ETTask WaitUntilCancelAsync(long time)
        {
            // The token is taken before waiting, so a later CancelToken still cancels this wait
            // after the source is replaced.
            CancellationToken token = cancellationTokenSource.Token;
            await WaitWhilePaused(token);
            await ETModel.TimerComponent.Instance.WaitAsync((long)(time /Time.timeScale),token);
        }
        
        public void CancelToken()
        {
            cancellationTokenSource?.Cancel();
            // A fresh source means waits started after this call are not cancelled.
            cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
