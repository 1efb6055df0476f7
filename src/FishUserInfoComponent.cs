/*
 * Binds the per-seat "user_info" UI under a CannonShow parent to one player's data: name, gold,
 * head frame, avatar and VIP badge. Awake looks up the child widgets and takes the seat position
 * and player from the parent. When the player component says the view must be inverted, it rotates
 * the icon and text 180 degrees. It also wires the icon's click and press handlers. Init, run by
 * the change system, fills the widgets from the player's in-game data or shows a hidden
 * placeholder; UpdateInfo refreshes from a UserInfo, and the two score methods rewrite the gold
 * label.
 */
using System;

using UnityEngine;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class FishUserInfoComponentAwakeSystem : AwakeSystem<FishUserInfoComponent>
    {
        /// <summary>
        /// Forwards to the component's own Awake, which must run before Init because Init reads the
        /// player and widgets that Awake caches.
        /// </summary>
        public override void Awake(FishUserInfoComponent self)
        {
            self.Awake();
        }
    }
    [ObjectSystem]
    public class FishUserInfoComponentChangeSystem : ChangeSystem<FishUserInfoComponent>
    {
        /// <summary>
        /// Runs Init on each change so the widgets repopulate from the player's current data.
        /// </summary>
        public override void Change(FishUserInfoComponent self)
        {
            self.Init();
        }
    }
    [HideInHierarchy]
    public class FishUserInfoComponent : Component
    {
        private UILabel gold;//自身金额
        private UILabel name;//姓名
        private UISprite icon;//头像
        private UISprite kuang;//头像边框
        private GameObject vip;//vip等级
        private UILabel vipLv_Label;//vip等级的Label
        private UITexture iconTexture;

        private Player player;//玩家自身
        private Transform user;//金额&名字
        private EPlayerPosition playerPos;//玩家位置

        /// <summary>
        /// Held so a new score pulse can kill the previous tween before starting, leaving only one
        /// scale tween on the label at a time.
        /// </summary>
        Tweener tweener1;//金额跳动动画 用来结束dotween

        public void Awake()
        {
            //实例化控件
            GameObject = this.GetParent<CannonShow>().Transform.Find("user_info").gameObject;
            // ComponentView links the GameObject back to this component.
            GameObject.AddComponent<ComponentView>().Component = this;

            // Seat position and player come from the parent CannonShow, so this component must be
            // added as a child of one.
            playerPos = this.GetParent<CannonShow>().PlayerPosition;
            player = this.GetParent<CannonShow>().Player;

            user = GameObject.transform.Find("user");
            gold = user.Find("gold").GetComponent<UILabel>();
            name = user.transform.Find("name").GetComponent<UILabel>();

            icon = GameObject.transform.Find("icon").GetComponent<UISprite>();
            kuang = icon.transform.Find("kuang").GetComponent<UISprite>();
            vip = icon.transform.Find("vip").gameObject;
            vipLv_Label = vip.transform.Find("Label").GetComponent<UILabel>();
            iconTexture = GameObject.transform.Find("icon/Texture").GetComponent<UITexture>();

            #region Invert
            //需要翻转
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                // Inversion is a 180-degree turn around z; in the "Fish_Hw_Game" scene only icon,
                // name and gold are turned individually, and the gold label's y is set to -10 for
                // bottom seats or -40 for the others.
                if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
                {
                    icon.transform.localEulerAngles = Vector3.forward * 180;

                    // Bottom seats turn name and gold by 180 degrees; the other seats reset them
                    // to zero rotation.
                    if (playerPos == EPlayerPosition.left_bottom || playerPos == EPlayerPosition.right_bottom)
                    {
                        name.transform.localEulerAngles = Vector3.forward * 180;
                        gold.transform.localEulerAngles = Vector3.forward * 180;
                        gold.transform.localPosition = new Vector3(gold.transform.localPosition.x, -10, 0);
                    }
                    else
                    {
                        name.transform.localEulerAngles = Vector3.zero;
                        gold.transform.localEulerAngles = Vector3.zero;
                        gold.transform.localPosition = new Vector3(gold.transform.localPosition.x, -40, 0);
                    }
                }
            }
            else
            {
                if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
                {
                    // Outside that scene the whole "user" container is turned instead of the
                    // labels one by one.
                    user.localEulerAngles = Vector3.forward * 180;
                    icon.transform.localEulerAngles = Vector3.forward * 180;

                    // With isNewBridGame set, name and gold get fixed positions mirrored on x:
                    // left seats use -9.5 and -10, right seats 9.5 and 10.
                    if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
                    {
                        if (playerPos == EPlayerPosition.left_bottom || playerPos == EPlayerPosition.left_up)
                        {
                            name.transform.localPosition = new Vector3(-9.5f, 13, 0);
                            gold.transform.localPosition = new Vector3(-10, -23, 0);
                        }
                        else
                        {
                            name.transform.localPosition = new Vector3(9.5f, 13, 0);
                            gold.transform.localPosition = new Vector3(10, -23, 0);
                        }
                    }

                }
            }
            #endregion

            // While the icon is held, InputMask is true and the icon shrinks to 0.4512 from 0.564;
            // releasing restores both.
            ExtUIEventListener.Get(icon.gameObject).onMaskClick = OnClickIconButton;
            ExtUIEventListener.Get(icon.gameObject).onPress = (GameObject obj, bool state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
                icon.gameObject.transform.localScale = state ? new Vector3(0.4512f, 0.4512f, 0) : new Vector3(0.564f, 0.564f, 0);
            };

        }
        /// <summary>
        /// 初始化玩家信息
        /// </summary>
        public void Init()
        {
            // The own player's data is always shown; another player's is shown only when
            // PlayerState is 0, otherwise name, frame, avatar and VIP are replaced by
            // placeholders.
            if ((!player.InfoInGameUser.IsOtherPlayer || player.InfoInGameUser.PlayerData.PlayerState == 0))
            {
                name.text = player.InfoInGameUser.PlayerData.Name;
                SetVip(player.InfoInGameUser.PlayerData.VIP);
                SetIconKuang((EPlayerType)player.InfoInGameUser.PlayerData.PlayerType, player.InfoInGameUser.PlayerData.HeadFrame);
                SetIcon(icon, player.InfoInGameUser.PlayerData.icon, iconTexture);
            }
            else
            {
                name.text = TipLanguageId.Text_HideInfoPlayer;
                kuang.spriteName = "txk_01";
                iconTexture.mainTexture = null;
                icon.spriteName = "txl_bg_100";
                vip.SetActive(false);
            }

            // Gold is written in both branches, so a hidden player's balance still shows.
            UpdateScore();
        }

        public void OnClickIconButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // The own icon raises "ShowView_PersonalDetails"; another player's icon starts an info
            // request by account ID without awaiting it.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                Game.EventSystem.Run("ShowView_PersonalDetails");
            }
            else
            {
                OtherPlayerHelper.RequestPlayerInfoAsync(player.InfoInGameUser.PlayerData.AccountID, -1).Coroutine();
            }
        }


        /// <summary>
        /// 更新玩家信息
        /// </summary>
        /// <param name="info"></param>
        public void UpdateInfo(UserInfo info)
        {
            // Unlike Init, the VIP level comes from VIPHelper.GetVipLv() rather than from info,
            // and there is no hidden-player branch.
            name.text = info.SName;
            SetIconKuang((EPlayerType)info.PlayerType, info.HeadFrame);
            SetIcon(icon, info.SPic, iconTexture);
            SetVip(VIPHelper.GetVipLv());
        }
        
        /// <summary>
        /// 更新玩家分数
        /// </summary>
        public void UpdateScore()
        {
            gold.text = GoldHelper.ToCommasNumber(player.InfoInGameUser.PlayerData.Gold);
        }
        /// <summary>
        /// 更新玩家分数加表现
        /// </summary>
        public void UpdateScoreWithAnim()
        {
            gold.text = GoldHelper.ToCommasNumber(player.InfoInGameUser.PlayerData.Gold);

            // The label jumps to 2.1 times its size and shrinks linearly to 1 over 0.2 seconds;
            // killing the old tween first makes rapid updates restart the pulse from 2.1.
            gold.transform.localScale = Vector3.one * 2.1f;
            tweener1?.Kill();
            tweener1 = gold.transform.DOScale(1, 0.2f).SetEase(Ease.Linear);
        }

        /// <summary>
        ///玩家头像框
        /// </summary>
        private void SetIconKuang(EPlayerType type, int headFrame)
        {
            // Persion players pick a frame by number, e.g. headFrame 3 gives "iconKuang_3"; other
            // types append the enum member's name to "txk_".
            if (type == EPlayerType.Persion)
            {
                kuang.spriteName = "iconKuang_" + headFrame;
            }
            else
            {
                kuang.spriteName = "txk_" + type;
            }

            // MakePixelPerfect resizes the widget to the newly chosen sprite's native size.
            kuang.MakePixelPerfect();
        }
        /// <summary>
        /// 设置vip等级，0为隐藏
        /// </summary>
        /// <param name="vipLv"></param>
        private void SetVip(int vipLv)
        {
            // Levels of zero or below hide the badge.
            if (vipLv > 0)
            {
                vip.SetActive(true);
                vipLv_Label.text = vipLv.ToString();
            }
            else
            {
                vip.SetActive(false);
            }
        }
        /// <summary>
        /// When iconPic equals the account ID as a string, PhotoManagerComponent loads the avatar
        /// into the texture; otherwise iconPic is appended to a built-in sprite name, e.g. "3"
        /// gives "txk_bg_03". The texture is cleared first in both cases.
        /// </summary>
        private void SetIcon(UISprite sprite, string iconPic, UITexture texture)
        {
            //本地图片
            if (player.InfoInGameUser.PlayerData.AccountID.ToString().Equals(iconPic))
            {
                texture.mainTexture = null;
                PhotoManagerComponent.Instance.GetPhoto(player.InfoInGameUser.PlayerData.AccountID, texture, sprite);
            }
            else//默认图片
            {
                texture.mainTexture = null;
                icon.spriteName = "txk_bg_0" + iconPic;
            }
        }

    }
}
