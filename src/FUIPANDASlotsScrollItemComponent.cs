/*
 * Wraps one reel cell view and exposes its GComponent and y position. It shows a symbol by loading
 * an icon URL built from the E_PANDA_CardType name. For three card types it swaps in a movie-clip
 * resource to play or rewind a win animation. Instances come from a pool, and Awake captures the
 * parent view.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDASlotsScrollItemComponentAwakeSystem : AwakeSystem<FUIPANDASlotsScrollItemComponent>
    {
        public override void Awake(FUIPANDASlotsScrollItemComponent self)
        {
            self.Awake();
        }
    }
    public class FUIPANDASlotsScrollItemComponent : ItemPoolComponent<FUIPANDASlotsScrollItemComponent>
    {
        private FUIPANDASlotsScrollItem scrollItem;
        private E_PANDA_CardType cardType;
        public GComponent self
        {
            get
            {
                return this.scrollItem.self;
            }
        }
        /// <summary>
        /// Reads and writes the view's y directly; the column moves items through this property.
        /// </summary>
        public float Y
        {
            get
            {
                return this.scrollItem.self.y;
            }
            set
            {
                this.scrollItem.self.y = value;
            }
        }

        public void Awake()
        {
            this.scrollItem = this.GetParent<FUIPANDASlotsScrollItem>();
        }

        public static FUIPANDASlotsScrollItemComponent GetFromPool(GObject obj, Component parent)
        {
            // Gets a pooled view for the GObject and parents it, then a pooled component for that
            // view. Its Awake then takes the view as its parent.
            FUIPANDASlotsScrollItem fuiSlotsScrollItem = FUIPANDASlotsScrollItem.GetFromPool(obj);
            fuiSlotsScrollItem.Parent = parent;
            return GetFromPool(fuiSlotsScrollItem);
        }

        /// <summary>
        /// 设置Item
        /// </summary>
        /// <param name="index"></param>
        public void SetData(int index)
        {
            // The int is cast to E_PANDA_CardType, and that name forms the icon URL.
            cardType = (E_PANDA_CardType)index;
            scrollItem.iconNew.url = "ui://Slots_PANDA@PANDAGame/" + cardType.ToString();
        }
        /// <summary>
        /// 播放动画
        /// </summary>
        public void PlayWin()
        {
            // Only these three types animate. The same value, cast to E_PANDA_CardMovieType, names
            // the animated resource, which loops from frame 0 at the slot time scale.
            if (cardType == E_PANDA_CardType.card_Fu || cardType == E_PANDA_CardType.card_XiongMao || cardType == E_PANDA_CardType.card_TaiJi)
            {
                scrollItem.iconNew.url = "ui://Slots_PANDA@PANDAGame/" + ((E_PANDA_CardMovieType)cardType).ToString();
                scrollItem.iconNew.movieClip.frame = 0;
                scrollItem.iconNew.movieClip.SetPlaySettings(0, -1, 0, 0);
                scrollItem.iconNew.movieClip.timeScale = SlotsHelper.SlotsTimeScale;
                scrollItem.iconNew.movieClip.playing = true;
            }
        }

        /// <summary>
        /// 停止动画
        /// </summary>
        public void StopWin()
        {
            // Rewinds to frame 0 and stops, but keeps the animated resource loaded; SetData
            // restores the static icon.
            if (cardType == E_PANDA_CardType.card_Fu || cardType == E_PANDA_CardType.card_XiongMao || cardType == E_PANDA_CardType.card_TaiJi)
            {
                if (scrollItem != null)
                {
                    scrollItem.iconNew.movieClip.frame = 0;
                    scrollItem.iconNew.movieClip.playing = false;
                }
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            scrollItem.Dispose();
            this.scrollItem = null;
        }
    }
}
