/*
 * Runs a pooled "broach" special bullet and the pool that hands it out. Play launches the bullet
 * from a player's start position. A coroutine then moves it every frame and bounces it off the
 * shared Boundry rectangle; on each bounce it turns the bullet, drops a tail effect and shakes the
 * camera. Hits passed to TriggerFishCallBack kill one clone fish per time window until
 * info.Dragon.NormalFishes[0].Fishes.count kills are scored. At the next bounce the bullet
 * switches to its final cannon, explodes, kills nearby fish worth no more than the gold already
 * won, and returns itself to SpecialBulletComponent. That component keeps one queue of idle
 * instances per effect type and loads new ones from the asset bundle when a queue is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// One broach bullet GameObject and its flight state. SpecialBulletComponent creates it, Play
    /// starts a flight, and Recycle (through Reset) parks it again for reuse.
    /// </summary>
    [HideInHierarchy]
    public class Bullet_BroachComponent : Entity
    {
        private Transform trans;
        /// <summary>
        /// Shared by every instance. _Update reads it as a local-space rectangle: x is the left
        /// edge, y the bottom, z the right and w the top. It must be set before any bullet flies.
        /// </summary>
        public static Vector4 Boundry { get; set; }
        /// <summary>
        /// 特殊鱼 炮台
        /// </summary>
        private GameObject cannon_normal;
        /// <summary>
        /// Shown only between SwitchFinalState and the explosion, which hides it again.
        /// </summary>
        private GameObject cannon_final;

        private UISpriteAnimation spriteAnimation_normal;
        private UISpriteAnimation spriteAnimation_final;

        /// <summary>
        /// The pool this bullet belongs to; both the final coroutine and OtherPlayerLeave return
        /// the bullet to it.
        /// </summary>
        private SpecialBulletComponent BroachBulletComponent;

        /// <summary>
        /// Normal while bouncing and collecting kills. Final after SwitchFinalState, which stops
        /// the turn, tail and hit effects in _Update and makes IsEffective false.
        /// </summary>
        private E_BroachBullet_State state;
        private TweenRotation tweenRotation;
        private CoroutineManager coroutineManager;
        /// <summary>
        /// Set by each Play. It supplies the number of kills (Dragon.NormalFishes[0].Fishes.count)
        /// and the Pb1B1 multiplier used in every gold value.
        /// </summary>
        private M2C_FishDie info;
        private Hw_ZhuanPanItem ZhuanPanItem;

        /// <summary>
        /// Index of the kill currently allowed, from 0 to count-1. TriggerFishCallBack advances it
        /// only while it is below count-1.
        /// </summary>
        private int CurrentIndex;

        private Player player;

        /// <summary>
        /// Seconds (7, 8 or 9) picked by Play; only used to derive IntervalTime.
        /// </summary>
        private int DurationTime;

        /// <summary>
        /// Opened by CountDown and closed by each accepted hit, so at most one clone fish is killed
        /// per window.
        /// </summary>
        private bool isCanCreateCoin;

        private float IntervalTime;

        /// <summary>
        /// Gold of the clone fish killed so far, added 3.4 s after each kill. It caps the payout of
        /// the final explosion.
        /// </summary>
        private long currentGold;

        private List<Fish> list;

        /// <summary>
        /// Direction seen at the last bounce. Neither Reset nor Play clears it, so a new flight
        /// runs the bounce block on its first frame only when its start direction differs from the
        /// stored one.
        /// </summary>
        private Vector3 last_dir;
        /// <summary>
        /// Running total left by the last CalcFinalFishs call, including the fish that ended the
        /// scan.
        /// </summary>
        private long gold_1;

        /// <summary>
        /// Null while the bullet is pooled (Reset clears it) and set by Play. The caller's instance
        /// is stored, so bounces and the final speed change write into it.
        /// </summary>
        public InfoBroachBulletMove MoveInfo { get; protected set; }
        public EPlayerPosition PlayerPos { get { return MoveInfo.StartPlayerPos; } }
        /// <summary>
        /// The prefab must have children named "cannon_normal" and "cannon_final" with
        /// UISpriteAnimation, plus a TweenRotation on the final one. The CoroutineManager is added
        /// here so every coroutine of this bullet runs on it and Reset can stop them all at once.
        /// </summary>
        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;

            cannon_normal = trans.Find("cannon_normal").gameObject;
            cannon_final = trans.Find("cannon_final").gameObject;

            spriteAnimation_normal = cannon_normal.GetComponent<UISpriteAnimation>();
            spriteAnimation_final = cannon_final.GetComponent<UISpriteAnimation>();

            BroachBulletComponent = Game.Scene.GetComponent<SpecialBulletComponent>();
            tweenRotation = cannon_final.GetComponent<TweenRotation>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            this.AddComponent<BroachBulletTriggerComponent>();
        }

        public Transform Transform { get
            {
                return trans;
            }
        }
        public Vector3 LocalPosition { get { return trans.localPosition; } }
        public Vector3 LocalEulerAngles { get { return trans.localEulerAngles; } }

        /// <summary>
        /// Parks a newly created bullet during pool prewarm: off screen at 6000 and inactive. No
        /// flight state exists yet to clear.
        /// </summary>
        public void Init()
        {
            trans.localPosition = Vector3.one * 6000;
            spriteAnimation_normal.ResetToBeginning();
            spriteAnimation_final.ResetToBeginning();
            GameObject.SetActive(false);
        }
        /// <summary>
        /// Called by Recycle. Stopping all coroutines ends _Update, CountDown, DelayBoom and any
        /// CreateCloneFish still waiting, whose gold is then never added. Cannon visibility is left
        /// as it is because Play sets it again.
        /// </summary>
        public void Reset()
        {
            trans.localPosition = Vector3.one * 5000;
            MoveInfo = null;
            IsEnoughCondition = false;
            spriteAnimation_normal.ResetToBeginning();
            state = E_BroachBullet_State.Normal;
            tweenRotation.ResetToBeginning();
            CurrentIndex = 0;
            isCanCreateCoin = false;
            IsEnoughFinalCondition = false;
            coroutineManager.StopAllCoroutines();
            GameObject.SetActive(false);
        }
        /// <summary>
        /// info.Dragon.NormalFishes[0] must exist. The player at StartPlayerPos must be found,
        /// because every kill later reads player.PlayerPosition.
        /// </summary>
        public void Play(InfoBroachBulletMove bulletMoveInfo,Hw_ZhuanPanItem zhuanPan, M2C_FishDie info)
        {
            // The integer Range excludes its maximum, so this yields 7, 8 or 9.
            DurationTime = UnityEngine.Random.Range(7, 10);
            this.info = info;
            this.ZhuanPanItem = zhuanPan;
            list = new List<Fish>();
            currentGold = 0;
            // Spreads the kills over the flight. For example, DurationTime 8 and count 6 give 9 /
            // 6 = 1.5 s between kill windows.
            IntervalTime = (float)(DurationTime + 1) / info.Dragon.NormalFishes[0].Fishes.count;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(bulletMoveInfo.StartPlayerPos);
            IsEnoughCondition = false;
            IsOverTime = false;
            state = E_BroachBullet_State.Normal;
            cannon_normal.SetActive(true);
            cannon_final.SetActive(false);
            MoveInfo = bulletMoveInfo;
            trans.localPosition = MoveInfo.StartLocalPos;
            // Rotates the sprite's up axis onto Dir, with the sign taken from Dir.x. Dir (1,0,0)
            // gives an angle of 90 and Vector3.back * 90, a z rotation of -90, so the sprite
            // points right. Dir (-1,0,0) gives +90. _Update repeats this formula on each bounce.
            trans.localEulerAngles = (MoveInfo.Dir.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, MoveInfo.Dir);
            spriteAnimation_normal.ResetToBeginning();
            spriteAnimation_normal.Play();
            GameObject.SetActive(true);

            // The first kill window opens one second after launch.
            coroutineManager.StartCoroutine(CountDown(1));

            // Runs until the explosion breaks its loop or Reset stops it.
            coroutineManager.StartCoroutine(_Update());

            
        }

        /// <summary>
        /// Called from _Update at the first bounce after the last kill is scored. Speed stays at
        /// 800 for the rest of the flight, and DelayBoom starts the explosion timers.
        /// </summary>
        public void SwitchFinalState()
        {
            state = E_BroachBullet_State.Final;
            tweenRotation.PlayForward();
            cannon_normal.SetActive(false);
            cannon_final.SetActive(true);
            spriteAnimation_final.ResetToBeginning();
            spriteAnimation_final.Play();
            MoveInfo.Speed = 800; 
            coroutineManager.StartCoroutine(DelayBoom());
        }

        /// <summary>
        /// Timeline: after 1.8 s the bullet may explode once it is inside the central box checked
        /// in _Update; at 3.8 s it explodes wherever it is.
        /// </summary>
        IEnumerator DelayBoom()
        {
            yield return new WaitForSeconds(1.8f);

            IsEnoughFinalCondition = true;

            yield return new WaitForSeconds(2);

            //超时直接爆炸
            IsOverTime = true;
        }

        /// <summary>
        /// 固定的播放爆炸特效-不努力转动判定
        /// </summary>
        /// <param name="pos"></param>
        void CreateBoom(Vector3 pos)
        {
            // Clears both triggers before the effects play; _Update breaks out right after this
            // call returns.
            IsEnoughFinalCondition = false;
            IsOverTime = false;
            MusicSoundComponent.Instance.StopLoopSound("sound_hw_broach_crazy");
            MusicSoundComponent.Instance.PlaySound("sound_hw_broach_boom");
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BombCrab_Bullet_Random_1, 0.8f);

            // The effect is placed at the local position, while pos, a world position, goes to the
            // fish search below.
            Game.Scene.GetComponent<SpecialBulletComponent>().GetBoom().Play(MoveInfo.StartPlayerPos, LocalPosition);

            //炮台从场景中隐藏消失
            cannon_final.SetActive(false);

            // The bullet stays active but invisible until this coroutine recycles it.
            coroutineManager.StartCoroutine(CreateFinalCloneFish(pos));
        }
        /// <summary>
        /// Range(0,100) returns 0 to 99, so the sound plays on 70 of 100 values. With count 3,
        /// three accepted hits kill at indices 0, 1 and 2. After the third no new window opens, and
        /// later hits only play the sound.
        /// </summary>
        public void TriggerFishCallBack(long instanceId)
        {
            if(UnityEngine.Random.Range(0,100)>=30)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_broach_hit_fish");
            }
            if (isCanCreateCoin && CurrentIndex < info.Dragon.NormalFishes[0].Fishes.count)
            {
                isCanCreateCoin = false;
                // StartCoroutine runs CreateCloneFish up to its first yield right away, so its
                // strikeIndex captures CurrentIndex before the increment below.
                coroutineManager.StartCoroutine(CreateCloneFish(instanceId));
                // The last kill starts no countdown, so isCanCreateCoin stays false from then on.
                if (CurrentIndex < info.Dragon.NormalFishes[0].Fishes.count - 1)
                {
                    CurrentIndex++;
                    coroutineManager.StartCoroutine(CountDown(IntervalTime));
                }
            }
        }

        /// <summary>
        /// Gold is the config rate times info.Pb1B1; for example, rate 20 and Pb1B1 10 give 200.
        /// FishDie runs at once, but the wheel score and currentGold grow only after 3.4 s.
        /// </summary>
        IEnumerator CreateCloneFish(long instanceId)
        {
            Fish fish = Game.Scene.GetComponent<FishComponent>().GetCloneFish(instanceId);
            int strikeIndex = CurrentIndex;
            if (fish.FishInfo != null)
            {
                long fish_gold = (Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(FishHwConfig), (int)fish.FishInfo.FishBase.Id) as FishHwConfig).rate * info.Pb1B1;
                (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, fish_gold, true);
                yield return new WaitForSeconds(3.4f);
                if (this.ZhuanPanItem!=null)
                {
                    this.ZhuanPanItem.AddScore(fish_gold);
                }
                currentGold += fish_gold;
                // Only the coroutine of the last kill sets this, after its delay and only when
                // that clone fish has FishInfo. The switch to the final state waits for the next
                // bounce after that.
                if (strikeIndex == info.Dragon.NormalFishes[0].Fishes.count - 1)
                {
                    IsEnoughCondition = true;
                }
            }
        }

        /// <summary>
        /// Opens the next kill window after the given seconds.
        /// </summary>
        IEnumerator CountDown(float time)
        {
            yield return new WaitForSeconds(time);

            isCanCreateCoin = true;
        }

        /// <summary>
        /// Runs one second after the explosion. It kills the selected fish, waits 3.4 s, sends the
        /// wheel its closing call, then recycles the bullet. Recycle must come last because Reset
        /// stops every coroutine on this object, including this one.
        /// </summary>
        IEnumerator CreateFinalCloneFish(Vector3 pos)
        {
            yield return new WaitForSeconds(1);

            List<Fish> listCache = new List<Fish>();
            // Copies the fish returned for the explosion's world position and the value 300 into a
            // fresh list.
            listCache.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsByPanXie(pos, 300));

            // Trims list to a prefix whose running payout stays within currentGold. Only the
            // trimmed fish pay out below.
            list = listCache.FindAll(f => f.FishInfo != null);
            CalcFinalFishs(currentGold, 15);
            listCache = list;

            for (int i = 0; i < listCache.Count; i++)
            {
                if (listCache[i].FishInfo != null)
                {
                    // Looks up the clone by the instance ID of each selected fish.
                    Fish fish = Game.Scene.GetComponent<FishComponent>().GetCloneFish(listCache[i].FishInfo.FishInstanceID);
                    long fish_gold = (Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(FishHwConfig), (int)listCache[i].FishInfo.FishBase.Id) as FishHwConfig).rate * info.Pb1B1;
                    (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, fish_gold, true);
                }
            }

            yield return new WaitForSeconds(3.4f);

            if (this.ZhuanPanItem != null)
            {
                this.ZhuanPanItem.AddScore(0,true, true);
            }

            BroachBulletComponent.Recycle(this);
        }


        /// <summary>
        /// Keeps fish in order while the running total stays at or below currentGold. The fish that
        /// pushes the total over is dropped and ends the scan. Example: currentGold 500 with fish
        /// worth 200, 200 and 200 keeps two fish and leaves gold_1 at 600. The count test runs
        /// before each add, so up to maxCount + 1 fish stay (16 for 15). With currentGold 0 and
        /// fish of positive value, none stay.
        /// </summary>
        void CalcFinalFishs(long currentGold,int maxCount)
        {
            gold_1 = 0;
            List<Fish> fish_list = new List<Fish>();
            for (int i = 0; i < list.Count; i++)
            {
                gold_1 += (Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate*info.Pb1B1;
                if (gold_1 > currentGold) 
                {
                    break; 
                }
                if (fish_list.Count >maxCount)
                {
                    break;
                }
                fish_list.Add(list[i]);
            }
            list = fish_list;
        }


        /// <summary>
        /// Takes a pooled tail effect and plays it at the current position and rotation, heading
        /// along the new direction.
        /// </summary>
        void CreateTail(Vector3 dir)
        {
            Game.Scene.GetComponent<SpecialBulletComponent>().GetTail().Play(trans.localPosition, trans.localEulerAngles, dir);
        }
        /// <summary>
        /// Moves the bullet once per frame. Only one edge is tested per frame (else-if). Each
        /// bounce forces the matching component to point inward rather than negating it, so a
        /// bullet still beyond the edge keeps heading back instead of flipping every frame. For
        /// example, x below the left edge with Dir.x -0.6 becomes +0.6.
        /// </summary>
        IEnumerator _Update()
        {
            while (true)
            {
                var cache = trans.localPosition;
                var cache_dir = MoveInfo.Dir;
                if (cache.x < Boundry.x)
                {
                    cache_dir.x = Mathf.Abs(cache_dir.x);
                    MoveInfo.Dir = cache_dir;
                }
                else if (cache.x > Boundry.z)
                {
                    cache_dir.x = -Mathf.Abs(cache_dir.x);
                    MoveInfo.Dir = cache_dir;
                }
                else if (cache.y < Boundry.y)
                {
                    cache_dir.y = Mathf.Abs(cache_dir.y);
                    MoveInfo.Dir = cache_dir;
                }
                else if (cache.y > Boundry.w)
                {
                    cache_dir.y = -Mathf.Abs(cache_dir.y);
                    MoveInfo.Dir = cache_dir;
                }

                // Dir changes only at a bounce, so this block runs once per bounce.
                if(last_dir!=MoveInfo.Dir)
                {
                    last_dir = MoveInfo.Dir;
                    // The switch is tested before the Normal-state block, so the bounce that
                    // triggers it draws no tail or hit effects.
                    if (IsEnoughCondition && state == E_BroachBullet_State.Normal)
                    {
                        SwitchFinalState();
                    }

                    if (state == E_BroachBullet_State.Normal)
                    {
                        trans.localEulerAngles = (cache_dir.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, cache_dir);
                        CreateTail(MoveInfo.Dir);

                        PlayHit();
                    }
                }

                // Uses the possibly flipped direction; Speed is in local units per second.
                trans.localPosition = cache + cache_dir * MoveInfo.Speed * Time.deltaTime;

                //检测落点
                if ((IsEnoughFinalCondition &&trans.localPosition.x>= -400 && trans.localPosition.x<=400&& trans.localPosition.y>=-250&&trans.localPosition.y<=250) || IsOverTime)
                {
                    // The box test above uses local coordinates, but the fish search gets the
                    // world position. The break ends movement, so the bullet stays where it
                    // exploded until it is recycled.
                    CreateBoom(trans.position);
                    break;
                }

                yield return null;
            }
        }

        /// <summary>
        /// Picks one of the three camera shakes from Range(0,3), which returns 0, 1 or 2, and plays
        /// the screen hit sound for 50 of 100 values.
        /// </summary>
        private void PlayHit()
        {
            switch(UnityEngine.Random.Range(0,3))
            {
                case 0:
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BroachBullet_Random_1, 0.8f);
                    break;
                case 1:
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BroachBullet_Random_2, 0.8f);
                    break;
                case 2:
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BroachBullet_Random_3, 0.8f);
                    break;
                default:
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BroachBullet_Random_1, 0.8f);
                    break;
            }
            if(UnityEngine.Random.Range(0,100)>=50)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_broach_hit_screen");
            }
        }

        /// <summary>
        /// True only during a flight in the Normal state.
        /// </summary>
        public bool IsEffective { get { return MoveInfo != null && state != E_BroachBullet_State.Final; } }
        /// <summary>
        /// Set by the last kill's CreateCloneFish and read by _Update at the next bounce.
        /// </summary>
        public bool IsEnoughCondition { get; set; }
        /// <summary>
        /// Set by DelayBoom 1.8 s after the switch; it allows the central-box explosion.
        /// </summary>
        public bool IsEnoughFinalCondition { get; set; }
        /// <summary>
        /// Set by DelayBoom 2 s later; it forces the explosion regardless of position.
        /// </summary>
        public bool IsOverTime { get; set; }

        /// <summary>
        /// Recycles only active bullets fired from pos. PlayerPos reads MoveInfo, so it needs a
        /// bullet that has been played.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if(this.PlayerPos == pos && GameObject.activeSelf)
            {
                BroachBulletComponent.Recycle(this);
            }
        }
    }
    /// <summary>
    /// Mutable flight data shared by reference with the bullet. Dir is rewritten at bounces and
    /// Speed at the final switch.
    /// </summary>
    public class InfoBroachBulletMove
    {
        public float Speed { get; set; }
        public Vector3 Dir { get; set; }
        public Vector3 StartLocalPos { get; set; }
        public EPlayerPosition StartPlayerPos { get; set; }
        public bool IsOtherPlayer;
    }


    /// <summary>
    /// Forwards the awake event. It must run before Init or any Get, since creation parents new
    /// objects under the cached BulletPool.
    /// </summary>
    [ObjectSystem]
    public class SpecialBulletComponentAwakeSystem : AwakeSystem<SpecialBulletComponent>
    {
        public override void Awake(SpecialBulletComponent self)
        {
            self.Awake();
        }
    }


    /// <summary>
    /// Pools every special bullet effect. There is one queue of idle objects per type, plus active
    /// lists for broach bullets and bomb crab items so OtherPlayerLeave can reach them.
    /// </summary>
    public class SpecialBulletComponent : Component
    {
        FishPrefabManagerComponent fishPrefabManagerComponent;

        public void Awake()
        {
            fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent>();
        }

        /// <summary>
        /// Prewarms one instance of each type, and three tails since each bounce takes one. Each is
        /// parked by its Init or Reset before first use.
        /// </summary>
        public void Init()
        {
            Bullet_BroachComponent bullet = CreateBullet();
            cached_bullet_queue.Enqueue(bullet);
            bullet.Init();

            BroachBullet_Fly_ItemComponent bulletFlyItem = CreateFlyItem();
            cached_flyItem_queue.Enqueue(bulletFlyItem);
            bulletFlyItem.Reset();

            BroachBullet_HitComponent bullet_hit= CreateHit();
            cached_hit_queue.Enqueue(bullet_hit);
            bullet_hit.Init();

            BroachBullet_TailComponent bullet_tail = CreateTail();
            cached_tail_queue.Enqueue(bullet_tail);
            bullet_tail.Init();

            bullet_tail = CreateTail();
            cached_tail_queue.Enqueue(bullet_tail);
            bullet_tail.Init();

            bullet_tail = CreateTail();
            cached_tail_queue.Enqueue(bullet_tail);
            bullet_tail.Init();

            BroachBullet_BoomComponent bullet_boom = CreateBoom();
            bullet_boom.Init();
            cached_boom_queue.Enqueue(bullet_boom);

            DianCiBullet_Fly_ItemComponent dianCiItem = CreateDianCiBullet();
            dianCiItem.Reset();
            cached_dianCi_bullet_queue.Enqueue(dianCiItem);

            BombCrab_ItemComponent bombCrabItem = GreateBombCrabItem();
            bombCrabItem.Init();
            cached_bombcrab_item_queue.Enqueue(bombCrabItem);

            BombCrab_BoomComponent bombCrabBoom = GreateBombCrabBoom();
            bombCrabBoom.Init();
            cached_bombcard_boom_queue.Enqueue(bombCrabBoom);
        }

        /// <summary>
        /// Idle objects, handed out first-in first-out by the Get methods.
        /// </summary>
        readonly Queue<Bullet_BroachComponent> cached_bullet_queue = new Queue<Bullet_BroachComponent>();
        readonly Queue<BroachBullet_Fly_ItemComponent> cached_flyItem_queue = new Queue<BroachBullet_Fly_ItemComponent>();
        readonly Queue<BroachBullet_HitComponent> cached_hit_queue = new Queue<BroachBullet_HitComponent>();
        readonly Queue<BroachBullet_TailComponent> cached_tail_queue = new Queue<BroachBullet_TailComponent>();
        readonly Queue<BroachBullet_BoomComponent> cached_boom_queue = new Queue<BroachBullet_BoomComponent>();
        readonly Queue<DianCiBullet_Fly_ItemComponent> cached_dianCi_bullet_queue = new Queue<DianCiBullet_Fly_ItemComponent>();
        readonly Queue<BombCrab_ItemComponent> cached_bombcrab_item_queue = new Queue<BombCrab_ItemComponent>();
        readonly Queue<BombCrab_BoomComponent> cached_bombcard_boom_queue = new Queue<BombCrab_BoomComponent>();

        /// <summary>
        /// Only these two types are tracked while in use; the others are forgotten until their
        /// Recycle queues them again.
        /// </summary>
        readonly List<Bullet_BroachComponent> current_bullet_queue = new List<Bullet_BroachComponent>();
        readonly List<BombCrab_ItemComponent> current_bombcrab_item_queue = new List<BombCrab_ItemComponent>();


        #region Bullet_Broach
        /// <summary>
        /// Reuses an idle bullet if there is one. Only a successfully created or reused bullet is
        /// added to the active list.
        /// </summary>
        public Bullet_BroachComponent GetBullet()
        {
            Bullet_BroachComponent bullet;
            if (cached_bullet_queue.Count > 0)
            {
                bullet = cached_bullet_queue.Dequeue();
            }
            else
            {
                bullet = CreateBullet();
                if (bullet == null)
                {
                    return null;
                }
            }
            current_bullet_queue.Add(bullet);
            return bullet;
        }

        /// <summary>
        /// Returns null when the asset is not loaded; GetBullet then returns it without adding it to
        /// the active list.
        /// </summary>
        private Bullet_BroachComponent CreateBullet()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "Bullet_Broach", out UnityEngine.Object t))
            {
                // New objects are parked at 6000 under BulletPool with no rotation.
                return ComponentFactory.Create<Bullet_BroachComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        /// <summary>
        /// Queues the bullet, drops it from the active list, then parks it. Nothing checks for an
        /// object already queued, so each Get must be matched by one Recycle.
        /// </summary>
        public void Recycle(Bullet_BroachComponent bullet)
        {

            if (bullet != null)
            {
                cached_bullet_queue.Enqueue(bullet);
                current_bullet_queue.Remove(bullet);
                bullet.Reset();
            }
        }
        #endregion

        #region BroachBullet_Fly_Item

        public BroachBullet_Fly_ItemComponent GetFlyItem()
        {
            if (cached_flyItem_queue.Count > 0)
            {
                return cached_flyItem_queue.Dequeue();
            }
            return CreateFlyItem();
        }

        private BroachBullet_Fly_ItemComponent CreateFlyItem()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "BroachBullet_Fly_Item", out UnityEngine.Object t))
            {
                return ComponentFactory.Create<BroachBullet_Fly_ItemComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        public void Recycle(BroachBullet_Fly_ItemComponent bullet)
        {
            if (bullet != null)
            {
                cached_flyItem_queue.Enqueue(bullet);
                bullet.Reset();
            }
        }
        #endregion

        #region BroachBullet_Hit

        public BroachBullet_HitComponent GetHit()
        {
            if (cached_hit_queue.Count > 0)
            {
                return cached_hit_queue.Dequeue();
            }
            return CreateHit();
        }

        private BroachBullet_HitComponent CreateHit()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "BroachBullet_Hit", out UnityEngine.Object t))
            {
                // Hit effects are parked at 3000 instead of 6000.
                return ComponentFactory.Create<BroachBullet_HitComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 3000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        public void Recycle(BroachBullet_HitComponent bullet)
        {
            if (bullet != null)
            {
                cached_hit_queue.Enqueue(bullet);
                bullet.Reset();
            }
        }
        #endregion

        #region BroachBullet_Tail

        public BroachBullet_TailComponent GetTail()
        {
            if (cached_tail_queue.Count > 0)
            {
                return cached_tail_queue.Dequeue();
            }
            return CreateTail();
        }

        private BroachBullet_TailComponent CreateTail()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "BroachBullet_Tail", out UnityEngine.Object t))
            {
                return ComponentFactory.Create<BroachBullet_TailComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        public void Recycle(BroachBullet_TailComponent bullet)
        {
            if (bullet != null)
            {
                cached_tail_queue.Enqueue(bullet);
                bullet.Reset();
            }
        }
        #endregion

        #region BroachBullet_Boom

        public BroachBullet_BoomComponent GetBoom()
        {
            if (cached_boom_queue.Count > 0)
            {
                return cached_boom_queue.Dequeue();
            }
            return CreateBoom();
        }

        private BroachBullet_BoomComponent CreateBoom()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "BroachBullet_Boom", out UnityEngine.Object t))
            {
                return ComponentFactory.Create<BroachBullet_BoomComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        public void Recycle(BroachBullet_BoomComponent bullet)
        {
            if (bullet != null)
            {
                cached_boom_queue.Enqueue(bullet);
                bullet.Reset();
            }
        }
        #endregion

        #region DianCiBullet_Fly_Item

        public DianCiBullet_Fly_ItemComponent GetDianCiBullet()
        {
            if (cached_dianCi_bullet_queue.Count > 0)
            {
                return cached_dianCi_bullet_queue.Dequeue();
            }
            return CreateDianCiBullet();
        }

        private DianCiBullet_Fly_ItemComponent CreateDianCiBullet()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "DianCiBullet_Fly_Item", out UnityEngine.Object t))
            {
                return ComponentFactory.Create<DianCiBullet_Fly_ItemComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        public void Recycle(DianCiBullet_Fly_ItemComponent bullet)
        {
            if (bullet != null)
            {
                cached_dianCi_bullet_queue.Enqueue(bullet);
                bullet.Reset();
            }
        }
        #endregion

        #region BombCrab_Item

        public BombCrab_ItemComponent GetBombCrabItem()
        {
            BombCrab_ItemComponent item;
            if (cached_bombcrab_item_queue.Count > 0)
            {
                item = cached_bombcrab_item_queue.Dequeue();
            }
            else
            {
                item = GreateBombCrabItem();
            }
            // Tracked so OtherPlayerLeave can reach items in use.
            current_bombcrab_item_queue.Add(item);
            return item;
        }

        private BombCrab_ItemComponent GreateBombCrabItem()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "BombCarb_Item", out UnityEngine.Object t))
            {
                return ComponentFactory.Create<BombCrab_ItemComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        public void Recycle(BombCrab_ItemComponent bullet)
        {
            if (bullet != null)
            {
                cached_bombcrab_item_queue.Enqueue(bullet);
                bullet.Reset();
                current_bombcrab_item_queue.Remove(bullet);
            }
        }
        #endregion

        #region BombCrab_Boom
        public BombCrab_BoomComponent GetBombCrabBoom()
        {
            if (cached_bombcard_boom_queue.Count > 0)
            {
                return cached_bombcard_boom_queue.Dequeue();
            }
            return GreateBombCrabBoom();
        }

        private BombCrab_BoomComponent GreateBombCrabBoom()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishSpecialBulletBundleName, "BombCarb_Boom_Item", out UnityEngine.Object t))
            {
                return ComponentFactory.Create<BombCrab_BoomComponent, GameObject>(UnityEngine.Object.Instantiate(t, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject, false);
            }
            return null;
        }

        public void Recycle(BombCrab_BoomComponent bullet)
        {
            if (bullet != null)
            {
                cached_bombcard_boom_queue.Enqueue(bullet);
                bullet.Reset();
            }
        }
        #endregion

        /// <summary>
        /// Works on snapshots of both active lists, because a Recycle during the loop removes
        /// entries from those lists and would break a foreach over them.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            List<BombCrab_ItemComponent> bomb_list = new List<BombCrab_ItemComponent>();
            foreach (var item in current_bombcrab_item_queue)
            {
                bomb_list.Add(item);
            }
            foreach (var item in bomb_list)
            {
                item.OtherPlayerLeave(pos);
            }

            List<Bullet_BroachComponent> bullet_list = new List<Bullet_BroachComponent>();
            foreach (var item in current_bullet_queue)
            {
                bullet_list.Add(item);
            }
            foreach (var item in bullet_list)
            {
                item.OtherPlayerLeave(pos);
            }
        }

        /// <summary>
        /// The IsDisposed guard makes repeated calls return early. Idle objects in the broach
        /// bullet, fly item, hit, tail and DianCi queues are disposed after the base dispose.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            foreach (Bullet_BroachComponent item in cached_bullet_queue)
            {
                item.Dispose();
            }
            foreach (BroachBullet_Fly_ItemComponent item in cached_flyItem_queue)
            {
                item.Dispose();
            }
            foreach (BroachBullet_HitComponent item in cached_hit_queue)
            {
                item.Dispose();
            }
            foreach (BroachBullet_TailComponent item in cached_tail_queue)
            {
                item.Dispose();
            }
            foreach (DianCiBullet_Fly_ItemComponent item in cached_dianCi_bullet_queue)
            {
                item.Dispose();
            }
        }
    }
}
