/*
 * Logic for an ordinary Brid fish. _Awake runs the shared Awake, attaches BaseFishComponent_Brid
 * visuals and hides the huoniao_effect sprite. Dying by HuoNiaoGong stops the fish, shows the
 * effect and starts the visual death with a 2 s wait. After 1 s, it shows coins for the player at
 * that seat.
 */
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class CommonFishComponentAwakeSystem : AwakeSystem<CommonFishComponent>
	{
		public override void Awake(CommonFishComponent self)
		{
			self._Awake();
		}
	}

	public class CommonFishComponent : BaseCommonFishComponent
	{
		private GameObject huoniao_effect;

		public void _Awake()
		{
			Awake();
			baseComponent = this.fish.AddComponent<BaseFishComponent_Brid>();
			huoniao_effect = fish.Transform.Find("AnimatedSprite/huoniao_effect").gameObject;
			huoniao_effect.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;

			huoniao_effect.SetActive(false);
		}

		public override void ResetFish()
		{
			fish.StopAllCoroutines();
			huoniao_effect.SetActive(false);
			// Gold returns to -1 until a new value is set; PlayHuoNiaoGong passes whatever Gold
			// holds at that moment.
			Gold = -1;
		}

		public override void DieByHuoNiaoGong(EPlayerPosition pos)
		{
			base.DieByHuoNiaoGong(pos);
			fish.StartCoroutine(PlayHuoNiaoGong(pos));
		}

		private IEnumerator PlayHuoNiaoGong(EPlayerPosition pos)
		{
			huoniao_effect.SetActive(true);
			baseComponent.DieWaitIenumator(2f);
			yield return new UnityEngine.WaitForSeconds(1f);
			if (this.fish.FishInfo != null)
			{
				this.player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossKillFish(FishHelper.GetCoinType(pos), fish.Transform.position, pos, Gold, fish.FishInfo.FishBase.coinNum, player.InfoInGameUser.CurCannonScore, ECoinFromType.SpeacialBrid);
			}

		}


	}
}
