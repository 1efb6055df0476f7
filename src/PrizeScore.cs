/*
 * Pooled prize score label driven by NGUI tweens. Play sets the start position and text, then runs
 * the scale tween. When the scale tween finishes, a 430-unit rise and a fade start; when the rise
 * finishes, the label returns to PrizeScoreComponent. ScoreType chooses its pool queue.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class PrizeScoreAwakeSystem : AwakeSystem<PrizeScore, GameObject, EScoreType>
    {
        public override void Awake(PrizeScore self, GameObject a, EScoreType eScoreType)
        {
            self.Awake(a, eScoreType);
        }
    }

    [HideInHierarchy]
    public class PrizeScore : Entity
    {
        private Transform trans;
        private UILabel score_label;
        private TweenPosition tweenPosition;
        private TweenAlpha tweenAlpha;
        private TweenScale tweenScale;

        private PrizeScoreComponent scoreComponent;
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
            // Listeners are added only once here, so reused instances do not stack duplicate
            // callbacks.
            tweenScale.AddOnFinished(OnTweenScaleFinished);
            // The pool return is tied to the end of the position tween, not the alpha tween.
            tweenPosition.AddOnFinished(OnTweenAlphaFinished);
            scoreComponent = Game.Scene.GetComponent<PrizeScoreComponent>();
        }

        public void Play(Vector3 from, long score)
        {
            // Stored so the later rise starts from the point where the label appeared.
            this.from = from;
            trans.localPosition = from;
            trans.localEulerAngles = Vector3.zero;

            score_label.text = GoldHelper.ToCommasNumber(score);
            tweenAlpha.ResetToBeginning();
            // Rewinds both tweens so a recycled label replays from the start.
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
        }

        private void OnTweenScaleFinished()
        {
            tweenPosition.ResetToBeginning();
            tweenPosition.from = from;
            // For example, a label starting at (0, 100, 0) rises to (0, 530, 0).
            tweenPosition.to = new Vector3(from.x, from.y + 430, from.z);
            tweenPosition.PlayForward();
            tweenAlpha.PlayForward();
        }

        private void OnTweenAlphaFinished()
        {
            RecycleScore();
        }

        public void ResetScore()
        {
            // Parked off-screen with scale reset to one; its pop is handled by its TweenScale.
            trans.localPosition = Vector3.one * 6000;
            GameObject.transform.localScale = Vector3.one;
            trans.localEulerAngles = Vector3.zero;
        }

        public void RecycleScore()
        {
            scoreComponent.RecycleScore(this);
        }
    }
}
