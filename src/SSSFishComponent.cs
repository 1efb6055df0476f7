/*
 * Drives a special fish that shows up to four child markers and plays a long, timed death sequence
 * that kills other fish. Awake caches the four marker children under AnimatedSprite/baozhu, four
 * particle systems and the rotation tween, and subscribes ResetFish to the parent Fish. UpdateMove
 * pauses the fish, plays particles at one marker and applies a new on/off state for the markers.
 * SSSFishDie stores the kill data in fields and starts Play, which hands FishDie to the scene's
 * CoroutineManager. FishDie then moves and rotates the fish, shakes and kills the other fish, and
 * ends with the award wheel and recycling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using Google.Protobuf.Collections;
using System.Timers;

namespace ETHotfix
{
    public class SSSFishComponent : Component
    {
        /// <summary>
        /// Seat of the killing player, set in SSSFishDie and used for every PlayerComponent lookup
        /// during the death sequence.
        /// </summary>
        private EPlayerPosition pos;

        /// <summary>
        /// The four marker children, in the order qinglong, baihu, zhuque, xuanwu; both the
        /// ESssAwardType cast and the server state index select into this order.
        /// </summary>
        private UnityEngine.GameObject[] gameObjects;
        private ParticleSystem drog_zhuzi_particle;
        private ParticleSystem drog_longpan_particle;
        private ParticleSystem die_longpan_particle;
        private ParticleSystem die_bigBoon_particle;
        private TweenRotation tweenRotation;

        /// <summary>
        /// Holds the coroutine most recently started by FishDoMoveY; it is reassigned for each
        /// shaken fish, so it ends up holding the one for the last fish.
        /// </summary>
        private Coroutine moveY;
        private Coroutine fishDoMoveY;

        /// <summary>
        /// Kill data copied from M2C_FishDie in SSSFishDie; FishDie and PlayDie read it seconds
        /// later, so it must be set before Play is started.
        /// </summary>
        private long sumGold;
        private long AwardNoticeId;
        private long KillPlayerId;
        public IList<M_Good_Item> Items;
        private int pb;

        public void Awake()
        {
            gameObjects = new GameObject[4];
            gameObjects[0] = GetParent<Fish>().Transform.Find("AnimatedSprite/baozhu/qinglong").gameObject;
            gameObjects[1] = GetParent<Fish>().Transform.Find("AnimatedSprite/baozhu/baihu").gameObject;
            gameObjects[2] = GetParent<Fish>().Transform.Find("AnimatedSprite/baozhu/zhuque").gameObject;
            gameObjects[3] = GetParent<Fish>().Transform.Find("AnimatedSprite/baozhu/xuanwu").gameObject;

            drog_zhuzi_particle = GetParent<Fish>().Transform.Find("sss_zhuzi_fx").GetComponent<ParticleSystem>();
            drog_longpan_particle = GetParent<Fish>().Transform.Find("sss_longpan_fx").GetComponent<ParticleSystem>();
            die_longpan_particle = GetParent<Fish>().Transform.Find("sss_longpan_bao_fx").GetComponent<ParticleSystem>();
            die_bigBoon_particle = GetParent<Fish>().Transform.Find("sss_feilong_1_fx").GetComponent<ParticleSystem>();

            tweenRotation = GetParent<Fish>().GameObject.GetComponent<TweenRotation>();

            // Removing before adding keeps exactly one ResetFish handler on the Fish even if Awake
            // runs on it more than once.
            GetParent<Fish>()._ResetFish -= ResetFish;
            GetParent<Fish>()._ResetFish += ResetFish;

            GetParent<Fish>().AddComponent<BaseFishComponent_Brid>();
        }

        /// <summary>
        /// Casts the enum straight to an array index, so only values 0 to 3 are valid; a type whose
        /// value is 2 gives the zhuque marker's world position.
        /// </summary>
        public Vector3 GetZhuZiPos(ESssAwardType type)
        {
            return gameObjects[(int)type].transform.position;
        }

        /// <summary>
        /// Entry i shows marker i when it equals 1 and hides it for any other value. The state must
        /// hold at most four entries, and markers past the end of a shorter state keep their
        /// current visibility.
        /// </summary>
        public void UpdateSSSZhuziState(RepeatedField<int> state)
        {
            for(int i=0;i<state.Count;i++)
            {
                gameObjects[i].SetActive(state[i] == 1);
            }
        }

        public void ClearAllZhuzu()
        {
            foreach(var item in gameObjects)
            {
                item.SetActive(false);
            }
        }

        /// <summary>
        /// The coroutine is started on the parent Fish, so it runs on that fish's MonoBehaviour.
        /// </summary>
        public void UpdateMove(int type,RepeatedField<int> state)
        {
            GetParent<Fish>().StartCoroutine(UpdateFishMove(type,state));
        }

        /// <summary>
        /// Timeline: the fish stops at once, and after 0.5 s both particles play at marker `type`.
        /// The marker state is applied at the end of that frame, and after a further 1.1 s rotation
        /// and movement resume, about 1.6 s in all.
        /// </summary>
        public IEnumerator UpdateFishMove(int type, RepeatedField<int> state)
        {
            GetParent<Fish>().GetComponent<FishMoveCompoent>().Pause();
            // Rotation is switched off for the whole pause and switched back on just before
            // movement resumes.
            tweenRotation.enabled = false;
            yield return new WaitForSeconds(0.5f);
            drog_zhuzi_particle.transform.position = gameObjects[type].transform.position;
            drog_zhuzi_particle.Play();
            drog_longpan_particle.Play();
            // The new marker state is applied only after the particles have started, at the end of
            // the same frame.
            yield return new WaitForEndOfFrame();
            UpdateSSSZhuziState(state);
            
            yield return new WaitForSeconds(1.1f);
            tweenRotation.enabled = true;
            GetParent<Fish>().GetComponent<FishMoveCompoent>().Resume();
        }

        public void SSSFishDie(EPlayerPosition pos, List<SpecialFishInfo> fishes, M2C_FishDie info)
        {
            // All markers are hidden before any kill data is stored.
            ClearAllZhuzu();

            this.pos = pos;
            this.sumGold = info.SumGold;
            this.AwardNoticeId = info.AwardNoticeId;
            this.KillPlayerId = info.PlayerId;
            Items = info.Items;
            this.pb = info.Pb1B1;
            // FindAll returns a new list without this fish, matched by FishInstanceID, so the
            // later loops never shake or kill the SSS fish itself; the caller's list is left
            // unchanged.
            fishes = fishes.FindAll((v) => { return v.fish.FishInfo.FishInstanceID != GetParent<Fish>().FishInfo.FishInstanceID; });
            GetParent<Fish>().Stop();
            tweenRotation.enabled = false;
            GetParent<Fish>().StartCoroutine(Play(fishes));
        }
        /// <summary>
        /// Waits one frame, starts FishDie on FishComponent's CoroutineManager, then turns off the
        /// colliders of every listed victim.
        /// </summary>
        IEnumerator Play(List<SpecialFishInfo> fishes)
        {
            yield return null;

            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(FishDie(fishes));
            foreach (SpecialFishInfo item in fishes)
            {
                item.fish.EnableCollider(false);
            }
        }

        /// <summary>
        /// Shakes a transform by yoyo-looping its local Y between the start value and 25 units
        /// lower, with each leg taking 0.08 s. With y = 100 it swings between 100 and 75 until the
        /// tween is killed after 3 s.
        /// </summary>
        public IEnumerator DoMoveY(Transform transform)
        {
            Tweener tween = transform.DOLocalMoveY(transform.localPosition.y - 25, 0.08f).SetLoops(-1, LoopType.Yoyo);
            yield return new WaitForSeconds(3);
            tween.Kill();
        }

        public void ResetFish()
        {
            tweenRotation.enabled = true;
        }

        /// <summary>
        /// Stops every victim that still has FishInfo, but shakes only those whose effectType is 0.
        /// It finishes within a single frame.
        /// </summary>
        IEnumerator FishDoMoveY(List<SpecialFishInfo> fishes)
        {
            foreach (SpecialFishInfo item in fishes)
            {
                if (item.fish.FishInfo != null)
                {
                    item.fish.Stop();
                    if (item.fish.FishInfo.FishBase.effectType == 0)
                    {
                        moveY = GetParent<Fish>().StartCoroutine(DoMoveY(item.fish.Transform));
                    }
                }
            }
            yield return null;
        }

        /// <summary>
        /// Timeline from start: at 0 s the coiling particle and the die sound play. At 1 s the fish
        /// moves to the world origin and rotates over 1 s. At 2.1 s the burst particle plays and
        /// the fish hides. At 4.1 s the victims shake. At 6.1 s items show and the victims die one
        /// per frame. A further 5.5 s (or 3.5 s) passes before the award wheel and recycling.
        /// </summary>
        IEnumerator FishDie(List<SpecialFishInfo> fishes)
        {
            // The particle and the later body rotation use the same Z angle: +90 when IsNeedInvert
            // is set, otherwise -90.
            die_longpan_particle.transform.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.forward * 90 : Vector3.forward * -90;
            die_longpan_particle.Play();

            MusicSoundComponent.Instance.PlaySound("sound_sss_die");
            yield return new WaitForSeconds(1);
            GetParent<Fish>().Transform.DOMove(Vector3.zero, 1);

            GetParent<Fish>().Transform.DORotate(Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.forward * 90 : Vector3.forward * -90, 1);
            MusicSoundComponent.Instance.PlaySound("sound_sss_rotate");
            yield return new WaitForSeconds(1.1f);

            die_bigBoon_particle.Play();
            GetParent<Fish>().HideFish();
            MusicSoundComponent.Instance.PlaySound("sound_sss_chulong");
            yield return new WaitForSeconds(2);
            MusicSoundComponent.Instance.PlaySound("sound_sss_chulong");
            GetParent<Fish>().StartCoroutine(FishDoMoveY(fishes));
            yield return new WaitForSeconds(2);
            if (Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().EffectPos, pos, Items);
            }
            MusicSoundComponent.Instance.PlaySound("sound_sss_baozha");

            // The victim whose FishBase.Id is 20 is kept out of the normal kill loop. After the
            // loop it gets its own JinYingFishDie call, and its presence stretches the final wait
            // from 3.5 s to 5.5 s.
            SpecialFishInfo jinying = null;
            for (int i = 0; i < fishes.Count; i++)
            {
                SpecialFishInfo item = fishes[i];
                if (item.fish.FishInfo != null)
                {
                    if (item.fish.FishInfo.FishBase.Id == 20)
                    {
                        jinying = item;
                        continue;
                    }

                    if (moveY != null)
                    {
                        // Stopping the coroutine leaves its looping tween running, so the shake
                        // tweens on the victim are killed here.
                        GetParent<Fish>().StopCoroutine(moveY);
                    }
                    // Only effectType 0 victims were given shake tweens in FishDoMoveY, so only
                    // their transforms have tweens to kill.
                    if (item.fish.FishInfo.FishBase.effectType == 0)
                    {
                        item.fish.Transform.DOKill();
                    }

                    PlayDie(item);
                    // Yielding once per victim spreads the deaths one frame apart; victims with
                    // null FishInfo are skipped without using a frame.
                    yield return null;
                }
            }

            if (jinying != null)
            {
                jinying.fish.GetComponent<JinyingFishComponent>().JinYingFishDie(pos, jinying.gold, pb);
                yield return new WaitForSeconds(5.5f);
            }
            else
            {
                yield return new WaitForSeconds(3.5f);
            }
            // The award wheel is played for the killer's seat with the total SumGold only after
            // all victims have died and the wait has passed.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.Normal, AwardNoticeId, KillPlayerId);
            GetParent<Fish>().DealyRecycleFish();
            if (fishDoMoveY != null)
            {
                GetParent<Fish>().StopCoroutine(fishDoMoveY);
            }
        }

        /// <summary>
        /// Stops the victim, plays its own die effect and spawns coins at its current position. The
        /// coins use the victim's gold, its coinNum, pb and a coin type derived from KillPlayerId.
        /// It reads FishInfo, so callers only pass victims whose FishInfo is non-null.
        /// </summary>
        void PlayDie(SpecialFishInfo item)
        {
            item.fish.Stop();
            item.fish.PlayDieEffect();
            var fishBase = item.fish.FishInfo.FishBase;

            Vector3 vector3 = item.fish.Transform.position;
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<ShowCoinAndScoreComponent>().PlayForBossKillFish(FishHelper.GetCoinType(KillPlayerId), vector3, pos, item.gold, fishBase.coinNum, pb, ECoinFromType.None);
        }
    }
}
