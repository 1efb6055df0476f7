/*
 * A pooled popup for one small award wheel. ZhuanPanPoolComponent creates it through Awake and
 * reuses it through Show_Special, which places it at the seat's target, sets its sorting depth,
 * picks the label for the local seat or for another seat, and fades it in. Scores then arrive
 * through AddScore, where non-final calls tween a running total and the final call tweens to
 * scoreValue, or through AddScoreForLightningFish. Either path then starts a coroutine that
 * credits scoreValue to the player, fades the popup out, acknowledges the award for the local seat
 * and returns the item to the pool. ResetValue can replace the score and the notice id before
 * those final steps read them.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    public class Hw_ZhuanPanItem : Entity
    {
        private Transform trans;
        private UISprite fish;
        private UILabel pb_Label;
        private UILabel score_Label_Other;
        private UILabel score_Label_Self;

        private GameObject kuang;
        private TweenAlpha tweenAlpha;

        private CoroutineManager coroutineManager;
        private UIPanel panel;
        private UIPanel panel_score;
        private UIPanel panel_pb;
        private ZhuanPanPoolComponent awardPoolComponent;
        private ZhuanPanInfo_Hw ZhuanPanInfo;
        private UILabel label;
        private Player player;

        private Tweener tweener_AddScore;
        /// <summary>
        /// The value each count-up tween starts from. The tween setters write it back, so a killed
        /// tween leaves it at the value last shown.
        /// </summary>
        private double baseScore;
        /// <summary>
        /// The sum of all non-final AddScore amounts since the last Show_Special.
        /// </summary>
        private long totalGold;

        public void Awake(GameObject gameObject, ZhuanPanPoolComponent poolComponent)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            panel = GameObject.GetComponent<UIPanel>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            awardPoolComponent = poolComponent;
            tweenAlpha = trans.GetComponent<TweenAlpha>();
            panel = trans.GetComponent<UIPanel>();
            kuang = trans.Find("Kuang").gameObject;
            fish = trans.Find("fish").GetComponent<UISprite>();
            pb_Label = trans.Find("Pb/pb").GetComponent<UILabel>();
            score_Label_Other = kuang.transform.Find("score_other").GetComponent<UILabel>();
            score_Label_Self = kuang.transform.Find("score_self").GetComponent<UILabel>();
            panel_pb = trans.Find("Pb").GetComponent<UIPanel>();
            panel_score = kuang.transform.GetComponent<UIPanel>();
            GameObject.SetActive(false);
        }

        /// <summary>
        /// The index argument is the sorting depth handed out by the pool for this seat.
        /// </summary>
        public void Show_Special(ZhuanPanInfo_Hw info, int index)
        {
            ZhuanPanInfo = info;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(info.playerPosition);
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                trans.localEulerAngles = Vector3.forward * 180;
            }
            else
            {
                trans.localEulerAngles = Vector3.zero;
            }
            // The popup is positioned at the target that is stored for the seat.
            trans.position = Game.Scene.GetComponent<FishPrefabManagerComponent>().PlayerZhuanPanTarget[info.playerPosition];
            GameObject.SetActive(true);
            // Init reads ZhuanPanInfo, so the info must be assigned before this call.
            Init(index);
            // The fade takes 0.5 s. PlayReverse later fades the popup out, and the coroutines wait
            // the same 0.5 s before recycling it.
            tweenAlpha.duration = 0.5f;
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
            // The counters are reset so that a reused item counts up from zero again.
            baseScore = 0;
            totalGold = 0;
        }

        public void ResetValue(long gold, long awardNoticeId)
        {
            // Overwrites the values that the final tween, the win sound, the player credit and the
            // acknowledgement will read.
            ZhuanPanInfo.scoreValue = gold;
            ZhuanPanInfo.AwardNoticeId = awardNoticeId;
        }

        public void AddScore(long gold, bool isFinal = false, bool isPlaySound = true)
        {
            // Calls that arrive while the popup is inactive are ignored.
            if (!GameObject.activeSelf)
            {
                return;
            }
            // The coin sound plays only for the local player, while the wheel sound depends only
            // on isPlaySound.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in", 1);
            }
            if (!kuang.activeSelf)
            {
                kuang.SetActive(true);
            }
            if (isPlaySound)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_addscore_3", 1);
            }
            if (!isFinal)
            {
                // For example, AddScore(100) followed by AddScore(50) gives a totalGold of 150.
                // The first tween is killed, and a new tween runs from the current baseScore, say
                // 40, up to 150 over 3 s at an even rate.
                totalGold += gold;
                tweener_AddScore?.Kill();
                // The setter casts to long, which drops fractions, before formatting the number
                // with commas.
                tweener_AddScore = DOTween.To(() => baseScore, value => { label.text = GoldHelper.ToCommasNumber((long)value); baseScore = (long)value; }, totalGold, 3).SetEase(Ease.Linear);
            }
            else
            {
                tweener_AddScore?.Kill();
                // The final tween targets scoreValue from the info rather than totalGold.
                tweener_AddScore = DOTween.To(() => baseScore, value => { label.text = GoldHelper.ToCommasNumber((long)value); }, ZhuanPanInfo.scoreValue, 3).SetEase(Ease.Linear);
                // The coroutine waits 3 s, which matches the length of this tween.
                coroutineManager.StartCoroutine(AddScore());
            }
        }

        public void AddScoreForLightningFish()
        {
            if (!GameObject.activeSelf)
            {
                return;
            }
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in", 1);
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_addscore_1", 1);
            kuang.SetActive(true);
            // This 2 s tween is not stored in tweener_AddScore, so later AddScore calls cannot
            // kill it.
            DOTween.To(() => baseScore, value => { label.text = GoldHelper.ToCommasNumber((long)value); baseScore = (long)value; }, ZhuanPanInfo.scoreValue, 2).SetEase(Ease.Linear);
            coroutineManager.StartCoroutine(LightningFishOver());
        }

        private IEnumerator LightningFishOver()
        {
            // The wait matches the 2 s tween. After it the sound plays and the score is credited,
            // the popup holds for 1.2 s, fades for 0.5 s, and is then acknowledged and recycled.
            yield return new WaitForSeconds(2f);
            PlaySound();
            player.AddScore(ZhuanPanInfo.scoreValue);
            yield return new WaitForSeconds(1.2f);
            tweenAlpha.PlayReverse();
            yield return new WaitForSeconds(0.5f);
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(ZhuanPanInfo.playerPosition))
            {
                FishHelper.RequestAckAward(ZhuanPanInfo.AwardNoticeId);
            }
            awardPoolComponent.RecycleZhuanPan(this, ZhuanPanInfo.playerPosition);
        }

        private IEnumerator AddScore()
        {
            // The wait matches the 3 s final tween. After it the score is credited, the popup
            // holds for 1.5 s and fades for 0.5 s before it is acknowledged.
            yield return new WaitForSeconds(3);
            PlaySound();
            player.AddScore(ZhuanPanInfo.scoreValue);
            yield return new WaitForSeconds(1.5f);
            tweenAlpha.PlayReverse();
            yield return new WaitForSeconds(0.5f);
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(ZhuanPanInfo.playerPosition))
            {
                FishHelper.RequestAckAward(ZhuanPanInfo.AwardNoticeId);
            }
            awardPoolComponent.RecycleZhuanPan(this, ZhuanPanInfo.playerPosition);
            // The popup is deactivated after it has been queued for reuse.
            GameObject.SetActive(false);
        }

        private void PlaySound()
        {
            // The ratio of scoreValue to pb picks one of three sounds: above 300, above 100, or
            // anything else. For example, a scoreValue of 50000 with a pb of 100 gives 500, which
            // selects the first sound.
            if (ZhuanPanInfo.scoreValue / ZhuanPanInfo.pb > 300)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_win_1", 1);
            }
            else if (ZhuanPanInfo.scoreValue / ZhuanPanInfo.pb > 100)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_win_2", 1);
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_win_3", 1);
            }
        }

        private void Init(int depth)
        {
            kuang.SetActive(false);
            panel.sortingOrder = depth;
            // The score and pb panels keep their base offsets plus the same step as the wheel. A
            // wheel at depth ZhuanPan_Di+2 gets ZhuanPan_Score+2 and ZhuanPan_pb+2, so the layers
            // of stacked wheels keep their order.
            panel_score.sortingOrder = depth - FishSortOrder.ZhuanPan_Di + FishSortOrder.ZhuanPan_Score;
            panel_pb.sortingOrder = depth - FishSortOrder.ZhuanPan_Di + FishSortOrder.ZhuanPan_pb;
            // The sprite is named after the fish type enum value.
            fish.spriteName = ZhuanPanInfo.fishType.ToString();
            pb_Label.text = GoldHelper.ToAbbreviationNumber(ZhuanPanInfo.pb);
            // The chosen label becomes the target of every later count-up tween on this item.
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(ZhuanPanInfo.playerPosition))
            {
                label = score_Label_Self;
                score_Label_Other.gameObject.SetActive(false);
                score_Label_Self.gameObject.SetActive(true);
                score_Label_Self.text = "0";
            }
            else
            {
                label = score_Label_Other;
                score_Label_Self.gameObject.SetActive(false);
                score_Label_Other.gameObject.SetActive(true);
                score_Label_Other.text = "0";
            }

        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Stops the timing coroutines so that none of them credit the player or recycle the
            // item after disposal.
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }
}
