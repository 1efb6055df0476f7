/*
 * Pooled floating score label driven by NGUI tweens. Play puts the label at a start point, shows
 * the score with comma grouping and starts the scale tween. When scaling ends, the position tween
 * lifts the label 430 units while the alpha tween replays, and the end of the position tween
 * returns it to InGameBossEffectPoolComponent. ResetScore parks it far off screen.
 */
using UnityEngine;
using ETModel;
using FairyGUI;
using DG.Tweening;
namespace ETHotfix
{
    [HideInHierarchy]
    public class Item_LionBrid_PrizeComponent : Entity
    {
        private Transform trans;
        private UILabel score_label;
        private TweenPosition tweenPosition;
        private TweenAlpha tweenAlpha;
        private TweenScale tweenScale;
        private InGameBossEffectPoolComponent poolComponent;

        /// <summary>
        /// Start point, kept for the rise that begins after scaling.
        /// </summary>
        private Vector3 from;
        public EScoreType ScoreType;

        public void Awake(GameObject gameObject, EScoreType scoreType)
        {
            GameObject = gameObject;

            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;
            ScoreType = scoreType;
            score_label = trans.GetComponent<UILabel>();
            tweenPosition = trans.GetComponent<TweenPosition>();
            tweenAlpha = trans.GetComponent<TweenAlpha>();
            tweenScale = trans.GetComponent<TweenScale>();
            tweenScale.AddOnFinished(OnTweenScaleFinished);
            // Recycling is attached to tweenPosition's finish, so the label is released when the
            // rise ends.
            tweenPosition.AddOnFinished(OnTweenAlphaFinished);
            poolComponent = Game.Scene.GetComponent<InGameBossEffectPoolComponent>();
        }

        public void Play(Vector3 from, long score)
        {
            this.from = from;
            trans.localPosition = from;
            trans.localEulerAngles = Vector3.zero;
            score_label.text = GoldHelper.ToCommasNumber(score);
            // Alpha and scale are rewound on each use so a reused label starts from their first
            // frame.
            tweenAlpha.ResetToBeginning();
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
        }

        private void OnTweenScaleFinished()
        {
            tweenPosition.ResetToBeginning();
            tweenPosition.from = from;
            // A label starting at (0, 100, 0) rises to (0, 530, 0).
            tweenPosition.to = new Vector3(from.x, from.y + 430, from.z);
            tweenPosition.PlayForward();
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();

        }
        private void OnTweenAlphaFinished()
        {
            RecycleScore();
        }

        public void ResetScore()
        {
            trans.localPosition = Vector3.one * 6000f;
            trans.localScale = Vector3.one;
            trans.localEulerAngles = Vector3.zero;
        }

        public void RecycleScore()
        {
            poolComponent.Recycle(this);
        }
    }
}
