/*
 * Pooled floating "+score" label animated with DOTween. PrizeScoreComponent hands out instances,
 * and Play resets one and starts a double pop. The pop's end starts a rise plus a delayed alpha
 * fade, and the rise's end returns the instance to the pool through RecycleScore. The AwakeSystem
 * passes the GameObject and score type on from ComponentFactory.Create.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class DragonPrizeScoreAwakeSystem : AwakeSystem<DragonPrizeScore, GameObject, EScoreType>
    {
        public override void Awake(DragonPrizeScore self, GameObject a, EScoreType scoreType)
        {
            self.Awake(a, scoreType);
        }
    }

    [HideInHierarchy]
    public class DragonPrizeScore : Entity
    {
        private Transform trans;
        private UILabel score_label;
        private TweenAlpha tweenAlpha;

        private PrizeScoreComponent scoreComponent;
        private Vector3 from;

        /// <summary>
        /// ScoreType selects which pool queue this instance goes back to when recycled.
        /// </summary>
        public EScoreType ScoreType;
        private CoroutineManager coroutineManager;

        public void Awake(GameObject gameObject, EScoreType scoreType)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            ScoreType = scoreType;
            score_label = trans.GetComponent<UILabel>();
            tweenAlpha = trans.GetComponent<TweenAlpha>();

            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            scoreComponent = Game.Scene.GetComponent<PrizeScoreComponent>();
        }

        public void Play(long score, int index)
        {
            // Depth comes from the caller's index, so a label played with a higher index draws
            // over lower ones.
            score_label.depth = index;
            trans.localPosition = Vector3.zero;
            trans.localEulerAngles = Vector3.zero;

            score_label.text = "+" + GoldHelper.ToCommasNumber(score);
            // Rewinds the fade so a reused instance starts fully visible again.
            tweenAlpha.ResetToBeginning();
            PlayScale();
        }

        private void PlayScale()
        {
            trans.localScale = Vector3.zero;
            var seq = DOTween.Sequence();
            // Two steps of about 1/15 s each: it grows from 0 to 1.76, snaps back to 0, then grows
            // to 1.21. The label flashes twice and settles at 1.21 scale.
            seq.Append(trans.DOScale(1.76f, 0.06666667f));
            seq.AppendCallback(() => { trans.localScale = Vector3.zero; });
            seq.Append(trans.DOScale(1.21f, 0.06666667f));
            seq.AppendCallback(() => { OnTweenScaleFinished(); });
            seq.PlayForward();
        }

        private void OnTweenScaleFinished()
        {
            // Rises 300 units over 0.7 s with an easing curve; the pool return happens only when
            // this rise completes.
            trans.DOLocalMoveY(from.y + 300f, 0.7f).SetEase(Ease.OutSine).onComplete = () => { RecycleScore(); };
            // Unity will not start a coroutine on an inactive object, so the fade is skipped in
            // that case.
            if (GameObject.activeSelf)
            {
                coroutineManager.StartCoroutine(DelayPlay());
            }
        }

        private System.Collections.IEnumerator DelayPlay()
        {
            // The fade starts 0.5 s into the 0.7 s rise, so the label is still moving while it
            // fades out.
            yield return new UnityEngine.WaitForSeconds(0.5f);
            tweenAlpha.PlayForward();
        }

        public void ResetScore()
        {
            // Parks the label far off-screen at 6000 on every axis, with zero scale, while it
            // waits in the pool.
            trans.localPosition = Vector3.one * 6000;
            trans.localScale = Vector3.zero;
            trans.localEulerAngles = Vector3.zero;
        }

        public void RecycleScore()
        {
            scoreComponent.RecycleScore(this);
        }
    }
}
