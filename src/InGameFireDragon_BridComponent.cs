/*
 * Plays a boss-kill celebration for one seat: an orb intro, then fish attack, explosion and camera
 * shake once per WildFishes wave in the M2C_FishDie message, a running score counter, and coins
 * for each fish, and at the end the score panel flies to the seat before the award wheel. Awake
 * builds the view and caches its child nodes. StartPlay begins a run; from there control passes
 * through an animation callback and chained coroutines on the shared CoroutineManager.
 * CurrentHit_Index, ScoreIndex and CurrentGold carry wave and score progress between those
 * coroutines, and Reset clears them and stops every coroutine, so it also aborts a run in
 * progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using Spine;
using Spine.Unity;
using UnityEngine;
using AnimationState = Spine.AnimationState;
using Object = UnityEngine.Object;

namespace ETHotfix
{
	public class InGameFireDragon_BridComponent : Component
	{
		/// <summary>
		/// Local positions of the four seat anchors, read by SetTarget one frame after Awake;
		/// GetTarget looks them up, so a StartPlay made before that frame finds no keys.
		/// </summary>
		public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }

		private TweenPosition score_tweenPosition;

		private EPlayerPosition pos;

		private M2C_FishDie FishDie_Info;

		private Player player;

		private FishPrefabManagerComponent fishPrefabManager;

		private tk2dSpriteAnimator orb_show_Animator;

		public CoroutineManager CoroutineManager { get; private set; }


		private GameObject main;
		private Transform trans;
		private Transform hit;
		private Transform orb;
		private Transform score_bg;
		private tk2dSpriteAnimator orb_Animator;
		private tk2dSpriteAnimator orb_fire_Animator;
		private GameObject other_Info;
		private UILabel hit_Label;
		private UILabel score_Label;
		private GameObject hit_sprite;
		private Transform crazy;
		private SkeletonAnimation boom_animation;
		private GameObject Fish_Obj;
		private List<SkeletonAnimation> fish_animation;
		private GameConfigComponent configComponent;

		/// <summary>
		/// Index of the wave whose attack is playing; PlayOnceOver advances it.
		/// </summary>
		private int CurrentHit_Index;
		/// <summary>
		/// Index of the last wave (wave count minus one), set in StartPlay.
		/// </summary>
		private int Hits_Count;

		/// <summary>
		/// Score already counted up on the label; TweenScore counts on from here.
		/// </summary>
		private long CurrentGold;
		/// <summary>
		/// Index of the last wave added to the score; it trails CurrentHit_Index because scoring
		/// happens late in each wave.
		/// </summary>
		private int ScoreIndex;

		public void Awake()
		{
			var newObject = Game.Scene.GetComponent<ResourcesComponent>().GetAsset(
				FishHelper.FishInGameBossUIName, "InGameFireDragonComponent") as GameObject;

			GameObject = UnityEngine.Object.Instantiate(newObject);
			GameObject.AddComponent<ComponentView>().Component = this;
			CoroutineManager = GameObject.AddComponent<CoroutineManager>();
			fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			configComponent = Game.Scene.GetComponent<GameConfigComponent>();
			trans = GameObject.transform;
			orb_show_Animator = trans.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
			main = trans.Find("main").gameObject;
			orb_Animator = main.transform.Find("orb/orb_center").GetComponent<tk2dSpriteAnimator>();
			orb_fire_Animator = main.transform.Find("orb/orb_fire").GetComponent<tk2dSpriteAnimator>();
			other_Info = main.transform.Find("other_Info").gameObject;
			hit = main.transform.Find("other_Info/hit");
			orb = main.transform.Find("orb");
			crazy = hit.transform.Find("crazy");
			hit_sprite = hit.transform.Find("hit_sprite").gameObject;
			score_bg = other_Info.transform.Find("score_bg");
			score_tweenPosition = score_bg.GetComponent<TweenPosition>();
			hit_Label = other_Info.transform.Find("hit/hit_label").GetComponent<UILabel>();
			score_Label = other_Info.transform.Find("score_bg/Label").GetComponent<UILabel>();
			boom_animation = trans.Find("Boom").GetComponent<SkeletonAnimation>();
			Fish_Obj = trans.Find("Fish").gameObject;
			fish_animation = new List<SkeletonAnimation>();
			// Every child of the Fish node is expected to carry a SkeletonAnimation; all of them
			// play the attack together.
			for (int i = 0; i < Fish_Obj.transform.childCount; i++)
			{
				fish_animation.Add(Fish_Obj.transform.GetChild(i).GetComponent<SkeletonAnimation>());
			}

			score_tweenPosition.AddOnFinished(OnTweenPositionFinished);
			PlayerTarget = new Dictionary<EPlayerPosition, Vector3>();
			// The end of the orb intro is what starts the main sequence; StartPlay only starts
			// this animation.
			orb_show_Animator.AnimationCompleted = (animator, clip) => { Orb_Show_Finished(); };
			SetDepth();
			CoroutineManager.StartCoroutine(SetTarget());
		}

		/// <summary>
		/// Waits one frame before reading the anchor positions and then hides the whole view until
		/// StartPlay.
		/// </summary>
		public IEnumerator SetTarget()
		{
			yield return null;
			PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").localPosition;
			PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up").localPosition;
			PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").localPosition;
			PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up").localPosition;
			GameObject.SetActive(false);
		}


		/// <summary>
		/// Stacks the layers upward from BossUI_Lower: fish at +0, explosion at +1, orb at +3 and
		/// orb fire at +4, with the UI panel near the top at BossUI_High - 2.
		/// </summary>
		private void SetDepth()
		{
			for (int i = 0; i < fish_animation.Count; i++)
			{
				fish_animation[i].GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI_Lower;
			}

			boom_animation.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI_Lower + 1;
			orb_show_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI_Lower + 3;
			orb_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI_Lower + 3;
			orb_fire_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI_Lower + 4;
			trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High - 2;
		}

		/// <summary>
		/// With an inverted view each seat maps to its diagonal opposite, e.g. left_bottom reads
		/// the right_up anchor; otherwise the seat's own anchor is used.
		/// </summary>
		private Vector3 GetTarget()
		{
			Vector3 target;
			if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
			{
				if (pos == EPlayerPosition.left_bottom)
				{
					target = PlayerTarget[EPlayerPosition.right_up];
				}
				else if (pos == EPlayerPosition.right_bottom)
				{
					target = PlayerTarget[EPlayerPosition.left_up];
				}
				else if (pos == EPlayerPosition.left_up)
				{
					target = PlayerTarget[EPlayerPosition.right_bottom];
				}
				else
				{
					// Only right_up reaches this branch, so it maps to left_bottom.
					target = PlayerTarget[EPlayerPosition.left_bottom];
				}
			}
			else
			{
				target = PlayerTarget[pos];
			}

			return target;
		}


		/// <summary>
		/// Returns the view to its hidden idle state. Hits_Count is not cleared, because StartPlay
		/// sets it again for each run.
		/// </summary>
		public void Reset()
		{
			CoroutineManager.StopAllCoroutines();
			main.SetActive(false);
			other_Info.SetActive(false);
			hit.gameObject.SetActive(false);
			score_bg.gameObject.SetActive(false);
			score_Label.text = "";
			hit_Label.text = "";
			CurrentHit_Index = 0;
			ScoreIndex = 0;
			CurrentGold = 0;
			Fish_Obj.SetActive(false);
			orb.gameObject.SetActive(false);
			orb_show_Animator.gameObject.SetActive(false);
			boom_animation.gameObject.SetActive(false);
			GameObject.SetActive(false);
		}

		/// <summary>
		/// Reset runs before the new values are used, so leftover coroutines and counters from an
		/// earlier run cannot mix into this one.
		/// </summary>
		public void StartPlay(EPlayerPosition pos, M2C_FishDie info)
		{
			this.pos = pos;
			player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			FishDie_Info = info;
			Reset();
			// Turns the wave count into the last index: with 3 waves this is 2, and with 1 wave it
			// is 0, so the first wave is also the last.
			Hits_Count = FishDie_Info.Dragon.WildFishes.count - 1;
			// The score panel starts below the centre and is sent to the seat by Finished;
			// resetting the tween makes each run start from this position.
			score_bg.localPosition = new Vector3(0f, -150, 0f);
			score_tweenPosition.ResetToBeginning();
			score_tweenPosition.to = GetTarget();
			GameObject.SetActive(true);
			orb_show_Animator.gameObject.SetActive(true);
			orb_show_Animator.PlayFromFrame(0);
			MusicSoundComponent.Instance.PlaySound("sound_orb", 1f);
		}

		private void Orb_Show_Finished()
		{
			orb_show_Animator.gameObject.SetActive(false);
			main.SetActive(true);
			orb.gameObject.SetActive(true);
			// Starts the orb at zero scale so that it grows to full size over one second.
			orb.transform.localScale = Vector3.zero;
			orb.transform.DOScale(1f, 1f);
			orb_Animator.PlayFromFrame(0);
			orb_fire_Animator.PlayFromFrame(0);
			CoroutineManager.StartCoroutine(DelayPlay());
		}

		private IEnumerator DelayPlay()
		{
			yield return new WaitForSeconds(1.5f);
			MusicSoundComponent.Instance.PlayMusic("bg_dragon_fish");
			CoroutineManager.StartCoroutine(PlayFish());
		}

		/// <summary>
		/// One wave: the attack starts at once, the explosion follows at 0.58 s, and the shake
		/// comes at 1.0 s, when scoring for the wave begins.
		/// </summary>
		private IEnumerator PlayFish()
		{
			Fish_Obj.gameObject.SetActive(true);
			for (int i = 0; i < fish_animation.Count; i++)
			{
				fish_animation[i].Initialize(true);
				fish_animation[i].AnimationState.SetAnimation(0, "attack", false);
			}

			yield return new WaitForSeconds(0.58f);
			boom_animation.gameObject.SetActive(true);
			boom_animation.Initialize(true);
			boom_animation.AnimationState.SetAnimation(0, "once", false);
			MusicSoundComponent.Instance.PlaySound("sound_dragon_hit", 1f);
			yield return new WaitForSeconds(0.42f);
			Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit, 0.8f);
			CoroutineManager.StartCoroutine(PlayTweener());
		}

		/// <summary>
		/// Taking t as the start: the score for the first wave starts counting at t+0.2, coins come
		/// at t+2.0, and PlayOnceOver either starts the next wave at t+4.6 or ends the run at
		/// t+8.6.
		/// </summary>
		private IEnumerator PlayTweener()
		{
			other_Info.SetActive(true);
			CoroutineManager.StartCoroutine(PlayHit_Tween());
			CoroutineManager.StartCoroutine(PlayOrb_Tween());
			yield return new WaitForSeconds(0.2f);
			// Only the first wave is scored here, right after the hit; later waves are scored in
			// _Fire_Finished.
			if (CurrentHit_Index == 0)
			{
				TweenScore(GetScore(FishDie_Info.Dragon.WildFishes[CurrentHit_Index].Fishes));
			}

			CoroutineManager.StartCoroutine(PlayOnceOver());
			yield return new WaitForSeconds(1.8f );
			CoroutineManager.StartCoroutine(_Fire_Finished());
		}

		private IEnumerator _Fire_Finished()
		{
			// Coins use CurrentHit_Index at t+2.0, while it still names this wave.
			int hitIndex = CurrentHit_Index;
			CreateCoinAndScore();
			yield return new WaitForSeconds(2.9f);
			// CurrentHit_Index may have moved on by now, so the wave read before the wait decides:
			// the first wave was counted in PlayTweener, each later one is counted here.
			if (hitIndex > 0)
			{
				ScoreIndex++;
				TweenScore(GetScore(FishDie_Info.Dragon.WildFishes[ScoreIndex].Fishes));
			}

			yield return new WaitForSeconds(0.5f);
			MusicSoundComponent.Instance.PlaySound("sound_lw_jb_shou", 1f);
		}

		/// <summary>
		/// Spawns coins for each fish of the current wave, valued at Pb1B1 times the fish's rate.
		/// An empty wave spawns nothing but still plays the coin sound once.
		/// </summary>
		public void CreateCoinAndScore()
		{
			for (int j = 0; j < FishDie_Info.Dragon.WildFishes[CurrentHit_Index].Fishes.Count; j++)
			{
				var fishCoinConfig =
					configComponent.Get(typeof(FishCoinConfig),
						FishDie_Info.Dragon.WildFishes[CurrentHit_Index].Fishes[j]) as
						FishCoinConfig;
				var v = fishPrefabManager.GetRandomCoinPos();
				Vector3 eulerAngles = Vector3.zero;

				player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(v, eulerAngles,
					FishDie_Info.Pb1B1 * fishCoinConfig.rate,
					fishCoinConfig.coinNum, FishHelper.GetCoinType(pos), FishDie_Info.Pb1B1, ECoinFromType.CommonBoss);
			}

			MusicSoundComponent.Instance.PlaySound("sound_boss_coin", 1f);
		}

		/// <summary>
		/// Started 0.2 s into PlayTweener, this is what loops the waves: while waves remain it
		/// advances CurrentHit_Index and replays PlayFish.
		/// </summary>
		private IEnumerator PlayOnceOver()
		{
			if (CurrentHit_Index < Hits_Count)
			{
				yield return new WaitForSeconds(4.4f);
				CurrentHit_Index++;
				CoroutineManager.StartCoroutine(PlayFish());
			}
			else
			{
				yield return new WaitForSeconds(8.4f);
				Finished();
			}
		}

		/// <summary>
		/// Hides the orb and hit counter and moves the score panel to the seat; when the tween
		/// ends, OnTweenPositionFinished continues to _Finished.
		/// </summary>
		private void Finished()
		{
			orb.gameObject.SetActive(false);
			hit.gameObject.SetActive(false);
			score_tweenPosition.PlayForward();
		}

		private void OnTweenPositionFinished()
		{
			CoroutineManager.StartCoroutine(_Finished());
		}

		/// <summary>
		/// Pops the panel to 1.3x and then shrinks it to nothing before starting the award wheel
		/// with the message's SumGold and resetting the view.
		/// </summary>
		private IEnumerator _Finished()
		{
			score_bg.transform.DOScale(1.3f,0.3f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(0.3f);
			score_bg.transform.DOScale(0,0.3f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(0.3f);
			Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>()
				.PlayBossZhuanPan(FishDie_Info.SumGold, EDie_FishType.Fire_Dragon, FishDie_Info.AwardNoticeId,
					FishDie_Info.PlayerId, false);
			Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
			Reset();
		}


		/// <summary>
		/// Adds up the per-fish values of one wave.
		/// </summary>
		private long GetScore(IList<int> fishs)
		{
			List<long> list = GetScoreFromFish(fishs);
			long longScore = 0;
			for (int i = 0; i < list.Count; i++)
			{
				longScore += list[i];
			}

			return longScore;
		}

		public List<long> GetScoreFromFish(IList<int> fishs)
		{
			List<long> list = new List<long>();
			for (int k = 0; k < fishs.Count; k++)
			{
				var fishCoinConfig =
					configComponent.Get(typeof(FishCoinConfig), fishs[k]) as FishCoinConfig;
				// The cast truncates each fish's value on its own, so a product of 37.9 counts as
				// 37 before the values are added.
				list.Add((long) (FishDie_Info.Pb1B1 * fishCoinConfig.rate));
			}

			return list;
		}

		/// <summary>
		/// Counts the label linearly from CurrentGold to CurrentGold + gold over 2.4 s, e.g. from
		/// 1,000 to 1,500 for a gain of 500.
		/// </summary>
		private void TweenScore(long gold)
		{
			// The start value is taken now, so a score tween begun before this one finishes starts
			// from the older CurrentGold.
			double baseScore = CurrentGold;
			long finalGold = CurrentGold + gold;
			MusicSoundComponent.Instance.PlayCanStopSound("sound_fish_bigwin_addScore", 1f);
			DOTween.To(() => baseScore, value => { score_Label.text = GoldHelper.ToCommasNumber((long) value); },
				finalGold, 2.4f).SetEase(Ease.Linear).onComplete = () =>
			{
				MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");

				CurrentGold = finalGold;
				// After the last wave's count, the label shows SumGold from the message in place
				// of the summed wave values.
				if (ScoreIndex == Hits_Count)
				{
					score_Label.text = GoldHelper.ToCommasNumber(FishDie_Info.SumGold);
				}
			};
		}

		/// <summary>
		/// From the second wave on, it shows the hit counter as wave number plus one, e.g. 2 on the
		/// second wave, with a 1.7x, 1.6x, 1x pulse; the first wave pulses the crazy node instead.
		/// </summary>
		private IEnumerator PlayHit_Tween()
		{
			yield return new WaitForSeconds(0.033f);
			hit.localScale = Vector3.one * 1;
			hit.gameObject.SetActive(true);
			hit_Label.gameObject.SetActive(CurrentHit_Index > 0);
			hit_sprite.gameObject.SetActive(CurrentHit_Index > 0);
			if (CurrentHit_Index > 0)
			{
				yield return new WaitForSeconds(0.033f);
				hit.localScale = Vector3.one * 1.7f;
				hit_Label.text = (CurrentHit_Index + 1).ToString();
				yield return new WaitForSeconds(0.033f);
				hit.localScale = Vector3.one * 1.6f;
				yield return new WaitForSeconds(0.066f);
				hit.localScale = Vector3.one;
			}
			else
			{
				CoroutineManager.StartCoroutine(PlayCrazy_Tween());
			}
		}

		private IEnumerator PlayCrazy_Tween()
		{
			crazy.localScale = Vector3.one;
			yield return new WaitForSeconds(0.033f);
			crazy.localScale = Vector3.one * 1.7f;
			yield return new WaitForSeconds(0.033f);
			crazy.localScale = Vector3.one * 1.6f;
			yield return new WaitForSeconds(0.066f);
			crazy.localScale = Vector3.one;
		}

		/// <summary>
		/// Grows the orb to 1.8x and the score panel to 1.4x in three short steps, then eases both
		/// back to 1x over 0.8 s.
		/// </summary>
		private IEnumerator PlayOrb_Tween()
		{
			score_bg.gameObject.SetActive(true);
	
			orb.localScale = Vector3.one;
			score_bg.localScale = Vector3.one;

			yield return new WaitForSeconds(0.033f);
			orb.localScale = Vector3.one * 1.1f;
			score_bg.localScale = Vector3.one * 1.05f;

			yield return new WaitForSeconds(0.033f);
			orb.localScale = Vector3.one * 1.4f;
			score_bg.localScale = Vector3.one * 1.15f;

			yield return new WaitForSeconds(0.066f);
			orb.localScale = Vector3.one * 1.8f;
			score_bg.localScale = Vector3.one * 1.4f;

			yield return new WaitForSeconds(0.033f);
			orb.DOScale(1f, 0.8f);
			score_bg.DOScale(1f, 0.8f);
		}

		/// <summary>
		/// Acts only when the leaving seat owns a visible run. The counting sound is stopped here
		/// because only a finished TweenScore stops it.
		/// </summary>
		public void OtherPlayerLeave(EPlayerPosition pos)
		{
			if (this.pos == pos && GameObject.activeSelf)
			{
				MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
				GameObject.SetActive(false);
				Reset();
			}
		}
	}
}
