/*
 * Wraps one pooled slot cell so a reel column can move it vertically, change its card image and
 * drive its movie clip. SetData turns an int into a card-type name, loads the matching image and
 * leaves the clip paused on frame 0. PlayWin and PlayTongQian start the same clip, differing only
 * in the third SetPlaySettings argument, and StopWin rewinds it. Every member goes through
 * scrollItem, so Awake must have resolved it from the parent first.
 */
using UnityEngine;

namespace ETHotfix
{
    public class FUIWL_2ScrollItemComponent : ItemPoolComponent<FUIWL_2ScrollItemComponent>
    {
        public FUIWL_2SlotsScrollItem scrollItem;
        private E_WL_2CardType cardType;
        public FairyGUI.GComponent self => scrollItem.self;

        public float Y
        {
            get => scrollItem.self.y;
            set => scrollItem.self.y = value;
        }

        public void Awake()
        {
            scrollItem = this.GetParent<FUIWL_2SlotsScrollItem>();
        }

        /// <summary>
        /// Takes the slot item from its own pool and sets its Parent before fetching this component
        /// for it, so Awake can read scrollItem back through GetParent.
        /// </summary>
        public static FUIWL_2ScrollItemComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            var item = FUIWL_2SlotsScrollItem.GetFromPool(obj);
            item.Parent = parent;
            return GetFromPool(item);
        }

        /// <summary>
        /// 设置卡牌显示
        /// </summary>
        /// <param name="index"></param>
        public void SetData(int index)
        {
            // The cast accepts any int; the enum name, or the bare number if no member matches,
            // becomes the last segment of the package URL.
            cardType = (E_WL_2CardType)index;
            scrollItem.iconNew.url = $"ui://Slots_WL_2@WL_2Game/{cardType.ToString()}";
            scrollItem.iconNew.movieClip.playing = false;
            scrollItem.iconNew.movieClip.frame = 0;
        }

        public void StopWin()
        {
            scrollItem.iconNew.movieClip.playing = false;
            scrollItem.iconNew.movieClip.frame = 0;
        }

        public void SetVisiable(bool isShow)
        {
            scrollItem.Visible = isShow;
        }

        /// <summary>
        /// 播放中奖动画
        /// </summary>
        public void PlayWin()
        {
            // Same clip settings as PlayTongQian except the third argument; speed follows the
            // global slots time scale.
            scrollItem.iconNew.movieClip.SetPlaySettings(1, -1, 0, 1);
            scrollItem.iconNew.movieClip.timeScale = SlotsHelper.SlotsTimeScale;
            scrollItem.iconNew.movieClip.playing = true;
        }

        /// <summary>
        /// 播放停止时铜钱动画
        /// </summary>
        public void PlayTongQian()
        {
            scrollItem.iconNew.movieClip.SetPlaySettings(1, -1, 1, 1);
            scrollItem.iconNew.movieClip.timeScale = SlotsHelper.SlotsTimeScale;
            scrollItem.iconNew.movieClip.playing = true;
        }

        public void SetHongBaoVisiable(bool isShow)
        {
            scrollItem.Visible = isShow;
        }

        public Vector2 TransformPoint(FairyGUI.GObject gObject)
        {
            return scrollItem.GObject.TransformPoint(Vector2.zero, gObject);
        }

        /// <summary>
        /// The IsDisposed guard makes repeated calls do nothing; the wrapped slot item is disposed
        /// with this component and its reference dropped.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            scrollItem.Dispose();
            scrollItem = null;
        }
    }
}
