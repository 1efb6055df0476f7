/*
 * Varies a crab fish's swim speed along its path and passes its death to a bomb crab item. Run
 * starts a three-phase pacing coroutine for fish whose delay is above -1. ResetFish stops it so a
 * reused fish carries no pending speed change. FishDie hands the position and server message to
 * the item and recycles the fish in the same call.
 */
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class BombCrabFishComponentAwakeSystem : AwakeSystem<BombCrabFishComponent>
	{
		public override void Awake(BombCrabFishComponent self)
		{
			self.Awake();
		}
	}

	public class BombCrabFishComponent : Component
	{
		private EPlayerPosition pos;

		public BaseFishComponent_Hw baseComponent;
		public Player player;
		public Fish fish;
		private M2C_FishDie info;

		public void Awake()
		{
			fish = this.GetParent<Fish>();
			baseComponent = fish.AddComponent<BaseFishComponent_Hw>();
			fish._ResetFish -= ResetFish;
			fish._ResetFish += ResetFish;

			fish._Run -= Run;
			fish._Run += Run;
		}

		public void Run()
		{
			// Duration 20 gives 3 s at speed 2.2, then 14 s at 0.5, then 2.2 for the rest.
			// Animation fps follows each speed. Other delays keep the default speed.
			if (fish.FishInfo.FishSwim.FishDelayTime > -1)
			{
				fish.StartCoroutine(_Run());
			}
		}

		public IEnumerator _Run()
		{
			float time = fish.FishInfo.FishSwim.PathInfo.Duration;
			fish.Speed(2.2f);
			baseComponent.SetAnimatorClipFps(37.5f);
			yield return new WaitForSeconds(time * 0.15f);
			fish.Speed(0.5f);
			baseComponent.SetAnimatorClipFps(20f);
			yield return new WaitForSeconds(time * 0.7f);
			fish.Speed(2.2f);
			baseComponent.SetAnimatorClipFps(37.5f);
		}

		public void ResetFish()
		{
			fish.StopAllCoroutines();
		}

		public void FishDie(EPlayerPosition pos, M2C_FishDie info)
		{
			
			this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			fish.Stop();
			this.info = info;
			this.pos = pos;
			
			// The item plays the whole death effect, so the fish is recycled immediately.
			Game.Scene.GetComponent<SpecialBulletComponent>().GetBombCrabItem().Play(pos,fish.Transform.position,info);
			fish.RecycleFish();
		}

	}
}
