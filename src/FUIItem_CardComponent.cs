/*
 * Shows one pooled playing card. SetCardContent decodes a card code into a face and a number, Open
 * shows the card, and OpenHideCard reveals pig cards, which Open left on content page 1. Init
 * returns the content and state controllers to page 0.
 */
using ETModel;
using DG.Tweening;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_CardComponentAwakeSyste: AwakeSystem<FUIItem_CardComponent>
    {
        public override void Awake(FUIItem_CardComponent self)
        {
            self.Awake();
        }
    }
    // PAMAN卡牌对象组件
    
    public class FUIItem_CardComponent: ItemPoolComponent<FUIItem_CardComponent>
    {
        FUIItem_Card itemCard;
        EPAMAN_Card card;
        public bool IsPig { get; set; }
        private int Num;
        public bool isOpen;
        
        public void Awake()
        {
            itemCard = this.GetParent<FUIItem_Card>();
            this.Init();
        }

        public void Open()
        {
            // Pig cards open to page 1 and keep their real face back for OpenHideCard.
            if (IsPig)
            {
                itemCard.content.selectedIndex = 1;
            }
            else
            {
                itemCard.content.selectedIndex = (int)card;
                itemCard.number.text = Num.ToString();
            }

            isOpen = true;
        }
        public static FUIItem_CardComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            FUIItem_Card fuiItem_card = FUIItem_Card.GetFromPool(obj);
            fuiItem_card.Parent = parent;
            return ItemPoolComponent<FUIItem_CardComponent>.GetFromPool(fuiItem_card);
        }

        // 初始化
        public void Init()
        {
            itemCard.content.selectedIndex = 0;
            isOpen = false;
            itemCard.state.selectedIndex = 0;
        }
        public void SetIsPig(bool isPig)
        {
            IsPig = isPig;
        }

        public void OpenHideCard()
        {
            if (IsPig)
            {
                itemCard.content.selectedIndex = (int) card;
                itemCard.number.text = Num.ToString();
            }
        }
        // 设置卡牌信息
        public void SetCardContent(int card)
        {
            // Codes 0 and 1 are King and MiniKing; any other code splits into face = code / 100 +
            // 1 and number = code % 100, so 305 gives enum value 4 and number 5.
            if (card == 0)
            {
                this.card = EPAMAN_Card.King;
                return;
            }

            if (card == 1)
            {
                this.card = EPAMAN_Card.MiniKing;
                return;
            }

            int baseNum = card / 100;
            this.card = (EPAMAN_Card) (baseNum + 1);
            Num = card % 100;
        }

        public void SetCardState(EPAWAN_CardState state)
        {
            // The state controller page comes straight from the enum value.
            itemCard.state.selectedIndex = (int)state;
        }
        #region "释放对象资源以及将对象推入对象池"

        /// <summary>
        /// 释放对象资源以及将对象推入对象池
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            itemCard.Dispose();
            itemCard = null;
        }
        #endregion
    }
}
