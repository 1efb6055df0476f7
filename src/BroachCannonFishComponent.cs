/*
 * Paces a fish along its path and plays its death. The fish is fast for the first 15% of the path
 * duration, slow for the next 70%, then fast again. On death it plays a sound, blocks rate changes
 * on the local player's cannon and launches a flying item from the fish's position. It then
 * pauses, hides the shadow and rotates for about a second before recycling.
 */
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class BroachCannonFishComonentAwakeSystem : AwakeSystem<BroachCannonFishComonent>
	{
		public override void Awake(BroachCannonFishComonent self)
		{
			self.Awake();
		}
	}
	
	public class BroachCannonFishComonent : Component
	{
		private BaseFishComponent_Hw baseComponent;
		public Fish fish;
		private Player player;
		private EPlayerPosition pos;
		private M2C_FishDie info;
		
		public void Awake()
		{
			fish = this.GetParent<Fish>();
			baseComponent = fish.AddComponent<BaseFishComponent_Hw>();
			
			fish._Run -= Run;
			fish._Run += Run;
		}

		public void Run()
		{
			// Only fish with a delay above -1 get the pacing. Duration 10 gives 1.5 s fast, 7 s
			// slow, then fast.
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

		public void FishDie(EPlayerPosition pos, M2C_FishDie info)
		{
			player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			fish.Stop();
			this.pos = pos;
			this.info = info;
			
			fish.StartCoroutine(FishDie());
		}
		
		private IEnumerator FishDie()
		{
			MusicSoundComponent.Instance.PlaySound("sound_hw_broach_die");
			// Only the local player's cannon has rate changes disabled. Other players' cannons are
			// left as they are.
			if (!player.InfoInGameUser.IsOtherPlayer)
			{
				player.CannonShow.GetComponent<UserCanonComponent>().DisableChangeRate();
			}

			// The flying item launches before the first wait, so it starts from where the fish
			// died.
			CreateBroachBulletFly();
			yield return new WaitForSeconds(0.1f);
			baseComponent.PauseAnimator();
			baseComponent.HideShadow();

			baseComponent.Rotate();

			yield return new WaitForSeconds(1);

			fish.RecycleFish();
		}

		private void CreateBroachBulletFly()
		{
			Game.Scene.GetComponent<SpecialBulletComponent>().GetFlyItem().Play(pos,fish.Transform.position,info);
		}
	}
}
