/*
 * Shows the FairyGUI loading screen while an ILoader runs, and closes it once both the loader and
 * the bar have finished. Awake builds the view and may start a loop of rotating tips. LoadAsync
 * runs the loader, while Update, driven by the update system every frame, moves the bar toward the
 * loader's progress. When the bar reaches 100 and the loader is finished, the component removes
 * itself and completes LoaderComponent's Tcs. Dispose stops the tips and removes the view.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIInitLoadComponentAwakeSystem : AwakeSystem<FUIInitLoadComponent, ILoader>
    {
        public override void Awake(FUIInitLoadComponent self, ILoader loader)
        {
            self.Awake(loader);
        }
    }

    [ETModel.ObjectSystem]
    public class FUIInitLoadComponentUpdateSystem : UpdateSystem<FUIInitLoadComponent>
    {
        public override void Update(FUIInitLoadComponent self)
        {
            self.Update();
        }
    }
    
    public class FUIInitLoadComponent : Component
    {
        private FUIInitLoad fuiInitLoad;
        private ILoader loader;
        private double speed;
        private CancellationTokenSource cancellationTokenSource;

        private bool canPlay;
        
        public void Awake(ILoader loader)
        {
            CreateView();
            this.loader = loader;
            this.fuiInitLoad.LoadingProgress.value = 0;
            // Draws the loading screen above FairyGUI views that have a lower sorting order.
            this.fuiInitLoad.self.sortingOrder = 100;
            // When GiveGift is 0, random tips for the "Init" scene are shown. Any other value
            // shows the fixed loading text instead.
            if (WebConfigComponent.Instance.WebConfig.GiveGift == 0)
            {
                SetReadTip("Init");
            }
            else
            {
                fuiInitLoad.readTip.text = WaitingLangaugeId.Loading;
            }
        }

        private void SetReadTip(string sceneType)
        {
            canPlay = true;
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            // Coroutine() starts the tip loop without awaiting it, so Awake returns at once.
            PlayTipAsync(GameLoadHelper.GetTipByGameScene(sceneType), cancellationTokenSource.Token).Coroutine();
        }

        private async ETVoid PlayTipAsync(List<string> tips, CancellationToken cancellationToken)
        {
            // Cancelling only clears canPlay. The loop sees this after its current wait ends, so
            // the last tip can stay on screen for up to one more period.
            cancellationToken.Register(() =>
            {
                canPlay = false;
            });
            
            while (canPlay)
            {
                // The integer overload of Range excludes the upper bound, so index runs from 0 to
                // Count-1.
                int index = UnityEngine.Random.Range(0, tips.Count);
                this.fuiInitLoad.readTip.text = tips[index];
                await TimerComponent.Instance.WaitAsync(6000);
                // Removes the shown tip from the passed list so it is not picked again, until only
                // one is left. That last tip is kept and shown every cycle. For example, with 3
                // tips, one is removed in each of the first two cycles and the third then repeats.
                if (tips.Count > 1)
                {
                    tips.RemoveAt(index);
                }
            }
        }

        
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            this.fuiInitLoad = FUIInitLoad.CreateInstance();
            this.fuiInitLoad.Name = "InitLoad";
            this.fuiInitLoad.MakeFullScreenAndCenter();
            fuiComponent.Add(this.fuiInitLoad,true);
        }

        public async ETTask LoadAsync()
        {
            await this.loader.LoadAsync();
        }

        private void RemoveView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiComponent.Remove("InitLoad");
        }

        public void Update()
        {
            if (this.loader.IsFinished())
            {
                this.speed = 35;
            }
            else
            {
                // The bar moves faster when it lags behind the loader. For example, with loader
                // progress at 60 and the bar at 20, speed is 40*0.5+15=35. With the bar at 100 and
                // progress at 60, speed would be -5, which the clamp raises to 5, so the bar never
                // stops.
                this.speed = (this.loader.GetProgress() - this.fuiInitLoad.LoadingProgress.value) * 0.5f + 15;
                if (this.speed < 5)
                {
                    this.speed = 5;
                }
            }
            
            // Multiplying by deltaTime makes speed a rate per second. At 35 and 60 fps, the bar
            // gains about 0.58 per frame.
            this.fuiInitLoad.LoadingProgress.value += Time.deltaTime * this.speed;
            // Both conditions are required: a full bar alone does not close the screen, and
            // neither does a finished loader whose bar is still catching up.
            if (this.fuiInitLoad.LoadingProgress.value >= 100 && this.loader.IsFinished())
            {
                cancellationTokenSource?.Cancel();
                canPlay = false;
                Entity.RemoveComponent<FUIInitLoadComponent>();
                // Completing Tcs signals whatever awaits LoaderComponent that the loading screen
                // has finished.
                Game.Scene.GetComponent<LoaderComponent>().Tcs.SetResult();
            }
        }

        public override void Dispose()
        {
            // Guards against running twice, which would remove the view and FUIInitComponent a
            // second time.
            if (this.IsDisposed)
            {
                return;
            }
            cancellationTokenSource?.Cancel();
            cancellationTokenSource=null;
            base.Dispose();
            RemoveView();
            ETModel.Game.Scene.RemoveComponent<ETModel.FUIInitComponent>();
        }
    }
}
