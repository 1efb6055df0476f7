/*
 * Sprite behaviour for the Brid fish set, created through its awake system. _Awake builds on the
 * base Awake and sets up a looping spin, and ResetFish undoes what the death coroutines change.
 * DieWaitIenumator picks the new or old death sequence by the scene's isNewBridGame flag and runs
 * it as a coroutine on the parent Fish, which is recycled at the end.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class BaseFishComponent_BridAwakeSystem : AwakeSystem<BaseFishComponent_Brid>
	{
		public override void Awake(BaseFishComponent_Brid self)
		{
			self._Awake();
		}
	}

	public class BaseFishComponent_Brid : BaseFishComponent
	{

		public void _Awake()
		{
			// Base Awake must run first, because it creates fishRotation and caches the sprite
			// object that ResetAngles and the lines below use.
			Awake();
			ResetAngles();
			fishRotation.from = Vector3.zero;
			// One full turn from 0 to -360 degrees on z every 0.6 s, looping, and disabled until
			// FishRotation starts it.
			fishRotation.to = Vector3.back * 360f;
            fishRotation.duration = 0.6f;
			fishRotation.ignoreTimeScale = true;
			fishRotation.style = UITweener.Style.Loop;
			fishRotation.enabled = false;
		}

		public override void ResetFish()
		{
			if (this.tweener != null)
			{
				this.tweener.Kill(false);
			}
			fishAnimator.Resume();
			fish.transform.DOKill();
			fish.SetActive(true);
			fish.transform.localPosition = Vector3.zero;
			fishRotation.enabled = false;
			this.ResetAngles();
			fish.transform.localScale = Vector3.one;
		}

		public override void FishRotation()
		{
			fishRotation.ResetToBeginning();
			fishRotation.PlayForward();
		}

		public override void PlayAnimator()
		{
			if (fishAnimator)
			{
				InfoFish fishInfo = this.GetParent<Fish>().FishInfo;
				// Only fish with Id below 25 switch clip by name; the others keep whatever clip
				// the animator already has.
				if (fishInfo != null && fishInfo.FishBase.Id < 25)
				{
                    fishAnimator.Play(fishInfo.FishBase.anim_name);
                }
				if (fishInfo != null)
				{
					if (fishAnimator.CurrentClip != null)
					{
						// The int Range excludes its max, so this gives 0 to 4; for example, with
						// a 3-frame clip a roll of 4 exceeds the last index 2 and falls back to
						// frame 0.
						int randomPlayFrame = Random.Range(0, 5);
						if (randomPlayFrame > fishAnimator.CurrentClip.frames.Length - 1)
						{
							randomPlayFrame = 0;
						}
						fishAnimator.PlayFromFrame(randomPlayFrame);
					}
				}
				else
				{
					fishAnimator.PlayFromFrame(0);
				}
            }
		}

		public override int GetCurrentFrame()
		{
			if (fishAnimator && fishAnimator.CurrentClip != null)
			{
				return fishAnimator.CurrentFrame;
			}
			// Returns -1 when there is no animator or clip, unlike the base, which returns 0.
			return -1;
		}

		public override void ResetAngles()
		{
			if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
			{
				fish.transform.localEulerAngles = Vector3.zero;
				return;
			}
			fish.transform.localEulerAngles = Vector3.forward * 90f;

		}

		public override void BossKillFishDie()
		{
			fishAnimator.Play(this.GetParent<Fish>().FishInfo.FishBase.anim_name + "_die");
			fishAnimator.PlayFromFrame(0);
		}

		public override void DieWaitIenumator(float time = 1f)
		{
			if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
			{
				this.GetParent<Fish>().StartCoroutine(NewFishGame_Die(time));
				return;
			}
			this.GetParent<Fish>().StartCoroutine(OldFishGame_Die(time));
		}

		private IEnumerator NewFishGame_Die(float time = 1f)
		{
			// Fish with Id 21 or above get no death sequence here and are not recycled by this
			// coroutine.
			if (this.GetParent<Fish>().FishInfo.FishBase.Id < 21)
			{
				fishAnimator.Play(this.GetParent<Fish>().FishInfo.FishBase.anim_name + "_die");
				fishAnimator.PlayFromFrame(0);
				yield return new UnityEngine.WaitForSeconds(time);
				fish.transform.DOLocalRotate(Vector3.back * 90f, 0.2f, RotateMode.Fast);
				fish.transform.DOScale(Vector3.zero, 0.2f);
				yield return new UnityEngine.WaitForSeconds(0.2f);
				this.GetParent<Fish>().RecycleFish();
			}
		}

		private IEnumerator OldFishGame_Die(float time)
		{
			// Shakes 25 units left and back every 0.08 s until killed; it is kept in tweener so
			// ResetFish can stop it too.
			tweener = fish.transform.DOLocalMoveX(fish.transform.localPosition.x - 25f, 0.08f).SetLoops(-1, LoopType.Yoyo);
			yield return new UnityEngine.WaitForSeconds(time);
			tweener.Kill(false);
			fish.transform.DOLocalRotate(Vector3.back * 90f, 0.2f, RotateMode.Fast);
			fish.transform.DOScale(Vector3.zero, 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			this.GetParent<Fish>().RecycleFish();
		}
	}
}
