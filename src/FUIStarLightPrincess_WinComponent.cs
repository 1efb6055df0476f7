/*
 * Drives the win overlay for a grid of 6 columns and 5 rows. WinComponent builds column components
 * from its first six children, and each column takes pooled cell components from its own first
 * five children. PlayWinKaung frames each column's winning rows. PlayWinGold puts a payout label
 * on one cell per winning group, addressed by a flat index where column = index / 5 and row =
 * index % 5.
 */
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_WinComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_WinComponent, FUIStarLightPrincess_Win>
    {
        public override void Awake(FUIStarLightPrincess_WinComponent self, FUIStarLightPrincess_Win a)
        {
            self.Awake(a);
        }
    }
    public class FUIStarLightPrincess_WinComponent : Component
    {
        private FUIStarLightPrincess_Win_ScrollColumnComponent[] winColumns;
        public void Awake(FUIStarLightPrincess_Win component)
        {
            winColumns = new FUIStarLightPrincess_Win_ScrollColumnComponent[6];
            for (var i = 0; i < 6; i++)
            {
                winColumns[i] = FUIStarLightPrincess_Win_ScrollColumnComponent.Create(component.self.GetChildAt(i), this);
            }
        }
        /// <summary>
        /// Reads keys 0 to 5 from result_dic, so every column needs an entry; a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        public void PlayWinKaung(Dictionary<int, List<int>> result_dic)
        {
            for (var i = 0; i < 6; i++)
            {
                winColumns[i].PlayWinKuang(result_dic[i]);
            }
        }
        /// <summary>
        /// Each group's cells give one flat index through GetResulGoldIndex. The payout is rate ×
        /// yafen / 100 in long arithmetic with truncation: rate 150 and yafen 7 give 10. Flat index
        /// 13 maps to column 2, row 3.
        /// </summary>
        public void PlayWinGold(Dictionary<int, List<int>> result_Dic, Dictionary<int, int> rate_Dic, long yafen)
        {
            List<int> indexs = new List<int>();
            List<long> golds = new List<long>();
            foreach (var kv in result_Dic)
            {
                indexs.Add(SlotsHelperComponent.Instance.GetResulGoldIndex(kv.Value));
                golds.Add(rate_Dic[kv.Key] * yafen / 100);
            }
            for (var i = 0; i < indexs.Count; i++)
            {
                winColumns[indexs[i] / 5].PlayWinGold(indexs[i] % 5, golds[i]);
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            winColumns = null;
            base.Dispose();
        }
    }
    [ObjectSystem]
    public class FUIStarLightPrincess_Win_ItemComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_Win_ItemComponent>
    {
        public override void Awake(FUIStarLightPrincess_Win_ItemComponent self)
        {
            self.Awake();
        }
    }
    public class FUIStarLightPrincess_Win_ItemComponent : ItemPoolComponent<FUIStarLightPrincess_Win_ItemComponent>
    {
        private FUIStarLightPrincess_Win_Item Item;
        public void Awake()
        {
            Item = this.GetParent<FUIStarLightPrincess_Win_Item>();
            Item.PlayWin_Gold.ignoreEngineTimeScale = false;
        }
        public static FUIStarLightPrincess_Win_ItemComponent GetFromPool(GObject obj, Component parent)
        {
            FUIStarLightPrincess_Win_Item FUIStarLightPrincess_Win_Item = FUIStarLightPrincess_Win_Item.GetFromPool(obj);
            FUIStarLightPrincess_Win_Item.Parent = parent;
            return ItemPoolComponent<FUIStarLightPrincess_Win_ItemComponent>.GetFromPool(FUIStarLightPrincess_Win_Item);
        }
        /// <summary>
        /// Shows the cell and starts the frame-and-burst sequence without waiting for it.
        /// </summary>
        public void PlayWinKuang()
        {
            Item.Visible = true;
            PlaySpine().Coroutine();
        }
        /// <summary>
        /// Timeline: the frame loops for 1330 ms and is hidden, then after a 270 ms gap a burst
        /// plays for 660 ms. The cell is hidden after 2260 ms in all. Initialize(false) resets the
        /// burst skeleton so each burst starts from its first frame.
        /// </summary>
        private async ETVoid PlaySpine()
        {
            Item.Kuang.visible = true;
            Item.Kuang.spineAnimation.AnimationState.SetAnimation(0, "stpr_winframe", true);
            await SlotsHelper.WaitUntilCancel(1330);
            Item.Kuang.visible = false;
            await SlotsHelper.WaitUntilCancel(270);
            Item.Boom.visible = true;
            Item.Boom.spineAnimation.Initialize(false);
            Item.Boom.spineAnimation.AnimationState.SetAnimation(0, "stpr_symbol_all_fx_disappearance", false);
            await SlotsHelper.WaitUntilCancel(660);
            Item.Boom.visible = false;
            Item.Visible = false;
        }

        /// <summary>
        /// Writes the payout in abbreviated form and plays the gold transition.
        /// </summary>
        public void PlayWinGold(long gold)
        {
            Item.Gold.text = GoldHelper.ToAbbreviationNumber(gold, true);
            Item.PlayWin_Gold.Play();
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
    [ObjectSystem]
    public class FUIStarLightPrincess_Win_ScrollColumnComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_Win_ScrollColumnComponent, FairyGUI.GComponent>
    {
        public override void Awake(FUIStarLightPrincess_Win_ScrollColumnComponent self, FairyGUI.GComponent a)
        {
            self.Awake(a);
        }
    }
    public class FUIStarLightPrincess_Win_ScrollColumnComponent : Component
    {
        private GComponent GComponent;
        public FUIStarLightPrincess_Win_ItemComponent[] Items;
        public void Awake(GComponent gComponent)
        {
            GComponent = gComponent;
            Items = new FUIStarLightPrincess_Win_ItemComponent[5];
            for (var i = 0; i < 5; i++)
            {
                Items[i] = FUIStarLightPrincess_Win_ItemComponent.GetFromPool(GComponent.GetChildAt(i), this);
            }
        }
        public static FUIStarLightPrincess_Win_ScrollColumnComponent Create(GObject gObject, Component parent)
        {
            FUIStarLightPrincess_Win_ScrollColumn FUIStarLightPrincess_Win_ScrollColumn = FUIStarLightPrincess_Win_ScrollColumn.Create(gObject);
            FUIStarLightPrincess_Win_ScrollColumn.Parent = parent;
            var scollColumn = FUIStarLightPrincess_Win_ScrollColumn.AddComponent<FUIStarLightPrincess_Win_ScrollColumnComponent, GComponent>(FUIStarLightPrincess_Win_ScrollColumn.self);
            return scollColumn;
        }
        /// <summary>
        /// Each entry is a row index (0 to 4) into this column's cells.
        /// </summary>
        public void PlayWinKuang(List<int> result)
        {
            for (var i = 0; i < result.Count; i++)
            {
                Items[result[i]].PlayWinKuang();
            }
        }
        public void PlayWinGold(int index, long gold)
        {
            Items[index].PlayWinGold(gold);
        }
        /// <summary>
        /// Drops the cell array so its components are no longer used after disposal.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            Items = null;
            base.Dispose();
        }
    }
}
