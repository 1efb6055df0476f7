/*
 * Drives the golden-wealth panel: a virtual rank list of records, a week's-top sub-panel, and
 * three jackpot counters that climb continuously. Init requests data through either the activity
 * helper or the regular helper. SetData sorts the records newest first, fills the list and the top
 * panel, and restarts the jackpot animation with a fresh token, so only one loop runs.
 * RefreshRankList patches one player's state in place and redraws rows only when the matching
 * window is showing.
 */
using ETModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DG.Tweening;
using FairyGUI;

namespace ETHotfix
{
    public class GoldenWealthComponent : Component
    {
        private FUIGoldenWealth GoldenWealth;

        private IList<M_GoldenWealth_Item> ItemList;
        private GoldenWealth_WeekMostComponent WeekMostComponent;

        private double Jp_1;
        private double Jp_2;
        private double Jp_3;
        /// <summary>
        /// Cancelled and replaced by SetData and StopJp; cancelling it ends the current StartJp
        /// loop.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_Jp;

        public void Awake(FUIGoldenWealth goldenWealth)
        {
            GoldenWealth = goldenWealth;

            WeekMostComponent = GoldenWealth.AddComponent<GoldenWealth_WeekMostComponent, FUIGoldenWealth_WeekMost>
                (GoldenWealth.WeekMost);

            ItemList = new List<M_GoldenWealth_Item>();

            // In a virtual list, rows exist only for visible items and RenderView fills them by
            // index, so numItems must match ItemList.
            GoldenWealth.RankList.SetVirtual();
            GoldenWealth.RankList.itemRenderer = RenderView;

            GoldenWealth.Btn_Help.onClick.Add(OnClickHelpButton);
            GoldenWealth.Btn_Go.onClick.Add(OnClickGoButton);
        }

        public void Init(bool isActivity)
        {
            if (isActivity)
            {
                ActivityHelper.RequestGoldenWealthInfoAsync().Coroutine();
            }
            else
            {
                GoldenWealthHelper.RequestGoldenWealthInfoAsync().Coroutine();
            }
        }

        /// <summary>
        /// Finds the first record with the player's id; an unchanged state, or no match, leaves
        /// everything alone. The two branches differ only in which window must be showing before
        /// rows are redrawn.
        /// </summary>
        public void RefreshRankList(M_Role_Base_Info info, bool isActivity)
        {
            if (isActivity)
            {
                for (int i = 0; i < ItemList.Count; i++)
                {
                    if(ItemList[i].Player.Id != info.Id) continue;
                    if(ItemList[i].Player.PlayerState == info.PlayerState) break;
                    ItemList[i].Player.PlayerState = info.PlayerState;
                    if (Game.Scene.GetComponent<FUIActivityComponent>().Window.IsShowing)
                    {
                        GoldenWealth.RankList.RefreshVirtualList();
                    }
                    break;
                }
                return;
            }

            for (int i = 0; i < ItemList.Count; i++)
            {
                if(ItemList[i].Player.Id != info.Id) continue;
                if(ItemList[i].Player.PlayerState == info.PlayerState) break;
                ItemList[i].Player.PlayerState = info.PlayerState;
                if (Game.Scene.GetComponent<FUIGoldenWealthMainComponent>().Window.IsShowing)
                {
                    GoldenWealth.RankList.RefreshVirtualList();
                }
                break;
            }
        }

        public async ETVoid StartJp(CancellationToken cancellationToken)
        {
            bool bTure = true;
            Tweener tweener = null;
            Tweener tweener_1 = null;
            Tweener tweener_2 = null;

            // Targets start ahead of the current values by 10,000, 75,000 and 500,000. For
            // example, Jp_1 at 1,000,000 tweens to 1,010,000 over 6 s, then to 1,020,000, and so
            // on.
            var cach_Jp_1 = Jp_1 + 10000f;
            var cach_Jp_2 = Jp_2 + 75000f;
            var cach_Jp_3 = Jp_3 + 500000f;

            // Cancelling kills the running tweens and clears the loop flag. WaitAsync gets no
            // token, so the loop exits only after its current 6 s wait ends.
            cancellationToken.Register(() =>
            {
                tweener?.Kill();
                tweener_1?.Kill();
                tweener_2?.Kill();
                bTure = false;
            });
            while (bTure)
            {
                // Each tween writes the field and its label on every step, so the next cycle
                // starts from wherever the counter reached.
                tweener = DOTween.To(() => Jp_1, value =>
                {
                    Jp_1 = value;
                    GoldenWealth.Jp_1.text = GoldHelper.ToCommasNumber(Jp_1);
                }, cach_Jp_1, 6f).SetEase(Ease.Linear);
                tweener_1 = DOTween.To(() => Jp_2, value =>
                {
                    Jp_2 = value;
                    GoldenWealth.Jp_2.text = GoldHelper.ToCommasNumber(Jp_2);
                }, cach_Jp_2, 6f).SetEase(Ease.Linear);
                tweener_2 = DOTween.To(() => Jp_3, value =>
                {
                    Jp_3 = value;
                    GoldenWealth.Jp_3.text = GoldHelper.ToCommasNumber(Jp_3);
                }, cach_Jp_3, 6f).SetEase(Ease.Linear);
                await TimerComponent.Instance.WaitAsync(6000);
                cach_Jp_1 += 10000f;
                cach_Jp_2 += 75000f;
                cach_Jp_3 += 500000f;
            }
        }

        public void SetData(MH2C_GoldenWealth_Info info)
        {
            // Sorts a copy of the message's list, leaving the message's own list in its original
            // order.
            ItemList = SortRecord(info.List.ToList());

            // An empty record list switches the top panel to its nothing-to-show state.
            WeekMostComponent.SetData(info.WeekMost, info.List.count == 0);

            GoldenWealth.RankList.numItems = ItemList.Count;
            GoldenWealth.RankList.scrollPane.ScrollTop();
            
            // JP must hold at least three values, one for each counter.
            Jp_1 = info.JP[0];
            Jp_2 = info.JP[1];
            Jp_3 = info.JP[2];
            
            // Cancelling first stops any loop started by an earlier SetData before a new one
            // begins.
            cancellationTokenSource_Jp?.Cancel();
            cancellationTokenSource_Jp = new CancellationTokenSource();
            StartJp(cancellationTokenSource_Jp.Token).Coroutine();
        }

        /// <summary>
        /// Sorts in place and returns the same list. A swap happens only when the later item is
        /// strictly newer, so equal timestamps keep their order. For example, [5, 9, 7] becomes [9,
        /// 5, 7] after the first swap, then [9, 7, 5].
        /// </summary>
        private List<M_GoldenWealth_Item> SortRecord(List<M_GoldenWealth_Item> recordList)
        {
            //冒泡排序
            for (int i = 0; i < recordList.Count - 1; i++)
            {
                for (int j = 0; j < recordList.Count - 1 - i; j++)
                {
                    if(recordList[j].TimeStamp >= recordList[j + 1].TimeStamp) continue;
                    M_GoldenWealth_Item intTemp = recordList[j];
                    recordList[j] = recordList[j + 1];
                    recordList[j + 1] = intTemp;
                }
            }
            return recordList;
        }

        private void RenderView(int index, GObject obj)
        {
            // Fetches the pooled item component for the reused list cell and fills it with the
            // record at that index.
            FUIItem_GoldenWealth_RankComponent.GetFromPool(obj,this).SetData(ItemList[index],index,GoldenWealth.RankList);
        }

        private void OnClickGoButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            RoomHelper.EnterGoldenWealth_GameAsync().Coroutine();
        }

        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIGoldenWealth_HelpComponent>().Show();
        }

        /// <summary>
        /// Stops the counters at their current values and leaves a fresh token ready for a later
        /// restart.
        /// </summary>
        public void StopJp()
        {
            cancellationTokenSource_Jp?.Cancel();
            cancellationTokenSource_Jp = new CancellationTokenSource();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            
            // Disposes the shared pool of rank item components that RenderView drew from.
            ItemPoolComponent<FUIItem_GoldenWealth_RankComponent>.DisposePool();
            
            cancellationTokenSource_Jp?.Cancel();
            cancellationTokenSource_Jp = null;
        }
    }
}
