/*
 * One coin-pile popup. SetData plays the coin animation for a given coin count and raises the
 * score label above the pile. A coroutine then reveals the label after 0.6 s, waits 0.5 s, fades
 * label and coins over 0.6 s, and hands the item back to the parent CoinShowComponent through
 * Finish. Move slides the item sideways when a lower slot frees up. CoinShowItemInfo is the queued
 * payload of score and divisor pb.
 */
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CoinShowItemInfo
	{
		public long score;
		public int pb;
		public EPlayerPosition pos;
	}

	[ObjectSystem]
	public class CoinShowItemAwakeSystem : AwakeSystem<CoinShowItem, GameObject>
	{
		public override void Awake(CoinShowItem self, GameObject gameObject) { self.Awake(gameObject); }
	}

	[HideInHierarchy]
	public class CoinShowItem : Entity
	{
		private CoinSpriteAnimation spriteAnimation;

		private UISprite labelBg;
		private UISprite coinSpite;
		private UILabel label;

		private WaitForSeconds forSeconds;
		private WaitForSeconds waitforSeconds;

		private Tween tween;

		private float startY;
		private Transform trans;

		private CoroutineManager coroutineManager;
		public Transform Transform { get { return trans; } }
		public int Pos { get; set; }

		public void Awake(GameObject gameObject)
		{
			GameObject = gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
			trans = GameObject.transform;

			coinSpite = trans.Find("coin").GetComponent<UISprite>();
			spriteAnimation = coinSpite.GetComponent<CoinSpriteAnimation>();
			labelBg = trans.Find("score").GetComponent<UISprite>();
			label = trans.Find("score/Label").GetComponent<UILabel>();

			coroutineManager = GameObject.AddComponent<CoroutineManager>();

			// Items start hidden with the label off; SetData and the Finish coroutine toggle them
			// for each use.
			GameObject.SetActive(false);
			labelBg.gameObject.SetActive(false);

			forSeconds = new WaitForSeconds(0.5f);
			// Base height of the coin sprite. The label is placed above this in proportion to the
			// coin count.
			startY = coinSpite.transform.localPosition.y;
			waitforSeconds = new WaitForSeconds(0.6f);
			
			Init();
		}
		/// <summary>
		/// Turns the label background 180 degrees for the bottom seats when PlayerComponent reports
		/// inversion, and for the top seats otherwise.
		/// </summary>
		private void Init()
		{
			// 小游戏是否需要颠倒
			if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
			{
				if (this.GetParent<CoinShowComponent>().PlayerPosition == EPlayerPosition.left_bottom || this.GetParent<CoinShowComponent>().PlayerPosition == EPlayerPosition.right_bottom)
				{
					this.labelBg.transform.localEulerAngles = Vector3.forward * 180;
				}
			}
			else
			{
				if (this.GetParent<CoinShowComponent>().PlayerPosition == EPlayerPosition.left_up || this.GetParent<CoinShowComponent>().PlayerPosition == EPlayerPosition.right_up)
				{
					this.labelBg.transform.localEulerAngles = Vector3.forward * 180;
				}
			}
		}

		public void SetData(long score, int num, bool isRed, int pos)
		{
			Pos = pos;
			// Resets the alpha that the previous use of this pooled item faded to zero.
			coinSpite.alpha = 1;
			labelBg.alpha = 1;
			GameObject.SetActive(true);
			if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
			{
				// The label rises with pile height. For example, 20 coins lift it 20 * 6 + 10 =
				// 130 above startY in this mode, and 20 * 8 + 10 = 170 otherwise.
				labelBg.transform.localPosition = new Vector3(labelBg.transform.localPosition.x, startY + num * 6 + 10f);
			}
			else
			{
				labelBg.transform.localPosition = new Vector3(labelBg.transform.localPosition.x, startY + num * 8 + 10f);
			}

			// Picks one of two background sprites from the alternating flag set by the parent.
			labelBg.spriteName = isRed ? "pao08" : "pao09";
			label.text = GoldHelper.ToAbbreviationNumber(score);
			spriteAnimation.CoinNum = num;
			spriteAnimation.ResetAnimationAndPlay();
            
			// Each showing runs its own Finish coroutine, and only the local player's seat plays
			// the sound.
			coroutineManager.StartCoroutine(Finish());
			if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(this.GetParent<CoinShowComponent>().PlayerPosition))
			{
				MusicSoundComponent.Instance.PlaySound("sound_jinbizhu");
			}
		}

		private IEnumerator Finish()
		{
			// Total life is 0.6 + 0.5 + 0.6 s, or 1.7 s, before the item returns to the pool.
			yield return waitforSeconds;
			labelBg.gameObject.SetActive(true);
			yield return forSeconds;

			// Both fades run together over 0.6 s. The following wait of the same length lets them
			// reach zero before the label is hidden.
			DOTween.To(() => { return labelBg.alpha; },
				(alpha) => { labelBg.alpha = alpha; },
				0, 0.6f);

			DOTween.To(() => { return coinSpite.alpha; },
				(alpha) => { coinSpite.alpha = alpha; },
				0, 0.6f);
			
			yield return waitforSeconds;
			labelBg.gameObject.SetActive(false);
			// The parent takes the item back and shifts the others before this object is
			// deactivated.
			this.GetParent<CoinShowComponent>().Finish(this);
			GameObject.SetActive(false);
		}

		public void Move(float x)
		{
			// Kills any running slide first so that two quick moves don't leave two tweens on x.
			// Kill(false) stops the tween where it is instead of jumping to its old target.
			if (tween != null)
			{
				tween.Kill(false);
				tween = null;
			}
			tween = trans.DOLocalMoveX(x, 0.1f);
		}
	}
}
