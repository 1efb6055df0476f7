/*
 * Plays a timed hammer-and-lightning effect for one player's special fish kill. Play places the
 * hammer, starts BeginPlay and opens a prize wheel, and BeginPlay then starts PlayPauseAnimation
 * and the lightning coroutines, all on the same CoroutineManager. At the strike, CreateCloneFish
 * collects the fish picked by the thunder query, trims them to the server's gold total and kills
 * their clones; 3.4 seconds later it hides the effect. The die info, player, fish list and wheel
 * are fields that each Play overwrites, so Play first settles any effect still running. Awake must
 * run before any other call, because it creates the object and looks up every child.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public class InGameThunderComponent : Component
    {
        private Transform trans;
        private tk2dSpriteAnimator hammer_SpriteAnimator;
        public Transform Hammer_Lightning_Pool;
        private tk2dSpriteAnimator break_SpriteAnimator;
        private GameObject Lightning_Obj;
        private tk2dSpriteAlpha tk2DSpriteAlpha;
        /// <summary>
        /// Server kill message from the latest Play; its SumGold and Pb1B1 cap and scale the payout
        /// in CalcFinalFishs and CreateCloneFish.
        /// </summary>
        M2C_FishDie FishDie_Info;
        Player player;
        /// <summary>
        /// Keys 0 to 4 map to the angle values passed to each lightning item's Play; the lightning
        /// loops index it by their counter, so all five keys must exist.
        /// </summary>
        Dictionary<int, int> LightningAngle_Dic;
        Hw_ZhuanPanItem ZhuanPanItem;
        FishComponent fishComponent;
        GameConfigComponent configComponent;
        /// <summary>
        /// Fish collected for the current strike; Play replaces it with an empty list, and
        /// CalcFinalFishs cuts it down to the ones that get paid out.
        /// </summary>
        List<Fish> list;
        long gold;
        /// <summary>
        /// Set once CreateCloneFish has run for the current effect, so a Play that interrupts it
        /// does not kill the same fish a second time.
        /// </summary>
        bool fishKilled;

        public CoroutineManager CoroutineManager { get; private set; }
        public void Awake()
        {
            // Uses the first bundle name that yields an asset and instantiates it; the names after
            // that one are not tried.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "InGameThunderComponent", out UnityEngine.Object asset))
                {
                    GameObject = (GameObject)UnityEngine.Object.Instantiate(asset);
                    break;
                }
            }
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();

            hammer_SpriteAnimator = trans.Find("Hammer").GetComponent<tk2dSpriteAnimator>();
            tk2DSpriteAlpha = trans.Find("Hammer").GetComponent<tk2dSpriteAlpha>();
            Hammer_Lightning_Pool = trans.Find("Hammer_Lightning_Pool");
            break_SpriteAnimator = trans.Find("break").GetComponent<tk2dSpriteAnimator>();
            Lightning_Obj = trans.Find("Lightning").gameObject;
            LightningAngle_Dic = new Dictionary<int, int>
            {
                {0,35 },
                {1,100 },
                {2,155 },
                {3,-135 },
                {4,-35 },
            };

            fishComponent = Game.Scene.GetComponent<FishComponent>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();

            // Sorting orders go on the children before the object is hidden, so later Plays only
            // need to toggle them.
            SetDepth();
            GameObject.SetActive(false);
        }
        private void SetDepth()
        {
            // Layering from bottom to top: break sprite at the base order, lightning children one
            // above it, hammer three above it, so the hammer draws over both.
            break_SpriteAnimator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.LightningHammer;
            for (int i = 0; i < Lightning_Obj.transform.childCount; i++)
            {
                Lightning_Obj.transform.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.LightningHammer + 1;
            }
            hammer_SpriteAnimator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.LightningHammer + 3;
        }
        public void Reset()
        {
            CoroutineManager.StopAllCoroutines();
            hammer_SpriteAnimator.gameObject.SetActive(false);
            break_SpriteAnimator.gameObject.SetActive(false);
            // Puts the hammer back on its idle clip, so the next Play starts from the same state.
            ChangeHammerState(E_Hammer_State.hammer_big);
            hammer_SpriteAnimator.Stop();
            Lightning_Obj.SetActive(false);
            GameObject.SetActive(false);
        }
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if (player == null) return;
            // Only the leaving player's own running effect is cleared; effects owned by other
            // seats carry on.
            if (player.PlayerPosition == pos && GameObject.activeSelf)
            {
                GameObject.SetActive(false);
                Reset();
            }
        }
        private enum E_Hammer_State
        {
            hammer_big,
            hammer_pause,
            hammer_xuli,
            hammer_attack,
        }

        public void Play(M2C_FishDie info, EPlayerPosition pos, Vector3 die_Pos, List<SpecialFishInfo> fishes)
        {
            // An effect still in progress gets its fish killed and its wheel finalised first.
            if (GameObject.activeSelf && ZhuanPanItem != null)
            {
                if (!fishKilled)
                {
                    IEnumerator kill = CreateCloneFish();
                    // A single MoveNext runs CreateCloneFish only up to its first yield, which is
                    // enough to kill the fish at once; its timed cleanup never runs, and Reset
                    // below handles that instead.
                    kill.MoveNext();
                }
                ZhuanPanItem.AddScore(0, true, true);
            }
            // Reset stops every coroutine from the previous effect before the fields are
            // overwritten for this one.
            Reset();
            fishKilled = false;
            list = new List<Fish>();
            FishDie_Info = info;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            hammer_SpriteAnimator.transform.position = die_Pos;
            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(BeginPlay());
            CreateZhuanPan();
        }
        void CalcFinalFishs()
        {
            gold = 0;
            List<Fish> ret = new List<Fish>();
            for (int i = 0; i < list.Count; i++)
            {
                // Gold adds up each fish's configured rate times Pb1B1. Example: rates 10 and 20
                // with Pb1B1 of 5 give 50 and then 150; with a SumGold of 120 only the first fish
                // is kept. Fish are kept in order until the running total goes past SumGold.
                gold += (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate * FishDie_Info.Pb1B1;
                if (gold > FishDie_Info.SumGold)
                {
                    break;
                }
                else
                {
                    ret.Add(list[i]);
                }
            }
            list = ret;
        }
        /// <summary>
        /// 创建克隆的小鱼
        /// </summary>
        IEnumerator CreateCloneFish()
        {
            fishKilled = true;
            // Adds to the list instead of replacing it, and marks the strike as done before
            // anything else, so a re-entrant Play sees that the fish are already handled.
            list.AddRange(fishComponent.GetActiveFishIdsByThunder());
            CalcFinalFishs();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FishInfo != null)
                {
                    Fish fish = fishComponent.GetCloneFish(list[i].FishInfo.FishInstanceID);
                    long rate = (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate * FishDie_Info.Pb1B1;
                    // Picks the die handler by fish base id: below 14 common, 14 to 17 big,
                    // exactly 18 huge; any other id is skipped.
                    if (fish.FishInfo.FishBase.Id < 14)
                    {
                        (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, rate, true);
                    }
                    else if (fish.FishInfo.FishBase.Id < 18)
                    {
                        fish.GetComponent<BigFishComponent>().FishDie(player.PlayerPosition, rate, true);
                    }
                    else if (fish.FishInfo.FishBase.Id == 18)
                    {
                        fish.GetComponent<HugeFishComponent>().FishDie(player.PlayerPosition, rate, true);
                    }
                }
            }
            // The hide waits 3.4 seconds. PlayPauseAnimation's remaining steps take 2.24 seconds,
            // so they finish before StopAllCoroutines ends them.
            yield return new UnityEngine.WaitForSeconds(3.4f);
            if (ZhuanPanItem != null)
            {
                ZhuanPanItem.AddScore(0, true, true);
            }
            CoroutineManager.StopAllCoroutines();
            ChangeHammerState(E_Hammer_State.hammer_big);
            GameObject.SetActive(false);
        }
        IEnumerator BeginPlay()
        {
            MusicSoundComponent.Instance.PlaySound("sound_hw_hammer_boom");
            hammer_SpriteAnimator.transform.localScale = Vector3.zero;
            hammer_SpriteAnimator.gameObject.SetActive(true);
            // The hammer grows from zero to half scale over 1.1 seconds while its animation holds
            // on frame 0 for the first 0.2 seconds.
            hammer_SpriteAnimator.transform.DOScale(0.5f, 1.1f);
            hammer_SpriteAnimator.SetFrame(0);
            yield return new UnityEngine.WaitForSeconds(0.2f);
            hammer_SpriteAnimator.PlayFromFrame(0);
            yield return new UnityEngine.WaitForSeconds(1f);
            ChangeHammerState(E_Hammer_State.hammer_pause);
            Lightning_Obj.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_hw_hammer_power");
            // After the intro, which ends 1.2 seconds after Play, the hammer slides to the world
            // origin over 0.5 seconds.
            hammer_SpriteAnimator.transform.DOMove(Vector3.zero, 0.5f);
            CoroutineManager.StartCoroutine(PlayPauseAnimation());
            CoroutineManager.StartCoroutine(PlayLightning_1());
        }
        IEnumerator PlayPauseAnimation()
        {
            yield return new UnityEngine.WaitForSeconds(3.6f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_hammer_readyhit");
            ChangeHammerState(E_Hammer_State.hammer_xuli);
            yield return new UnityEngine.WaitForSeconds(1.23f);
            ChangeHammerState(E_Hammer_State.hammer_attack);
            yield return new UnityEngine.WaitForSeconds(0.9f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_hammer_boom");
            break_SpriteAnimator.gameObject.SetActive(true);
            break_SpriteAnimator.PlayFromFrame(0);
            yield return new UnityEngine.WaitForSeconds(0.36f);
            // The fish die about 7.29 seconds after Play: 1.2 of intro plus 3.6, 1.23, 0.9 and
            // 0.36 here.
            CoroutineManager.StartCoroutine(CreateCloneFish());
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Thunder, 0.8f);
            yield return new UnityEngine.WaitForSeconds(1.74f);
            break_SpriteAnimator.gameObject.SetActive(false);
            yield return new UnityEngine.WaitForSeconds(0.1f);
            // The hammer fades out over 0.4 seconds; the alpha is reset before the hammer is
            // hidden, so the next Play shows it fully opaque.
            tk2DSpriteAlpha.Play();
            yield return new UnityEngine.WaitForSeconds(0.4f);
            tk2DSpriteAlpha.Reset();
            hammer_SpriteAnimator.gameObject.SetActive(false);
            break_SpriteAnimator.gameObject.SetActive(false);
            hammer_SpriteAnimator.Stop();
            Lightning_Obj.SetActive(false);
        }
        /// <summary>
        /// 创建转盘
        /// </summary>
        private void CreateZhuanPan()
        {
            ZhuanPanItem = player.GetComponent<FishAwardComponent>().PlaySpecialZhuanPan_Hw(FishDie_Info.SumGold, EDie_FishType_Hw.LeiChuiCrab, FishDie_Info.AwardNoticeId, FishDie_Info.PlayerId, FishDie_Info.Pb1B1);
        }
        IEnumerator PlayLightning_1()
        {
            yield return new UnityEngine.WaitForSeconds(0.1f);
            // PlayLightning_3 starts here, so its 3.6 second wait lines up with
            // PlayPauseAnimation's wait, which started 0.1 seconds earlier.
            CoroutineManager.StartCoroutine(PlayLightning_3());
            for (int i = 0; i < 5; i++)
            {
                float angle = LightningAngle_Dic[i];
                Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetHammerLightning().Play(angle);
                // Each bolt fires again 2 seconds later at the same angle, so the five bolts come
                // in two waves 0.2 seconds apart.
                CoroutineManager.StartCoroutine(PlayLightning_2(angle));
                yield return new UnityEngine.WaitForSeconds(0.2f);
            }
        }
        IEnumerator PlayLightning_2(float angle)
        {
            yield return new UnityEngine.WaitForSeconds(2f);
            Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetHammerLightning().Play(angle);
        }
        IEnumerator PlayLightning_3()
        {
            yield return new UnityEngine.WaitForSeconds(3.6f);
            for (int i = 0; i < 5; i++)
            {
                float angle = LightningAngle_Dic[i];
                Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetHammerLightning().Play(angle);
            }
            yield return new UnityEngine.WaitForSeconds(1.2f);
            // Three pooled items are kept in locals so each can be stopped separately, 0.2 seconds
            // apart.
            Item_Hammer_LightningComponent item1 = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetHammerLightning();
            Item_Hammer_LightningComponent item2 = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetHammerLightning();
            Item_Hammer_LightningComponent item3 = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetHammerLightning();
            item1.Play(LightningAngle_Dic[2]);
            item2.Play(LightningAngle_Dic[3]);
            item3.Play(LightningAngle_Dic[4]);
            yield return new UnityEngine.WaitForSeconds(0.2f);
            item1.Stop();
            yield return new UnityEngine.WaitForSeconds(0.2f);
            item2.Stop();
            yield return new UnityEngine.WaitForSeconds(0.2f);
            item3.Stop();
            Lightning_Obj.SetActive(false);
        }
        private void ChangeHammerState(E_Hammer_State state)
        {
            // Plays the clip named by the enum member, so the member names must match clip names
            // in the hammer's animation library.
            hammer_SpriteAnimator.Play(state.ToString());
        }
    }
}
