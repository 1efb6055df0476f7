/*
 * Shows one player's big wheel award. Show places the panel at that player's seat, fills in the
 * fish sprite and pb text, and fades it in with the TweenAlpha. When the fade finishes, a
 * coroutine counts the chosen score label up from zero to the award value, pulses it, credits the
 * player, hides the panel and returns it to the pool. An acknowledgement request is sent only when
 * the award belongs to the local player. Show must run first, because Init chooses the label that
 * the coroutine writes to.
 */
using ETModel;
using System.Collections;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Passes the prefab instance and the owning pool to Hw_BigZhuanPanItem.Awake when the entity
    /// is created.
    /// </summary>
    [ObjectSystem]
    public class Hw_BigZhuanPanItemAwakeSystem : AwakeSystem<Hw_BigZhuanPanItem, GameObject,ZhuanPanPoolComponent>
    {
        public override void Awake(Hw_BigZhuanPanItem self, GameObject a, ZhuanPanPoolComponent b)
        {
            self.Awake(a, b);
        }
    }
    public class Hw_BigZhuanPanItem:Entity
    {
        private Transform trans;


        private UISprite fish;
        private UILabel pb_Label;
        private UILabel score_Label_Other;
        private UILabel score_Label_Self;

        private GameObject kuang;
        private TweenAlpha tweenAlpha;

        CoroutineManager coroutineManager;

        private UIPanel panel;
        private UIPanel panel_score;
        private UIPanel panel_pb;

        private ZhuanPanPoolComponent awardPoolComponent;
        private ZhuanPanInfo_Hw ZhuanPanInfo;

        /// <summary>
        /// Set by Init to either the self or the other score label, so it stays null until Show has
        /// run once.
        /// </summary>
        private UILabel label;
       
        private Player player;

        public void Awake(GameObject gameObject,ZhuanPanPoolComponent poolComponent)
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

            // Registered once here, so every PlayForward that completes after a Show starts Play.
            tweenAlpha.AddOnFinished(TweenAlphaFinished);

            panel_pb = trans.Find("Pb").GetComponent<UIPanel>();
            panel_score = kuang.transform.GetComponent<UIPanel>();
            GameObject.SetActive(false);
        }

        public void Show(ZhuanPanInfo_Hw info,int index)
        {
            ZhuanPanInfo = info;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(info.playerPosition);

            GameObject.SetActive(true);
            // Uses a 180 degree turn about Z when the player component reports an inverted view,
            // and no rotation otherwise.
            trans.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.forward * 180 : Vector3.zero;
            trans.position = Game.Scene.GetComponent<FishPrefabManagerComponent>().GetBigZhuanPanPos(info.playerPosition);

            // Init runs before the fade starts, so the label choice and sorting orders are ready
            // when TweenAlphaFinished fires.
            Init(index);
            // Resetting first makes a reused pooled item fade in from the start value again
            // instead of staying at the end value.
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
        }

        private void TweenAlphaFinished()
        {
            coroutineManager.StartCoroutine(Play());
        }

        IEnumerator Play()
        {
            yield return new WaitForSeconds(0.4f);
            kuang.SetActive(true);
            double baseScore = 0;
            MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_addscore_2",1);
            // Tweens a value from 0 to scoreValue linearly over 2.5 seconds and writes each step
            // as a comma-grouped whole number. The wait below matches this length.
            DOTween.To(() =>(double) baseScore, (value) => label.text =GoldHelper.ToCommasNumber((long)value), ZhuanPanInfo.scoreValue, 2.5f)
                .SetEase(Ease.Linear);
            yield return new WaitForSeconds(2.5f);
            // Pops the label to 1.36 scale and eases it back to 1 over 0.5667 seconds.
            label.transform.localScale = Vector3.one*1.36f;
            label.transform.DOScale(Vector3.one,0.5667f);
            yield return new WaitForSeconds(0.5667f);

            // The score is credited only after the count-up and pulse finish, about 3.47 seconds
            // (0.4 + 2.5 + 0.5667) after the fade ends.
            player.AddScore(ZhuanPanInfo.scoreValue);
            yield return new WaitForSeconds(0.5667f);
            GameObject.SetActive(false);
            if(Game.Scene.GetComponent<PlayerComponent>().IsSelf(ZhuanPanInfo.playerPosition))
                FishHelper.RequestAckAward(ZhuanPanInfo.AwardNoticeId);
            // Returned to the pool under the award's seat position, after which the item can be
            // shown for another award.
            awardPoolComponent.RecycleZhuanPan(this, ZhuanPanInfo.playerPosition);
        }

        private void Init(int depth)
        {
            kuang.SetActive(false);
            panel.sortingOrder = depth;
            // Sub-panels keep the same offset from depth that ZhuanPan_Score and ZhuanPan_pb have
            // from ZhuanPan_Di. For example, when depth equals ZhuanPan_Di they get exactly those
            // constants.
            panel_score.sortingOrder = depth - FishSortOrder.ZhuanPan_Di + FishSortOrder.ZhuanPan_Score;
            panel_pb.sortingOrder = depth - FishSortOrder.ZhuanPan_Di + FishSortOrder.ZhuanPan_pb;
            fish.spriteName =ZhuanPanInfo.fishType.ToString();
            pb_Label.text =GoldHelper.ToAbbreviationNumber(ZhuanPanInfo.pb);

            // Only one of the two score labels is shown, and label points at that one, starting
            // from "0".
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(ZhuanPanInfo.playerPosition))
            {
                label = score_Label_Self;
                score_Label_Other.gameObject.SetActive(false);
                score_Label_Self.gameObject.SetActive(true);
                score_Label_Self.text =  "0";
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
            if (IsDisposed)
            {
                return;
            }
            // Stopping Play here means a disposed item cannot go on to credit the score or recycle
            // itself.
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }

    }
}
