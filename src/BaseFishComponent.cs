/*
 * Visual base for a fish. Awake finds the AnimatedSprite child, its animator and sorting order,
 * adds a TweenRotation to that object, shows it, and subscribes ResetFish to the parent Fish's
 * reset event. Subclasses override the empty virtual hooks for animation, rotation, reset and
 * death, while pause, hide and show act directly on the cached sprite object.
 */
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
	public class BaseFishComponent : Component
	{
		public GameObject fish;
		public tk2dSprite fish_order;

		public TweenRotation fishRotation;
		public Tweener tweener;
		public tk2dSpriteAnimator fishAnimator;
		public FishComponent fishComponent;

		public void Awake()
		{
			fish_order = this.GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>();
			fish = fish_order.gameObject;
			fishAnimator = fish.GetComponent<tk2dSpriteAnimator>();
			fishRotation = fish.AddComponent<TweenRotation>();
			fishComponent = Game.Scene.GetComponent<FishComponent>();
			this.fish_order.SortingOrder = FishSortOrder.Fish;
			this.fish.SetActive(true);
			// Removing before adding keeps a single subscription if Awake runs again on the same
			// Fish.
			this.GetParent<Fish>()._ResetFish -= ResetFish;
			this.GetParent<Fish>()._ResetFish += ResetFish;
		}

		public virtual void PlayAnimator()
		{

		}

		public virtual int GetCurrentFrame()
		{
			return 0;
		}

		public virtual void ResetAngles()
		{

		}

		public virtual void FishRotation()
		{
		}

		public virtual void ResetFish()
		{
		}

		public virtual void BossKillFishDie()
		{
		}

		public virtual void DieWaitIenumator(float time = 1f)
		{

		}

		public virtual void PauseAnimator()
		{
			fishAnimator.Pause();
		}

		public virtual void HideFish()
		{
			fish.SetActive(false);
		}

		public void ShowFish()
		{
			fish.SetActive(true);
		}
	}
}
