/*
 * Two full-screen FairyGUI loading screens. FUIGameDownLoadComponent covers a game's resource
 * download: StartDownLoad awaits the game entity's DownloadAsync, while Update runs each frame and
 * turns the entity's percentage into a progress bar and a megabyte tip. It removes itself when the
 * download ends or when an update step throws. FUIGameLoadComponent has two modes, chosen by which
 * Awake overload runs. In one, the bar follows a loader and resolves LoaderComponent.Tcs when
 * done; in the other, a table-change bar waits for SetResult data and hands it to
 * GameSceneComponent.ChangTable. Both remove their view by the name they registered it under.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    public class FUIGameDownLoadComponent : Component
    {
        private FUIGameDownLoad fuiGameLoad;

        /// <summary>
        /// Source of the download state, the progress (read as 0–100, since Update divides it by
        /// 100) and the total size; StartDownLoad also runs the download through it.
        /// </summary>
        private GameEntityBase gameEntityBase;

        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Loaded by Init only for scene ids containing "_Game"; SetData reads it to fill the VIP
        /// limit labels.
        /// </summary>
        private GameYaFenLimitConfig GameYaFenLimitConfig;
        
        private string GameSceneId;

        private List<int> BgList;

        /// <summary>
        /// Background item names for the scene, in config order; GetPlayBg turns an index into a
        /// package URL.
        /// </summary>
        private List<string> BgNameList;

        private bool canPlay;
        
        /// <summary>
        /// Order matters here. CreateView comes first because later steps write to the view.
        /// GameSceneId must be set before Init, which parses it.
        /// </summary>
        public void Awake(GameEntityBase gameEntity,string gamesceneType)
        {
            CreateView();
            GameSceneId = gamesceneType;
            Init();
            // Sorting order 100 draws this screen above the in-game panels, which use 6.
            fuiGameLoad.self.sortingOrder = 100;
            this.gameEntityBase = gameEntity;
            fuiGameLoad.tip.text = TipLanguageId.GameDownLoadTip;
            PlayBg(gamesceneType);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            this.fuiGameLoad = FUIGameDownLoad.CreateInstance();
            this.fuiGameLoad.Name = "GameDownLoad";
            this.fuiGameLoad.MakeFullScreenAndCenter();
            fuiComponent.Add(this.fuiGameLoad,true);
        }

        /// <summary>
        /// Removing the component runs Dispose, which takes the view down. A caller awaiting this
        /// task resumes only after that removal.
        /// </summary>
        public async ETTask StartDownLoad()
        {
            await this.gameEntityBase.DownloadAsync();
            cancellationTokenSource?.Cancel();
            canPlay = false;
            Entity.RemoveComponent<FUIGameDownLoadComponent>();
        }

        private void Init()
        {
            // A scene id such as "X_Game" becomes "X", which must name an EServerGameId member or
            // Enum.Parse throws. The member's numeric value is the config id. Ids without "_Game"
            // leave the config unset.
            if (GameSceneId.Contains("_Game"))
            {
                EServerGameId eGameId =
                    (EServerGameId) Enum.Parse(typeof(EServerGameId), GameSceneId.Replace("_Game", ""));
                GameYaFenLimitConfig = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), (int)eGameId);
            }
        }
        
        /// <summary>
        /// Keeps the scene's configured background names and shows the first one in bg1. The scene
        /// needs at least one configured background, or the index 0 lookup throws.
        /// </summary>
        private void PlayBg(string gamesceneType)
        {
            BgNameList = new List<string>(GameLoadHelper.GetBgByGameScene(gamesceneType));
            fuiGameLoad.bg1.url = GetPlayBg(0);
        }
        
        public async ETVoid PlayBg(CancellationToken cancellationToken)
        {
            cancellationToken.Register(() =>
            {
                canPlay = false;
            });
            
            System.Random random = new System.Random();
            int index = random.Next(BgList.Count);
            int playTrasitionIndex = 1;
            fuiGameLoad.bg1.url = GetPlayBg(BgList[index]);
            SetData(GetPlayBg(BgList[index]), fuiGameLoad.bg1);
            while (canPlay)
            {
                if (++index > BgList.Count-1)
                {
                    index = 0;
                }

                await ETModel.TimerComponent.Instance.WaitAsync(6000, cancellationToken);
                string url = GetPlayBg(BgList[index]);
                if (playTrasitionIndex == 1)
                {
                    fuiGameLoad.bg2.url = url;
                    SetData(url, fuiGameLoad.bg2);
                    fuiGameLoad.one_two.Play();
                    playTrasitionIndex = 2;
                }
                else
                {
                    fuiGameLoad.bg1.url = url;
                    SetData(url, fuiGameLoad.bg1);
                    fuiGameLoad.two_one.Play();
                    playTrasitionIndex = 1;
                }
            }
        }

        /// <summary>
        /// Only backgrounds whose URL contains "YaFen" carry VIP fields. For those, it finds the
        /// "Content" child of the loaded component and writes the six limits vip_1 to vip_6 as
        /// comma-grouped numbers; other URLs are left untouched.
        /// </summary>
        private void SetData(string url, GLoader loader)
        {
            if (url.Contains("YaFen"))
            {
                GComponent gComponent = loader.component.GetChild("Content").asCom;
                if (gComponent != null)
                {
                    gComponent.GetChild("vip_1").text = GoldHelper.ToCommasNumber(GameYaFenLimitConfig.vip_1);
                    gComponent.GetChild("vip_2").text = GoldHelper.ToCommasNumber(GameYaFenLimitConfig.vip_2);
                    gComponent.GetChild("vip_3").text = GoldHelper.ToCommasNumber(GameYaFenLimitConfig.vip_3);
                    gComponent.GetChild("vip_4").text = GoldHelper.ToCommasNumber(GameYaFenLimitConfig.vip_4);
                    gComponent.GetChild("vip_5").text = GoldHelper.ToCommasNumber(GameYaFenLimitConfig.vip_5);
                    gComponent.GetChild("vip_6").text = GoldHelper.ToCommasNumber(GameYaFenLimitConfig.vip_6);
                }
            }
        }

        private string GetPlayBg(int index)
        {
            return "ui://GameLoad/" + BgNameList[index];
        }

        public void Update()
        {
            try
            {
                // Only the Downloading state updates the screen; in any other state the bar and
                // tip keep their last values.
                if (gameEntityBase.State==EGameEntityState.Downloading)
                {
                    fuiGameLoad.LoadingProgress.self.value = gameEntityBase.Progress;
                    // TotalSize is treated as bytes. For example, 52428800 / 1024 / 1024 = 50 MB,
                    // and with Progress 40 the current size is 50 * 40 / 100 = 20, shown as
                    // "20.00MB/50.00MB".
                    double totalSize = gameEntityBase.TotalSize /1024*1.0 /1024;
                    double curProgressSize = totalSize * gameEntityBase.Progress / 100;
                    fuiGameLoad.tip.text = DialogLanguageId.GameDownLoadProgress($"{curProgressSize:F2}MB/{totalSize:F2}MB");
                }
            }
            catch (Exception)
            {
                // Any exception in this frame's update ends the screen the same way a finished
                // download does: it stops the background loop and removes the component.
                cancellationTokenSource?.Cancel();
                canPlay = false;
                Entity.RemoveComponent<FUIGameDownLoadComponent>();
            }
        }
            
        private void RemoveView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiComponent.Remove("GameDownLoad");
        }

        /// <summary>
        /// The IsDisposed check keeps a second Dispose from repeating the cleanup. RemoveView finds
        /// the view by the "GameDownLoad" name that CreateView gave it.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            
            BgList?.Clear();
            BgNameList?.Clear();

            canPlay = false;
            
            RemoveView();
        }
    }
    
    /// <summary>
    /// Awake for normal loading; it passes the loader through so Update can follow its progress.
    /// </summary>
    [ETModel.ObjectSystem]
    public class FUIGameLoadComponentAwakeSystem : AwakeSystem<FUIGameLoadComponent, ILoader,string>
    {
        public override void Awake(FUIGameLoadComponent self, ILoader loader, string sceneType)
        {
            self.Awake(loader, sceneType);
        }
    }

    /// <summary>
    /// Awake for a table change, where there is no loader; InGameToolHelper.ChangTable adds the
    /// component this way.
    /// </summary>
    [ETModel.ObjectSystem]
    public class FUIGameLoadComponentAwakeSystem_ChangeTable : AwakeSystem<FUIGameLoadComponent, string>
    {
        public override void Awake(FUIGameLoadComponent self, string sceneType)
        {
            self.Awake(sceneType);
        }
    }

    /// <summary>
    /// Runs FUIGameLoadComponent.Update every frame; both the progress bar and the completion
    /// checks depend on it.
    /// </summary>
    [ETModel.ObjectSystem]
    public class FUIGameLoadComponentUpdateSystem : UpdateSystem<FUIGameLoadComponent>
    {
        public override void Update(FUIGameLoadComponent self)
        {
            self.Update();
        }
    }

    public class FUIGameLoadComponent : Component
    {
        private FUIGameLoad fuiGameLoad;
        private ILoader loader;
        /// <summary>
        /// Bar speed in percent per unscaled second, recomputed each frame in normal mode.
        /// </summary>
        private double speed;
        private CancellationTokenSource cancellationTokenSource;

        private bool IsChangeTable; //是否换服
        private bool IsChangeTable_DataCompleted; //换牌桌数据是否接收完成
        /// <summary>
        /// True for table changes. It keeps Update out of the loader branch, which needs the loader
        /// that only the other Awake sets.
        /// </summary>
        private bool ChangeTable_State;
        /// <summary>
        /// Payload from SetResult, passed unchanged to GameSceneComponent.ChangTable.
        /// </summary>
        private object[] objs;

        private bool canPlay;
        
        private List<string> BgNameList;

        /// <summary>
        /// Normal mode: IsChangeTable and ChangeTable_State are both false, so Update follows the
        /// loader. When the web config's GiveGift is 0, tips rotate; otherwise a fixed loading text
        /// shows. PlayBg runs last, so its first background replaces the "Room" image that
        /// StartPlayTip sets when the scene has no tips.
        /// </summary>
        public void Awake(ILoader loader,string sceneType)
        {
            CreateView();
            this.loader = loader;
            this.IsChangeTable = false;
            this.fuiGameLoad.LoadingProgress.self.value = 0;
            ChangeTable_State = false;
            this.fuiGameLoad.self.sortingOrder = 100;
            cancellationTokenSource = new CancellationTokenSource();
            if (WebConfigComponent.Instance.WebConfig.GiveGift == 0)
            {
                StartPlayTip(sceneType);
            }
            else
            {
                fuiGameLoad.tip.text = WaitingLangaugeId.Loading;
            }
            PlayBg(sceneType);
        }

        /// <summary>
        /// Table-change mode: the bar fills at a fixed rate and completion waits for SetResult. The
        /// loader field stays unset on this path.
        /// </summary>
        public void Awake(string sceneType)
        {
            CreateView();
            IsChangeTable = true;
            IsChangeTable_DataCompleted = false;
            ChangeTable_State = true;
            this.fuiGameLoad.LoadingProgress.self.value =0 ;
            this.fuiGameLoad.self.sortingOrder = 100;
            this.cancellationTokenSource=new CancellationTokenSource();
            if (WebConfigComponent.Instance.WebConfig.GiveGift == 0)
            {
                StartPlayTip(sceneType);
            }
            else
            {
                fuiGameLoad.tip.text = WaitingLangaugeId.Loading;
            }
            PlayBg(sceneType);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            this.fuiGameLoad=FUIGameLoad.CreateInstance();
            this.fuiGameLoad.Name = "GameLoad";
            this.fuiGameLoad.MakeFullScreenAndCenter();
            fuiComponent.Add(this.fuiGameLoad,true);
        }

        public async ETTask LoadAsync()
        {
            await this.loader.LoadAsync();
        }

        /// <summary>
        /// Stores the table-change payload. Update applies it only once the bar has also reached
        /// 100, so the data may arrive before or after the bar fills.
        /// </summary>
        public void SetResult(params object[] objs)
        {
            this.objs = objs;
            IsChangeTable_DataCompleted = true;
        }

        /// <summary>
        /// Abandons a table change: it stops the tip loop and removes the component, whose Dispose
        /// removes the view.
        /// </summary>
        public void ChangTableFail()
        {
            cancellationTokenSource?.Cancel();
            Entity.RemoveComponent<FUIGameLoadComponent>();
        }
        
        private void RemoveView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiComponent.Remove("GameLoad");
        }
        
        
        /// <summary>
        /// canPlay must be true before the loop starts, because the loop checks it first. The tip
        /// list is fetched again for the call, which gives PlayTipAsync its own list to shrink.
        /// </summary>
        public void StartPlayTip(string sceneType)
        {
            canPlay = true;
            if (GameLoadHelper.GetTipByGameScene(sceneType).Count > 0)
            {
                PlayTipAsync(GameLoadHelper.GetTipByGameScene(sceneType), cancellationTokenSource.Token).Coroutine();
            }
            else
            {
                fuiGameLoad.bg1.url = "ui://GameLoad/Room";
            }
        }
        
        /// <summary>
        /// Shows a random tip for 6 s, then drops it unless it is the last one, so no tip repeats
        /// until only one remains. For example, with tips A, B and C, after showing B the list is A
        /// and C; in the end a single tip repeats every 6 s. Cancelling the token clears canPlay,
        /// which ends the loop.
        /// </summary>
        private async ETVoid PlayTipAsync(List<string> tips, CancellationToken cancellationToken)
        {
            cancellationToken.Register(() =>
            {
                canPlay = false;
            });

            while (canPlay)
            {
                // The integer overload of Range excludes its upper bound, so index is always a
                // valid position.
                int index = UnityEngine.Random.Range(0, tips.Count);
                this.fuiGameLoad.tip.text = tips[index];
                await ETModel.TimerComponent.Instance.WaitAsync(6000, cancellationToken);
                if (tips.Count > 1)
                {
                    tips.RemoveAt(index);
                }
            }
        }

        private void PlayBg(string gamesceneType)
        {
            BgNameList = new List<string>(GameLoadHelper.GetBgByGameScene(gamesceneType));
            fuiGameLoad.bg1.url = GetPlayBg(0);
        }
        
        private string GetPlayBg(int index)
        {
            return "ui://GameLoad/" + BgNameList[index];
        }
        
        /// <summary>
        /// IsChangeTable is cleared first. The bar stays at 100 and the data flag stays set, so
        /// without this every later frame would call ChangTable again.
        /// </summary>
        private void ChangeTable()
        {
            IsChangeTable = false;
            Game.Scene.GetComponent<GameSceneComponent>().ChangTable(objs);

        }

        public void Update()
        {
            if (IsChangeTable)
            {
                // Dividing the scaled deltaTime by timeScale gives real time, so the bar gains 50
                // per second and reaches 100 in about 2 s at any game speed.
                this.fuiGameLoad.LoadingProgress.self.value += Time.deltaTime * 50 / Time.timeScale;
                // A full bar alone does not finish the change; the data flag from SetResult must
                // also be set.
                if (this.fuiGameLoad.LoadingProgress.self.value >= 100 && IsChangeTable_DataCompleted)
                {
                    this.fuiGameLoad.LoadingProgress.self.value = 100;
                    cancellationTokenSource?.Cancel();
                    ChangeTable();
                }

            }

            if (!ChangeTable_State)
            {
                if (this.loader.IsFinished())
                {
                    this.speed = 50;
                }
                else
                {
                    // The speed chases the loader: (loader progress − bar) × 0.5 + 25, with a
                    // floor of 15. For example, loader 80 and bar 20 give 55 per second, while
                    // loader 10 and bar 40 give 10, raised to 15. Once the loader finishes, the
                    // speed is a flat 50.
                    this.speed = (this.loader.GetProgress() - this.fuiGameLoad.LoadingProgress.self.value) * 0.5f + 25;
                    if (this.speed < 15)
                    {
                        this.speed = 15;
                    }
                }

                this.fuiGameLoad.LoadingProgress.self.value += Time.deltaTime * this.speed / Time.timeScale;
                // Finishing needs both a full bar and a finished loader, so a bar that runs ahead
                // still waits. The component is removed before Tcs is resolved, so code awaiting
                // the load continues with the screen already gone.
                if (this.fuiGameLoad.LoadingProgress.self.value >= 100 && this.loader.IsFinished())
                {
                    cancellationTokenSource?.Cancel();
                    Entity.RemoveComponent<FUIGameLoadComponent>();
                    Game.Scene.GetComponent<LoaderComponent>().Tcs.SetResult();
                }
            }

        }

        /// <summary>
        /// Unlike the download screen, this one cancels the tip token before base.Dispose.
        /// RemoveView uses the "GameLoad" name from CreateView.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            
            cancellationTokenSource?.Cancel();
            cancellationTokenSource=null;

            base.Dispose();
            RemoveView();
        }
    }
}
