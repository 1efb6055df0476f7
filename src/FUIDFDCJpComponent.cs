/*
 * Runs the jackpot pick game. Item views are built from the children in the JpItems group, a queue
 * of results comes from SlotsDFDCHelper.GetJPResult, and a list records the results already
 * opened. Show resets the items, fetches the results and keeps the last one as the final result.
 * Each item click goes through JpItemClickCallBack, which moves the head result to the opened
 * list, refreshes the buttons and starts the double effect for any value opened more than once.
 * When the queue runs out, every item shows the final result, and after three seconds the win
 * window gets the jackpot type and gold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DG.Tweening;
using ETModel;
using Debug = UnityEngine.Debug;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDCJpMainComponentAwakeSystem : AwakeSystem<FUIDFDCJpMainComponent>
    {
        public override void Awake(FUIDFDCJpMainComponent self)
        {
            self.Awake();
        }
    }

    public class FUIDFDCJpMainComponent : WindowComponent
    {
        FUIDFDCJpMain fuiDFDCJpMain;

        List<FUIItem_DFDCJpComponent> jpItems_List;

        /// <summary>
        /// jp结果
        /// </summary>
        public List<int> Results;

        /// <summary>
        /// Results taken so far, in click order; duplicates are kept so SetJpItemDouble can count
        /// them.
        /// </summary>
        List<int> HaveOpenItems;

        /// <summary>
        /// 最后一个jp结果
        /// </summary>
        int FinalResult;

        /// <summary>
        /// jp类型
        /// </summary>
        int jpType;
        
        private long gold;

        CancellationTokenSource CancellationTokenSource;
        
        public  void Awake()
        {
            CreateView();

            jpItems_List = new List<FUIItem_DFDCJpComponent>();
            Results = new List<int>();

            HaveOpenItems = new List<int>();

            for (int i = 0; i < fuiDFDCJpMain.self.numChildren; i++)
            {
                if (fuiDFDCJpMain.self.GetChildAt(i).group == fuiDFDCJpMain.JpItems)
                {
                    // Items are taken from the pool with this component passed in; Dispose later
                    // disposes the pool and then each item.
                    jpItems_List.Add( FUIItem_DFDCJpComponent.GetFromPool(fuiDFDCJpMain.self.GetChildAt(i),this));
                }
            }
        }

        private void CreateView()
        {
            var fuicomponent = Game.Scene.GetComponent<FUIComponent>();

            fuiDFDCJpMain = FUIDFDCJpMain.CreateInstance();

            fuiDFDCJpMain.Name = "DFDCJpMain";

            fuiDFDCJpMain.MakeFullScreenAndCenter();

            Window = fuiDFDCJpMain.AddComponent<FUIWindowComponent>();

           SortingOrder = 5;

            fuicomponent.Add(fuiDFDCJpMain);
        }

        public void Show(int type, int symbol, long gold)
        {
            this.gold = gold;
            jpType = type;
            Clear();
            for (int i = 0; i < jpItems_List.Count; i++)
            {
                jpItems_List[i].InitState();
            }
            // Results is replaced by a new list after Clear emptied the old one; Last throws if
            // GetJPResult returns an empty list.
            Results = SlotsDFDCHelper.GetJPResult(type, symbol);
            FinalResult = Results.Last();
            base.Show();
        }

        private void Clear()
        {
            HaveOpenItems.Clear();

            Results.Clear();
        }

        public override void Hide()
        {
            Clear();

            base.Hide();
        }

        public void JpItemClickCallBack()
        {
            // Must only run while Results has entries. RefreshJpItemState first disables every
            // button, and SetJpItemDouble then enables them again only if results remain.
            HaveOpenItems.Add(Results[0]);

            Results.RemoveAt(0);

            RefreshJpItemState();

            SetJpItemDouble();
        }

        public void SetJpItemDouble()
        {
            // Counts how often each value was opened; e.g. opened [2, 5, 2] gives {2:2, 5:1}, so
            // every item gets StartDouble(2) and 5 is skipped. The count is rebuilt on every
            // click, so a repeated value receives StartDouble again on each later click.
            Dictionary<int, int> recoder = new Dictionary<int, int>();

            recoder.Clear();

            for (int i = 0; i < HaveOpenItems.Count; i++)
            {
                if (recoder.Keys.Contains(HaveOpenItems[i]))
                {
                    recoder[HaveOpenItems[i]]++;
                }
                else
                {
                    recoder[HaveOpenItems[i]] = 1;
                }
            }

            foreach (var item in recoder)
            {
                if (item.Value > 1)
                {
                    for (int i = 0; i < jpItems_List.Count; i++)
                    {
                        jpItems_List[i].StartDouble(item.Key);
                    }
                }
            }

            for (int i = 0; i < jpItems_List.Count; i++)
            {
                // After the last click Results is empty, so the buttons stay disabled.
                jpItems_List[i].SetButtonState(Results.Count!=0);
            }
        }

        public void RefreshJpItemState()
        {
            for (int i = 0; i < jpItems_List.Count; i++)
            {
                jpItems_List[i].SetButtonState(false);
                if (Results.Count == 0)
                {
                    jpItems_List[i].Win(FinalResult);
                }
            }

            if (Results.Count == 0)
            {
                StartPlayWinAnimation().Coroutine();
            }
        }
        
        public async ETVoid StartPlayWinAnimation()
        {
            // Cancelling the previous source before creating a new one leaves at most one pending
            // 3000 ms wait; Dispose also cancels it.
            CancellationTokenSource?.Cancel();
            this.CancellationTokenSource = new CancellationTokenSource();
            await TimerComponent.Instance.WaitAsync(3000, CancellationTokenSource.Token);
            // The type is shifted down by one because SetData uses it as a selected index, e.g.
            // type 1 selects index 0.
            Game.Scene.GetComponent<FUIDFDCJpWinComponent>().SetData(jpType-1, gold);
        }

        public override  void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            fuiDFDCJpMain.Dispose();
            fuiDFDCJpMain = null;

            // The pool is disposed first, then each item in jpItems_List is disposed and the list
            // is dropped.
            ItemPoolComponent<FUIItem_DFDCJpComponent>.DisposePool();

            for (int i = 0; i < jpItems_List.Count; i++)
            {
                jpItems_List[i].Dispose();
            }

            jpItems_List.Clear();
            jpItems_List = null;

            Clear();
                        CancellationTokenSource?.Cancel();
            CancellationTokenSource = null;
        }
    }
}
