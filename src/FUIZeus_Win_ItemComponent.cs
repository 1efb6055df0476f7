/*
 * Drives one pooled win cell: a frame animation followed by a burst animation, plus a gold label
 * with its transition. The view is taken from the parent entity on Awake and disposed together
 * with this component.
 */
using System;
using ETModel;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_Win_ItemComponentAwakeSystem : AwakeSystem<FUIZeus_Win_ItemComponent>
    {
        public override void Awake(FUIZeus_Win_ItemComponent self)
        {
            self.Awake();
        }
    }

    public class FUIZeus_Win_ItemComponent: ItemPoolComponent<FUIZeus_Win_ItemComponent>
    {
        private FUIZeus_Win_Item Item;

        public void Awake()
        {
            Item = this.GetParent<FUIZeus_Win_Item>();
            
            // With false, the three animations follow Unity's Time.timeScale.
            Item.kuang.ignoreEngineTimeScale = false;
            Item.boom.ignoreEngineTimeScale = false;
            Item.PlayWin_Gold.ignoreEngineTimeScale = false;
        }

        public static FUIZeus_Win_ItemComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            FUIZeus_Win_Item item = FUIZeus_Win_Item.GetFromPool(obj);
            item.Parent = parent;
            // Wraps obj in a pooled view, parents it, then takes this component from the generic
            // pool bound to that view.
            return GetFromPool(item);
        }

        #region 公共方法

        public void PlayWinKuang()
        {
            // Fire-and-forget, so the call returns at once and overlapping calls each run their
            // own sequence.
            PlaySpine().Coroutine();
        }

        async ETVoid PlaySpine()
        {
            Item.kuang.visible = true;
            // A times value of 0 loops until it is stopped after 1500 ms; the sequence lasts about
            // 2000 ms in total.
            Item.kuang.SetPlaySettings(0,-1,0,0);
            Item.kuang.playing = true;
            await SlotsHelper.WaitUntilCancel(1500);
            Item.kuang.playing = false;
            Item.kuang.frame = 0;
            Item.kuang.visible = false;
            
            await SlotsHelper.WaitUntilCancel(100);
            Item.boom.visible = true;
            // Plays once, then it is hidden after 400 ms.
            Item.boom.SetPlaySettings(0,-1,1,-1);
            Item.boom.playing = true;
            await SlotsHelper.WaitUntilCancel(400);
            Item.boom.playing = false;
            Item.boom.frame = 0;
            Item.boom.visible = false;
        }
        
        public void PlayWinGold(long gold)
        {
            // Abbreviates the amount through GoldHelper before the transition plays.
            Item.Gold.text = GoldHelper.ToAbbreviationNumber(gold, true);
            Item.PlayWin_Gold.Play();
        }
        


        #endregion

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            base.Dispose();
            
            Item.Dispose();
            Item = null;
        }
    }
}
