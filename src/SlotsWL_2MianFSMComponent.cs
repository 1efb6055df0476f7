using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// 万隆
    /// </summary>
    public partial class SlotsWL_2MianFSMComponent :Component
    {
        /// <summary>
        /// 转盘
        /// </summary>
        public FUIWL_2MainComponent Main;

        /// <summary>
        /// 是否进入免费游戏
        /// </summary>
        public bool IsInFreeGame;

        /// <summary>
        /// 当前免费旋转次数
        /// </summary>
        public int FreeGameUseNum;

        /// <summary>
        /// 免费游戏中一共获得次数
        /// </summary>
        public int TotalFreeGameCount;

        /// <summary>
        /// 免费游戏Tcs
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;

        /// <summary>
        /// 大奖Tcs
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;

        /// <summary>
        /// jp大奖Tcs
        /// </summary>
        public ETTaskCompletionSource JpWinTcs;

        /// <summary>
        /// 服务器停止结果
        /// </summary>
        public SlotsWL_2Result SlotsWLResult;

        /// <summary>
        /// 旋转相关
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;
        
        /// <summary>
        /// 中奖动画相关
        /// </summary>
        public CancellationTokenSource cancellationTokenSource_win;

        /// <summary>
        /// 状态机
        /// </summary>
        private FSM<SlotsWL_2MianFSMComponent> fsm = new FSM<SlotsWL_2MianFSMComponent>();
        
        /// <summary>
        /// 空闲状态
        /// </summary>
        public IdleState Idle_State = new IdleState();
        
        /// <summary>
        /// 拉杆状态
        /// </summary>
        public StartState Start_state = new StartState();
        
        /// <summary>
        /// 自动拉杆装填
        /// </summary>
        public AutoStartState AutoStart_State = new AutoStartState();
        
        /// <summary>
        /// 转动结束
        /// </summary>
        public ScrollFinishState ScrollFinish_State = new ScrollFinishState();
        
        /// <summary>
        /// 免费游戏状态
        /// </summary>
        public FreeGameState FreeGame_State = new FreeGameState();
        
        /// <summary>
        /// 结束状态
        /// </summary>
        public FinishState Finish_State = new FinishState();
        
        /// <summary>
        /// JP独立玩法状态
        /// </summary>
        public JPGameState JPGame_State = new JPGameState();
        
        /// <summary>
        /// JP游戏结束
        /// </summary>
        public JPGameFinishState JPGameFinish_State = new JPGameFinishState();
        
        /// <summary>
        /// 免费游戏结束
        /// </summary>
        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        
        /// <summary>
        /// 免费游戏旋转完成
        /// </summary>
        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();

        /// <summary>
        /// 免费游戏次数选择
        /// </summary>
        public FreeGameTimesSelectState FreeGameTimesSelect_State = new FreeGameTimesSelectState();


        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();

        /// <summary>
        /// Must run before any state is entered, because every state reads Main; the machine starts
        /// in Idle.
        /// </summary>
        public void Awake(FUIWL_2MainComponent main)
        {
            Main = main;
            //设置初始状态
            fsm.InitState(Idle_State);
        }

        /// <summary>
        /// 准备开始
        /// </summary>
        /// <param name="main"></param>
        private void ReadyStart(FUIWL_2MainComponent main)
        {
            // Order matters: the win counter is zeroed and the previous win animation cancelled
            // before the reels restart, so a late animation or count from the last round cannot
            // write into this one.
            main.ScoreWin = 0;
            main.SetCanStop(false);
            cancellationTokenSource_win?.Cancel();
            main.SlotsScrollComponent.StopAllMovie();
            // Settles the current bet before the spin starts; the result that drives the following
            // states arrives later through SetResult.
            SlotsWL_2Helper.Settle(main.YaFen);

            //结算协议相关

            MusicSoundComponent.Instance.StopSound();
            main.SlotsScrollComponent.Start();
            main.SetTipText(E_Slots_TipState.Scroll);
            main.DisableAllButton();
            main.YaFenCallBack();
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="state"></param>
        public void SetState(IState<SlotsWL_2MianFSMComponent> state)
        {
            // The only way to change state; every state and event handler goes through here, so
            // Exit of the old state runs before Enter of the new one.
            fsm.SetState(state,this);
        }

        /// <summary>
        /// 播放水晶动画
        /// </summary>
        /// <param name="odds"></param>
        public void PlayFlower(int odds)
        {
            Main.PlayFlower(odds);
        }
    }
}
