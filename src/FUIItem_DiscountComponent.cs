/*
 * One pooled tab in the discount gift bag list. GetFromPool wraps a list object, sets its parent
 * and takes a component from the pool. SetData stores the offer type and writes its price from the
 * platform's config, a click asks the gift bag window to select that type, and SetRedDotShow
 * switches the red-dot controller.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_DiscountComponentAwakeSystem : AwakeSystem<FUIItem_DiscountComponent>
    {
        public override void Awake(FUIItem_DiscountComponent self)
        {
            self.Awake();
        }
    }

	public class FUIItem_DiscountComponent : ItemPoolComponent<FUIItem_DiscountComponent>
	{
        private FUIItem_Discount Item;
        private int Type;

        public void Awake()
		{
            Item = this.GetParent<FUIItem_Discount>();
            Item.self.onClick.Add(OnClickItem);
        }

        public static FUIItem_DiscountComponent GetFromPool(GObject gObject, Component parent)
        {
            var item = FUIItem_Discount.GetFromPool(gObject);
            item.Parent = parent;
            return GetFromPool(item);
        }

        public void SetRedDotShow(bool isShow)
        {
            if (isShow)
            {
                // Controller page 1 shows the dot, page 0 hides it.
                Item.RedDotControl.selectedIndex = 1;
            }
            else
            {
                Item.RedDotControl.selectedIndex = 0;
            }
        }

        public void SetData(int Type)
        {
            this.Type = Type;
            // iOS and English show the raw price; the default table abbreviates it before
            // formatting.
            if (Define.IsIos)
            {
                var Info = (DisCountGiftBagConfig_IOS)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_IOS), Type);
                Item.self.text = ScrollNoticeLanguageId.GetPrice_EN(Info.Price);
            }
            else if ( LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                var Info = (DisCountGiftBagConfig_EN)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_EN), Type);
                Item.self.text = ScrollNoticeLanguageId.GetPrice_EN(Info.Price);
            }
            else
            {
                var Info = (DisCountGiftBagConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig), Type);
                Item.self.text = ScrollNoticeLanguageId.GetPrice_ID(GoldHelper.ToAbbreviationNumber(Info.Price));
            }
        }

        private void OnClickItem()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Type comes from SetData; before SetData it is 0.
            Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().SetSelectInfo(this.Type);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Also disposes the wrapped view and drops the reference.
            Item.Dispose();
            Item = null;
        }
    }
}
