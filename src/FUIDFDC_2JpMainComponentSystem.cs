/*
 * Runs the jackpot pick game: a full-screen window of item buttons over a precomputed list of
 * results. Show draws the list from SlotsDFDCHelper.GetJPResult with symbol 5 and keeps its last
 * entry as the final result. Each item click moves the next result from Results into
 * HaveOpenItems, refreshes the items and marks any value opened twice. When Results runs out,
 * every item shows the final result. After a delay, the win window gets the jackpot type and the
 * gold.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDC_2JpMainComponentAwakeSystem : AwakeSystem<FUIDFDC_2JpMainComponent>
    {
        public override void Awake(FUIDFDC_2JpMainComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 二期DFDCJP组件
    /// </summary>
    public class FUIDFDC_2JpMainComponent : WindowComponent
    {
        private FUIDFDC_2JpMain fuiDFDCJpMain;
        private List<FUIItem_DFDC_2JpComponent> jpItems_List;
        /// <summary>
        /// Results still to be revealed, consumed from the front, one per click.
        /// </summary>
        public List<int> Results;
        /// <summary>
        /// Values revealed so far, in reveal order.
        /// </summary>
        private List<int> HaveOpenItems;
        /// <summary>
        /// The last entry of the drawn list, shown on every item once all are revealed.
        /// </summary>
        private int FinalResult;
        /// <summary>
        /// Shared by StartPlayWinAnimation and Dispose, so a pending win delay can be cancelled
        /// from either.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private int jpType;
        private long gold;


        /// <summary>
        /// DFDC_Jp界面
        /// </summary>
        public void Awake()
        {
            CreateView();
            jpItems_List = new List<FUIItem_DFDC_2JpComponent>();
            Results = new List<int>();
            HaveOpenItems = new List<int>();

            // Only children in the JpItems group become items; each is taken from the item pool
            // with this component as owner.
            for (int i = 0; i < fuiDFDCJpMain.self.numChildren; i++)
            {
                if (fuiDFDCJpMain.self.GetChildAt(i).group == fuiDFDCJpMain.JpItems)
                {
                    jpItems_List.Add(FUIItem_DFDC_2JpComponent.GetFromPool(fuiDFDCJpMain.self.GetChildAt(i), this));
                }
            }

        }

        /// <summary>
        /// 创建界面
        /// </summary>
        private void CreateView()
        {
            var fui = Game.Scene.GetComponent<FUIComponent>();
            fuiDFDCJpMain = FUIDFDC_2JpMain.CreateInstance();
            fuiDFDCJpMain.Name = "DFDC_2JpMain";
            fuiDFDCJpMain.MakeFullScreenAndCenter();
            base.Window = fuiDFDCJpMain.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            fui.Add(fuiDFDCJpMain);
        }

        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="type"></param>
        public void Show(int type,long gold)
        {
            this.gold = gold;
            jpType = type;
            // Clear empties both lists first, so reveals from a previous round don't carry over.
            Clear();
            for (int i = 0; i < jpItems_List.Count; i++)
            {
                jpItems_List[i].InitState();
            }
            // With symbol 5 the list holds three copies of type plus random extra types drawn from
            // Mini, Major, Grand and Mega.
            Results = SlotsDFDCHelper.GetJPResult(type, 5);
            FinalResult = Results.Last();

            Show();
        }

        private void  Clear()
        {
            HaveOpenItems.Clear();
            Results.Clear();
        }

        public override void Hide()
        {
            Clear();
            base.Hide();
        }

        /// <summary>
        /// 计算结果
        /// </summary>
        public void JpItemClickCallBack()
        {
            // The revealed value is always the head of Results, whichever item was clicked, so
            // Results must not be empty here.
            HaveOpenItems.Add(Results[0]);
            Results.RemoveAt(0);  
          // Refresh runs before SetJpItemDouble, so buttons are disabled first and re-enabled only
          // while results remain.
          RfreshJpItemState();  
            SetJpItemDouble();
        }
        public void SetJpItemDouble()
        {
            Dictionary<int, int> ItemDic = new Dictionary<int, int>();
            ItemDic.Clear();
            for (int j = 0; j < HaveOpenItems.Count; j++)
            {
                if (ItemDic.Keys.Contains(HaveOpenItems[j]))
                {
                    ItemDic[HaveOpenItems[j]]++;
                }
                else
                {
                    ItemDic[HaveOpenItems[j]] = 1;
                }
            }
            // Example: opened values Mini, Major, Mini give Mini a count of 2, so every item gets
            // StartDouble(Mini); Major, seen once, gets nothing.
            foreach (var i in ItemDic)
            {
                if (i.Value > 1)
                {
                    for (int j = 0; j < jpItems_List.Count; j++)
                    {
                        jpItems_List[j].StartDouble(i.Key);
                    }
                }
            }
            for (int j = 0; j < jpItems_List.Count; j++)
            {
                // Buttons stay enabled only while entries remain, which keeps the next click from
                // reading an empty Results.
                jpItems_List[j].SetButtonState(Results.Count != 0);
            }
        }

       public void RfreshJpItemState()
        {
            for (int j = 0; j < jpItems_List.Count; j++)
            {
                jpItems_List[j].SetButtonState(false);
                if (Results.Count == 0)
                {
                    jpItems_List[j].Win(FinalResult);
                }
            }

            // An empty Results ends the round and starts the win sequence.
            if (Results.Count == 0)
            {
                StartPlayWinAnimation().Coroutine();
            }
        }

        public async ETVoid StartPlayWinAnimation()
        {
            // A previous pending delay is cancelled first, so only the latest one reaches SetData.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            await TimerComponent.Instance.WaitAsync(3000, cancellationTokenSource.Token);
            // The win window receives jpType minus one, e.g. type 3 is passed as 2, along with the
            // gold stored by Show.
            Game.Scene.GetComponent<FUIDFDC_2JpWinComponent>().SetData(jpType -1, gold);
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // The pool is disposed before the items taken from it.
            ItemPoolComponent<FUIItem_DFDC_2JpComponent>.DisposePool();
            for (int i = 0; i < jpItems_List.Count; i++)
            {
                jpItems_List[i].Dispose();
            }

            jpItems_List.Clear();
            jpItems_List = null;
            Clear();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
