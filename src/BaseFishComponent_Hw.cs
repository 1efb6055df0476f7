/*
 * Runs the life cycle of a sprite-based fish that has a shadow: setup, lock-mode tinting and three
 * death sequences. _Awake must run first, because it caches the shadow animator and sprite that
 * ResetFish, SetAlpha and the death paths all use. Each death path sets isDie, moves the body to
 * the die layer and starts coroutines on the parent Fish. Most of those coroutines end in
 * RecycleFish, but a main wind fish is only deactivated. ResetFish undoes all of this so that a
 * pooled fish can run again.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    public class BaseFishComponent_Hw : BaseFishComponent
    {
        /// <summary>
        /// Only FishDie assigns this. Move calls UpdatePos on it every frame, so Move must start
        /// only after FishDie has set it.
        /// </summary>
        private Score Score;
        Player Player_Self;
        /// <summary>
        /// Found under a child named "shadow". If that child is missing, Find returns null and
        /// _Awake throws.
        /// </summary>
        private tk2dSpriteAnimator fish_shadow;
        private tk2dSprite tk2DSprite_shadow;
        /// <summary>
        /// Only some prefabs have a "lightning_huan" child, so this can stay null. ResetFish uses
        /// ?. for that reason.
        /// </summary>
        private GameObject lightning_quan_animator;//闪电鱼的圈动画
        /// <summary>
        /// Set by every death path and cleared by ResetFish. While it is true, SetAlpha returns
        /// early, so a lock-mode change cannot overwrite the colour of a dying fish.
        /// </summary>
        private bool isDie;

        public void _Awake()
        {
            // Runs the base setup before the inherited members below, such as fishRotation, are
            // configured.
            Awake();
            //初始化变量
            fish_shadow = this.GetParent<Fish>().Transform.Find("shadow").GetComponent<tk2dSpriteAnimator>();
            tk2DSprite_shadow = fish_shadow.transform.GetComponent<tk2dSprite>();

            //如果有闪电圈的话 先初始化
            if (this.GetParent<Fish>().Transform.Find("lightning_huan") != null)
            {
                lightning_quan_animator = this.GetParent<Fish>().Transform.Find("lightning_huan").gameObject;
                lightning_quan_animator.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.LightningFish_Ring;
            }
            //设置因为鱼是从原点出生 所以阴影永远显示在最底层只需要设置一次
            tk2DSprite_shadow.SortingOrder = FishSortOrder.FishShadow;


            // Sets up one full turn to -360 degrees around z each second, looping and unaffected
            // by time scale. It stays disabled here, and ResetFish disables it again.
            fishRotation.from = Vector3.zero;
            fishRotation.to = Vector3.back * 360;
            fishRotation.duration = 1;
            fishRotation.ignoreTimeScale = true;
            fishRotation.style = UITweener.Style.Loop;
            fishRotation.enabled = false;

            Score = null;
            // Cached once; StartRun reads this player's lock mode each time the fish starts
            // running.
            Player_Self = Game.Scene.GetComponent<PlayerComponent>().Self;

            // Removing before adding keeps a single StartRun subscription even if _Awake runs
            // again on the same Fish.
            this.GetParent<Fish>()._Run -= this.StartRun;
            this.GetParent<Fish>()._Run += this.StartRun;

        }


        public Vector3 FishPos
        {
            get { return fish.transform.position; }
        }

        public override void ResetFish()
        {
            // Kills the pending movement tween so an old path cannot keep driving a recycled fish.
            if (tweener != null)
                tweener.Kill();
            //恢复默认层
            fish_order.gameObject.layer = LayerMask.NameToLayer("Fish");
            fish_order.SortingOrder = FishSortOrder.Fish;
            Score = null;
            fish_order.color = Color.white;
            // Half-transparent black, the same value SetAlpha uses when no lock is active.
            tk2DSprite_shadow.color = new Color(0f, 0f, 0f, 0.5f);
            fishAnimator.Resume();

            // Stops tweens on the body transform, such as the one started by Rotate.
            fish.transform.DOKill();
            fish.SetActive(true);
            fish_shadow.gameObject.SetActive(true);
            fish.transform.localPosition = Vector3.zero;
            fishRotation.enabled = false;
            // The ring may not exist, hence ?.; it stays hidden until something shows it again.
            lightning_quan_animator?.gameObject.SetActive(false);
            isDie = false;

            ResetAngles();
        }

        public void StartRun()
        {
            // Any LockMode other than 0 counts as locking, so fish that cannot be locked fade out.
            SetAlpha(Player_Self.InfoInGameUser.LockMode != 0);
        }

        public override void HideFish()
        {
            base.HideFish();
            HideShadow();
        }

        public void Rotate()
        {
            // One full turn in 1 second at linear speed. FastBeyond360 makes the 360-degree target
            // tween a whole revolution instead of collapsing to zero rotation.
            fish.transform.DOLocalRotate(Vector3.forward * 360, 1.0f, RotateMode.FastBeyond360).SetEase(Ease.Linear);
        }

        /// <summary>
        /// 隐藏阴影、和颜色渲染
        /// </summary>
        public void HideShadow()
        {
            fish_shadow.gameObject.SetActive(false);
            fish_order.color = Color.white;
        }

        /// <summary>
        /// 闪电鱼
        /// </summary>
        public void DieByLightningFish()
        {
            // Plays the die clip, drops the shadow, raises the body to the die depth and spins it,
            // then recycles it 2.4 seconds later through DelayRecycle.
            PlayDieAnim();
            HideShadow();
            SetDieDepth();
            FishRotation();
            fish_order.color = Color.white;
            isDie = true;
            this.GetParent<Fish>().StartCoroutine(DelayRecycle());
        }

        /// <summary>
        /// Timeline: the parent slides to endPos over 1.8 s while the body spins. The die clip
        /// starts at 2.6 s, and at 3.9 s the fish is recycled, or only hidden if it is the main
        /// fish. WindFishRotate has no exit condition of its own.
        /// </summary>
        public void DieByWindFish(Vector3 endPos, bool isMainFish = false)
        {
            HideShadow();
            SetDieDepth();
            this.GetParent<Fish>().Transform.DOLocalMove(endPos, 1.8f).SetEase(Ease.Linear);
            fish_order.color = Color.white;
            isDie = true;
            this.GetParent<Fish>().StartCoroutine(WindFishRotate());
            this.GetParent<Fish>().StartCoroutine(DieByWindFish(isMainFish));
        }


        private IEnumerator DieByWindFish(bool isMainFish = false)
        {
            yield return new WaitForSeconds(2.6f);
            PlayDieAnim();

            yield return new WaitForSeconds(1.3f);
            // A main fish skips RecycleFish; only its body object is deactivated.
            if (!isMainFish)
                this.GetParent<Fish>().RecycleFish();
            else
            {
                fish.SetActive(false);
            }
        }


        private IEnumerator DelayRecycle()
        {
            yield return new WaitForSeconds(2.4f);
            this.GetParent<Fish>().RecycleFish();
        }

        public override void PauseAnimator()
        {
            base.PauseAnimator();
            // Pausing the shadow together with the body keeps both on the same frame.
            fish_shadow.Pause();
        }

        public void SetDieDepth()
        {
            // Moves the body to the "FishUI" layer and the FishDie sorting order; ResetFish
            // restores the "Fish" layer and order.
            fish_order.gameObject.layer = LayerMask.NameToLayer("FishUI");
            fish_order.SortingOrder = FishSortOrder.FishDie;
        }

        public void PlayDieAnim()
        {
            // The clip name is the fish's anim_name plus "_die"; for example, "fish7" plays
            // "fish7_die".
            fishAnimator.Play(this.GetParent<Fish>().FishInfo.FishBase.anim_name + "_die");
        }

        public override void PlayAnimator()
        {
            if (fishAnimator != null && this.GetParent<Fish>().FishInfo != null)
            {
                fishAnimator.Play(this.GetParent<Fish>().FishInfo.FishBase.anim_name);
                fish_shadow.Play(this.GetParent<Fish>().FishInfo.FishBase.anim_name);

                // Fish with an Id above 4 start from a random frame; the rest start at frame 0.
                // Body and shadow always get the same frame, so they stay in step.
                if (this.GetParent<Fish>().FishInfo.FishBase.Id > 4)
                {
                    //这么写是为了减少GC
                    int to = RandomHelper.RandomNumber(0, 20);
                    fishAnimator.PlayFromFrame(to);
                    fish_shadow.PlayFromFrame(to);
                }
                else
                {
                    fishAnimator.PlayFromFrame(0);
                    fish_shadow.PlayFromFrame(0);
                }
            }
        }

        public override void ResetAngles()
        {
            fish.transform.localEulerAngles = Vector3.zero;
            fish_shadow.transform.localEulerAngles = Vector3.zero;
        }

        /// <summary>
        /// The score is stored before the coroutine starts because Move reads it on every frame.
        /// </summary>
        public void FishDie(Score score)
        {
            isDie = true;
            this.Score = score;
            //播放显示气泡
            this.GetParent<Fish>().StartCoroutine(FishDie());
        }


        /// <summary>
        /// Timeline: die depth applies at once. At 0.1667 s the shadow hides and the die clip
        /// plays. At 0.4333 s the fish starts drifting and turns 90 degrees either way over 0.8667
        /// s. It is recycled at about 1.3 s.
        /// </summary>
        private IEnumerator FishDie()
        {
            SetDieDepth();
            //播放翻转鱼显示死亡过度动画
            yield return new WaitForSeconds(0.1667f);
            HideShadow();
            PlayDieAnim(); //显示过度动画
                           //显示气泡相关爆炸动画

            yield return new WaitForSeconds(0.2666f);
            this.GetParent<Fish>().StartCoroutine(Move());

            var from = this.GetParent<Fish>().Transform.localEulerAngles;

            // Random.Range with the ints 0 and 2 returns 0 or 1, so each direction has an even
            // chance.
            var to = from + new Vector3(0f, 0f, Random.Range(0, 2) > 0 ? 90 : -90);
            this.GetParent<Fish>().Transform.DOLocalRotate(to, 0.8667f, RotateMode.Fast).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8667f);
            this.GetParent<Fish>().RecycleFish();

        }

        /// <summary>
        /// Only fish whose isCanLock is 0 fade while a lock is active: body alpha drops to 0.5 and
        /// shadow alpha to 0.25. Every other case restores the defaults.
        /// </summary>
        public void SetAlpha(bool isLock)
        {
            //如果当前鱼已死亡 则不设置渲染和颜色渐变
            if (isDie)
                return;
            if (this.GetParent<Fish>().FishInfo != null)
            {
                if (this.GetParent<Fish>().FishInfo.FishBase.isCanLock == 0)
                {
                    if (isLock)
                    {
                        fish_order.color = new Color(1f, 1f, 1f, 0.5f);
                        tk2DSprite_shadow.color = new Color(0f, 0f, 0f, 0.25f);
                    }
                    else
                    {
                        fish_order.color = Color.white;
                        tk2DSprite_shadow.color = new Color(0f, 0f, 0f, 0.5f);
                    }
                }
                //忽略圆环的处理
                else
                {
                    fish_order.color = Color.white;
                    tk2DSprite_shadow.color = new Color(0f, 0f, 0f, 0.5f);
                }
            }
        }

        /// <summary>
        /// 鱼死亡逻辑
        /// </summary>
        /// <returns></returns>
        private IEnumerator Move()
        {
            while (true)
            {
                var Fw = this.GetParent<Fish>().Transform.localRotation;
                // Moves the parent 50 units per second along its rotated up axis. Because FishDie
                // turns the parent at the same time, the path curves. The score label follows the
                // body each frame.
                this.GetParent<Fish>().Transform.localPosition += (Fw * Vector3.up).normalized * Time.deltaTime * 50;
                this.Score.UpdatePos(FishPos);
                yield return null;
            }
        }

        /// <summary>
        /// 顺时针旋转 风鱼
        /// </summary>
        /// <returns></returns>
        private IEnumerator WindFishRotate()
        {
            while (true)
            {
                // Turns 140 degrees per second around z; the negative sign gives the clockwise
                // spin named in the summary.
                fish.transform.Rotate(Vector3.forward * Time.deltaTime * -140);
                yield return null;
            }
        }


        public void SetAnimatorClipFps(float fps)
        {
            // Body and shadow always get the same fps, so their frames stay aligned.
            fishAnimator.ClipFps = fish_shadow.ClipFps = fps;
        }
    }
}
