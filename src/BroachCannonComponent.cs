/*
 * Runs one player's broach cannon after its fish dies. OpenCannon stores the death message, starts
 * the ready loop sound, plays the scale-in tween, marks the player AnimState and opens the award
 * spin item. When the tween finishes, the player becomes BroachCannon; the local player also gets
 * a fire button and a 15-second countdown. FireCannon runs on a click or when the countdown
 * expires. It shoots a pooled Bullet_BroachComponent along the cannon direction, hides the cannon,
 * sends C2M_Fire_PangXie and reports BroachCannonOver to the parent. Remote shots arrive through
 * OtherFireCannon. CannonOver clears the cannon state afterwards.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class BroachCannonComponentAwakeSystem : AwakeSystem<BroachCannonComponent, GameObject, GameObject>
    {
        public override void Awake(BroachCannonComponent self, GameObject a, GameObject b)
        {
            self.Awake(a, b);
        }
    }
    public class BroachCannonComponent : Component
    {
        private Transform trans;
        private UISpriteAnimation spriteAnimation;
        private GameObject broachCannon_Fire;
        private Player player;
        private TweenScale tweenScale;
        private M2C_FishDie info;
        private Hw_ZhuanPanItem ZhuanPanItem;
        private CoroutineManager coroutineManager;
        private UILabel countDown_Label;
        /// <summary>
        /// Set by FireCannon; both the click handler and the countdown check it, so one opening
        /// shoots at most once.
        /// </summary>
        private bool isHaveFire;
        public void Awake(GameObject gameObject, GameObject broachCannon_fire)
        {
            GameObject = gameObject;
            broachCannon_Fire = broachCannon_fire;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            // The component must be a child of a UserCanonComponent; the player is cached from
            // that parent.
            player = GetParent<UserCanonComponent>().player;
            tweenScale = GameObject.GetComponent<TweenScale>();
            spriteAnimation = trans.Find("broach").GetComponent<UISpriteAnimation>();
            countDown_Label = broachCannon_Fire.transform.Find("count_down").GetComponent<UILabel>();
            ExtUIEventListener.Get(broachCannon_Fire).onMaskClick = OnClickFireCannon;
            // While the fire button is held, FishInputComponent.InputMask is true; releasing the
            // button sets it back to false.
            ExtUIEventListener.Get(broachCannon_Fire).onPress = (GameObject obj, bool state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            tweenScale.AddOnFinished(OnTweenScaleFinished);
        }
        public void OpenCannon(M2C_FishDie info)
        {
            MusicSoundComponent.Instance.PlayLoopSound("sound_hw_bombcrab_ready");
            this.info = info;
            isHaveFire = false;
            spriteAnimation.ResetToBeginning();
            spriteAnimation.Play();
            // Starts at 1.5 scale; the TweenScale, rewound on the next line, then plays from its
            // configured start.
            trans.localScale = Vector3.one * 1.5f;
            GameObject.SetActive(true);
            player.InfoInGameUser.ESpecialCannon_Type = ESpecialCannon_Type.AnimState;
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
            // The returned spin item is kept and passed to the bullet when it is fired.
            ZhuanPanItem = player.GetComponent<FishAwardComponent>().PlaySpecialZhuanPan_Hw(info.SumGold, EDie_FishType_Hw.BroachCannonCrab, info.AwardNoticeId, info.PlayerId, info.Pb1B1);

        }
        private void OnTweenScaleFinished()
        {
            player.InfoInGameUser.ESpecialCannon_Type = ESpecialCannon_Type.BroachCannon;
            // Remote players get no countdown and no button; their shot arrives through
            // OtherFireCannon.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                coroutineManager.StartCoroutine(StartCountDown());
                broachCannon_Fire.SetActive(true);
            }
        }
        private IEnumerator StartCountDown()
        {
            // The label shows 15s down to 1s, each for one second, so the automatic shot comes
            // about 15 seconds after the tween ends.
            for (int i = 15; i > 0; i--)
            {
                countDown_Label.text = i.ToString() + "s";
                yield return new WaitForSeconds(1f);
            }
            if (!isHaveFire)
            {
                FireCannon();
            }
        }
        public void FireCannon()
        {
            MusicSoundComponent.Instance.StopLoopSound("sound_hw_bombcrab_ready");
            MusicSoundComponent.Instance.PlaySound("sound_hw_broach_fire");
            isHaveFire = true;
            Game.Scene.GetComponent<FishInputComponent>().SpecialMask = true;
            Bullet_BroachComponent broach = Game.Scene.GetComponent<SpecialBulletComponent>().GetBullet();
            // This local info shadows the field; the field, the fish-death message, is passed
            // separately as this.info.
            InfoBroachBulletMove info = new InfoBroachBulletMove()
            {
                Speed = 1600f,
                Dir = player.CannonDir,
                StartLocalPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertBulletLocalPos(trans.position),
                StartPlayerPos = player.PlayerPosition,
                IsOtherPlayer = player.InfoInGameUser.IsOtherPlayer
            };
            broach.Play(info, ZhuanPanItem, this.info);
            GameObject.SetActive(false);
            spriteAnimation.ResetToBeginning();
            broachCannon_Fire.SetActive(false);
            GetParent<UserCanonComponent>().OpenChangeRate();
            // Sends the direction just used by the bullet, so the server receives the shot that
            // was played locally.
            SendBulletInfo(info.Dir);
            GetParent<UserCanonComponent>().BroachCannonOver();
        }
        private void SendBulletInfo(Vector3 dir)
        {
            // Each component is multiplied by 1000 and cut toward zero. For example, (0.6, 0.8)
            // becomes "600_800" and (-0.7071, 0.7071) becomes "-707_707". Here info is the stored
            // M2C_FishDie field, which supplies MainFishId.
            string direction = string.Format("{0}_{1}", (int)(dir.x * 1000f), (int)(dir.y * 1000f));
            SessionComponent.Instance.Session.Send(new C2M_Fire_PangXie() {FishInstanceId = info.MainFishId,Direction = direction });
        }
        /// <summary>
        /// Plays a shot received for a remote player. It does not set isHaveFire and sends nothing
        /// to the server.
        /// </summary>
        public void OtherFireCannon(InfoBroachBulletMove info)
        {
            MusicSoundComponent.Instance.StopLoopSound("sound_hw_bombcrab_ready");
            MusicSoundComponent.Instance.PlaySound("sound_hw_broach_fire");
            Game.Scene.GetComponent<SpecialBulletComponent>().GetBullet().Play(info, ZhuanPanItem, this.info);
            GameObject.SetActive(false);
            spriteAnimation.ResetToBeginning();
            broachCannon_Fire.SetActive(false);
            GetParent<UserCanonComponent>().BroachCannonOver();
        }
        public void CannonOver()
        {
            player.InfoInGameUser.ESpecialCannon_Type = ESpecialCannon_Type.None;
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                // Only the local player releases SpecialMask, which FireCannon sets to true.
                Game.Scene.GetComponent<FishInputComponent>().SpecialMask = false;
            }
        }
        private void OnClickFireCannon(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (!isHaveFire)
            {
                // Stops the countdown so its label no longer updates once the shot is fired.
                coroutineManager.StopAllCoroutines();
                FireCannon();
            }
        }
        public void OtherPlayerLevel()
        {
            // Acts only while the cannon is visible; it then resets the cannon and stops the ready
            // loop sound.
            if (GameObject.activeSelf)
            {
                Reset();
                MusicSoundComponent.Instance.StopLoopSound("sound_hw_bombcrab_ready");
            }
        }
        private void Reset()
        {
            isHaveFire = false;
            broachCannon_Fire.SetActive(false);
            spriteAnimation.ResetToBeginning();
            GameObject.SetActive(false);
            coroutineManager.StopAllCoroutines();
        }
    }
}
