/*
 * Drives a boss fish's Spine sequence. SpineRun, wired to the fish's _SpineRun event, places the
 * fish at a zombie position and then either plays the entry clip and loops, or joins the loop
 * partway through when FishDelayTime is negative. Either way it ends with an exit clip and a
 * recycle. FishDie hands control to InGameZombieComponent and chains coroutines on the fish:
 * shake, coin bursts, a move to the origin, then one normal hit per NormalFishes entry. A wild
 * round follows only when WildFishes is nonempty, otherwise the miss clip plays, and
 * OnDieStateEvent turns Spine keyframe events into hits, shakes and sounds using the
 * CurrentDieFish those coroutines set.
 */
using System.Collections;
using DG.Tweening;
using ETModel;
using Spine;
using Spine.Unity;
using UnityEngine;
using Event = Spine.Event;

namespace ETHotfix
{
    public class ZombieFishComponent: Component
    {        
        public EPlayerPosition pos;
        private Fish fish;
        private SkeletonAnimation fish_spine;
        private Player player;
        private BaseSpineFishComponent SpineFishComponent;
        private Transform boom_pos;
        private M_Dragon_Fish CurrentDieFish;
        /// <summary>
        /// Seconds of the swim loop already elapsed, taken from a negative FishDelayTime; it
        /// shortens the loop before the exit clip.
        /// </summary>
        private float CurrentDelayTime;

        public void Awake()
        {
            fish=GetParent<Fish>();
            boom_pos = fish.Transform.Find("boom_coin");
            fish_spine = fish.Transform.Find("fish_spine").GetComponent<SkeletonAnimation>();
            fish_spine_MeshRender = fish_spine.gameObject.GetComponent<MeshRenderer>();
            // Draws the Spine mesh 3 above SpineFish_High; PlayDieAnim raises this, and ResetFish
            // restores it.
            fish_spine_MeshRender.sortingOrder= FishSortOrder.SpineFish_High + 3;
            SpineFishComponent=fish.AddComponent<BaseSpineFishComponent>();
            // Removing each handler before adding it keeps a single subscription even if Awake
            // runs again for the same fish.
            fish._ResetFish-=ResetFish; fish._ResetFish+=ResetFish;            
            fish._SpineRun -= SpineRun; fish._SpineRun += SpineRun;
            fish_spine.Initialize(true);
        }

        void ResetFish()
        {
            fish.Transform.localScale=Vector3.one;
            fish_spine.skeleton.SetColor(Color.white);
            SpineFishComponent.Reset(); SpineFishComponent.InitSpine(); CurrentDelayTime = 0;
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 3;
            // isRockOn is cleared so a reused fish starts back in the normal-hit mode.
            isRockOn = false;   
        }

      void SpineRun()
        {
            //进入事件
            fish_spine.AnimationState.Event -= OnDieStateEvent;
            // Removing and re-adding the handler on every SpineRun keeps repeated runs from
            // stacking Spine event subscriptions.
            fish_spine.AnimationState.Event += OnDieStateEvent;
            fish.Transform.localEulerAngles=(Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert?Vector3.forward*180:Vector3.zero);
            // The path id minus 701 is passed as the position argument; for example, path id 703
            // passes 2.
            fish.Transform.position = Game.Scene.GetComponent<FishPositionManagerComponent>().GetZombie_Pos(fish.FishInfo.FishSwim.PathInfo.PathId-701);
            // A FishDelayTime below -1 joins the loop late: -5 gives CurrentDelayTime 5, skips the
            // entry clip and loops for 9.5 s before the exit. At -14.5 or below no loop time
            // remains, so the fish is recycled at once. A value of -1 or above plays the 2 s entry
            // clip first.
            if (fish.FishInfo.FishSwim.FishDelayTime<-1)
            {
                if(fish.FishInfo.FishSwim.FishDelayTime>-14.5f)
                {
                    CurrentDelayTime = fish.FishInfo.FishSwim.FishDelayTime*(-1);
                    SpineFishComponent.Play("swim_guitar_loop", true, 0, 1);
                    fish.EnableCollider(true);
                    fish.StartCoroutine(ShowNext(14.5f-CurrentDelayTime));                    
                }
                else
                {
                    fish.RecycleFish();
                }
            }
            else
            {
                SpineFishComponent.Play("swim_show_in",false,0,1);
                CurrentDelayTime = 0;
                fish.StartCoroutine(Play()); 
            }
        }

        /// <summary>
        /// After the 2 s entry clip the collider turns on and the full 14.5 s loop runs, since
        /// CurrentDelayTime is 0 on this path.
        /// </summary>
        IEnumerator Play()
        {
            yield return new WaitForSeconds(2);
            fish.EnableCollider(true);
            SpineFishComponent.Play("swim_guitar_loop",true,0,1);            
            fish.StartCoroutine(ShowNext(14.5f-CurrentDelayTime));
        }

        /// <summary>
        /// The collider goes off as the exit clip starts, so the fish takes no hits while leaving;
        /// it is recycled 2.6 s later.
        /// </summary>
        IEnumerator ShowNext(float time)
        {
            yield return new WaitForSeconds(time);
            SpineFishComponent.Play("swim_show_out",false,0,1);
            fish.EnableCollider(false);    
            yield return new WaitForSeconds(2.6f);
            fish.RecycleFish();         
        }

        M2C_FishDie fishDie_Info;
        /// <summary>
        /// Stops the fish's running coroutines first, so the swim-phase timers do not go on into
        /// the death sequence.
        /// </summary>
        public void FishDie(EPlayerPosition pos,M2C_FishDie info)
        {
            MusicSoundComponent.Instance.PlaySound("sound_st_dead");
            fishDie_Info = info;
            this.pos = pos;
            fish.StopAllCoroutines();
            fish_spine.skeleton.SetColor(Color.white);
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            // Only the local player loses firing and in-game input; for other players only the
            // block flag and the cannon effect are set.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(false);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);                
            }
            player.InfoInGameUser.isBossGameBlockState = true;
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(true);
            // InGameZombieComponent receives this component and the die info, and later receives
            // the Play, PlayHit, RockOn, Miss and StopLight calls.
            Game.Scene.GetComponent<InGameZombieComponent>().Init(pos,fishDie_Info,this);
            SpineFishComponent.Pause();
            fish.Stop();
            fish.StartCoroutine(PlayDieAnim());
           
        }

        private MeshRenderer fish_spine_MeshRender;
        /// <summary>
        /// Timeline: a 1.5 s shake, then coin bursts and a camera shake, a 1 s pause, then StartDie
        /// moves the fish to its parent's origin over 0.5 s before the hit loop.
        /// </summary>
        IEnumerator PlayDieAnim()
        {
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFishDie+3;
            fish.Transform.DOShakePosition(1.5f, new Vector3(12f,5f,0f),18, 5f);
            yield return new WaitForSeconds(1.5f);
            PlayBoom();
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die);
            yield return new WaitForSeconds(1);
            fish.StartCoroutine(StartDie());
        }

        void PlayBoom()
        {
            // One coin burst plays at the world position of each child of boom_coin.
            for (int i = 0; i < boom_pos.childCount; i++)
            {
                Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.GetChild(i).position);
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom");
        }

        IEnumerator StartDie()
        {
            fish.Transform.DOLocalMove(Vector3.zero,0.5f);
            yield return new WaitForSeconds(0.5f);
            fish.StartCoroutine(PlayNoraml());
        }

        bool isRockOn;

        /// <summary>
        /// Each NormalFishes entry stays CurrentDieFish for 3.767 s, and "kill" events from the
        /// looping clip during that time hit that entry's fishes. Example: three entries keep the
        /// loop going for about 11.3 s.
        /// </summary>
        IEnumerator PlayNoraml()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_st_fight");            
            SpineFishComponent.Play("normal_guitar_hit",true,0,1);           
            for(int i = 0; i < fishDie_Info.Dragon.NormalFishes.count; i++)
            {
                CurrentDieFish = fishDie_Info.Dragon.NormalFishes[i];                
                yield return new WaitForSeconds(3.767f);
            }
            if (fishDie_Info.Dragon.WildFishes.count>0)
            {
                // With isRockOn set, a "kill" event in this once-played clip calls RockOn instead
                // of a normal hit; with no wild fishes the miss path runs right away.
                isRockOn = true;
                SpineFishComponent.Play("normal_guitar_hit", false, 0, 1);
            }
            else
            {
                fish.StartCoroutine(PlayMiss());
            }
        }               

        /// <summary>
        /// Same pattern for wild fishes: a 1.467 s intro, then 2.5 s per WildFishes entry, each
        /// with a delayed sound chosen by its index, then PlayOver.
        /// </summary>
        IEnumerator PlayAwake()
        {
            SpineFishComponent.Play("power_guitar_1",false,0,1);
            yield return new WaitForSeconds(1.467f);
            SpineFishComponent.Play("power_guitar_2", true,0,1);
            for(int i=0;i< fishDie_Info.Dragon.WildFishes.count; i++)
            {
                fish.StartCoroutine(DelayPlayMusic(i));
                CurrentDieFish = fishDie_Info.Dragon.WildFishes[i];
                yield return new WaitForSeconds(2.5f);
            }
            fish.StartCoroutine(PlayOver());
        }
        
        /// <summary>
        /// Reached from OnDieStateEvent. After 1.9667 s PlayBig scales the fish to 1.45 over 0.34
        /// s, then starts PlayAwake.
        /// </summary>
        void RockOn()
        {
            Game.Scene.GetComponent<InGameZombieComponent>().RockOn();
            MusicSoundComponent.Instance.PlaySound("sound_st_power_show");
            MusicSoundComponent.Instance.PlaySound("sound_st_power_rockon");
            fish.StartCoroutine(PlayBig());
        }

        IEnumerator PlayBig()
        {
            yield return new WaitForSeconds(1.9667f);
            fish.Transform.DOScale(1.45f, 0.34f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.34f);
            fish.StartCoroutine(PlayAwake());
        }

        IEnumerator PlayOver()
        {            
            fish_spine.Initialize(true);
            // The event handler is attached again after Initialize, so power_guitar_end events
            // still reach OnDieStateEvent.
            fish_spine.AnimationState.Event -= OnDieStateEvent; fish_spine.AnimationState.Event += OnDieStateEvent;
            SpineFishComponent.Play("power_guitar_end",false,0,1);     
            yield return new WaitForSeconds(3f);
            Game.Scene.GetComponent<InGameZombieComponent>().HitDisable();
            yield return new WaitForSeconds(2.667f);
            // Fades skeleton alpha from 1 to 0 over 0.5 s, and the following wait matches the fade
            // before recycling.
            DOTween.To(() => 1, (value) => {fish_spine.Skeleton.A=value;}, 0, 0.5f);
            yield return new WaitForSeconds(0.5f);
            Game.Scene.GetComponent<InGameZombieComponent>().StopLight_2();
            fish.RecycleFish();
        }
       
        /// <summary>
        /// Miss ending: a 5.2 s miss clip, a 0.5 s fade, then StopLight_1, where the wild ending
        /// uses StopLight_2.
        /// </summary>
        IEnumerator PlayMiss()
        {
            SpineFishComponent.Play("miss", false, 0, 1);
            yield return new WaitForSeconds(5.2f);
            DOTween.To(() => 1, (value) => { fish_spine.Skeleton.A = value; }, 0, 0.5f);
            yield return new WaitForSeconds(0.5f);
            Game.Scene.GetComponent<InGameZombieComponent>().StopLight_1();
            fish.RecycleFish();
        }
        
        /// <summary>
        /// Index buckets: 0–1 play the first sound, 2–3 the second, 4–5 the third, 6–7 the fourth
        /// and 8 or more the fifth, so index 5 plays the third. Each plays 0.5 s after its wild
        /// entry starts.
        /// </summary>
        IEnumerator DelayPlayMusic(int Times)
        {
            yield return new WaitForSeconds(0.5f);
            if (Times < 2)
            {
                MusicSoundComponent.Instance.PlaySound("sound_st_power_guitar_01");
            }
            else if (Times < 4)
            {
                MusicSoundComponent.Instance.PlaySound("sound_st_power_guitar_02");
            }
            else if (Times < 6)
            {
                MusicSoundComponent.Instance.PlaySound("sound_st_power_guitar_03");
            }
            else if (Times < 8)
            {
                MusicSoundComponent.Instance.PlaySound("sound_st_power_guitar_04");
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_st_power_guitar_05");
            }

            
        }

        /// <summary>
        /// Events are dispatched by clip name, then by event name; events from clips not listed
        /// here are ignored.
        /// </summary>
        public void OnDieStateEvent(Spine.TrackEntry track, Event _event)
        {
            if(track.Animation.Name == "normal_guitar_hit")
            {
                if(_event.Data.Name == "kill")
                {
                    if (isRockOn)
                    {
                        RockOn();
                    }
                    else
                    {
                        Game.Scene.GetComponent<InGameZombieComponent>().Play(CurrentDieFish.Fishes);
                    }

                }
                if(_event.Data.Name == "voice_random")
                {
                    // Range(10, 50) with ints returns 10 to 49, so dividing by 10 gives a suffix
                    // from 1 to 4 with equal odds; 37 gives "sound_st_voice_03".
                    int Random_Value = UnityEngine.Random.Range(10, 50);
                    MusicSoundComponent.Instance.PlaySound("sound_st_voice_0" + (Random_Value / 10).ToString());
                }
                if(_event.Data.Name == "voice")
                {
                    MusicSoundComponent.Instance.PlaySound("sound_st_guitar_fight");
                }
                if(_event.Data.Name == "event_shake")
                {
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit);
                }
            }
            if (track.Animation.Name == "miss")
            {
                if (_event.Data.Name == "voice_random")
                {
                    int Random_Value = UnityEngine.Random.Range(10, 50);
                    MusicSoundComponent.Instance.PlaySound("sound_st_voice_0" + (Random_Value / 10).ToString());
                }
                if(_event.Data.Name == "juexingshibai")
                {
                    Game.Scene.GetComponent<InGameZombieComponent>().Miss();
                    MusicSoundComponent.Instance.PlaySound("sound_st_miss");
                }
            }

            if (track.Animation.Name == "power_guitar_2")
            {
                if (_event.Data.Name == "kill")
                {
                    // Power hits call PlayHit with the current wild entry's fishes and always
                    // shake the camera.
                    Game.Scene.GetComponent<InGameZombieComponent>().PlayHit(CurrentDieFish.Fishes);
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit);

                }
                if (_event.Data.Name == "voice_random")
                {
                    int Random_Value = UnityEngine.Random.Range(10, 50);
                    MusicSoundComponent.Instance.PlaySound("sound_st_voice_0" + (Random_Value / 10).ToString());
                }
            }

            if(track.Animation.Name == "swim_show_in")
            {
                if (_event.Data.Name == "voice")
                {
                    MusicSoundComponent.Instance.PlaySound("sound_st_appear");
                }
            }
            if (track.Animation.Name == "swim_show_out")
            {
                if (_event.Data.Name == "voice")
                {
                    MusicSoundComponent.Instance.PlaySound("sound_st_appear");
                }
            }

            if(track.Animation.Name == "power_guitar_1"){
                if(_event.Data.Name == "voice")
                {
                    MusicSoundComponent.Instance.PlaySound("sound_st_voice_keeprocking");
                }
            }
            if(track.Animation.Name == "power_guitar_end"){
                if (_event.Data.Name == "voice")
                {
                    MusicSoundComponent.Instance.PlaySound("sound_st_you_rock");
                    MusicSoundComponent.Instance.PlayMusic("bg_st_power_fight_end");
                }
            }
            


        }

        /// <summary>
        /// Stops every sequence coroutine and recycles at once, skipping the fade and the StopLight
        /// calls.
        /// </summary>
        public void OtherPlayLeave()
        {
            fish.StopAllCoroutines();
            fish.RecycleFish();
        }

    }
}
