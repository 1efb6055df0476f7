/*
 * Drives a boss fish with four orb sprites, an odds label and a spinning sprite. `Run` sets the
 * facing, starts a 20-second rotation tween and shows the odds. After that, `ChangeOdds` keeps the
 * label current. `UpdateMove` pauses movement to play the orb-drop effects and apply a new orb
 * state. `SSSFishDie` clears the orbs and runs a timed death sequence. The sequence ends with the
 * boss wheel reward, a big-win display for the local player when it qualifies, and recycling.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Script.Common;
using DG.Tweening;
using ETModel;
using Google.Protobuf.Collections;
using UnityEngine;
using UnityEngine.PlayerLoop;
using Component = ETModel.Component;

namespace ETHotfix
{
    [ObjectSystem]
    public class New_SSSFishComponentAwakeSystem : AwakeSystem<New_SSSFishComponent>
    {
        public override void Awake(New_SSSFishComponent self)
        {
            self.Awake();
        }
    }
    public class New_SSSFishComponent : Component
    {
        EPlayerPosition pos;
        /// <summary>
        /// Orbs are held by index in the order `qinglong`, `baihu`, `zhuque`, `xuanwu`.
        /// `GetZhuZiPos`, `UpdateFishMove` and `UpdateSSSZhuziState` all index into this array.
        /// </summary>
        tk2dSprite [] gameObjects;
        tk2dSprite AnimatedSprite;
        tk2dSprite quanSprite;
        ParticleSystem drog_zhuzi_particle;
        ParticleSystem drog_longpan_particle;
        ParticleSystem die_longpan_particle;
        ParticleSystem die_bigBoon_particle;
        TweenRotation tweenRotation;

        M2C_FishDie FishDie_Info;
        Fish fish;
        int rate;
        /// <summary>
        /// Stays false until `Run` has shown the initial odds, so `ChangeOdds` ignores earlier
        /// updates.
        /// </summary>
        bool isInitOdds=false;
        GameObject Rate_Obj;
        UILabel rate_Label;

        public void Awake()
        {
            fish = GetParent<Fish>();

            AnimatedSprite = fish.Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>();

            quanSprite= fish.Transform.Find("AnimatedSprite/quan").GetComponent<tk2dSprite>();

            gameObjects = new tk2dSprite[4];
            gameObjects[0] = fish.Transform.Find("AnimatedSprite/baozhu/qinglong").GetComponent<tk2dSprite>();
            gameObjects[1] = fish.Transform.Find("AnimatedSprite/baozhu/baihu").GetComponent<tk2dSprite>();
            gameObjects[2] = fish.Transform.Find("AnimatedSprite/baozhu/zhuque").GetComponent<tk2dSprite>();
            gameObjects[3] = fish.Transform.Find("AnimatedSprite/baozhu/xuanwu").GetComponent<tk2dSprite>();

            drog_zhuzi_particle = fish.Transform.Find("sss_zhuzi_fx").GetComponent<ParticleSystem>();
            drog_longpan_particle = fish.Transform.Find("sss_longpan_fx").GetComponent<ParticleSystem>();
            die_longpan_particle = fish.Transform.Find("sss_longpan_bao_fx").GetComponent<ParticleSystem>();
            die_bigBoon_particle = fish.Transform.Find("sss_feilong_1_fx").GetComponent<ParticleSystem>();

            Rate_Obj= fish.Transform.Find("Rate").gameObject;
            rate_Label = Rate_Obj.transform.Find("Sprite/Label").GetComponent<UILabel>();


            GetParent<Fish>()._ResetFish -= ResetFish;
            GetParent<Fish>()._ResetFish += ResetFish;

            fish._Odd -= ChangeOdds;
            fish._Odd += ChangeOdds;

            fish._Run -= Run;
            fish._Run += Run;

            fish.AddComponent<BaseFishComponent_Brid>();

            tweenRotation = AnimatedSprite.transform.GetComponent<TweenRotation>();

            // The sprites sort just above `SpineFish_High`, and the odds panel one step higher so
            // it draws on top.
            quanSprite.SortingOrder = AnimatedSprite.SortingOrder= FishSortOrder.SpineFish_High + 1;

            for (int i = 0; i < gameObjects.Length; i++)
            {
                gameObjects[i].SortingOrder = FishSortOrder.SpineFish_High + 1;
            }

            Rate_Obj.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SpineFish_High+2;
        }

        private void ChangeOdds(int odds)
        {
            // Updates only after `Run` and only when the odds change. For example, odds of 150
            // show "x150".
            if (rate != odds && isInitOdds) {
                rate = odds;
                rate_Label.text = "x" + rate.ToString();
            }
        }

        public void ResetFish()
        {
            // `rate` is left as it is, because `Run` overwrites it when the fish is used again.
            isInitOdds = false;
        }
        
        public void Run()
        {
            // When the player view is inverted, the fish is turned 180 degrees about z.
            fish.Transform.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.forward * 180 : Vector3.zero;
            tweenRotation.duration = 20f;
            tweenRotation.enabled = true;

            rate = fish.FishInfo.Odds;
            rate_Label.text = "x" + rate.ToString();
            Rate_Obj.SetActive(true);
            isInitOdds = true;
        }

        public Vector3 GetZhuZiPos(ESssAwardType type)
        {
            // Casts the award type to an orb index, so it must be 0 to 3.
            return gameObjects[(int) type].transform.position;
        }
        
        //更新神兽珠子的激活状态
        public void UpdateSSSZhuziState(RepeatedField<int> state)
        {
            for (int i = 0; i < state.Count; i++)
            {
                // State entries map to orbs by index: 1 shows the orb and any other value hides
                // it.
                gameObjects[i].gameObject.SetActive(state[i] == 1 ? true : false);
            }
        }

        //消除所有珠子
        public void ClearAllZhuzu()
        {
            foreach (var item in gameObjects)
            {
                item.gameObject.SetActive(false);
            }
        }
        
        public void UpdateMove(int type,RepeatedField<int> state)
        {
            fish.StartCoroutine(UpdateFishMove(type, state));
        }

        public IEnumerator UpdateFishMove(int type,RepeatedField<int> state)
        {
            // Movement and rotation stop while the effect plays. The particle moves to the orb
            // matching `type` before playing. The wait for end of frame lets the effects start
            // before the orb state changes, and motion resumes 1.1 s later.
            fish.GetComponent<FishMoveCompoent>().Pause();
            tweenRotation.enabled = false;
            yield return new WaitForSeconds(0.5f);
            drog_zhuzi_particle.transform.position = gameObjects[type].transform.position;
            drog_zhuzi_particle.Play();
            drog_longpan_particle.Play();
            yield return new WaitForEndOfFrame();
            UpdateSSSZhuziState(state);
            yield return new WaitForSeconds(1.1f);
            tweenRotation.enabled = true;
            fish.GetComponent<FishMoveCompoent>().Resume();
        }

        public void SSSFishDie(EPlayerPosition pos, M2C_FishDie info)
        {
            // The orbs and the odds label are hidden before the death sequence begins.
            ClearAllZhuzu();
            this.pos = pos;
            FishDie_Info = info;
            tweenRotation.enabled = false;
            Rate_Obj.SetActive(false);
            fish.StartCoroutine(FishDie());
        }

        IEnumerator FishDie()
        {
            fish.Stop();
            die_longpan_particle.Play();
            MusicSoundComponent.Instance.PlaySound("sound_sss_die",1f);
            // The sequence runs 1 s of effect, then a 1 s move to the world origin with the sprite
            // rotated back to zero. After 1.1 s the fish is hidden with the burst. Waits of 2, 2
            // and 2.5 s follow, so the reward appears about 8.6 s after the start.
            yield return new WaitForSeconds(1f);
            fish.Transform.DOMove(Vector3.zero, 1f);
            AnimatedSprite.transform.DORotate(Vector3.zero, 1f);
            MusicSoundComponent.Instance.PlaySound("sound_sss_rotate",1f);
            yield return new WaitForSeconds(1.1f);
            die_bigBoon_particle.Play();
            fish.HideFish();
            MusicSoundComponent.Instance.PlaySound("sound_sss_chulong",1f);
            yield return new WaitForSeconds(2f);
            MusicSoundComponent.Instance.PlaySound("sound_sss_chulong",1f);
            yield return new WaitForSeconds(2f);
            MusicSoundComponent.Instance.PlaySound("sound_sss_baozha",1f);
            yield return new WaitForSeconds(2.5f);
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(FishDie_Info.SumGold, EDie_FishType.Sss, FishDie_Info.AwardNoticeId, FishDie_Info.PlayerId);

            // The big-win check runs only for the local player and uses `SumGold` divided by
            // `Pb1B1`.
            if(Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.IsOtherPlayer==false)
            if (FishHelper.GetIsBigWin(EDie_FishType.Sss, FishDie_Info.SumGold / FishDie_Info.Pb1B1))
                {
                    Game.Scene.GetComponent<FUIFish_BigWinComponent>().Play(FishDie_Info.SumGold, EDie_FishType.Sss);
                }
            // The fish is recycled right after the reward display calls are made.
            fish.RecycleFish();
        }
    }
}
