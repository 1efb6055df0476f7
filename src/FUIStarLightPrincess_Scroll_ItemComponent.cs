/*
 * Drives one symbol cell of a slot reel column. It borrows a card graphic from the scene-wide
 * pool, plus a rate badge when the card type is above 10, and hides the cell until a movement call
 * shows it. Fill, Move, SyncMove, Drop and MoveImmediately all bring the cell to Y = 440 - 110 *
 * Index, then play SpringBack. Falling movements run as per-frame coroutines on the one
 * CoroutineManager attached to the GameObject, and every entry point stops that manager's
 * coroutines first. Remove plays a per-slot removal transition, while RemoveImmediately returns
 * the card, the badge and the cell itself to their pools.
 */
using Spine;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    public class FUIStarLightPrincess_Scroll_ItemComponent : ItemPoolComponent<FUIStarLightPrincess_Scroll_ItemComponent>
    {
        private FUIStarLightPrincess_Scroll_Item Item;
        private CoroutineManager CoroutineManager;

        private StarLightPrincess_ScrollColumnPoolComponent PoolComponent;
        private FUIStarLightPrincessPoolComponent Item_PoolComponent;
        /// <summary>
        /// Card id. Values above 10 are multiplier cards, looked up through MultipleInfo and shown
        /// with a rate badge. 10 is the scatter card, which uses the "stpr_scatter_land" animation.
        /// Values of 23 and up also raise the shake event when they land.
        /// </summary>
        private int cardType;
        /// <summary>
        /// Filled only by SetData for card types above 10. Its CardAnimType is the pool key for the
        /// card graphic and names the animation PlayFlyRate plays.
        /// </summary>
        public Slots_MultipleInfo MultipleInfo;
        /// <summary>
        /// Proxies the FairyGUI object's y, which grows downward. Every movement loop increases Y
        /// toward its target, so cells fall down the column.
        /// </summary>
        public float Y { get { return Item.self.y; } set { Item.self.y = value; } }
        public float X { get { return Item.self.x; } set { Item.self.x = value; } }
        /// <summary>
        /// Speed is in pixels per second. AddSpeed is added once per rendered frame, not per
        /// second, so the acceleration depends on frame rate.
        /// </summary>
        public float Speed;
        public float AddSpeed;
        /// <summary>
        /// Slot within the column. Its target is Y = 440 - 110 * Index, so index 0 rests lowest (Y
        /// 440) and index 4 highest (Y 0). Remove needs a matching "Remove_&lt;Index&gt;"
        /// transition; Awake configures Remove_0 to Remove_4.
        /// </summary>
        private int Index;

        /// <summary>
        /// Reset by SetData, so the lightning effect plays at most once per assigned card,
        /// whichever movement comes first.
        /// </summary>
        private bool isHavePlayLightning;
        private Transition Remove_Trasition;
        private GObject Item_Idle_Icon;
        private GLoader3D Item_Spine;
        private bool isMove;
        /// <summary>
        /// Set when Move's coroutine reaches its target. The next MoveImmediately call consumes it
        /// and returns without repeating the landing.
        /// </summary>
        private bool isMoveOver;
        private bool RemoveIsNeedChangeIdle;
        private GComponent Rate_Item;
        private GComponent Card_Component;
        private GTextField Rate_Text;
        public FairyGUI.GComponent self { get { return Item.self; } }

        /// <summary>
        /// Runs once per pooled component. The null checks keep a reused component from adding a
        /// second CoroutineManager to the same GameObject. Setting ignoreEngineTimeScale to false
        /// makes every listed transition follow Time.timeScale.
        /// </summary>
        public void Awake()
        {
            this.Item = this.GetParent<FUIStarLightPrincess_Scroll_Item>();
            if (CoroutineManager == null)
            {
                CoroutineManager = base.GameObject.AddComponent<CoroutineManager>();
            }
            if (Item_PoolComponent == null)
            {
                Item_PoolComponent = Game.Scene.GetComponent<FUIStarLightPrincessPoolComponent>();
            }
            // With no children yet, a RecycleChildComponent call before the first SetData returns
            // nothing to the pool.
            Rate_Item = null;
            Card_Component = null;
            Item.PlayWin.ignoreEngineTimeScale = false;
            Item.Remove_0.ignoreEngineTimeScale = false;
            Item.Remove_1.ignoreEngineTimeScale = false;
            Item.Remove_2.ignoreEngineTimeScale = false;
            Item.Remove_3.ignoreEngineTimeScale = false;
            Item.Remove_4.ignoreEngineTimeScale = false;
            Item.SpringBack.ignoreEngineTimeScale = false;
        }
        /// <summary>
        /// Stores the column pool that RemoveImmediately later returns this component to.
        /// </summary>
        public void Init(StarLightPrincess_ScrollColumnPoolComponent poolComponent)
        {
            PoolComponent = poolComponent;
        }
        /// <summary>
        /// Takes a pooled view wrapper for obj, parents it, attaches a pooled component to it and
        /// binds the column pool. The order matters because Init needs the component that the
        /// wrapper produces.
        /// </summary>
        public static FUIStarLightPrincess_Scroll_ItemComponent GetFromPool(GObject obj, Component parent, StarLightPrincess_ScrollColumnPoolComponent pool)
        {
            FUIStarLightPrincess_Scroll_Item FUIStarLightPrincess_Scroll_Item = FUIStarLightPrincess_Scroll_Item.GetFromPool(obj);
            FUIStarLightPrincess_Scroll_Item.Parent = parent;
            var component = ItemPoolComponent<FUIStarLightPrincess_Scroll_ItemComponent>.GetFromPool(FUIStarLightPrincess_Scroll_Item);
            component.Init(pool);
            return component;
        }
        /// <summary>
        /// Puts the cell at its resting slot and shows it; for example, index 2 gives Y = 440 - 220
        /// = 220.
        /// </summary>
        public void Init(int index)
        {
            X = 0;
            Y = 440 - 110 * index;
            Item.Visible = true;
        }
        /// <summary>
        /// Assigns a new card and shows its static icon. Unlike InitData, it does not return the
        /// previously held children to the pool first.
        /// </summary>
        public void SetData(int index)
        {
            RemoveIsNeedChangeIdle = false;
            cardType = index;
            SetData();
            Item_Idle_Icon.visible = true;
            Item_Spine.visible = false;
        }
        /// <summary>
        /// Returns the current children to the pool before cardType changes, because the pool key
        /// depends on the old type. A scatter card (10) starts with its spine visible.
        /// </summary>
        public void InitData(int index)
        {
            RemoveIsNeedChangeIdle = false;
            RecycleChildComponent();
            cardType = index;
            SetData();
            Item_Spine.visible = cardType == 10;
            Item_Idle_Icon.visible = cardType != 10;
            if (cardType == 10)
            {
                RemoveIsNeedChangeIdle = true;
                TrackEntry trackEntry = Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_scatter_land", false);
                // Moving the track's start to its end shows the scatter's landed pose at once,
                // without replaying the landing animation.
                trackEntry.AnimationStart = trackEntry.AnimationEnd;
            }
        }
        /// <summary>
        /// Both branches add a pooled card as a child and cache its "icon" and "win" children; the
        /// "win" child is used as the spine loader. Multiplier cards also get a rate badge showing,
        /// for example, "5x" when Rate is 5.
        /// </summary>
        private void SetData()
        {
            if (cardType > 10)
            {
                MultipleInfo = SlotsHelperComponent.Instance.GetMultipleInfo(cardType, false);
                Card_Component = Item.self.AddChild(Item_PoolComponent.GetCardItem(MultipleInfo.CardAnimType)).asCom;
                Card_Component.visible = true;

                Rate_Item = Item_PoolComponent.GetRateItem();
                Rate_Item.visible = true;
                Item.self.AddChild(Rate_Item);
                Rate_Text = Rate_Item.GetChild("Rate").asTextField;

                // PlayFlyRate grows this text to 1.7, and the badge comes back from the pool, so
                // its scale is reset here.
                Rate_Text.scale = Vector2.one;

                Rate_Text.text = MultipleInfo.Rate.ToString() + "x";
            }
            else
            {
                Card_Component = Item.self.AddChild(Item_PoolComponent.GetCardItem(cardType)).asCom;
                Card_Component.visible = true;
            }


            Item_Idle_Icon = Card_Component.GetChild("icon");
            Item_Spine = Card_Component.GetChild("win").asLoader3D;

            isHavePlayLightning = false;
            isMoveOver = false;
            // Kept hidden until Init(index), Fill, Move, SyncMove or MoveImmediately shows it.
            Item.Visible = false;
        }
        /// <summary>
        /// Hides the rate badge and sets the flag so Remove restores the idle icon.
        /// </summary>
        public void FlyRate()
        {
            RemoveIsNeedChangeIdle = true;
            Rate_Item.visible = false;
        }
        /// <summary>
        /// Plays the spine animation named by the card's CardAnimType. It also grows the badge text
        /// from 1 to 1.1 over 0.4 s, then from 1.1 to 1.7 over the next 0.3 s (the second tween
        /// waits 0.4 s), so the effect lasts 0.7 s.
        /// </summary>
        public void PlayFlyRate()
        {
            Item_Spine.visible = true;
            Item_Idle_Icon.visible = false;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_StartLightPrincess_Card_PlayAnimType)MultipleInfo.CardAnimType).ToString(), false);

            GTween.To(Vector2.one, Vector2.one * 1.1f, 0.4f).SetTarget(Rate_Text, TweenPropType.Scale).SetEase(EaseType.Linear);
            GTween.To(Vector2.one * 1.1f, Vector2.one * 1.7f, 0.3f).SetTarget(Rate_Text, TweenPropType.Scale).SetEase(EaseType.Linear).SetDelay(0.4f);
        }
        /// <summary>
        /// Plays the spine animation whose name comes from cardType, then hides the whole cell when
        /// the PlayWin transition finishes.
        /// </summary>
        public void PlayWin()
        {
            Item_Spine.visible = true;
            Item_Idle_Icon.visible = false;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_StartLightPrincess_Card_PlayAnimType)cardType).ToString(), false);
            Item.PlayWin.Play(() =>
            {
                Item.Visible = false;
            });
        }
        /// <summary>
        /// Runs on the shared CoroutineManager, so any later movement or Remove stops the second
        /// play of the animation.
        /// </summary>
        public void PlayPrincessWin()
        {
            CoroutineManager.StartCoroutine(PlayPrincessWinAgain());
        }
        /// <summary>
        /// On a normal landing it shows the spine and tells the main scroll component a scatter
        /// appeared. A drop only restarts the animation and leaves visibility and the notification
        /// alone.
        /// </summary>
        private void PlayPrincessShow(bool isDrop = false)
        {
            RemoveIsNeedChangeIdle = true;
            if (!isDrop)
            {
                Item_Spine.visible = true;
                Item_Idle_Icon.visible = false;
                Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_scatter_land", false);
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SlotsScrollComponent.ScatterShow();
            }
            else
            {
                Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_scatter_land", false);
            }

        }

        private void ChangeIdleState()
        {
            if (RemoveIsNeedChangeIdle)
            {
                Item_Spine.visible = false;
                Item_Idle_Icon.visible = true;
            }
        }

        /// <summary>
        /// The pool key must match the one used to fetch the card: CardAnimType for types above 10,
        /// otherwise cardType. The fields are cleared afterwards so a second call returns nothing
        /// twice.
        /// </summary>
        public void RecycleChildComponent()
        {
            if (cardType > 10)
            {
                if (Card_Component != null)
                {
                    Item_PoolComponent.Recycle(Card_Component, MultipleInfo.CardAnimType);
                }
                if (Rate_Item != null)
                {
                    Item_PoolComponent.Recycle(Rate_Item);
                }

            }
            else
            {
                if (Card_Component != null)
                {
                    Item_PoolComponent.Recycle(Card_Component, cardType);
                }
                if (Rate_Item != null)
                {
                    Item_PoolComponent.Recycle(Rate_Item);
                }
            }
            Rate_Item = null;
            Card_Component = null;
        }

        /// <summary>
        /// Plays the card's win animation, then plays it again after 1.5 s.
        /// </summary>
        private IEnumerator PlayPrincessWinAgain()
        {
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_StartLightPrincess_Card_PlayAnimType)cardType).ToString(), false);
            yield return new WaitForSeconds(1.5f);
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_StartLightPrincess_Card_PlayAnimType)cardType).ToString(), false);
        }

        /// <summary>
        /// Only multiplier cards get the effect. It is placed at the cell's target slot in the
        /// parent, not at its current Y. The flag is set for every card type, so later movements
        /// skip this call.
        /// </summary>
        private void PlayLightning()
        {
            isHavePlayLightning = true;
            if (cardType > 10)
            {
                FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
                component.LightningPoolComponent.PlayLighting(MultipleInfo.CardAnimType, Item.self.parent, new Vector2(0, 440 - 110 * Index));
                MusicSoundComponent.Instance.PlaySound("sound_stpr_small_rate", 1);
            }

        }
        /// <summary>
        /// Fill and Move share these speeds. Fill reports only through SpringBack, with 0 from slot
        /// 4.
        /// </summary>
        public void Fill(int Index, System.Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            Item.Visible = true;
            isMove = true;
            Speed = 1020;
            AddSpeed = 390;
            CoroutineManager.StartCoroutine(Fill(action));
        }
        private IEnumerator Fill(System.Action<int> action)
        {
            // Trace for Index 3: EndY = 110. Each frame Y grows by Speed × deltaTime, and Speed
            // then rises 1020 → 1410 → 1800. The frame that reaches 110 clamps Y and skips the
            // yield, so the landing code runs in that same frame.
            float EndY = 440 - 110 * Index;
            if (!isHavePlayLightning)
            {
                PlayLightning();
            }
            // If the cell already sits below its target (Y > EndY), the loop is skipped and it
            // lands where it is.
            while (Y <= EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            Item.Visible = true;
            // Only the top slot reports, and it waits for the spring-back to end, so the
            // callback's 0 marks the column as settled.
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
            if (cardType >= 23)
            {
                Game.EventSystem.Run("StarLightPrincess_Shake");
            }
            if (cardType == 10)
            {
                PlayPrincessShow();
            }
        }
        /// <summary>
        /// Entry speeds depend on the new slot. Index 0 gets Speed 510 and AddSpeed 1800; index 4
        /// gets 150 and 240. Coroutines are stopped even when the index is unchanged, so an
        /// unchanged call halts any running movement without restarting it.
        /// </summary>
        public void Drop(int Index)
        {
            CoroutineManager.StopAllCoroutines();
            if (this.Index != Index)
            {
                this.Index = Index;
                isMove = true;
                Speed = 510 - Index * 90;
                AddSpeed = 1800 - Index * 390;
                CoroutineManager.StartCoroutine(Drop());
            }
        }
        private IEnumerator Drop()
        {
            float EndY = 440 - 110 * Index;
            while (Y <= EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            // Drops report nothing through a callback.
            Item.SpringBack.Play();
            if (cardType == 10)
            {
                PlayPrincessShow(true);
            }
        }
        /// <summary>
        /// Shows the idle icon whatever the flag says. The cell stays allocated after its removal
        /// transition; only RemoveImmediately returns it to the pool.
        /// </summary>
        public void Remove(int Index)
        {
            CoroutineManager.StopAllCoroutines();
            ChangeIdleState();
            this.Index = Index;
            isMove = true;

            Item_Spine.visible = false;
            Item_Idle_Icon.visible = true;
            Remove_Trasition = Item.self.GetTransition("Remove_" + Index.ToString());
            Remove_Trasition.Play(() =>
            {
                isMove = false;
                Item.Visible = false;
            });
        }
        /// <summary>
        /// Stops movement and the removal transition, then returns the children before the cell,
        /// since recycling needs cardType and MultipleInfo.
        /// </summary>
        public void RemoveImmediately()
        {
            CoroutineManager.StopAllCoroutines();
            isMove = false;
            Item.Visible = false;
            if (Remove_Trasition != null)
            {
                Remove_Trasition.Stop();
            }
            RecycleChildComponent();
            PoolComponent.Recycle(this);
        }

        /// <summary>
        /// Faster than Move (1650 start, +450 per frame).
        /// </summary>
        public void SyncMove(int Index, System.Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1650;
            AddSpeed = 450;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(SyncMove(action));
        }
        private IEnumerator SyncMove(System.Action<int> action)
        {
            float EndY = 440 - 110 * Index;
            if (!isHavePlayLightning)
            {
                PlayLightning();
            }
            // Uses a strict comparison, so a cell already exactly at its target skips the loop.
            while (Y < EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            // Slot 0 reports 1 right at landing, before the spring-back; slot 4 reports 0 when its
            // spring-back ends.
            if (Index == 0)
            {
                action?.Invoke(1);
            }
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
            if (cardType == 10)
            {
                PlayPrincessShow();
            }
            if (cardType >= 23)
            {
                Game.EventSystem.Run("StarLightPrincess_Shake");
            }
        }
        /// <summary>
        /// If Move's coroutine already landed, its callbacks have run, so this call only clears the
        /// state. Otherwise it stops the coroutine and snaps the cell into place.
        /// </summary>
        public void MoveImmediately(int Index, System.Action<int> action)
        {
            if (isMoveOver)
            {
                isMoveOver = false;
                isMove = false;
                return;
            }
            else
            {
                if (!isHavePlayLightning)
                {
                    PlayLightning();
                }
            }
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            Item.Visible = true;
            MoveImmediately(action);
        }
        /// <summary>
        /// Snaps to the target and runs the same landing steps as the coroutines, with no fall
        /// animation.
        /// </summary>
        private void MoveImmediately(System.Action<int> action)
        {
            float EndY = 440 - 110 * Index;
            Y = EndY;
            if (Index == 0)
            {
                action?.Invoke(1);
            }
            if (cardType >= 23)
            {
                Game.EventSystem.Run("StarLightPrincess_Shake");
            }
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
            if (cardType == 10)
            {
                PlayPrincessShow();
            }
        }
        /// <summary>
        /// Unlike Fill, Move reports 1 from slot 0 and marks isMoveOver for MoveImmediately.
        /// </summary>
        public void Move(int Index, System.Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1020;
            AddSpeed = 390;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(Move(action));
        }
        private IEnumerator Move(System.Action<int> action)
        {
            float EndY = 440 - 110 * Index;
            if (!isHavePlayLightning)
            {
                PlayLightning();
            }
            while (Y <= EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                    isMoveOver = true;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            if (Index == 0)
            {
                action?.Invoke(1);
            }
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
            if (cardType == 10)
            {
                PlayPrincessShow();
            }
            if (cardType >= 23)
            {
                Game.EventSystem.Run("StarLightPrincess_Shake");
            }
        }
        /// <summary>
        /// The CoroutineManager stays on the GameObject for reuse; only its running coroutines are
        /// stopped.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            if (CoroutineManager != null)
            {
                CoroutineManager.StopAllCoroutines();
            }
        }
    }
}
