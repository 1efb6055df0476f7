/*
 * Controls one cell of the win overlay, playing a one-shot burst animation and a gold amount
 * popup. Instances come from a pool, and each wraps the FUISweetBonanza_Win_Item that is its
 * parent.
 */
#region

using FairyGUI;
using ETModel;

#endregion

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_Win_ItemComponentAwakeSystem :AwakeSystem<FUISweetBonanza_Win_ItemComponent>
    {
        public override void Awake(FUISweetBonanza_Win_ItemComponent self)
        {
            self.Awake();
        }
    }
    public class FUISweetBonanza_Win_ItemComponent : ItemPoolComponent<FUISweetBonanza_Win_ItemComponent>
    {
        private FUISweetBonanza_Win_Item Item;
        public void Awake()
        {
            // Works only when the component is attached to a FUISweetBonanza_Win_Item, which
            // GetFromPool sets up.
            Item = this.GetParent<FUISweetBonanza_Win_Item>();
            Item.Boom.ignoreEngineTimeScale = false;
            Item.PlayWin_Gold.ignoreEngineTimeScale = false;
        }

        public static FUISweetBonanza_Win_ItemComponent GetFromPool(GObject obj, Component parent)
        {
            var item= FUISweetBonanza_Win_Item.GetFromPool(obj);
            // Sets the parent before the component is fetched, so Awake can find the item through
            // GetParent.
            item.Parent = parent;
            return ItemPoolComponent<FUISweetBonanza_Win_ItemComponent>.GetFromPool(item);
        }

        /// <summary>
        /// 播放获胜爆炸
        /// </summary>
        public void PlayWinKuang()
        {
            PlaySpine().Coroutine();
        }

        private async ETVoid PlaySpine()
        {
            Item.Boom.visible = true;
            // Plays the clip once, from frame 0 to the last frame.
            Item.Boom.SetPlaySettings(0,-1,1,-1);
            Item.Boom.playing = true;
            // After the wait, stops the clip, rewinds it and hides it, so the next burst starts
            // clean.
            await SlotsHelper.WaitUntilCancel(500);
            Item.Boom.playing = false;
            Item.Boom.frame = 0;
            Item.Boom.visible = false;
        }

        /// <summary>
        /// 播放赢分金币
        /// </summary>
        /// <param name="gold"></param>
        public void PlayWinGold(long gold)
        {
            // Shows the amount in abbreviated form, because the cell is too small for the full
            // number.
            Item.Gold.text = GoldHelper.ToAbbreviationNumber(gold, true);
            Item.PlayWin_Gold.Play();
        }

        public override void Dispose()
        {
            if(this.IsDisposed)
                return;
            base.Dispose();
        }
    }
}
