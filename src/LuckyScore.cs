/*
 * Shows a pooled lucky-bonus popup. LuckyScoreComponent hands out LuckyScore entities per score
 * type, reusing queued ones or instantiating a prefab from the score bundle. Play sets the texts
 * and starts a chain of coroutines and tween callbacks: the background, a score pop, a multiplier
 * pop, the multiplier shrinking onto the score, then the total pops, waits 0.7 seconds and fades.
 * The fade's finish handler hides the parts and returns the entity to its pool, so each step
 * relies on the previous tween's callback.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
	[HideInHierarchy]
	public class LuckyScore: Entity
	{
		private UILabel score;
		
		private UILabel rate;
		
		private UILabel sumScore;

		private GameObject bg;
		
		private TweenScale scoreTweenScale;
		
		private TweenScale rateTweenScale;
		
		private TweenScale sumScoreTweenScale;

		private TweenAlpha sumScoreTweenAlpha;

		private Transform trans;

		/// <summary>
		/// Shared 0.2-second wait reused by RateLocalMoveFinished instead of allocating a new one
		/// each time.
		/// </summary>
		private WaitForSeconds forSeconds;

		private CoroutineManager coroutineManager;

		private LuckyScoreComponent luckyScoreComponent;
		
		public EScoreType ScoreType;

		private UIWidget widget;
		
		/// <summary>
		/// Finish callbacks are registered once here; on reuse the tweens are only reset and
		/// replayed, so callbacks are not added again.
		/// </summary>
		public void Awake(GameObject gameObject, EScoreType scoreType)
		{
			GameObject = gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
			
			trans = GameObject.transform;

			ScoreType = scoreType;
			
			score = trans.Find("score").GetComponent<UILabel>();
			rate = trans.Find("rate").GetComponent<UILabel>();
			sumScore = trans.Find("sum").GetComponent<UILabel>();
			bg = trans.Find("xyn_skill").gameObject;
			
			widget = trans.GetComponent<UIWidget>();
			
			forSeconds = new WaitForSeconds(0.2f);
			
			scoreTweenScale = score.GetComponent<TweenScale>();
			rateTweenScale = rate.GetComponent<TweenScale>();
			sumScoreTweenAlpha = sumScore.GetComponent<TweenAlpha>();
			sumScoreTweenScale = sumScore.GetComponent<TweenScale>();
			rateTweenScale.AddOnFinished(RateTweenScaleFinish);
			sumScoreTweenScale.AddOnFinished(OnTweenScaleFinished);
			sumScoreTweenAlpha.AddOnFinished(OnTweenAlphaFinished);

			score.gameObject.SetActive(false);
			rate.gameObject.SetActive(false);
			sumScore.gameObject.SetActive(false);
			bg.SetActive(false);

			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			
			luckyScoreComponent = Game.Scene.GetComponent<LuckyScoreComponent>();
		}

		public void Play(Vector3 pos, long score, long sumScore)
		{
			MusicSoundComponent.Instance.PlaySound("sound_lucky_bird", 1f);
			
			trans.position = pos;
			
			// Puts the rate label back 100 units below centre, since RateTweenScaleFinish moved it
			// onto the score label during the last play.
			rate.transform.localPosition = Vector3.down * 100;
			
			this.score.text = GoldHelper.ToCommasNumber(score);

			this.sumScore.text = GoldHelper.ToCommasNumber(sumScore);

			// GetScore raises CurrentIndex for each popup, so later popups get a higher depth and
			// draw over earlier ones.
			widget.depth = luckyScoreComponent.CurrentIndex;

			// The multiplier is the integer division of total by base: a score of 200 and a sum of
			// 1,050 gives X5, with the remainder dropped.
			rate.text = "X" + GoldHelper.ToCommasNumber(sumScore / score);
			
			coroutineManager.StartCoroutine(PlayAnimation());
		}

		
		private IEnumerator PlayAnimation()
		{
			bg.SetActive(true);
			
			yield return new WaitForSeconds(0.2f);
			
			score.gameObject.SetActive(true);
			scoreTweenScale.ResetToBeginning();
			scoreTweenScale.PlayForward();
			
			yield return new WaitForSeconds(0.2f);
			
			rate.gameObject.SetActive(true);
			rateTweenScale.ResetToBeginning();
			rateTweenScale.PlayForward();
			
			// Only resets the fade here; TweenScaleFinished plays it once the total has popped.
			sumScoreTweenAlpha.ResetToBeginning();
		}


		private void RateTweenScaleFinish()
		{
			// Shrinks the multiplier to 30% while moving it onto the score over 0.2 s; completion
			// of the move continues the sequence.
			rate.transform.DOScale(Vector3.one * 0.3f, 0.2f);
			
			rate.transform.DOLocalMove(score.transform.localPosition, 0.2f).onComplete = () =>
			{
				coroutineManager.StartCoroutine(RateLocalMoveFinished());
			};
		}


		private IEnumerator RateLocalMoveFinished()
		{
			rate.gameObject.SetActive(false);
			score.gameObject.SetActive(false);

			yield return forSeconds;
			
			sumScore.gameObject.SetActive(true);
			sumScoreTweenScale.ResetToBeginning();
			sumScoreTweenScale.PlayForward();
		}


		private void OnTweenScaleFinished()
		{
			coroutineManager.StartCoroutine(TweenScaleFinished());
		}


		private IEnumerator TweenScaleFinished()
		{
			yield return new WaitForSeconds(0.7f);
			
			sumScoreTweenAlpha.PlayForward();
		}

		private void OnTweenAlphaFinished()
		{
			bg.SetActive(false);
			sumScore.gameObject.SetActive(false);
			RecycleLuckyScore();
		}

		public void ResetScore()
		{
			// Parks the popup far off screen; its parts are already hidden by
			// OnTweenAlphaFinished.
			trans.localPosition = Vector3.one * 6000;
		}

		public void RecycleLuckyScore()
		{
			luckyScoreComponent.RecycleScore(this);
		}
		
		public override void Dispose()
		{
			if(IsDisposed)
				return;
			
			base.Dispose();
			
			coroutineManager.StopAllCoroutines();
		}
	}
	
	
	[ObjectSystem]
	public class LuckyScoreComponentAwakeSystem: AwakeSystem<LuckyScoreComponent>
	{
		public override void Awake(LuckyScoreComponent self)
		{
			self.Awake();
		}
	}


	public class LuckyScoreComponent: Component
	{
		/// <summary>
		/// Only silver and gold have queues; GetScore returns null for any other type, and
		/// RecycleScore indexes by ScoreType.
		/// </summary>
		private readonly Dictionary<EScoreType, Queue<LuckyScore>> cached_score_dict =
				new Dictionary<EScoreType, Queue<LuckyScore>>()
				{
						{EScoreType.silver, new Queue<LuckyScore>()},
						{EScoreType.gold, new Queue<LuckyScore>()}
				};
		
		private FishPrefabManagerComponent fishPrefabManagerComponent;
		
		public int CurrentIndex;

		public void Awake()
		{
			fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			
			// Starting depth for popups, raised by one on each GetScore.
			CurrentIndex = 2000;
		}

		public LuckyScore GetScore(EScoreType eScoreType)
		{
			if (cached_score_dict.TryGetValue(eScoreType, out Queue<LuckyScore> queue))
			{
				CurrentIndex++;
				
				if (queue.Count > 0)
				{
					return queue.Dequeue();
				}
				else
				{
					return CreateScore(eScoreType);
				}
			}

			return null;
		}


		private LuckyScore CreateScore(EScoreType eScoreType)
		{
			// The prefab name is score_lucky_ plus the enum name, for example score_lucky_gold. It
			// is instantiated far off screen under the coin pool at unit scale.
			if (ETModel.Game.Scene.GetComponent<ResourcesComponent>()
			          .TryGetAsset(FishHelper.ScoreBundleName, $"score_lucky_{eScoreType}", out UnityEngine.Object original))
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(original,
					Vector3.one * 3000, Quaternion.Euler(Vector3.zero),
					fishPrefabManagerComponent.CoinPool) as GameObject;

				gameObject.transform.localScale = Vector3.one;
				
				return ComponentFactory.Create<LuckyScore, GameObject, EScoreType>(gameObject, eScoreType, false);
			}
			
			Log.Error("the score_gold is not exit!");
			
			return null;
		}

		public void RecycleScore(LuckyScore score)
		{
			if (score == null)
			{
				return;
			}
			
			score.ResetScore();
			
			// Returns the entity to the queue for its own type, ready for the next GetScore.
			cached_score_dict[score.ScoreType].Enqueue(score);
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			base.Dispose();
			// Disposes each popup currently waiting in the queues.
			foreach (var queue in cached_score_dict.Values)
			{
				foreach (var score in queue)
				{
					score.Dispose();
				}
			}
		}
	}
}
