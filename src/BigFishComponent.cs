/*
 * Plays the death of a large fish. FishDie stops the fish, spawns a score display and starts the
 * FishDie coroutine. That coroutine bursts coins, starts Move in parallel, tweens the fish toward
 * the killer's target point, and after a fixed wait pays out coins and recycles. Move reads Score,
 * angle and isMove, which FishDie and the tween callback set. ResetFish clears Score and isMove so
 * a reused fish starts still.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class BigFishComponentAwakeSystem : AwakeSystem<BigFishComponent>
	{
		public override void Awake(BigFishComponent self)
		{
			self.Awake();
		}
	}

	public class BigFishComponent : Component
	{
		private BaseFishComponent_Hw baseComponent;
		private Player player;
		private long gold;
		private Fish fish;
		private EPlayerPosition pos;
		private bool isMove;
		private Score Score;
		private float angle;
		private bool isDieBySpecialFish;
		private Transform boom_pos;

		public void Awake()
		{
			fish = this.GetParent<Fish>();
			baseComponent = fish.AddComponent<BaseFishComponent_Hw>();
			boom_pos = fish.Transform.Find("boom_coin");
			fish._ResetFish -= ResetFish;
			fish._ResetFish += ResetFish;
		}

		public void ResetFish()
		{
			this.Score = null;
			isMove = false;
		}

		public void FishDie(EPlayerPosition pos, long gold, bool isDieBySpecialFish = false)
		{
			fish.Stop();
			this.isDieBySpecialFish = isDieBySpecialFish;
			this.gold = gold;
			this.pos = pos;
			// The spin direction is random, at 180 degrees per second either way, because Move
			// scales it by deltaTime.
			angle = Random.Range(0,2)>0?180:-180;
			// This must run before the coroutine starts, since Move calls Score.UpdatePos on its
			// first frame.
			CreateScore();
			this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			fish.StartCoroutine(FishDie());
		}

		private void CreateScore()
		{
			this.Score = Game.Scene.GetComponent<ScoreComponent>().GetScore(FishHelper.GetBigFishScoreType(pos));
			this.Score.Play_Hw(fish.Transform.position,gold,EFishScoreType.BigFish);
		}
	
		private IEnumerator FishDie()
		{
			Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.position);
			MusicSoundComponent.Instance.PlaySound("sound_hw_continue_addScore");
			baseComponent.SetDieDepth();
			baseComponent.HideShadow();
			
			yield return  new WaitForSeconds(0.1f);
			baseComponent.PlayDieAnim();
			
			// Move runs as its own per-frame loop, so spinning and score tracking continue through
			// the waits below.
			fish.StartCoroutine(Move());

			yield return new WaitForSeconds(0.6f);

			// Only x and y come from the seat's target, and the fish keeps its own z.
			var targetPos = new Vector3(Game.Scene.GetComponent<FishPrefabManagerComponent>().PlayerFishTarget[pos].x,
				Game.Scene.GetComponent<FishPrefabManagerComponent>().PlayerFishTarget[pos].y,fish.Transform.position.z);

			// After the 2.8 s tween ends, isMove lets Move drift the fish along its rotated up
			// axis at 20 units per second.
			fish.Transform.DOMove(targetPos, 2.8f).onComplete = () =>
			{
				isMove = true;
			};

			// Payout comes 0.1 + 0.6 + 5.5 = 6.2 s after death. The tween ends at 3.5 s, leaving
			// about 2.7 s of drift.
			yield return new WaitForSeconds(5.5f);

			if (isDieBySpecialFish)
			{
				player.GetComponent<ShowCoinAndScoreComponent>().PlaySpecialFish_Hw(FishHelper.GetCoinType(pos), fish.Transform.position, pos);
			}
			else
			{
				player.GetComponent<ShowCoinAndScoreComponent>().PlayNormalFish_Hw(FishHelper.GetCoinType(pos), fish.Transform.position, pos, gold);
			}
			
			fish.RecycleFish();
			
		}

		private IEnumerator Move()
		{
			while (true)
			{
				// A fish whose base Id is 16 neither spins nor drifts, but its score still follows
				// it.
				if (fish.FishInfo.FishBase.Id != 16)
				{
					fish.Transform.Rotate(Vector3.forward*Time.deltaTime*angle);
					
					if(isMove)
					{
						Quaternion rotation = fish.Transform.localRotation;
						fish.Transform.localPosition += (rotation * Vector3.up).normalized * Time.deltaTime * 20;
					}
				}

				this.Score.UpdatePos(baseComponent.FishPos);
				
				yield return null;
			}
		}
	}
}
