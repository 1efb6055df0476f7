/*
 * Plays rising "+amount" labels for score gains, one after another. ScoreFlyComponent.AddScore
 * queues an amount and a seat. StartPlay takes the oldest amount, shows a pooled ScoreFly at that
 * seat's score target, credits the local player and plays a coin sound, then waits 0.15 s before
 * showing the next. Each ScoreFly rises, bounces and fades, and its fade callback returns it to
 * ScoreComponent's fly pool.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class ScoreFlyAwakeSystem: AwakeSystem<ScoreFly, GameObject>
	{
		public override void Awake(ScoreFly self, GameObject gameObject)
		{
			self.Awake(gameObject);
		}
	}

	[HideInHierarchy]
	public class ScoreFly: Entity
	{
		private UILabel score_label;
		
		private Transform trans;
		
		private TweenAlpha tweenAlpha;

		private CoroutineManager coroutineManager;

		private ScoreComponent scoreComponent;

		public void Awake(GameObject gameObject)
		{
			GameObject = gameObject;
			
			GameObject.AddComponent<ComponentView>().Component = this;
			
			trans = GameObject.transform;
			
			score_label = trans.Find("obj/Label").GetComponent<UILabel>();

			tweenAlpha = score_label.GetComponent<TweenAlpha>();
			
			tweenAlpha.AddOnFinished(OnTweenAlphaFinished);
			
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			
			scoreComponent = Game.Scene.GetComponent<ScoreComponent>();
		}
		
		public void Play(Vector3 pos, double score)
		{
			// Depth from ScoreComponent's fly counter, so overlapping labels stack newest on top.
			score_label.depth = scoreComponent.CurrentFly_Index;
			
			trans.localScale = Vector3.one * 0.73f;
			
			score_label.text = $"+{GoldHelper.ToCommasNumber(score)}";
			
			trans.position = pos;
			
			coroutineManager.StartCoroutine(Play());
		}


		private IEnumerator Play()
		{
			// Rises 80 local units over 1 s. The scale steps take 0.13 + 0.07 + 0.17 pause + 0.13
			// = 0.5 s, and the fade starts at 0.49 s.
			trans.DOLocalMoveY(trans.localPosition.y + 80, 1);
			
			Sequence sequence = DOTween.Sequence();
			sequence.Append(trans.DOScale(1.33f, 0.13f));
			sequence.Append(trans.DOScale(1.20f, 0.07f));
			sequence.AppendInterval(0.17f);
			sequence.Append(trans.DOScale(1.00f, 0.13f));
			
			sequence.PlayForward();
			
			yield return new WaitForSeconds(0.49f);
			
			tweenAlpha.PlayForward();
		}

		private void OnTweenAlphaFinished()
		{
			RecycleScore();
		}

		public void ResetScore()
		{
			trans.localPosition = Vector3.one * 6000;
			
			// Resetting the fade restores the start alpha, so the next Play begins visible.
			tweenAlpha.ResetToBeginning();
		}

		public void RecycleScore()
		{
			scoreComponent.RecycleScoreFly(this);
		}
	}
	
	[ObjectSystem]
	public class ScoreFlyComponentAwakeSystem: AwakeSystem<ScoreFlyComponent>
	{
		public override void Awake(ScoreFlyComponent self)
		{
			self.Awake();
		}
	}

	public class ScoreFlyComponent: Component
	{
		private CoroutineManager coroutineManager;

        private FishPrefabManagerComponent fishPrefabManagerComponent;

		private bool isPlaying = false;

		private List<double> Score_List;

		/// <summary>
		/// Holds one seat; every queued amount is shown at the seat passed to the most recent
		/// AddScore.
		/// </summary>
		private EPlayerPosition pos;
		
		public void Awake()
		{
			Score_List = new List<double>();
			
			fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
		}
		
		public void AddScore(double gold, EPlayerPosition position)
		{
			Score_List.Add(gold);

			pos = position;
			
			StartPlay();
		}


		private void StartPlay()
		{
			// Lets one label start per 0.15 s; amounts added during the gap wait in the list until
			// DelayResetState calls StartPlay again.
			if (isPlaying)
			{
				return;
			}
			
			if (Score_List.Count == 0)
			{
				return;
			}
			
			isPlaying = true;
			var score = Score_List[0];
			Game.Scene.GetComponent<ScoreComponent>().GetScoreFly().Play(fishPrefabManagerComponent.PlayerScoreTarget[pos], score);

			// The amount is credited to the local player, whichever seat was given.
			Game.Scene.GetComponent<PlayerComponent>()?.Self.AddScore(score);
			
			// The coin sound depends on the current scene name.
			if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
			{
				MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in", 1f);
			}
			else
			{
				MusicSoundComponent.Instance.PlaySound("sound_lw_jb_shou", 1f);
			}
			
			Score_List.RemoveAt(0);

			coroutineManager.StartCoroutine(DelayResetState());
		}


		private IEnumerator DelayResetState()
		{
			yield return new WaitForSeconds(0.15f);
			isPlaying = false;
			StartPlay();
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;
			
			// Drops queued amounts and stops a pending DelayResetState, so no further label starts
			// after disposal.
			Score_List = new List<double>();
			
			coroutineManager?.StopAllCoroutines();
			
			base.Dispose();
		}
	}
}
