/*
 * Builds and runs the shop window. The AwakeSystem calls Awake, which creates the FairyGUI view,
 * fills its list with one pooled item for each shop config entry, wires the close button, and
 * gives the flying-gold effect the position of the gold anchor. Show refreshes the gold label and
 * resets the list scroll before the base window is shown. While the window exists, the RefreshGold
 * and RefreshVip events update its label, and Dispose releases the pooled item components.
 */
using ETModel;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIShopComponentAwakeSystem : AwakeSystem<FUIShopComponent>
    {
        public override void Awake(FUIShopComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIShopComponent:WindowComponent
    {
        private FUIShop fuiShop;

        enum ETableList
        {
            GoogleShop,
            Record
        }
        enum EMaxVipState
        {
            NoMax,
            HaveMax
        }

        public void Awake()
        {
            CreateView();
            SetShopInfo();
            fuiShop.closeButton.onClick.Add(OnClickCloseButton);
            // Passes the origin of the gold anchor in global coordinates; it is measured once,
            // when the window is created.
            FlyGoldTransformComponent.Instance.SetShopPos(fuiShop.jb_pos.LocalToGlobal(Vector2.zero));
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiShop = FUIShop.CreateInstance();
            fuiShop.Name = "Shop";
            
            // Pad layouts centre a list fixed at 1334 wide; other layouts anchor the list at its
            // bottom-right corner and narrow it by the safe area's left inset, so a 1400-wide list
            // with safeArea.x 44 becomes 1356.
            if(Define.IsPadAdaptation)
            {
                fuiShop.MakeFullScreenAndCenter();
                fuiShop.GoogleList.SetPivot(0.5f, 0.5f);
                fuiShop.GoogleList.SetSize(1334, fuiShop.GoogleList.height);
            }
            else
            {   
                fuiShop.MakeFullScreen();
                fuiShop.GoogleList.SetPivot(1f, 1f);
                fuiShop.GoogleList.SetSize(fuiShop.GoogleList.width-Screen.safeArea.x, fuiShop.GoogleList.height);
            }
            Window = fuiShop.AddComponent<FUIWindowComponent>();
            this.IsAnim = false;
            fuiComponent.Add(fuiShop,false);
        }

        public override void Show()
        {
            SetTitleInfo(UserInfoComponent.Instance.UserInfo);
            if(Define.IsPadAdaptation)
            {
                // The pad layout only scrolls back to the first item; other layouts reset the
                // scroll and play transition t1, with its endvalue set to the safe-area inset and
                // the list's current y.
                fuiShop.GoogleList.ScrollToView(0);
            }
            else
            {
                fuiShop.GoogleList.scrollPane.SetPosX(0,false);
                fuiShop.t1.SetValue("endvalue",Screen.safeArea.x,fuiShop.GoogleList.y);
                fuiShop.t1.Play();
            }
            base.Show();
        }
        
        /// <summary>
        /// 刷新钻石
        /// </summary>
        public void RefreshGold()
        {
            // Plays the add-gold animation and reads the current balance from UserInfo, whereas
            // SetTitleInfo uses the passed info and plays no animation.
            fuiShop.addGold.Play();
            fuiShop.goldNumText.text = GoldHelper.ToCommasNumber(UserInfoComponent.Instance.UserInfo.NGold);
        }

        public void SetTitleInfo(UserInfo info)
        {
            fuiShop.goldNumText.text = GoldHelper.ToCommasNumber(info.NGold);
        }
        
        /// <summary>
        /// 设置商品信息
        /// </summary>
        public void SetShopInfo()
        {
            // iOS takes priority over language: iOS always uses the _IOS table, English uses the
            // _EN table, and every other case uses the base table.
            if (Define.IsIos)
            {
                IConfig[] IOSShopConfigs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GoogleShopConfig_IOS));
                // Iterates the configs backwards, so the last config entry becomes the first row
                // of the list.
                for (int i = IOSShopConfigs.Length-1; i >=0; i--)
                {
                    GoogleShopConfig_IOS IOSShopConfig = IOSShopConfigs[i] as GoogleShopConfig_IOS;
                    GObject gObject = fuiShop.GoogleList.AddItemFromPool();
                    // Item components are parented to this component's Parent, not to the shop
                    // component itself.
                    FUIItem_GoogleShopComponent.GetFromPool(gObject,Parent).SetData_IOS(IOSShopConfig);
                }
            }
            else if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                IConfig[] EnShopConfigs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GoogleShopConfig_EN));
                for (int i = EnShopConfigs.Length-1; i >=0; i--)
                {
                    GoogleShopConfig_EN EnShopConfig = EnShopConfigs[i] as GoogleShopConfig_EN;
                    GObject gObject = fuiShop.GoogleList.AddItemFromPool();
                    FUIItem_GoogleShopComponent.GetFromPool(gObject,Parent).SetData_EN(EnShopConfig);
                }
            }
            else
            {
                IConfig[] ShopConfigs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GoogleShopConfig));
                for (int i = ShopConfigs.Length-1; i >=0; i--)
                {
                    GoogleShopConfig ShopConfig = ShopConfigs[i] as GoogleShopConfig;
                    GObject gObject = fuiShop.GoogleList.AddItemFromPool();
                    FUIItem_GoogleShopComponent.GetFromPool(gObject,Parent).SetData(ShopConfig);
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
            
            // Releases the pooled item components after the window itself has been disposed.
            FUIItem_GoogleShopComponent.DisposePool();
        }

        private void OnClickCloseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Lets the award effect respond to the shop closing before the window hides.
            Game.Scene.GetComponent<FUIAwardEffectComponent>().ShopHideCallBack();
            Hide();
        }
    }
}
