/*
 * Pooled dropped-item view that flies between two local points. Play sets it up and starts the
 * Move coroutine, whose DOTween move ends in MoveOver. Without isAdd the item recycles at once;
 * with it, the "+num" label plays its position tween, then its alpha tween, then reports
 * DropKey(Num) and recycles. Reset returns an item to its hidden start state.
 */
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[HideInHierarchy]
	public class Drop_GoodsComponent : Entity
	{
		private bool isActive;
		private CoroutineManager coroutineManager;
		private GoodsItemsPoolComponentpool PoolComponentpool;
		private Transform trans;
		private TweenAlpha tweenAlpha;
		private TweenPosition tweenPosition;
		private GameObject goods_Obj;
		private UILabel count;

		private DG.Tweening.Tweener moveTweener;

		private int Num;
		private bool isAdd;

		public void Awake(GameObject gameObject)
		{
			this.GameObject = gameObject;
			this.GameObject.AddComponent<ComponentView>().Component = this;

			this.trans = this.GameObject.transform;
			PoolComponentpool = Game.Scene.GetComponent<GoodsItemsPoolComponentpool>();
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			goods_Obj = trans.Find("goods").gameObject;
			count = trans.Find("count").GetComponent<UILabel>();
			tweenPosition = count.transform.GetComponent<TweenPosition>();
			tweenAlpha = count.transform.GetComponent<TweenAlpha>();
			// Chains the label tweens: the position tween finishing starts the alpha tween, and
			// the alpha tween finishing ends the item.
			tweenPosition.AddOnFinished(OnTweenPositionFinished);
			tweenAlpha.AddOnFinished(OnTweenAlphaFinished);
			Num = 0;
		}

		public void Play(Vector3 local_from, Vector3 local_to, int num, bool isAdd)
		{
			this.isAdd = isAdd;
			goods_Obj.SetActive(true);
			Num = num;
			count.gameObject.SetActive(false);
			// The label text is set now but shown only after the move ends, and only when isAdd is
			// true.
			count.text = "+" + num.ToString();
			GameObject.SetActive(true);
			coroutineManager.StartCoroutine(Move(local_from, local_to));
		}

		IEnumerator Move(Vector3 local_from, Vector3 local_to)
		{
			isActive = true;
			trans.localPosition = local_from;
			yield return null;
			// A linear 0.7 s move, with the tweener kept so Reset can kill it mid-flight.
			moveTweener = trans.DOLocalMove(local_to, 0.7f).SetEase(Ease.Linear).OnComplete(() =>
				{
					MoveOver();
				});
		}

		private void MoveOver()
		{
			goods_Obj.SetActive(false);
			if (this.isAdd)
			{
				count.gameObject.SetActive(true);
				tweenPosition.PlayForward();
			}
			else
			{
				this.Recycle();
			}
		}

		void OnTweenPositionFinished()
		{
			tweenAlpha.PlayForward();
		}

		void OnTweenAlphaFinished()
		{
			if (this.isAdd)
			{
				ActivityInfoComponent.Instance.DropKey(Num);
			}
			count.gameObject.SetActive(false);
			this.Recycle();
		}

		public void Recycle()
		{
			PoolComponentpool.Recycle(this);
		}

		public void Reset()
		{
			// The tweens are cleared even if the item never ran Play; the rest is skipped unless
			// Move has set isActive.
			if (moveTweener != null)
			{
				this.moveTweener.Kill(false);
				this.moveTweener = null;
			}

			tweenPosition?.ResetToBeginning();
			tweenAlpha?.ResetToBeginning();
			if(this.isActive)
			{
				coroutineManager.StopAllCoroutines();
				// Parked at (6000, 6000, 6000) locally and hidden until the next Play.
				this.trans.localPosition = Vector3.one * 6000f;
				GameObject.SetActive(false);
				this.isActive = false;
			}
                        
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();

			// The IsDisposed guard keeps this from running twice; any Move coroutine still pending
			// is stopped here.
			coroutineManager.StopAllCoroutines();
		}
	}
}
