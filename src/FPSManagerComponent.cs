/*
 * Watches the device frame rate. On awake it binds to the Global scene object, takes the
 * model-side FPSComponent, attaches a CoroutineManager and starts a loop. Every five seconds the
 * loop asks FPSComponent whether 30 fps is met, logging any exception so the loop keeps running.
 * CheckFPS turns off post-processing on every CameraSetting under UIRoot when 25 fps is not met.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FPSManagerComponentAwakeSystem : AwakeSystem<FPSManagerComponent>
    {
        public override void Awake(FPSManagerComponent self)
        {
            self.Awake();
        }
    }
    //检查手机fps卡的现象
    public class FPSManagerComponent : Component
    {
        private FPSComponent fpsComponent;

        private CoroutineManager coroutineManager;

        public void Awake()
        {
            // Assigns the component's own GameObject property to the scene object named Global,
            // which the CoroutineManager is then added to.
            GameObject = GameObject.Find("Global");
            fpsComponent = ETModel.Game.Scene.GetComponent<FPSComponent>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            Timer().Coroutine();
        }

        public void Check(long time = 10000)
        {
        }

        IEnumerator CheckFPS(long time)
        {
            // time / 1000 is integer division done before the wait is built, so 10000 waits 10 s
            // and 1500 waits only 1 s.
            yield return new WaitForSeconds(time / 1000);

            try
            {
                if (!fpsComponent.IsStandFPS(25))
                {
                    GameObject uiRoot = GameObject.Find("UIRoot");
                    // Without a UIRoot object nothing is turned off and nothing is logged.
                    if (uiRoot!=null)
                    {
                        CameraSetting[] cameraSettings = uiRoot.GetComponentsInChildren<CameraSetting>();
                        foreach (var VARIABLE in cameraSettings)
                        {
                            VARIABLE.SetPostProcess(false);
                        }
                        Log.Error("帧率不足30，关闭后处理");
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        public void Leave()
        {
        }

        private async ETVoid Timer()
        {
            bool bTrue = true;
            // bTrue is never set to false, so the loop has no exit of its own.
            while (bTrue)
            {
                await TimerComponent.Instance.WaitAsync(5000);
                // The try/catch keeps one failing check from ending the loop.
                try
                {
                    fpsComponent.IsStandFPS(30);
                }
                catch (System.Exception ex)
                {
                    Log.Error(string.Format("--{0}", ex));
                }
            }
        }
    }
}
