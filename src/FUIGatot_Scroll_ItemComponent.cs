/*
 * Drives one symbol cell of a reel column. It fetches a card graphic from the scene's
 * FUIGatotPoolComponent, plus a rate label for multiplier cards, and adds them to its FairyGUI
 * item. It then moves the item's Y toward the row slot 448 - 112 * Index. Fill, Move, SyncMove and
 * Drop each stop any coroutine on the shared CoroutineManager, set Speed and AddSpeed, and step Y
 * down the screen frame by frame until the slot is reached, then play SpringBack and the card's
 * show animation. The action callback gets 1 when row 0 lands and 0 when row 4's SpringBack ends.
 */
using System;
using System.Collections;
using DG.Tweening;
using ETModel;
using FairyGUI;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    public class FUIGatot_Scroll_ItemComponent : ItemPoolComponent<FUIGatot_Scroll_ItemComponent>
    {
        /// <summary>
        /// The pooled FairyGUI item this component is attached to; X, Y and self all read and write
        /// its display object.
        /// </summary>
        private FUIGatot_Scroll_Item Item;
        private CoroutineManager CoroutineManager;
        private Gatot_ScrollColumnPoolComponent PoolComponent;
        private FUIGatotPoolComponent Item_PoolComponent;
        /// <summary>
        /// Card id: 10 and above uses spine animations instead of the idle icon, above 10 also
        /// loads MultipleInfo and a rate label, and 23 and above fires the "Gatot_Shake" event on
        /// landing.
        /// </summary>
        private int cardType;
        public Slots_MultipleInfo MultipleInfo;
        /// <summary>
        /// Pixels per second added to Y each frame; AddSpeed is added to it once per rendered frame
        /// after each yield.
        /// </summary>
        public float Speed;
        public float AddSpeed;
        /// <summary>
        /// Row slot that sets the target Y; it also names the Remove_ transition, so Remove expects
        /// 0 to 4.
        /// </summary>
        private int Index;
        private Transition Remove_Trasition;
        private GObject Item_Idle_Icon;
        private GLoader3D Item_Spine;
        private bool isMove;
        /// <summary>
        /// Set only by Move's coroutine when it reaches its slot; MoveImmediately reads and clears
        /// it, and SetData clears it.
        /// </summary>
        private bool isMoveOver;
        private GComponent Rate_Item;
        private GComponent Card_Component;
        private GTextField Rate_Text;

        public float Y
        {
            get
            {
                return Item.self.y;
            }
            set
            {
                Item.self.y = value;
            }
        }

        public float X
        {
            get
            {
                return Item.self.x;
            }
            set
            {
                Item.self.x = value;
            }
        }

        public GComponent self
        {
            get
            {
                return Item.self;
            }
        }

        /// <summary>
        /// Setting ignoreEngineTimeScale to false on every transition lets Time.timeScale change
        /// their playback speed along with the deltaTime-driven movement.
        /// </summary>
        public void Awake()
        {
            Item = GetParent<FUIGatot_Scroll_Item>();

            if (CoroutineManager == null)
            {
                CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            }

            if (Item_PoolComponent == null)
            {
                Item_PoolComponent = Game.Scene.GetComponent<FUIGatotPoolComponent>();
            }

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

        public void Init(Gatot_ScrollColumnPoolComponent poolComponent)
        {
            PoolComponent = poolComponent;
        }

        /// <summary>
        /// Takes a pooled item for obj, parents it, then takes a pooled component for it and binds
        /// the column pool that RemoveImmediately later returns it to.
        /// </summary>
        public static FUIGatot_Scroll_ItemComponent GetFromPool(GObject obj, Component parent, Gatot_ScrollColumnPoolComponent pool)
        {
            FUIGatot_Scroll_Item fgo_item = FUIGatot_Scroll_Item.GetFromPool(obj);
            fgo_item.Parent = parent;
            FUIGatot_Scroll_ItemComponent fgo_itemComponent = ItemPoolComponent<FUIGatot_Scroll_ItemComponent>.GetFromPool(fgo_item);

            fgo_itemComponent.Init(pool);
            return fgo_itemComponent;
        }

        /// <summary>
        /// Places the cell straight on its slot: index 0 sits at y 448, index 4 at y 0.
        /// </summary>
        public void Init(int index)
        {
            X = 0;
            Y = 448 - 112 * index;
            Item.Visible = true;
        }

        /// <summary>
        /// Leaves the cell hidden by SetData with the idle icon selected; Init or a movement call
        /// other than Drop makes it visible again. InitData is the variant that recycles the
        /// previous children before loading.
        /// </summary>
        public void SetData(int index)
        {
            cardType = index;
            SetData();
            Item_Idle_Icon.visible = true;
            Item_Spine.visible = false;
        }

        /// <summary>
        /// The rate label is added after the card so it is drawn above it, and its scale is reset
        /// because PlayFlyRate leaves it at 1.7.
        /// </summary>
        private void SetData()
        {
            if (cardType > 10)
            {
                MultipleInfo = SlotsHelperComponent.Instance.GetMultipleInfo(cardType);
                Card_Component = Item.self.AddChild(Item_PoolComponent.GetCardItem(MultipleInfo.CardAnimType)).asCom;
                Card_Component.visible = true;
                Rate_Item = Item_PoolComponent.GetRateItem();
                Rate_Item.visible = true;
                Item.self.AddChild(Rate_Item);

                Rate_Text = Rate_Item.GetChild("Rate").asTextField;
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

            isMoveOver = false;
            Item.Visible = false;
        }

        /// <summary>
        /// For cards of 10 and above the show animation's start is set to its end, so the spine
        /// rests on the last frame of the show pose without playing it through.
        /// </summary>
        public void InitData(int index)
        {
            RecycleChildComponent();
            cardType = index;
            SetData();
            Item_Idle_Icon.visible = cardType < 10;
            Item_Spine.visible = cardType >= 10;
            if (cardType >= 10)
            {
                if (cardType == 10)
                {
                    var track = Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
                    track.AnimationStart = track.AnimationEnd;
                }
                else
                {
                    var track = Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "show_multiple_" + MultipleInfo.CardAnimType.ToString(), false);
                    track.AnimationStart = track.AnimationEnd;
                }
            }
        }

        public void FlyRate()
        {
            Rate_Item.visible = false;
        }

        /// <summary>
        /// Two linear scale tweens on the rate text: 1 to 1.1 over 0.4 s, then, delayed 0.4 s so it
        /// starts when the first ends, 1.1 to 1.7 over 0.3 s.
        /// </summary>
        public void PlayFlyRate()
        {
            Item_Spine.visible = true;
            Item_Spine.timeScale = 1f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "win_multiple_" + MultipleInfo.CardAnimType.ToString(), false);

            GTween.To(Vector2.one, Vector2.one * 1.1f, 0.4f).SetTarget(Rate_Text, TweenPropType.Scale).SetEase(EaseType.Linear);
            GTween.To(Vector2.one * 1.1f, Vector2.one * 1.7f, 0.3f).SetTarget(Rate_Text, TweenPropType.Scale).SetEase(EaseType.Linear).SetDelay(0.4f);
        }

        /// <summary>
        /// Swaps the idle icon for the spine win animation and hides the whole item when the
        /// PlayWin transition completes.
        /// </summary>
        public void PlayWin()
        {
            Item_Idle_Icon.visible = false;
            Item_Spine.visible = true;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "win", false);
            Item.PlayWin.Play(()=>
            {
               Item.Visible = false; 
            });
        }

        public void PlayScatterWin()
        {
            PlayScatterWinAgain().Coroutine();
        }

        /// <summary>
        /// Every caller checks for cards of 10 and above, so the else branch runs for multiplier
        /// cards, where MultipleInfo is set. A card of 10 notifies the main scroll component
        /// through ScatterShow except when landing from Drop, which passes isDrop true.
        /// </summary>
        private void PlayShow(bool isDrop = false)
        {
            Item_Idle_Icon.visible = false;
            Item_Spine.visible = true;

            if (cardType == 10)
            {
                Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
                if (!isDrop)
                {
                    Game.Scene.GetComponent<FUIGatotMainComponent>().SlotsScrollComponent.ScatterShow();
                }
            }
            else
            {
                Item_Spine.timeScale = 1.25f;
                Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "show_multiple_" + MultipleInfo.CardAnimType.ToString(), false);
            }
        }

        /// <summary>
        /// Returns the card under the same key it was fetched with: CardAnimType for multiplier
        /// cards, cardType otherwise. Both references are nulled, so calling it again before new
        /// children are loaded does nothing.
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
        /// Plays the win animation, waits 1.5 s, and plays it once more.
        /// </summary>
        private async ETVoid PlayScatterWinAgain()
        {
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "win", false);

            await SlotsHelper.WaitUntilCancel(1500);

            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "win", false);
        }

        public void Fill(int Index, Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1020;
            AddSpeed = 390;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(Fill(action));
        }

        /// <summary>
        /// Trace at 60 fps: Speed starts at 1020, so the first frame adds 17 px; after the yield
        /// Speed is 1410, so the next adds 23.5 px. If Y already exceeds EndY the loop is skipped
        /// and Y is not snapped, but SpringBack still plays.
        /// </summary>
        private IEnumerator Fill(Action<int> action)
        {
            float EndY = 448 - 112 * Index;

            while (Y <= EndY && isMove)
            {
                Y = Y + Speed * Time.deltaTime;
                // Clamping on the overshooting frame puts the cell exactly on the slot, and
                // clearing isMove ends the loop without another yield.
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }

                if (isMove)
                {
                    yield return 0;
                    Speed = Speed + AddSpeed;
                }
            }

            // Only the top row (Index 4) reports 0 after its SpringBack; Fill never reports 1.
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });

            if (cardType >= 23)
            {
                Game.EventSystem.Run("Gatot_Shake");
            }

            if (cardType >= 10)
            {
                PlayShow();
            }
        }

        /// <summary>
        /// StopAllCoroutines runs before the index check, so a call with the current index halts a
        /// running drop without restarting it. Lower indices fall faster: index 0 starts at 510 and
        /// gains 1800 per frame, index 4 starts at 150 and gains 240.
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
            float EndY = 448 - 112 * Index;

            while (Y <= EndY && isMove)
            {
                Y = Y + Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }

                if (isMove)
                {
                    yield return 0;
                    Speed = Speed + AddSpeed;
                }
            }

            Item.SpringBack.Play();

            if (cardType >= 10)
            {
                PlayShow(true);
            }
        }

        /// <summary>
        /// Plays the Remove_N transition for the given row and hides the item when it finishes;
        /// isMove stays true until then, and nothing is recycled here.
        /// </summary>
        public void Remove(int Index)
        {
            CoroutineManager.StopAllCoroutines();

            this.Index = Index;
            isMove = true;
            Remove_Trasition = Item.self.GetTransition("Remove_" + Index.ToString());
            Remove_Trasition.Play(() =>
            {
                isMove = false;
                Item.Visible = false;
            });
        }

        /// <summary>
        /// Stops movement and any removal transition, then returns the children and this component
        /// to their pools; PoolComponent must have been set through Init or GetFromPool.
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
        /// Starts faster than Fill or Move, at 510 + 640 + 500 = 1650 px/s with 450 added per
        /// frame.
        /// </summary>
        public void SyncMove(int Index, Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 510 + 640 + 500;
            AddSpeed = 450;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(SyncMove(action));
        }

        private IEnumerator SyncMove(Action<int> action)
        {
            float EndY = 448 - 112 * Index;

            // This loop uses a strict comparison, so a cell already on its slot skips movement;
            // row 0 then reports 1 at once, before SpringBack, and row 4 reports 0 after it.
            while (Y < EndY && isMove)
            {
                Y = Y + Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }

                if (isMove)
                {
                    yield return 0;
                    Speed = Speed + AddSpeed;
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

            if (cardType >= 10)
            {
                PlayShow();
            }

            if (cardType >= 23)
            {
                Game.EventSystem.Run("Gatot_Shake");
            }
        }

        /// <summary>
        /// If Move's coroutine has already landed, its callbacks and effects have already run, so
        /// this only clears the flags and returns. Otherwise it stops the coroutine and finishes
        /// the landing at once.
        /// </summary>
        public void MoveImmediately(int Index, Action<int> action)
        {
            if (isMoveOver)
            {
                isMoveOver = false;
                isMove = false;
                return;
            }

            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            Item.Visible = true;
            MoveImmediately(action);
        }

        /// <summary>
        /// Does what a finished Move does without the frame loop: snaps Y to the slot, reports 1
        /// for row 0, shakes for cards of 23 and up, and reports 0 after row 4's SpringBack.
        /// </summary>
        private void MoveImmediately(Action<int> action)
        {
            float EndY = 448 - 112 * Index;
            Y = EndY;

            if (Index == 0)
            {
                action?.Invoke(1);
            }

            if (cardType >= 23)
            {
                Game.EventSystem.Run("Gatot_Shake");
            }

            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });

            if (cardType >= 10)
            {
                PlayShow();
            }
        }

        /// <summary>
        /// Same speed and acceleration as Fill, but this path also reports 1 for row 0 and records
        /// isMoveOver for MoveImmediately.
        /// </summary>
        public void Move(int Index, Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1020;
            AddSpeed = 390;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(Move(action));
        }

        private IEnumerator Move(Action<int> action)
        {
            float EndY = 448 - 112 * Index;

            while (Y <= EndY && isMove)
            {
                Y = Y + Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                    isMoveOver = true;
                }

                if (isMove)
                {
                    yield return 0;
                    Speed = Speed + AddSpeed;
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

            if (cardType >= 10)
            {
                PlayShow();
            }

            if (cardType >= 23)
            {
                Game.EventSystem.Run("Gatot_Shake");
            }
        }

        /// <summary>
        /// The coroutines run on the CoroutineManager component, so they are stopped explicitly.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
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
