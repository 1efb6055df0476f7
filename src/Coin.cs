/*
 * Drives one pooled coin object. Awake links the scene object to the entity, caches the parts of
 * its animation child, and parks the object hidden far off-screen. Play or Play_Hw then starts a
 * coroutine that places the coin at a world point, animates it and tweens it to a target. Every
 * flight ends in RecycleCoin, which hands the coin to CoinComponent; that component calls
 * ResetCoin to stop tweens and coroutines and hide the coin before queuing it again. The isActive
 * flag is set when a flight coroutine begins, and it tells ResetCoin whether there is anything to
 * tear down.
 */
using ETModel;
using System.Collections;
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using Spine.Unity;

namespace ETHotfix
{
    /// <summary>
    /// Lets the entity factory forward the created object and coin type into Coin.Awake when a Coin
    /// is built.
    /// </summary>
    [ObjectSystem]
    public class CoinAwakeSystem : AwakeSystem<Coin, GameObject, ECoinType>
    {
        public override void Awake(Coin self, GameObject gameObject, ECoinType eCoinType)
        {
            self.Awake(gameObject, eCoinType);
        }
    }

    [HideInHierarchy]
    public class Coin : Entity
    {
        /// <summary>
        /// Set once in Awake and never changed; CoinComponent reads it through CoinType to choose
        /// the queue a recycled coin returns to.
        /// </summary>
        private ECoinType coinType;
        public ECoinType CoinType { get { return coinType; } }

        private UISpriteAnimation spriteAnimation;

        private TweenAlpha tweenAlpha;
        private Transform trans;
        private Tweener moveTweener;
        /// <summary>
        /// True from the first step of a flight coroutine until ResetCoin parks the coin. A coin
        /// that never flew only gets tween and rotation cleanup.
        /// </summary>
        private bool isActive = false;

        private CoinComponent coinComponent;
        private CoroutineManager coroutineManager;
        private SkeletonAnimation skeletonAnimation;

        /// <summary>
        /// Recorded by Play and Play_Hw; PlayCoin reads it after its 1.3 s wait to raise the sort
        /// order for CommonBoss coins.
        /// </summary>
        private ECoinFromType FromType = ECoinFromType.None;

        private Animator animator;

        private UIPanel panel;
        public void Awake(GameObject gameObject, ECoinType eCoinType)
        {
            FromType = ECoinFromType.None;
            this.GameObject = gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;
            coinType = eCoinType;
            trans = this.GameObject.transform;
            panel = trans.GetComponent<UIPanel>();

            // The tween, sprite animation, skeleton and animator all come from the same child
            // named animation.
            tweenAlpha = trans.Find("animation").GetComponent<TweenAlpha>();
            spriteAnimation = trans.Find("animation").GetComponent<UISpriteAnimation>();
            skeletonAnimation = trans.Find("animation").GetComponent<SkeletonAnimation>();
            coinComponent = Game.Scene.GetComponent<CoinComponent>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            spriteAnimation?.Pause();
            // Parks the coin at 6000 on every axis while it is pooled; ResetCoin sends it back to
            // the same spot.
            trans.localPosition = Vector3.one * 6000;

            animator = trans.Find("animation").GetComponent<Animator>();
            if (skeletonAnimation != null)
            {
                skeletonAnimation.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SmallGame;
            }

            GameObject.SetActive(false);
        }

        public void Play_Hw(Vector3 from, Vector3 to, ECoinFromType coinFromType)
        {
            panel.sortingOrder = FishSortOrder.Coin;
            trans.localScale = Vector3.one;
            FromType = coinFromType;
            coroutineManager.StartCoroutine(PlayCoin_Hw(from, to));
        }

        IEnumerator PlayCoin_Hw(Vector3 from, Vector3 to)
        {
            isActive = true;
            // Resumes next frame, so the coin is placed and animated one frame after the call that
            // started the flight.
            yield return null;

            spriteAnimation.ResetToBeginning();
            tweenAlpha.ResetToBeginning();
            spriteAnimation.Play();

            // from is a world point; converting it into the parent's local space lets the coin be
            // placed by localPosition, here 60 units to its right.
            Vector3 pos = trans.parent.InverseTransformPoint(from);
            this.trans.localPosition = pos + new Vector3(60, 0, 0);
            animator.SetTrigger("tri");

            // After 1.3 s the coin shrinks to 0.4 scale while it moves to the world target over
            // the same 1 s. It recycles straight away when the move ends, with no fade.
            yield return new WaitForSeconds(1.3f);
            trans.DOScale(Vector3.one * 0.4f, 1f).SetEase(Ease.OutQuad);
            moveTweener = this.trans.DOMove(to, 1f)
                .SetEase(Ease.OutQuad).OnComplete(() => { RecycleCoin(); });
        }

        public void Play(Vector3 from, Vector3 to, ECoinFromType fromType = ECoinFromType.None)
        {
            FromType = fromType;
            // guaguaka and jindan items take the small-game path at full scale. Every other type
            // is a plain coin on the bird sort order: gold at scale 1, others at 0.9.
            if (coinType == ECoinType.guaguaka || coinType == ECoinType.jindan)
            {
                trans.localScale = Vector3.one;
                coroutineManager.StartCoroutine(PlaySmallGameItem(from, to));
            }
            else
            {
                panel.sortingOrder = FishSortOrder.Coin_Brid;
                trans.localScale = coinType == ECoinType.gold ? Vector3.one : (Vector3.one * 0.9f);
                coroutineManager.StartCoroutine(PlayCoin(from, to));
            }
        }

        IEnumerator PlayCoin(Vector3 from, Vector3 to)
        {
            isActive = true;
            yield return null;

            Vector3 pos = trans.parent.InverseTransformPoint(from);
            this.trans.localPosition = pos;

            spriteAnimation.ResetToBeginning();
            tweenAlpha.ResetToBeginning();
            spriteAnimation.Play();

            var seq = DOTween.Sequence();

            // 2 * 1 / 60f is evaluated as 2 / 60f, about 0.033 s, which is two frames at 60 fps
            // before the bounce.
            seq.AppendInterval(2 * 1 / 60f);
            // Heights are offsets from the start y: +115, +9, +103, -15, then +15. The steps take
            // 0.27+0.23+0.23+0.3+0.17 = 1.2 s, so with the lead-in the bounce ends before the 1.3
            // s wait below.
            seq.Append(trans.DOLocalMoveY(pos.y + 115f, 0.27f).SetEase(Ease.OutQuad));
            seq.Append(trans.DOLocalMoveY(pos.y + 9f, 0.23f).SetEase(Ease.OutQuad));
            seq.Append(trans.DOLocalMoveY(pos.y + 9f + 94f, 0.23f).SetEase(Ease.OutQuad));
            seq.Append(trans.DOLocalMoveY(pos.y - 15, 0.3f).SetEase(Ease.OutQuad));
            seq.Append(trans.DOLocalMoveY(pos.y + 15, 0.17f).SetEase(Ease.OutQuad));
            seq.PlayForward();

            yield return new WaitForSeconds(1.3f);
            if (FromType == ECoinFromType.CommonBoss)
            {
                panel.sortingOrder = FishSortOrder.CoinHigh;
            }
            // On completion, DelayRecycle fades the coin before it goes back to the pool.
            moveTweener = this.trans.DOMove(to, 0.5f)
                .SetEase(Ease.OutQuad).OnComplete(() => { coroutineManager.StartCoroutine(DelayRecycle()); });
        }

        IEnumerator PlaySmallGameItem(Vector3 from, Vector3 to)
        {
            isActive = true;
            yield return null;

            // Unlike the coin path, from is applied directly as a world position.
            trans.position = from;
            trans.localScale = Vector3.one;
            if (coinType == ECoinType.guaguaka)
            {
                // Loops the first skeleton track for 2 s, then tilts the item 45 degrees and
                // shrinks it to 0.15 during the 0.8 s flight; jindan only shrinks to 0.4.
                skeletonAnimation.AnimationState.SetAnimation(0, "animation1", true);
                yield return new WaitForSeconds(2);
                trans.localEulerAngles = Vector3.forward * 45f;
                trans.DOScale(0.15f, 0.8f);
            }
            else
            {
                yield return new WaitForSeconds(2f);
                trans.DOScale(0.4f, 0.8f);
            }
            moveTweener = this.trans.DOMove(to, 0.8f).SetEase(Ease.Linear).OnComplete(() => { RecycleCoin(); });
        }

        /// <summary>
        /// Called by CoinComponent.RecycleCoin before re-queuing. Killing the move tween first
        /// keeps its OnComplete from recycling the coin again, and rotation is cleared because the
        /// guaguaka path tilts it.
        /// </summary>
        public void ResetCoin()
        {
            if (moveTweener != null)
            {
                moveTweener.Kill();
                moveTweener = null;
            }

            trans.localEulerAngles = Vector3.zero;
            spriteAnimation?.Pause();
            // Only a coin that started a flight is stopped, parked and hidden, so a repeated call
            // does not redo this work.
            if (isActive)
            {
                coroutineManager.StopAllCoroutines();
                trans.localPosition = Vector3.one * 6000;
                isActive = false;
                GameObject.SetActive(false);
            }
        }

        IEnumerator DelayRecycle()
        {
            // Fades 0.13 s after arrival and recycles 0.27 s later, 0.4 s after the move ends.
            yield return new WaitForSeconds(0.13f);
            tweenAlpha.PlayForward();
            yield return new WaitForSeconds(0.27f);
            RecycleCoin();
        }

        public void RecycleCoin()
        {
            coinComponent.RecycleCoin(this);
        }

        /// <summary>
        /// The IsDisposed guard makes a second call a no-op; coroutines stop only after base
        /// disposal.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            coroutineManager.StopAllCoroutines();
        }
    }
}
