/*
 * Wraps one symbol cell of a reel. It shows a symbol as an icon URL built from its card type, can
 * switch to the gray bonus look, and plays or stops the cell's win effect. Instances come from a
 * pool and sit on a generated view, whose Y the column moves directly.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBank_ScrollItemComponentAwakeSystem : AwakeSystem<FUIPigBank_ScrollItemComponent>
    {
        public override void Awake(FUIPigBank_ScrollItemComponent self)
        {
            self.Awake();
        }
    }
    public class FUIPigBank_ScrollItemComponent : ItemPoolComponent<FUIPigBank_ScrollItemComponent>
    {
        FUIPigBank_SlotsScrollItem scrollItem;
		public GComponent self{get{return this.scrollItem.self;}}
        /// <summary>
        /// Last type shown; PlayWin and StopWin read it.
        /// </summary>
        E_PigBank_CardType cardType;
		public float Y{
			get{return this.scrollItem.self.y;}
			set{scrollItem.self.y = value;}
			}

        public void Awake()
        {
            scrollItem = this.GetParent<FUIPigBank_SlotsScrollItem>();
            // Makes the win transition follow the engine's time scale.
            scrollItem.win.ignoreEngineTimeScale = false;
        }

        /// <summary>
        /// Takes a pooled view for the FairyGUI object, sets its parent, then takes a pooled item
        /// for that view.
        /// </summary>
        public static FUIPigBank_ScrollItemComponent GetFromPool(GObject obj,Component parent)
        {
            var slotsScrollItem = FUIPigBank_SlotsScrollItem.GetFromPool(obj);
            slotsScrollItem.Parent = parent;
            return GetFromPool(slotsScrollItem);
        }

        /// <summary>
        /// The int is cast to the card type, and the enum name forms the icon URL; a value with no
        /// enum member turns into its digits as the name.
        /// </summary>
        public void SetData(int index, bool BonusGame = false)
        {
            this.cardType = (E_PigBank_CardType)index;
            if (BonusGame)
            {
                scrollItem.icon.url = "ui://Slots_PigBank@PigBankGame_NoCompression/" + this.cardType.ToString() + "_Gray";
            }
            else
            {
                scrollItem.icon.url = "ui://Slots_PigBank@PigBankGame_NoCompression/" + this.cardType.ToString();
            }
        }
        /// <summary>
        /// One-gold and three-gold column symbols become gold bullion; every symbol then takes its
        /// gray icon.
        /// </summary>
        public void SetBonus()
        {
            if (cardType == E_PigBank_CardType.Card_OneGoldColumn || cardType == E_PigBank_CardType.Card_ThreeGoldColumn)
            {
                cardType = E_PigBank_CardType.Card_GoldBullion;
            }
            scrollItem.icon.url = "ui://Slots_PigBank@PigBankGame_NoCompression/" + this.cardType.ToString() + "_Gray";
        }

        /// <summary>
        /// Only types below 10 have a win effect; for 10 and above this does nothing.
        /// </summary>
        public void PlayWin()
        {
            if ((int)cardType < 10)
            {
                scrollItem.win.Play();
            }

        }
        public void StopWin()
        {
            if ((int)cardType < 10)
            {
                scrollItem.win.Stop();
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            scrollItem.Dispose();
            scrollItem = null;
        }
    }
}
