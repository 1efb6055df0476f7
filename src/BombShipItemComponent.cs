/*
 * Drives a chained bomb-crab sequence for one fish-death message: the crab jumps to each target
 * point in turn, explodes there, kills nearby fish clones and adds that blast's gold to a prize
 * wheel. Play caches the message, the owning player and the per-blast totals from CalcGold, then
 * starts StartFly. For each blast, StartFly runs Fly (3.6 s of movement and charging), spawns a
 * pooled BombCrab_BoomComponent and starts CreateCloneFish. All coroutines share one
 * CoroutineManager, which Reset stops, and the list and gold fields are scratch state shared
 * between these steps.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace ETHotfix
{
	[ObjectSystem]
	public class BombCarb_ItemComponentAwakeSystem : AwakeSystem<BombCrab_ItemComponent,GameObject>
	{
		/// <summary>
		/// Passes the GameObject given at creation into Awake, which caches the child parts the
		/// other methods use.
		/// </summary>
		public override void Awake(BombCrab_ItemComponent self, GameObject a)
		{
			self.Awake(a);
		}
	}
	
	public class BombCrab_ItemComponent : Entity
	{
		private Transform trans;
		private EPlayerPosition pos;
		
		private GameObject crab_idle;
		private GameObject crab_hit;
		
		private UISpriteAnimation uISpriteAnimation_idle;
		private UISpriteAnimation uISpriteAnimation_hit;

		private UILabel count_Label;
		
		private CoroutineManager coroutineManager;
		private SpecialBulletComponent SpecialBulletComponent;

		private M2C_FishDie info;

		private Hw_ZhuanPanItem ZhuanPanItem;
		private Player player;

		private List<long> CurrentHitGold;
		private List<Fish> list;

		private GameObject quan_obj;
		private UISprite sprite_quan;

		private long gold;
		private long gold_1;
		
		public void Awake(GameObject gameObject)
		{
			GameObject = gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
			trans = GameObject.transform;
            
			count_Label = trans.Find("Sprite/count").GetComponent<UILabel>();
			crab_idle = trans.Find("crab_idle").gameObject;
			crab_hit = trans.Find("crab_hit").gameObject;
			
			quan_obj = trans.Find("quan").gameObject;
			sprite_quan = quan_obj.GetComponent<UISprite>();
			
			uISpriteAnimation_idle = crab_idle.transform.GetComponent<UISpriteAnimation>();
			uISpriteAnimation_hit = crab_hit.transform.GetComponent<UISpriteAnimation>();
			
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			SpecialBulletComponent = Game.Scene.GetComponent<SpecialBulletComponent>();
			
			CurrentHitGold = new List<long>();

		}
		
        public void Play(EPlayerPosition position, Vector3 from ,M2C_FishDie info)
        {
	        this.info = info;
	        
	        pos = position;
	        // A fresh list per Play; each blast later replaces it with the trimmed selection from
	        // CalcFinalFishs.
	        list = new List<Fish>();
	        
	        // The player at this position must exist, because its FishAwardComponent and
	        // IsOtherPlayer are read below.
	        player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
	        // Needs info to be set first, since the per-blast totals are read from info.Dragon.
	        CalcGold();
	        
	        // ZhuanPanItem can come back null; CreateCloneFish checks it before adding any score.
	        ZhuanPanItem	= player.GetComponent<FishAwardComponent>().PlaySpecialZhuanPan_Hw(info.SumGold, EDie_FishType_Hw.InterlinkBombCrab, info.AwardNoticeId, info.PlayerId,info.Pb1B1);
	        
			trans.position = from;
			crab_idle.SetActive(false);
			crab_hit.SetActive(true);
			uISpriteAnimation_idle.ResetToBeginning();
			uISpriteAnimation_idle.Play();
			
			quan_obj.gameObject.SetActive(false);

			if (!player.InfoInGameUser.IsOtherPlayer)
			{
				sprite_quan.spriteName = "bomb_self_range";
			}
			else
			{
				sprite_quan.spriteName = "bomb_other_range";
			}
			// The ring starts hidden and at zero scale; Fly shows it and grows it once the crab
			// lands.
			quan_obj.transform.localScale = Vector3.zero;
			
			GameObject.SetActive(true);
			
			coroutineManager.StartCoroutine(StartFly());
		}

        /// <summary>
        /// 计算金币总数 集合  每次爆炸的总数
        /// </summary>
        private void CalcGold()
        {
	        // Entry i is the total for blast i: the sum of Pb1B1 times the configured rate of each
	        // fish id in NormalFishes[i]. For example, Pb1B1 10 with rates 2 and 5 gives 70.
	        CurrentHitGold = new List<long>();
	        for (int i = 0; i < info.Dragon.NormalFishes.count; i++)
	        {
		        gold = 0;
		        for (int j = 0; j < info.Dragon.NormalFishes[i].Fishes.count; j++)
			    {
				    int throwFishId = info.Dragon.NormalFishes[i].Fishes[j];
				    FishHwConfig fishHwConfig = Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(FishHwConfig), throwFishId) as FishHwConfig;
				    gold += info.Pb1B1 * fishHwConfig.rate;
			    }

		        CurrentHitGold.Add(gold);
	        }
        }

        /// <summary>
        /// The waits add up to 0.5 + 0.5 + 0.5 + 2.1 = 3.6 s, matching StartFly's wait before each
        /// explosion: move while the hit sprite grows to 2.3, shrink back, then switch to idle,
        /// spin and open the ring.
        /// </summary>
        private IEnumerator Fly(Vector3 pos)
		{
			crab_idle.SetActive(false);
			crab_hit.SetActive(true);
			quan_obj.gameObject.SetActive(false);
			
			uISpriteAnimation_idle.ResetToBeginning();
			uISpriteAnimation_hit.ResetToBeginning();
			uISpriteAnimation_hit.Play();
			
			trans.DOMove(pos, 0.5f);
			
			crab_hit.transform.DOScale(2.3f, 0.5f);
			yield return new WaitForSeconds(0.5f);
			
			crab_hit.transform.DOScale(1f, 0.5f);
			yield return new WaitForSeconds(0.5f);
			

			
			crab_idle.SetActive(true);
			crab_hit.SetActive(false);

			MusicSoundComponent.Instance.PlayCanStopSound("sound_hw_bombcrab_power", 1f);

			uISpriteAnimation_idle.ResetToBeginning();
			uISpriteAnimation_hit.ResetToBeginning();
			
			uISpriteAnimation_idle.Play();
			
			// 360 × 1.6 = 576 degrees over 3.2 s at constant speed; FastBeyond360 lets the tween
			// turn past a full circle instead of taking the shortest path.
			crab_idle.transform.DOLocalRotate(Vector3.forward*360*1.6f, 3.2f, RotateMode.FastBeyond360).SetEase(Ease.Linear);
			
			quan_obj.transform.localScale = Vector3.zero;
			quan_obj.gameObject.SetActive(true);
			quan_obj.transform.DOScale(2.5f, 0.5f);
			
			yield return new WaitForSeconds(0.5f);
			
			// PlayScale pulses the ring three times at 0.6 s each, then starts easing it to 2 at
			// 1.8 s and finishes at 2.1 s, which is when the wait below ends and the charge sound
			// stops.
			coroutineManager.StartCoroutine(PlayScale());

			yield return new WaitForSeconds(2.1f);
			
			MusicSoundComponent.Instance.StopCanStopSound("sound_hw_bombcrab_power");
			
		}

		private IEnumerator PlayScale()
		{
			for (int i = 0; i < 3; i++)
			{
				quan_obj.transform.DOScale(2f, 0.3f);
				yield return new WaitForSeconds(0.3f);

				quan_obj.transform.DOScale(2.5f, 0.3f);
				yield return new WaitForSeconds(0.3f);
			}
            
			quan_obj.transform.DOScale(2f, 0.3f);
		}

        /// <summary>
        /// 设置当前爆炸数量
        /// </summary>
        /// <param name="index"></param>
		private void SetLabel(int index)
		{
			count_Label.text = index.ToString();
		}

		/// <summary>
		/// 开始飞
		/// </summary>
		/// <returns></returns>
        private IEnumerator StartFly()
        {
	        // Each pass shows the 1-based blast number and uses NormalIndex[i] to choose a preset
	        // point. CurrentHitGold and NormalFishes are read with the same i, so NormalFishes
	        // needs at least as many entries as NormalIndex.
	        for (int i = 0;  i< info.Dragon.NormalIndex.count; i++)
	        {
		        SetLabel(i+1);
                
		        Vector3 targetPos = Game.Scene.GetComponent<FishPositionManagerComponent>()
			        .GetBombCrabPos(info.Dragon.NormalIndex[i]);
                // Fly is not awaited here; the 3.6 s wait below matches its length, so the
                // explosion lands as the charge ends.
                coroutineManager.StartCoroutine(Fly(targetPos));

                yield return new WaitForSeconds(3.6f);
                
                BombCrab_BoomComponent boom = SpecialBulletComponent.GetBombCrabBoom();

                MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom", 1f);
                
                boom.Play(pos, targetPos);
                
                // CreateCloneFish picks and kills its fish before its first yield, so the shared
                // list is used up before the next pass; only its scoring waits 3.4 s.
                coroutineManager.StartCoroutine(CreateCloneFish(targetPos, i));
	        }

	        coroutineManager.StartCoroutine(DelayRecycle());
        }

		private IEnumerator DelayRecycle()
		{
			// Zero scale hides the crab while the scoring coroutines keep running. The 3.5 s wait
			// is longer than the 3.4 s wait in the last CreateCloneFish, so the final AddScore
			// runs before Recycle.
			trans.localScale = Vector3.zero;
			
			yield return new WaitForSeconds(3.5f);
			
			Recycle();
		}

		#region 创建假鱼

       /// <summary>
       /// Takes the active fish within 300 of the blast point, trims them to this blast's gold
       /// budget and kills each one's clone with gold = rate × Pb1B1. After 3.4 s it adds the blast
       /// total to the wheel, and isFinal marks the last entry of NormalFishes.
       /// </summary>
       private IEnumerator CreateCloneFish(Vector3 from,int index) 
        {
	        list.Clear();
	        
	        
	        bool isFinal = index == info.Dragon.NormalFishes.count - 1;
	        
            list.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsByPanXie(from, 300));
            
            CalcFinalFishs(CurrentHitGold[index],12);
            
            // 计算
            for (int j = 0; j < list.Count; j++)
            {
	            if (list[j].FishInfo != null)
	            {
		            Fish cloneFish = Game.Scene.GetComponent<FishComponent>()
			            .GetCloneFish(list[j].FishInfo.FishInstanceID);
                        
		            FishHwConfig fishHwConfig = Game.Scene.GetComponent<GameConfigComponent>()
			            .Get(typeof(FishHwConfig), (int)list[j].FishInfo.FishBase.Id) as FishHwConfig;
                        
		            long gold = fishHwConfig.rate * info.Pb1B1;
		            
		            (cloneFish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, gold, true);
	            } 
            }
            
            yield return new WaitForSeconds( 3.4f);

            if (this.ZhuanPanItem != null)
            {
	            ZhuanPanItem. AddScore(CurrentHitGold[index],isFinal,true);
            }
        }

        private void CalcFinalFishs(long currentGold,int maxCount)
        {
	        // Keeps fish in order while the running gold stays within currentGold; the fish that
	        // pushes the total over is left out and ends the scan. For example, with a budget of
	        // 100 and fish worth 40, 40, 40, the total reaches 120 at the third fish, so two are
	        // kept. The count is checked before each add, so up to maxCount + 1 fish can be kept.
	        gold_1 = 0;
            List<Fish> fishList = new List<Fish>();
	        for (int i = 0; i < list.Count; i++)
	        {
                if (list[i].FishInfo == null)
                {
                    continue;
                }

                gold_1 += (Game.Scene.GetComponent<GameConfigComponent>()
                             .Get(typeof(FishHwConfig), (int) list[i].FishInfo.FishBase.Id) as FishHwConfig).rate *
                         info.Pb1B1;

                if (gold_1 > currentGold || fishList.Count > maxCount)
                {
                    break;
                }
                
                fishList.Add(list[i]);
	        }
	        
            // Replaces the shared list, so the kill loop in CreateCloneFish only sees the fish
            // kept here.
            list = fishList;
        }
        #endregion

        public void Recycle()
		{
			SpecialBulletComponent.Recycle(this);
		}
		
		public void Reset()
		{
			// Undoes DelayRecycle's zero scale and stops the looping charge sound, which is still
			// playing if the reset comes partway through Fly.
			trans.localScale = Vector3.one;
			
			MusicSoundComponent.Instance.StopCanStopSound("sound_hw_bombcrab_power");
			
			quan_obj.transform.localScale = Vector3.zero;
			uISpriteAnimation_idle.ResetToBeginning();
			uISpriteAnimation_hit.ResetToBeginning();
			coroutineManager.StopAllCoroutines();
			GameObject.SetActive(false);
		}

		public void OtherPlayerLeave(EPlayerPosition pos)
		{
			// Recycles only when this crab belongs to the seat that left and is currently showing;
			// inactive pooled instances are left alone.
			if (this.pos == pos && GameObject.activeSelf)
			{
				SpecialBulletComponent.Recycle(this);
			}
		}

		public void Init()
        {
            GameObject.SetActive(false);
        }
    }
}
