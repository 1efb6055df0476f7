/*
 * Runs a multi-round fire-lion prize animation for one seat. Awake instantiates the prefab from
 * the first bundle that holds it, caches its parts, sets sort orders, and one frame later records
 * the four seat anchors and hides everything. StartPlay precomputes cumulative gold per round from
 * info.Dragon.WildFishes, then PlayOrb opens the orb and Play starts a round: a lion slides in
 * from alternating sides, or from both on the last round, and fire effects spawn while the hit
 * counter and score react. The public Fire_Finished spawns that round's coins, counts the score up
 * and calls PlayOnceOver, which advances CurrentHit_Index or, after the last round, flies the
 * score box to the seat. That tween's end runs _Finished, which shows the big-win UI or calls
 * PlayOver, and PlayOver hands the total to FishAwardComponent and resets. Every coroutine runs on
 * one CoroutineManager, so Reset stops all of them at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class InGameFireLionComponentAwakeSystem : AwakeSystem<InGameFireLionComponent>
	{
		public override void Awake(InGameFireLionComponent self)
		{
			self.Awake();
		}
	}

	public class InGameFireLionComponent : Component
	{
		/// <summary>
		/// Moves the score box to the seat anchor; its finished callback starts the closing
		/// sequence.
		/// </summary>
		private TweenPosition score_tweenPosition;

		private EPlayerPosition pos;
		private long sumGold;
		private long AwardNoticeId;
		private long KillPlayerId;

		public CoroutineManager CoroutineManager { get; private set; }

		private Player player;
		private FishPrefabManagerComponent fishPrefabManager;

		private tk2dSpriteAnimator orb_show_Animator;
		public Dictionary<EPlayerPosition, Vector3> PlayerPrizeTarget { get; private set; }

		private GameObject main;
		private Transform trans;
		private tk2dSpriteAnimator orb_Animator;
		private tk2dSpriteAnimator orb_fire_Animator;
		private GameObject other_Info;
		private UILabel hit_Label;
		private UILabel score_Label;
		private GameObject hit_sprite;
		private Transform crazy;

		private tk2dSpriteAnimator left_fish_Animator;
		private tk2dSpriteAnimator right_fish_Animator;
		private TweenPosition left_fish_tweenPosition;
		private TweenPosition right_fish_tweenPosition;

		public Transform fire_Pool { get; set; }
		private Transform fire_Pos;

		private List<Vector3> fire_Pos_List;

		private Transform hit;
		private Transform orb;
		private Transform score_bg;

		/// <summary>
		/// Zero-based index of the round being shown; Hits_Count is the index of the last round.
		/// </summary>
		private int CurrentHit_Index;
		private int Hits_Count;

		private M2C_FishDie info;
		private IList<int> current_Die_Fishs;
		private GameConfigComponent configComponent;

		/// <summary>
		/// Running totals per round, filled by CalculateGold and read by TweenScore.
		/// </summary>
		private List<long> Hit_Gold_List;

		/// <summary>
		/// Value the next score count-up starts from, i.e. the previous round's running total.
		/// </summary>
		private long CurrentHitGold;
		private int pb;

		public void Awake()
		{
			// Bundles are tried in list order, and the first one holding the asset is used.
			for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
			{
				if(ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i],"ui_ingame_fire_lion",out UnityEngine.Object Res))
				{
					GameObject = (GameObject)UnityEngine.Object.Instantiate(Res);
					break;
				}
			}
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

			left_fish_Animator = trans.Find("fish/left_fish").GetComponent<tk2dSpriteAnimator>();
			right_fish_Animator = trans.Find("fish/right_fish").GetComponent<tk2dSpriteAnimator>();

			left_fish_tweenPosition = trans.Find("fish/left_fish").GetComponent<TweenPosition>();
			right_fish_tweenPosition = trans.Find("fish/right_fish").GetComponent<TweenPosition>();

			fire_Pos = trans.Find("fire_Pos");
			fire_Pool = trans.Find("fire_pool");

			fire_Pos_List = new List<Vector3>();
			current_Die_Fishs = new List<int>();
			Hit_Gold_List = new List<long>();
			// Children of fire_Pos become the fire spawn points; PlayOrb_Fire reads indexes 0 to
			// 19, so this list needs at least 20 entries.
			for (int i = 0; i < fire_Pos.childCount; i++)
			{
				fire_Pos_List.Add(fire_Pos.GetChild(i).localPosition);
			}
			
			// Passed to the big-win UI so that PlayOver runs with its total once that UI is done.
			action = (totalgold) =>
			{
				 PlayOver(totalgold);
			};
			score_tweenPosition.AddOnFinished(OnTweenPositionFinished);

			PlayerPrizeTarget = new Dictionary<EPlayerPosition, Vector3>();

			// The intro clip hides its own object when it ends.
			orb_show_Animator.AnimationCompleted = (obj, clip) => { Orb_Show_Finished(); };
			// Anchors are read one frame after instantiation, and the Reset inside SetTarget
			// leaves the component hidden until StartPlay.
			CoroutineManager.StartCoroutine(SetTarget());

			SetDepth();
		}

        private void SetDepth()
        {
			// Stacks the parts above the boss UI: lions at +1, then the orb intro, orb centre and
			// orb fire, with the panel at BossUI_High.
			left_fish_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 1;
			right_fish_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 1;

			orb_show_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 2;
			orb_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 3;
			orb_fire_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 4;

			trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High;
        }

        public IEnumerator SetTarget()
		{
			yield return null;
			PlayerPrizeTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").localPosition;
			PlayerPrizeTarget[EPlayerPosition.left_up] = trans.Find("left_up").localPosition;
			PlayerPrizeTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").localPosition;
			PlayerPrizeTarget[EPlayerPosition.right_up] = trans.Find("right_up").localPosition;
			Reset();
		}

		/// <summary>
		/// Acts only when the departing seat is the one being shown and the effect is visible; it
		/// stops the effect and the add-score sound, and restores the background music.
		/// </summary>
		public void OtherPlayerLeave(EPlayerPosition pos)
		{
			if (this.pos == pos)
			{
				if (GameObject.activeSelf)
				{
					Reset();
					MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
					Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
				}
			}
		}

		public void Reset()
		{
			// Coroutines are stopped first so that no pending step re-shows a part after it is
			// hidden.
			CoroutineManager.StopAllCoroutines();
			GameObject.SetActive(false);
			main.SetActive(false);
			other_Info.SetActive(false);
			hit.gameObject.SetActive(false);
			score_bg.gameObject.SetActive(false);
			left_fish_Animator.gameObject.SetActive(false);
			right_fish_Animator.gameObject.SetActive(false);
			score_Label.text = "";
			hit_Label.text = "";
		}

		public void StartPlay(long finalscore, EPlayerPosition pos, long AwardNoticeId, long KillPlayerId, M2C_FishDie info,int pb)
		{
			CurrentHitGold = 0;
			CurrentHit_Index = 0;
			// Last round index, e.g. 3 rounds give 2.
			Hits_Count = info.Dragon.WildFishes.count - 1;
			this.pb = pb;

			this.info = info;

			this.pos = pos;
			this.sumGold = finalscore;
			this.AwardNoticeId = AwardNoticeId;
			this.KillPlayerId = KillPlayerId;
			player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

			// CalculateGold reads info and pb, so both must be assigned before this call.
			CalculateGold();

			// Puts the score box back at its start point, rewinds the tween, and aims it at the
			// seat chosen by GetTarget.
			score_bg.localPosition = new Vector3(0, -140, 0);
			score_tweenPosition.ResetToBeginning();
			score_tweenPosition.to = GetTarget(pos);

			GameObject.SetActive(true);

			orb_show_Animator.gameObject.SetActive(true);
			orb_show_Animator.PlayFromFrame(0);
			CoroutineManager.StartCoroutine(PlayOrb());
		}

		/// <summary>
		/// When the view is inverted, each seat maps to the diagonally opposite anchor, e.g.
		/// left_bottom uses right_up; the final else covers right_up, which maps to left_bottom.
		/// </summary>
		public Vector3 GetTarget(EPlayerPosition pos)
		{
			Vector3 targetPos;

			if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
			{
				if (pos == EPlayerPosition.left_bottom)
				{
					targetPos = PlayerPrizeTarget[EPlayerPosition.right_up];
				}
				else if (pos == EPlayerPosition.right_bottom)
				{
					targetPos = PlayerPrizeTarget[EPlayerPosition.left_up];
				}
				else if (pos == EPlayerPosition.left_up)
				{
					targetPos = PlayerPrizeTarget[EPlayerPosition.right_bottom];
				}
				else
				{
					targetPos = PlayerPrizeTarget[EPlayerPosition.left_bottom];
				}
			}
			else
			{
				targetPos = PlayerPrizeTarget[pos];
			}

			return targetPos;
		}

		/// <summary>
		/// Builds running totals per round. For rounds with rates [10, 20] and [30] and pb 2, the
		/// round sums are 60 and 60, so the list is [60, 120]. The rate is cast to long so the
		/// product is computed in 64 bits.
		/// </summary>
		private void CalculateGold()
		{
			Hit_Gold_List = new List<long>();

			long temp = 0;
			for (int i = 0; i < info.Dragon.WildFishes.count; i++)
			{
				long current_Gold = 0;
				for (int j = 0; j < info.Dragon.WildFishes[i].Fishes.count; j++)
				{
					FishCoinConfig fishCoinConfig = (FishCoinConfig)configComponent.Get(typeof(FishCoinConfig), info.Dragon.WildFishes[i].Fishes[j]);
					current_Gold += pb * (long)fishCoinConfig.rate;
				}

				temp += current_Gold;
				Hit_Gold_List.Add(temp);
			}
		}

		/// <summary>
		/// Plays the intro sound, waits 1.2 s, switches music, grows the orb from 0 to full size
		/// over 1 s, and starts the first round 1.5 s later.
		/// </summary>
		private IEnumerator PlayOrb()
		{
			MusicSoundComponent.Instance.PlaySound("sound_orb");
			yield return new WaitForSeconds(1.2f);
			MusicSoundComponent.Instance.PlayMusic("bg_firelion_hit");
			main.SetActive(true);
			orb.gameObject.SetActive(true);
			orb.transform.localScale = Vector3.zero;
			orb.transform.DOScale(1, 1f);

			orb_Animator.PlayFromFrame(0);
			orb_fire_Animator.PlayFromFrame(0);

			yield return new WaitForSeconds(1.5f);
			Play();
		}

		/// <summary>
		/// On the last round both lions enter and this method starts PlayFire itself. Otherwise
		/// even indexes use the left lion and odd ones the right, whose finish coroutine starts
		/// PlayFire, so fire runs once per round. With Hits_Count 2, the rounds go left, right,
		/// then both.
		/// </summary>
		private void Play()
		{
			if (CurrentHit_Index == Hits_Count)
			{
				PlayLeft_Fish(true);
				PlayRight_Fish(true);
				CoroutineManager.StartCoroutine(PlayCameraShake(0.64f, 0.5f));
				CoroutineManager.StartCoroutine(PlayFire());
			}
			else
			{
				if (CurrentHit_Index % 2 == 0)
				{
					PlayLeft_Fish(false);
				}
				else
				{
					PlayRight_Fish(false);
				}
			}
		}

		private void PlayLeft_Fish(bool isOver)
		{
			// Rotated to face inward, the lion slides from x = -850 to the tween's end point in
			// 0.67 s.
			left_fish_Animator.transform.localEulerAngles = new Vector3(0, 0, -90);
			left_fish_tweenPosition.from = new Vector3(-850, 0, 0);
			left_fish_Animator.gameObject.SetActive(true);
			left_fish_Animator.Play("fire_lion_roar");
			left_fish_tweenPosition.duration = 0.67f;
			left_fish_Animator.PlayFromFrame(0);
			left_fish_tweenPosition.PlayForward();

			CoroutineManager.StartCoroutine(Left_Fish_Finished(isOver));
		}

		private void PlayRight_Fish(bool isOver)
		{
			right_fish_Animator.transform.localEulerAngles = new Vector3(0, 180, -90);
			right_fish_tweenPosition.from = new Vector3(850, 0, 0);
			right_fish_Animator.gameObject.SetActive(true);
			right_fish_Animator.Play("fire_lion_roar");
			right_fish_tweenPosition.duration = 0.67f;
			right_fish_Animator.PlayFromFrame(0);
			right_fish_tweenPosition.PlayForward();
			CoroutineManager.StartCoroutine(Right_Fish_Finished(isOver));
		}

		private void Orb_Show_Finished()
		{
			orb_show_Animator.gameObject.SetActive(false);
		}

		/// <summary>
		/// Spawns 20 fire effects, each at a different spawn point picked at random without
		/// replacement, 0.05 to 0.2 s apart. The hit and score display starts in parallel through
		/// PlayTweener.
		/// </summary>
		private IEnumerator PlayOrb_Fire()
		{
			List<int> index_list = new List<int>();

			for (int i = 0; i < 20; i++)
			{
				index_list.Add(i);
			}

			CoroutineManager.StartCoroutine(PlayTweener());

			for (int i = 0; i < 20; i++)
			{
				int random = UnityEngine.Random.Range(0, index_list.Count);
				Fire_Lion_Effect fireLionEffect = Game.Scene.GetComponent<Fire_Lion_EffectComponent>().GetEffect();
				fireLionEffect.Play(fire_Pos_List[index_list[random]], index_list[random], i);
				index_list.RemoveAt(random);
				yield return new WaitForSeconds(UnityEngine.Random.Range(0.05f,0.2f));
			}
		}

		/// <summary>
		/// Spawns coins for the current round's fish, valued pb * rate, aimed at the origin and
		/// typed by seat.
		/// </summary>
		public void CreateCoinAndScore()
		{
			current_Die_Fishs = info.Dragon.WildFishes[CurrentHit_Index].Fishes;

			for (int i = 0; i < current_Die_Fishs.Count; i++)
			{
				FishCoinConfig fishCoinConfig = (FishCoinConfig)configComponent.Get(typeof(FishCoinConfig), current_Die_Fishs[i]);
				Vector3 srcPos = fishPrefabManager.GetRandomCoinPos();
				Vector3 playpos = Vector3.zero;
				player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(srcPos, playpos, pb * fishCoinConfig.rate, fishCoinConfig.coinNum, FishHelper.GetCoinType(this.pos),pb,ECoinFromType.CommonBoss);
			}

			MusicSoundComponent.Instance.PlaySound("sound_boss_coin");
		}

		/// <summary>
		/// Round 0 hides the count and pops the crazy badge instead. Later rounds show index + 1 as
		/// the hit count and pulse the scale 1.7, then 1.6, then 1 in steps of about 33 to 66 ms.
		/// </summary>
		private IEnumerator PlayHit_Tween()
		{
			yield return new WaitForSeconds(0.033f);
			hit.localScale = Vector3.one;
			hit.gameObject.SetActive(true);

			hit_Label.gameObject.SetActive(CurrentHit_Index>0);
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
		/// Pulses the orb and the score box up in steps, then eases both back to normal size over
		/// 0.8 s.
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

			orb.DOScale(1, 0.8f);
			score_bg.DOScale(1, 0.8f);
		}

		/// <summary>
		/// Waits a frame before advancing to the next round. After the last round the result is
		/// held for 5 s before Finished.
		/// </summary>
		private IEnumerator PlayOnceOver()
		{
			if (CurrentHit_Index < Hits_Count)
			{
				yield return null;
				CurrentHit_Index++;

				Play();
			}
			else
			{
				yield return new WaitForSeconds(5);
				Finished();
			}
		}

		/// <summary>
		/// Finished hides the centre, and the forward score tween then triggers
		/// OnTweenPositionFinished.
		/// </summary>
		private void Finished()
		{
			HideCenter();
			score_tweenPosition.PlayForward();
		}

		private void HideCenter()
		{
			orb.gameObject.SetActive(false);
			hit.gameObject.SetActive(false);
		}

		Action<long> action;

		/// <summary>
		/// Reset runs after the total is handed to the seat's award component, so the effect is
		/// hidden once it is handed over.
		/// </summary>
		private void PlayOver(long totalgold)
		{
			Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(totalgold, EDie_FishType.FireLion, AwardNoticeId, KillPlayerId, false);
			Reset();
		}

		/// <summary>
		/// The score box grows to 1.3 and then shrinks to 0, over 0.3 s each. The big-win check
		/// runs only for the local player and uses sumGold / pb as the multiple of the bet; the
		/// big-win UI gets action, so PlayOver runs when that UI finishes.
		/// </summary>
		private IEnumerator _Finished()
		{
			score_bg.transform.DOScale(1.3f, 0.3f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(0.3f);
			score_bg.transform.DOScale(0, 0.3f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(0.3f);

			if (player.InfoInGameUser.IsOtherPlayer == false  && FishHelper.GetIsBigWin(EDie_FishType.FireLion, sumGold/pb))
			{
				Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
				Game.Scene.GetComponent<FUIFish_BigWinComponent>().Play(sumGold, EDie_FishType.FireLion, false, action);
			}
			else
			{
				PlayOver(sumGold);
				Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
			}
		}

		private void OnTweenPositionFinished()
		{
			CoroutineManager.StartCoroutine(_Finished());
		}

		/// <summary>
		/// Counts the label linearly over 2.4 s from the previous running total to this round's,
		/// e.g. with [60, 120] round 0 shows 0 to 60 and round 1 shows 60 to 120. After the last
		/// round the label is set to sumGold, so the final figure is the given total even if the
		/// per-round sums differ.
		/// </summary>
		private void TweenScore(int currentIndex)
		{
			MusicSoundComponent.Instance.PlayCanStopSound("sound_fish_bigwin_addScore", 1f);

			double baseScore = CurrentHitGold;
			CurrentHitGold = Hit_Gold_List[currentIndex];

			DOTween.To(() => baseScore, (value) =>
			{
				score_Label.text = GoldHelper.ToCommasNumber((long) value);
			}, Hit_Gold_List[currentIndex], 2.4f).SetEase(Ease.Linear).onComplete = () =>
			{
				MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
				if(currentIndex==Hits_Count)
				{
					score_Label.text = GoldHelper.ToCommasNumber(sumGold);
				}
			};
		}

		/// <summary>
		/// After 1.9 s, starts a 2.5 s shake without the drop sounds and spawns the fire effects.
		/// </summary>
		private IEnumerator PlayFire()
		{
			yield return new WaitForSeconds(1.9f);
			//程序摇晃 注意后面的等待时间的控制 
			CoroutineManager.StartCoroutine(PlayCameraShake(0.5f, 2.5f, false));
			CoroutineManager.StartCoroutine(PlayOrb_Fire());
		}

		/// <summary>
		/// A single-side round starts its fire and a short shake here. In every case the lion walks
		/// back out 3.2 s after entering.
		/// </summary>
		private IEnumerator Left_Fish_Finished(bool isOver)
		{
			if (!isOver)
			{
				CoroutineManager.StartCoroutine(PlayFire());
				CoroutineManager.StartCoroutine(PlayCameraShake(0.56f, 0.4f));

			}
			yield return new WaitForSeconds(3.2f);
			Left_Fish_Back();
		}

		private void Left_Fish_Back()
		{
			// Flipped to face outward. PlayReverse runs the tween from its end point back to the
			// new from value of -1500 over 1.6 s.
			left_fish_Animator.transform.localEulerAngles = new Vector3(0, 180, -90);
			left_fish_tweenPosition.from = new Vector3(-1500, 0, 0);
			left_fish_Animator.Play("fire_lion_walk");
			left_fish_Animator.PlayFromFrame(0);
			left_fish_tweenPosition.duration = 1.6f;
			left_fish_tweenPosition.PlayReverse();

		}

		public void Fire_Finished()
		{
			CoroutineManager.StartCoroutine(_Fire_Finished());
		}

		/// <summary>
		/// Round 0's count-up already started in PlayTweener, so only later rounds start theirs
		/// here, 2.9 s after the coins. The next step follows 0.5 s later.
		/// </summary>
		private IEnumerator _Fire_Finished()
		{
			CreateCoinAndScore();

			yield return new WaitForSeconds(2.9f);
			if (CurrentHit_Index != 0)
			{
				TweenScore(CurrentHit_Index);
			}

			yield return new WaitForSeconds(0.5f);
			MusicSoundComponent.Instance.PlaySound("sound_lw_jb_shou");
			CoroutineManager.StartCoroutine(PlayOnceOver());
		}

		/// <summary>
		/// One second into the fire, shows the info block and pulses the hit counter and orb; the
		/// first round's score count starts here.
		/// </summary>
		private IEnumerator PlayTweener()
		{
			yield return new WaitForSeconds(1);
			other_Info.SetActive(true);
			CoroutineManager.StartCoroutine(PlayHit_Tween());
			CoroutineManager.StartCoroutine(PlayOrb_Tween());

			if (CurrentHit_Index == 0)
			{
				TweenScore(CurrentHit_Index);
			}
		}

		private IEnumerator Right_Fish_Finished(bool isOver)
		{
			if (!isOver)
			{
				CoroutineManager.StartCoroutine(PlayFire());
				CoroutineManager.StartCoroutine(PlayCameraShake(0.56f, 0.4f));

			}
			yield return new WaitForSeconds(3.2f);
			Right_Fish_Back();
		}

		private void Right_Fish_Back()
		{
			right_fish_Animator.transform.localEulerAngles = new Vector3(0, 0, -90);
			right_fish_tweenPosition.from = new Vector3(1500, 0, 0);
			right_fish_Animator.Play("fire_lion_walk");
			right_fish_Animator.PlayFromFrame(0);
			right_fish_tweenPosition.duration = 1.6f;
			right_fish_tweenPosition.PlayReverse();
		}

		/// <summary>
		/// Waits delayTime, then shakes the camera. With isDrop it also plays the drop sound and,
		/// one second later, the roar.
		/// </summary>
		private IEnumerator PlayCameraShake(float delayTime, float durTime, bool isDrop = true)
		{
			yield return new WaitForSeconds(delayTime);
			Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit, 0.8f);

			if(isDrop)
			{
				MusicSoundComponent.Instance.PlaySound("sound_fireLionOrTortoise_drop");

				yield return new WaitForSeconds(1);
				MusicSoundComponent.Instance.PlaySound("sound_firelion_roar");
			}
		}
	}
}
