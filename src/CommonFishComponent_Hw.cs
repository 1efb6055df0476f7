/*
 * Logic for an ordinary Hw fish, entered through FishDie. That call may play a sound, stops the
 * fish, and stores the seat, gold and special-kill flag. It then starts a score display from
 * ScoreComponent, shows coins after 1.2 s, and hands the score to BaseFishComponent_Hw for the
 * visual death. ResetFish stops those coroutines and clears gold and score.
 */
using System.Collections;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class CommonFishComponent_HwAwakeSystem : AwakeSystem<CommonFishComponent_Hw>
	{
		public override void Awake(CommonFishComponent_Hw self)
		{
			self._Awake();
		}
	}

	public class CommonFishComponent_Hw : BaseCommonFishComponent
	{
		private EPlayerPosition pos;

		private Score Score;

		private bool isDieBySpecialFish;

		public void _Awake()
		{
			Awake();
			baseComponent = this.fish.AddComponent<BaseFishComponent_Hw>();
		}

		public override void ResetFish()
		{
			fish.StopAllCoroutines();
			Gold = -1;
			this.Score = null;
		}

		public void FishDie(EPlayerPosition pos, long gold, bool isDieBySpecialFish = false)
		{
			this.PlaySound();
			fish.Stop();
			player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

			this.isDieBySpecialFish = isDieBySpecialFish;
			Gold = gold;
			this.pos = pos;

			// CreateScore and PlayCoin read pos and Gold, so the fields above must be set before
			// these calls.
			this.CreateScore();
			fish.StartCoroutine(this.PlayCoin());
			(baseComponent as BaseFishComponent_Hw).FishDie(this.Score);
		}

		private void PlaySound()
		{
			// Half the deaths get a sound: Range(0, 2) gives 0 or 1, and Range(1, 8) picks a
			// suffix from 1 to 7.
			if (UnityEngine.Random.Range(0, 2) > 0)
			{
				MusicSoundComponent.Instance.PlaySound("sound_hw_small_fish_die_" + UnityEngine.Random.Range(1, 8).ToString(), 1f);
			}
		}

		private void CreateScore()
		{
			this.Score = Game.Scene.GetComponent<ScoreComponent>().GetScore(FishHelper.GetScoreType(pos));
			this.Score.Play_Hw(fish.Transform.position, Gold, EFishScoreType.Normal);
		}

		private IEnumerator PlayCoin()
		{
			yield return new UnityEngine.WaitForSeconds(1.2f);
			if (this.isDieBySpecialFish)
			{
				player.GetComponent<ShowCoinAndScoreComponent>()?.PlaySpecialFish_Hw(FishHelper.GetCoinType(pos), fish.Transform.position, pos);
			}
			else
			{
				player.GetComponent<ShowCoinAndScoreComponent>()?.PlayNormalFish_Hw(FishHelper.GetCoinType(pos), fish.Transform.position, pos, Gold);
			}
		}
	}
}
