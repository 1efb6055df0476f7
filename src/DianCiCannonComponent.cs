/*
 * Drives a per-seat special cannon from opening to payout. OpenCannon, fed a fish-death message,
 * starts the idle loop, a scale-in tween and the award wheel. When the tween finishes the cannon
 * is armed, and for the local player a fire button appears with a 15 second countdown. Firing, by
 * click or when the countdown ends, sends the aim, enables a deep box collider for 0.15 s while
 * DianCiBulletTriggerComponent gathers fish ids, and then sends those ids in a hit request.
 * PlayDianCiCannon, called with the kill result, plays the fire animation, kills the listed fish
 * and hands control back to UserCanonComponent.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class DianCiCannonComponentAwakeSystem : AwakeSystem<DianCiCannonComponent,GameObject,GameObject>
    {
        public override void Awake(DianCiCannonComponent self, GameObject a, GameObject b)
        {
            self.Awake(a,b);
        }
    }

    [HideInHierarchy]
    public class DianCiCannonComponent : Entity
    {
        public Transform trans;

        private UISpriteAnimation spriteAnimation_cannon;

        private UISpriteAnimation spriteAnimation_fire;

        private UIPanel Fire_Panel;

        private GameObject dianCiCannon_fire;

        private Player player;

        private GameObject kuang;

        private CoroutineManager coroutineManager;

        private UserCanonComponent userCanonComponent;

        private TweenScale tweenScale;

        private M2C_FishDie info;

        private Hw_ZhuanPanItem ZhuanPanItem;

        private UILabel countDown_Label;

        /// <summary>
        /// Set once the cannon fires, so a later click or the end of the countdown cannot fire it a
        /// second time; cleared on open and on Reset.
        /// </summary>
        private bool isHaveFire = false;

        /// <summary>
        /// Read by DianCiBulletTriggerComponent; it is true only from FireCannon until the 0.15 s
        /// collection window in RequestHit ends.
        /// </summary>
        public bool isTriggerFish = false;

        /// <summary>
        /// Instance ids of the fish touched during the collection window, kept free of duplicates
        /// by AddFish and replaced by a fresh list on each fire.
        /// </summary>
        private List<long> trigger_Fishs;

        public Transform collider;

        public void Awake(GameObject gameObject,GameObject dianciCannon_fire)
        {
            GameObject = gameObject;
            this.dianCiCannon_fire = dianciCannon_fire;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            userCanonComponent = this.GetParent<UserCanonComponent>();
            player = this.GetParent<UserCanonComponent>().player;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            spriteAnimation_cannon = trans.Find("dianci").GetComponent<UISpriteAnimation>();
            spriteAnimation_fire = trans.Find("Fire/fire").GetComponent<UISpriteAnimation>();
            Fire_Panel = trans.Find("Fire").GetComponent<UIPanel>();
            kuang = trans.Find("kuang").gameObject;
            collider = trans.Find("collider");
            var c = collider.GetComponent<BoxCollider>();
            // The collider's depth is stretched to 40000 so it reaches fish far along its local z
            // axis, while x and y keep the prefab's size.
            c.size = new Vector3(c.size.x, c.size.y, 40000);
            tweenScale = GameObject.GetComponent<TweenScale>();
            countDown_Label = dianCiCannon_fire.transform.Find("count_down").GetComponent<UILabel>();
            ExtUIEventListener.Get(dianCiCannon_fire).onMaskClick = OnClickFireCannon;
            ExtUIEventListener.Get(dianCiCannon_fire).onPress = (GameObject obj, bool state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            // Both the scale tween's finish callback and the child trigger component are wired
            // once here, not on each OpenCannon.
            Fire_Panel.sortingOrder = FishSortOrder.DianCiCannon;
            
            tweenScale.AddOnFinished(OnTweenScaleFinished);
            isTriggerFish = false;
            
            trigger_Fishs = new List<long>();
            collider.gameObject.SetActive(false);
            // The trigger component is added only after collider has been assigned, because its
            // Awake reads collider from this parent to hook the stay callback.
            this.AddComponent<DianCiBulletTriggerComponent>();
        }

        public void OpenCannon(M2C_FishDie info)
        {
            MusicSoundComponent.Instance.PlayLoopSound("sound_hw_dianci_idle");
            this.info = info;
            isHaveFire = false;
            isTriggerFish = false;
            spriteAnimation_cannon.ResetToBeginning();
            spriteAnimation_cannon.Play();
            kuang.SetActive(!player.InfoInGameUser.IsOtherPlayer);
            spriteAnimation_fire.ResetToBeginning();
            spriteAnimation_fire.gameObject.SetActive(false);
            GameObject.SetActive(true);
            // Marks the seat as being in the opening animation; OnTweenScaleFinished switches it
            // to DianCiCannon and CannonOver switches it to None.
            player.InfoInGameUser.ESpecialCannon_Type = ESpecialCannon_Type.AnimState;
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
            // Starts the award wheel for this kill; PlayDianCiCannon later updates the returned
            // item and DelayFire finalizes it.
            ZhuanPanItem = player.GetComponent<FishAwardComponent>().PlaySpecialZhuanPan_Hw(info.SumGold, EDie_FishType_Hw.DianCiFish, info.AwardNoticeId, info.PlayerId, info.Pb1B1);
        }

        private void OnTweenScaleFinished()
        {
            player.InfoInGameUser.ESpecialCannon_Type = ESpecialCannon_Type.DianCiCannon;

            // Only the local player gets the fire button and countdown, so other players' cannons
            // wait for PlayDianCiCannon.
            if(!player.InfoInGameUser.IsOtherPlayer)
            {
                dianCiCannon_fire.SetActive(true);
                coroutineManager.StartCoroutine(StartCountDown());
            }
        }

        public void AddFish(long instanceId)
        {
            if (!trigger_Fishs.Contains(instanceId))
            {
                trigger_Fishs.Add(instanceId);
            }
        }

        private System.Collections.IEnumerator StartCountDown()
        {
            // Shows 15s, 14s and so on down to 1s at one-second steps, then fires automatically
            // unless the player has already fired.
            for (int i = 15; i > 0; i--)
            {
                countDown_Label.text = i.ToString() + "s";
                yield return new WaitForSeconds(1);
            }
            if (!isHaveFire)
            {
                FireCannon();
            }
        }

        private void OnClickFireCannon(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (!isHaveFire)
            {
                // The countdown is cancelled before firing, so it does not keep running after a
                // manual fire.
                coroutineManager.StopAllCoroutines();
                FireCannon();
            }
        }

        public void CannonOver()
        {
            spriteAnimation_fire.Pause();
            spriteAnimation_cannon.Pause();
            GameObject.SetActive(false);
            player.InfoInGameUser.ESpecialCannon_Type = ESpecialCannon_Type.None;
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                Game.Scene.GetComponent<FishInputComponent>().SpecialMask = false;
            }
        }

        public void FireCannon()
        {
            // A new list drops any ids left from an earlier fire before collection begins; the
            // SpecialMask set here is cleared only in CannonOver.
            trigger_Fishs = new List<long>();
            isHaveFire = true;
            isTriggerFish = true;
            collider.gameObject.SetActive(true);
            Game.Scene.GetComponent<FishInputComponent>().SpecialMask = true;
            coroutineManager.StartCoroutine(RequestHit());
        }

        private System.Collections.IEnumerator RequestHit()
        {
            // The direction is sent first, then the collider gathers fish for 0.15 s. Collection
            // is switched off before the list is copied into the message, so fish touched
            // afterwards are not included.
            SendBulletInfo(player.CannonDir);
            yield return new WaitForSeconds(0.15f);
            collider.gameObject.SetActive(false);
            isTriggerFish = false;
            C2M_HitFish msg = new C2M_HitFish();
            // The main fish and bullet ids are 0, so the request is carried by the account id and
            // the collected fish list.
            msg.MainFishId = 0;
            msg.BulletId = 0;
            msg.RoleId = player.InfoInGameUser.PlayerData.AccountID;
            msg.AuxiliaryFish.AddRange(trigger_Fishs);
            SessionComponent.Instance.Session.Send(msg);
        }
        
        public void PlayDianCiCannon(long sumGold, List<SpecialFishInfo> fishes,long AwardNoticeId,long killPlayerId)
        {
            // The result is applied only when the seat is working, the kill belongs to this seat's
            // account and the cannon is still showing; otherwise the call does nothing.
            if(player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == killPlayerId && GameObject.activeSelf == true)
            {
                MusicSoundComponent.Instance.StopLoopSound("sound_hw_dianci_idle");
                MusicSoundComponent.Instance.PlaySound($"sound_hw_dianci_fire", 1f);
                if(ZhuanPanItem != null)
                {
                    ZhuanPanItem.ResetValue(sumGold,AwardNoticeId);
                }
                dianCiCannon_fire.SetActive(false);
                kuang.SetActive(false);
                coroutineManager.StartCoroutine(DelayFire(fishes));
            }
        }

        private void SendBulletInfo(Vector3 dir)
        {
            // Each direction component is scaled by 1000 and truncated to an int; for example,
            // (0.7071, 0.7071) becomes "707_707".
            string dirstr = string.Format("{0}_{1}", (int)(dir.x * 1000), (int)(dir.y * 1000));
            SessionComponent.Instance.Session.Send(new C2M_Fire_PangXie() { FishInstanceId = info.MainFishId, Direction = dirstr});
		}

        private System.Collections.IEnumerator DelayFire(List<SpecialFishInfo> fishes)
        {
            spriteAnimation_fire.gameObject.SetActive(true);
            spriteAnimation_fire.Play();
            yield return new WaitForSeconds(1.2f);
            foreach (var a in fishes)
            {
                // Every listed fish is first made unhittable by common bullets, even one that is
                // then skipped because it is no longer live or visible.
                a.fish.SetCommonBulletHitState(false);
                if (a.fish.FishInfo != null && a.fish.IsEffective && a.fish.IsVisible)
                {
                    // Death is routed by base Id: below 14 through the common fish component, 14
                    // to 17 through BigFishComponent and exactly 18 through HugeFishComponent; any
                    // other Id gets no death call.
                    if(a.fish.FishInfo.FishBase.Id < 14)
                    {
                        (a.fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, a.gold, true);
                    }
                    else if(a.fish.FishInfo.FishBase.Id < 18)
                    {
                        a.fish.GetComponent<BigFishComponent>().FishDie(player.PlayerPosition, a.gold, true);
                    }
                    else if(a.fish.FishInfo.FishBase.Id == 18)
                    {
                        a.fish.GetComponent<HugeFishComponent>().FishDie(player.PlayerPosition, a.gold, true);
                    }
                }
            }
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.DianCiCannon, 0.8f);
            // The wheel is finalized and the cannon handed back to UserCanonComponent 3.5 s after
            // the camera shake starts.
            yield return new WaitForSeconds(3.5f);
            if(ZhuanPanItem != null)
            {
                ZhuanPanItem.AddScore(0, true, true);
            }
            userCanonComponent.DianCiPaoOver();
        }

        public void OtherPlayerLevel()
        {
            // Acts only while the cannon is showing; the Reset it calls also cancels any running
            // countdown, hit request or DelayFire.
            if(GameObject.activeSelf)
            {
                Reset();
                MusicSoundComponent.Instance.StopLoopSound("sound_hw_dianci_idle");
            }
        }

        private void Reset()
        {
            isHaveFire = false;
            isTriggerFish = false;
            spriteAnimation_cannon.ResetToBeginning();
            spriteAnimation_fire.ResetToBeginning();
            GameObject.SetActive(false);
            // Stopping coroutines here cancels a pending countdown, hit request or DelayFire, so
            // none of them runs after the cannon is hidden.
            coroutineManager.StopAllCoroutines();
        }
    }

    /// <summary>
    /// Awake system that forwards the two GameObjects to DoubleCannonComponent.Awake.
    /// </summary>
    [ObjectSystem]
    public class DoubleCannonComponentAwakeSystem : AwakeSystem<DoubleCannonComponent, GameObject, GameObject>
    {
        public override void Awake(DoubleCannonComponent self, GameObject a, GameObject b)
        {
            self.Awake(a, b);
        }
    }
}
