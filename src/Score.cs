/*
 * Pools floating score labels for caught fish. ScoreComponent keeps one queue per score type,
 * prefills gold and silver over several frames, and hands out activated Score entities. Each Score
 * plays one of three shows: Play, scaled by multiplier; PlayForBoss; or Play_Hw, with an optional
 * count-up. A show ends with a fade or a timer, then calls RecycleScore, which hides the label and
 * re-queues it. The component also pools ScoreFly labels and keeps depth counters that go back to
 * a base value once every handed-out label has returned.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class ScoreAwakeSystem: AwakeSystem<Score, GameObject, EScoreType>
	{
		public override void Awake(Score self, GameObject gameObject, EScoreType scoreType)
		{
			self.Awake(gameObject, scoreType);
		}
	}

	[HideInHierarchy]
	public class Score: Entity
	{
		private UILabel score_label;
		
		private TweenAlpha tweenAlpha;

		private Transform trans;

		private CoroutineManager coroutineManager;

		private ScoreComponent scoreComponent;

		public EScoreType ScoreType;

		/// <summary>
		/// Size factor from CalcBaseRate, applied to every scale step in Play.
		/// </summary>
		private float Rate;

		private UIWidget widget;

		private Animator animator;

		private Animator animator_1;

		/// <summary>
		/// Count-up tween of a non-normal Play_Hw; it is killed in ResetScore and Dispose so it
		/// cannot write into a recycled label.
		/// </summary>
		private Tweener tweener;

		/// <summary>
		/// True while a Play_Hw show runs; UpdatePos moves the label only then, so callers can keep
		/// it over a moving target.
		/// </summary>
		private bool isUpdate;

		public void Awake(GameObject gameObject, EScoreType scoreType)
		{
			GameObject = gameObject;
			
			GameObject.AddComponent<ComponentView>().Component = this;
			
			trans = GameObject.transform;

			ScoreType = scoreType;

			widget = trans.Find("Label").GetComponent<UIWidget>();
			
			score_label = trans.Find("Label").GetComponent<UILabel>();
			tweenAlpha = trans.Find("Label").GetComponent<TweenAlpha>();
			tweenAlpha.AddOnFinished(OnTweenAlphaFinished);

			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			
			scoreComponent = Game.Scene.GetComponent<ScoreComponent>();

			animator = trans.GetComponent<Animator>();
			
			animator_1 = score_label.transform.GetComponent<Animator>();

			// Starts at zero scale and inactive; GetScore activates the label and the Play methods
			// set its scale.
			trans.localScale = Vector3.zero;
			GameObject.SetActive(false);
		}

		public void UpdatePos(Vector3 pos)
		{
			if (isUpdate)
			{
				pos.z = 0;
				
				trans.position = pos; 
			}
		}


		public void Play_Hw(Vector3 pos, long score, EFishScoreType eFishScoreType)
		{
			pos.z = 0;
			
			trans.position = pos;

			if (eFishScoreType == EFishScoreType.Normal)
			{
				score_label.text = GoldHelper.ToCommasNumber(score);
			}
			else
			{
				// Non-normal scores count up linearly from 0 to the full value over 2.6 s; for
				// 1,000, the label shows about 500 at 1.3 s.
				double baseScore = 0;
                
				tweener = DOTween.To(() => baseScore, (double value) =>
				{
					score_label.text = GoldHelper.ToCommasNumber((long) value);
				}, score, 2.6f).SetEase(Ease.Linear);
			}
			
			
			// Resets the fade to its start; Play_Hw never plays it, so recycling here comes from
			// the coroutine's timer.
			tweenAlpha.ResetToBeginning();
			
			coroutineManager.StartCoroutine(Play_Hw(eFishScoreType));
		}


		/// <summary>
		/// Both kinds set full scale here, as the pool keeps labels at the zero scale set in Awake
		/// and ResetScore. Normal scores are recycled after 1.2 seconds.
		/// </summary>
		private IEnumerator Play_Hw(EFishScoreType eFishScoreType)
		{
			isUpdate = true;
			
			if (eFishScoreType == EFishScoreType.Normal)
			{
				trans.localScale = Vector3.one;
				
				yield return new WaitForSeconds(1.2f);
				
				isUpdate = false;
			}
			else
			{
				trans.localScale = Vector3.one;
				
				// Non-normal labels stay 5.7 s, past the 2.6 s count-up, then stop following for
				// 0.1 s before recycling.
				float animationLen = 5.7f;
				
				yield return new WaitForSeconds(animationLen);
				
				isUpdate = false;
				
				yield return new WaitForSeconds(0.1f);
			}
			
			RecycleScore();
		}
		
		public void PlayForBoss(Vector3 from, long score)
		{
			from.z = 0;
			
			trans.position = from;

			score_label.text = GoldHelper.ToCommasNumber(score);
			
			tweenAlpha.ResetToBeginning();
			
			trans.localScale = Vector3.one;

			coroutineManager.StartCoroutine(PlayForBoss());
		}


		public void Play(Vector3 from, long score, int pb)
		{
			// Rate is chosen from score divided by pb; 3,000 with pb 50 gives 60 and a Rate of
			// 1.5.
			CalcBaseRate(score * 1.0f/pb);

			from.z = 0;
			
			trans.position = from;

			score_label.text = GoldHelper.ToCommasNumber(score);
			
			// Depth comes from the shared counter, so newer labels draw above older ones.
			widget.depth = scoreComponent.CurrentIndex;
			
			tweenAlpha.ResetToBeginning();
			
			// Starts at 0.4 × Rate; the Play coroutine then bounces the scale to 1.2, 0.82 and 1.2
			// × Rate.
			trans.localScale = Vector3.one * 0.4f * Rate;
			
			coroutineManager.StartCoroutine(Play());
		}

		/// <summary>
		/// Thresholds are inclusive: 60 and up gives 1.5, 50 gives 1.37, 40 gives 1.23, 10 gives
		/// 1.1, and below 10 gives 1. A value of 45 gives 1.23.
		/// </summary>
		private void CalcBaseRate(float pb)
		{
			if (pb >= 60)
			{
				Rate = 1.5f;
			}
			else if (pb >= 50)
			{
				Rate = 1.37f;
			}
			else if (pb >= 40)
			{
				Rate = 1.23f;
			}
			else if (pb >= 10)
			{
				Rate = 1.1f;
			}
			else
			{
				Rate = 1;
			}
		}

		private IEnumerator Play()
		{
			// Starts the bounce one frame after Play has set the starting scale. The fade begins
			// after 1 s, and its finish handler recycles the label.
			yield return null;

			Sequence sequence = DOTween.Sequence();
			sequence.Append(trans.DOScale(Vector3.one * 1.2f * Rate, 0.16670f));
			sequence.Append(trans.DOScale(Vector3.one * 0.82f * Rate, 0.16670f));
			sequence.Append(trans.DOScale(Vector3.one * 1.2f * Rate, 0.1f));
			sequence.PlayForward();
			
			yield return new WaitForSeconds(1);
			
			tweenAlpha.PlayForward();
		}

		private IEnumerator PlayForBoss()
		{
			yield return null;

			Sequence sequence = DOTween.Sequence();
			// The boss bounce runs 1.81, 1, 1.43, 1 over about 0.67 s, at unit base with no Rate;
			// the fade starts at 1.5 s.
			sequence.Append(trans.DOScale(Vector3.one * 1.81f, 0.16670f));
			sequence.Append(trans.DOScale(Vector3.one, 0.2f));
			sequence.Append(trans.DOScale(Vector3.one * 1.43f, 0.1333f));
			sequence.Append(trans.DOScale(Vector3.one, 0.16670f));
			sequence.PlayForward();
			
			
			yield return new WaitForSeconds(1.5f);
			tweenAlpha.PlayForward();
		}

		private void OnTweenAlphaFinished()
		{
			RecycleScore();
		}

		/// <summary>
		/// Restores the pooled state: off screen, zero scale, no count-up running, inactive.
		/// </summary>
		public void ResetScore()
		{
			trans.localPosition = Vector3.one * 6000;
			
			trans.localScale = Vector3.zero;
			
			tweener?.Kill();
			
			GameObject.SetActive(false);
		}
		
		public void RecycleScore()
		{
			scoreComponent.RecycleScore(this);
		}
		
		public override void Dispose()
		{
			if(IsDisposed)
				return;
			
			base.Dispose();
			
			tweener?.Kill();
		}
	}
	
	[ObjectSystem]
	public class ScoreComponentAwakeSystem: AwakeSystem<ScoreComponent>
	{
		public override void Awake(ScoreComponent self)
		{
			self.Awake();
		}
	}

	public class ScoreComponent: Component
	{
		/// <summary>
		/// Four types have queues; GetScore returns null for any other type.
		/// </summary>
		private readonly Dictionary<EScoreType, Queue<Score>> cached_score_dict =
				new Dictionary<EScoreType, Queue<Score>>()
				{
						{EScoreType.silver, new Queue<Score>()},
						{EScoreType.gold, new Queue<Score>()},
						{EScoreType.gold_1, new Queue<Score>()},
						{EScoreType.silver_1, new Queue<Score>()}
				};
		
		private readonly Queue<ScoreFly> cached_score_fly_list = new Queue<ScoreFly>();
		
		public CoroutineManager CoroutineManager { get; private set; }
		
		private FishPrefabManagerComponent fishPrefabManagerComponent;
		
		/// <summary>
		/// Depth for the next Score. It starts at -2000, rises on each GetScore and goes back to
		/// -2000 when CurrentCount reaches zero.
		/// </summary>
		public int CurrentIndex;

		/// <summary>
		/// Number of Scores handed out and not yet recycled.
		/// </summary>
		public int CurrentCount;

		/// <summary>
		/// Depth for the next ScoreFly, with base 0; it is tracked by CurrentFlyCount the same way.
		/// </summary>
		public int CurrentFly_Index;

		private int CurrentFlyCount;

		public void Awake()
		{
			fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			
			CoroutineManager = GameObject.AddComponent<CoroutineManager>();

			CurrentIndex = -2000;

			CurrentFly_Index = 0;

			CurrentFlyCount = 0;

			CurrentCount = 0;
		}

		public void InitScore(int count = 5)
		{
			CoroutineManager.StartCoroutine(CreateInitScore(count));
		}


		/// <summary>
		/// Builds 5 batches of 10 gold and 10 silver labels, 100 in total, yielding a frame between
		/// batches so the work spreads over frames.
		/// </summary>
		private IEnumerator CreateInitScore(int count)
		{
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 10; j++)
				{
					Score score = CreateScore(EScoreType.gold);
					// Reset before queueing, so prefilled labels match recycled ones: off screen,
					// zero scale and inactive.
					score.ResetScore();
					cached_score_dict[EScoreType.gold].Enqueue(score);

					Score score1 = CreateScore(EScoreType.silver);
					score1.ResetScore();
					cached_score_dict[EScoreType.silver].Enqueue(score1);
				}

				yield return null;
			}
		}
		
		public Score GetScore(EScoreType eScoreType)
		{
			Score score = null;
			
			if (cached_score_dict.TryGetValue(eScoreType, out Queue<Score> queue))
			{
				CurrentIndex++;

				CurrentCount++;
				
				if (queue.Count > 0)
				{
					score = queue.Dequeue();
				}
				else
				{
					score = CreateScore(eScoreType);
				}
			}

			if (score != null)
			{
				// Pooled labels are inactive after ResetScore; they are activated here, so callers
				// get a visible object.
				score.GameObject.SetActive(true);
			}

			return score;
		}


		private Score CreateScore(EScoreType eScoreType)
		{
			// The prefab name is score_ plus the enum name, for example score_gold_1.
			if (ETModel.Game.Scene.GetComponent<ResourcesComponent>()
			          .TryGetAsset(FishHelper.ScoreBundleName, $"score_{eScoreType}", out UnityEngine.Object original))
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(original,
					Vector3.one * 3000, Quaternion.Euler(Vector3.zero),
					fishPrefabManagerComponent.ScorePool) as GameObject;
				
				gameObject.transform.localScale = Vector3.one;
				
				return ComponentFactory.Create<Score, GameObject, EScoreType>(gameObject, eScoreType, false);
			}

			Log.Error("the score_gold is not exit!");
			
			return null;
		}

		public ScoreFly GetScoreFly()
		{
			CurrentFly_Index++;

			CurrentFlyCount++;
			
			if (cached_score_fly_list.Count > 0)
			{
				return cached_score_fly_list.Dequeue();
			}
			else
			{
				return CreateScoreFly();
			}
		}


		private ScoreFly CreateScoreFly()
		{
			if (ETModel.Game.Scene.GetComponent<ResourcesComponent>()
			         .TryGetAsset(FishHelper.ScoreBundleName, "score_fly", out UnityEngine.Object original))
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(original, Vector3.one * 6000,
					Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.ScoreFlyPool) as GameObject;
				
				gameObject.transform.localScale = Vector3.one;
				
				return ComponentFactory.Create<ScoreFly, GameObject>(gameObject, false);
			}

			return null;
		}
		
		public void RecycleScore(Score score)
		{
			if (score == null)
			{
				return;
			}

			score.ResetScore();
			
			cached_score_dict[score.ScoreType].Enqueue(score);

			// Once every handed-out label is back, the depth counter returns to its base instead
			// of growing without bound.
			CurrentCount--;

			if (CurrentCount == 0)
			{
				CurrentIndex = -2000;
			}
		}

		public void RecycleScoreFly(ScoreFly score)
		{
			if (score == null)
			{
				return;
			}
			
			score.ResetScore();
			
			cached_score_fly_list.Enqueue(score);

			CurrentFlyCount--;

			if (CurrentFlyCount == 0)
			{
				CurrentFly_Index = 0;
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;
			
			base.Dispose();
			
			// Stops the prefill coroutine, then disposes each pooled fly label and each pooled
			// score label.
			CoroutineManager?.StopAllCoroutines();

			foreach (var score in cached_score_fly_list)
			{
				score.Dispose();
			}
			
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
