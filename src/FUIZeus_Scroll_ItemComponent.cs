/*
 * Drives one symbol cell of a reel column. SetData picks the card art, Spine animation and
 * multiplier label for a card type. Fill, Move, SyncMove, Drop or MoveImmediately then bring the
 * cell to its row, while Remove and RemoveImmediately take it out. Row positions follow Y = 440 -
 * Index * 110, so row 0 lands at 440 and row 4 at 0. The falling movements are coroutines on one
 * CoroutineManager, and each call stops the previous one first. Move, SyncMove and MoveImmediately
 * report action(1) when row 0 lands, and those three plus Fill report action(0) when row 4's
 * SpringBack finishes.
 */
using FairyGUI;
using Spine.Unity;
using System;
using System.Collections;
using UnityEngine;
using ETModel;
using Spine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_Scroll_ItemComponentAwakeSystem : AwakeSystem<FUIZeus_Scroll_ItemComponent>
    {
        public override void Awake(FUIZeus_Scroll_ItemComponent self)
        {
            self.Awake();
        }
    }
    public class FUIZeus_Scroll_ItemComponent : ItemPoolComponent<FUIZeus_Scroll_ItemComponent>
    {
        private FUIZeus_Scroll_Item Item;
        private int cardType;
        public Slots_MultipleInfo MultipleInfo;
        private CoroutineManager CoroutineManager;
        public float Y { get => Item.self.y; set => Item.self.y = value; }
        public float X { get => Item.self.x; set => Item.self.x = value; }
        public float Speed;
        public float AddSpeed;
        private int Index;
        bool isHavePlayLightning;
        private Transition Remove_Trasition;
        public GComponent self => Item.self;
        private Zeus_ScrollColumnPoolComponent PoolComponent;
        GLoader3D Item_Spine;
        bool isMove, isMoveOver;

        /// <summary>
        /// Adds a CoroutineManager to this component's GameObject to run the falling coroutines. It
        /// also sets ignoreEngineTimeScale to false on the win, removal and spring-back transitions
        /// so they follow Unity's time scale.
        /// </summary>
        public void Awake()
        {
            Item = GetParent<FUIZeus_Scroll_Item>();
            if (CoroutineManager == null)
            {
                CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            }
            Item.PlayWin.ignoreEngineTimeScale = Item.Remove_0.ignoreEngineTimeScale = Item.Remove_1.ignoreEngineTimeScale
            = Item.Remove_2.ignoreEngineTimeScale = Item.Remove_3.ignoreEngineTimeScale = Item.Remove_4.ignoreEngineTimeScale = Item.SpringBack.ignoreEngineTimeScale = false;
        }

        public void Init(Zeus_ScrollColumnPoolComponent poolComponent)
        {
            this.PoolComponent = poolComponent;
        }

        /// <summary>
        /// Follows the same pooling path as the record row, but also hands the column pool to Init
        /// so RemoveImmediately can return the cell there.
        /// </summary>
        public static FUIZeus_Scroll_ItemComponent GetFromPool(GObject obj, Component parent, Zeus_ScrollColumnPoolComponent pool)
        {
            FUIZeus_Scroll_Item temp = FUIZeus_Scroll_Item.GetFromPool(obj);
            temp.Parent = parent;
            var comp = GetFromPool(temp);
            comp.Init(pool);
            return comp;
        }

        /// <summary>
        /// Places the cell at x 0 on its row and shows it; for index 3, Y = 440 - 330 = 110.
        /// </summary>
        public void Init(int index)
        {
            X = 0;
            Y = 440 - index * 110;
            Item.Visible = true;
        }

        /// <summary>
        /// Card type 10 gets the scatter card, and types above 10 switch the Multiple controller to
        /// page 1 with a rate label. Other types play the idle animation whose enum name matches
        /// the type. The cell ends hidden with its lightning and landing flags cleared, so a later
        /// movement call has to show it.
        /// </summary>
        public void SetData(int index)
        {
            cardType = index;
            if (cardType == 10)
            {
                Item.Icon.url = $"ui://Slots_Zeus@ZeusGame/Card_Zeus_Scatter";
            }
            else
            {
                Item.Icon.url = $"ui://Slots_Zeus@ZeusGame/Card_Zeus_Normal";
            }
            Item_Spine = Item.Icon.component.GetChild("Spine").asLoader3D;
            Item.Multiple.selectedIndex = cardType > 10 ? 1 : 0;
            if (cardType == 10)
            {
                TrackEntry trackEntry = Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "gool_scatter_anticipation", false);
                // Starting the track at its end holds the anticipation animation on its last pose
                // instead of playing it through.
                trackEntry.AnimationStart = trackEntry.AnimationEnd;
            }
            else
            {
                Item_Spine.spineAnimation.Initialize(true);
                if (cardType > 10)
                {
                    // Multiplier cards take their rate and animation type from the shared
                    // MultipleInfo lookup. The label scale is reset because PlayFlyRate enlarges
                    // it.
                    MultipleInfo = SlotsHelperComponent.Instance.GetMultipleInfo(cardType, false);
                    Item.Rate.Rate.text = MultipleInfo.Rate.ToString() + "x";
                    Item.Rate.self.scale = Vector2.one;
                    Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_IdleAnimType)MultipleInfo.CardAnimType).ToString(), false);
                }
                else
                {
                    Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_IdleAnimType)cardType).ToString(), false);
                }
            }
            Item_Spine.visible = true;
            isHavePlayLightning = false;
            isMoveOver = false;
            Item.Visible = false;
        }

        /// <summary>
        /// 飞往右上角
        /// </summary>
        public void FlyRate()
        {
            // Only switches the Multiple controller back to page 0, the page non-multiplier cards
            // use.
            Item.Multiple.selectedIndex = 0;
        }

        /// <summary>
        /// Plays the multiplier's play animation at 1.2x speed. The rate label grows from 1 to 1.1
        /// over 0.4 s, then from 1.1 to 1.7 over 0.3 s after a 0.4 s delay so the tweens run back
        /// to back.
        /// </summary>
        public void PlayFlyRate()
        {
            Item_Spine.spineAnimation.timeScale = 1.2f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_PlayAnimType)MultipleInfo.CardAnimType).ToString(), false);
            GTween.To(Vector2.one, Vector2.one * 1.1f, 0.4f).SetTarget(Item.Rate.self, TweenPropType.Scale).SetEase(EaseType.Linear);
            GTween.To(Vector2.one * 1.1f, Vector2.one * 1.7f, 0.3f).SetTarget(Item.Rate.self, TweenPropType.Scale).SetEase(EaseType.Linear).SetDelay(0.4f);
        }

        public void PlayWin()
        {
            Item_Spine.spineAnimation.timeScale = 1.2f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_PlayAnimType)cardType).ToString(), false);
            // When the PlayWin transition completes, the card returns to its idle animation and is
            // hidden.
            Item.PlayWin.Play(() =>
            {
                Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_IdleAnimType)cardType).ToString(), false);
                Item.Visible = false;
            });
        }

        public void PlayZeusWin()
        {
            PlayZeusWinAgain().Coroutine();
        }

        /// <summary>
        /// Plays the card's play animation twice at 1.2x speed, 1250 ms apart.
        /// </summary>
        async ETVoid PlayZeusWinAgain()
        {
            Item_Spine.spineAnimation.timeScale = 1.2f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_PlayAnimType)cardType).ToString(), false);
            await SlotsHelper.WaitUntilCancel(1250);
            Item_Spine.spineAnimation.timeScale = 1.2f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_PlayAnimType)cardType).ToString(), false);
        }

        /// <summary>
        /// 播放运动方向闪电
        /// </summary>
        private void PlayLightning()
        {
            // The flag is set before the type check, so non-multiplier cards also count as done
            // and are never retried until SetData clears it.
            isHavePlayLightning = true;
            if (cardType > 10)
            {
                var comp = Game.Scene.GetComponent<FUIZeusMainComponent>();
                // Places the lightning in the parent at the cell's landing point for its current
                // row, using the multiplier's animation type.
                comp.LightningPoolComponent.PlayLighting(MultipleInfo.CardAnimType, Item.self.parent, new Vector2(0, 440 - Index * 110));
                MusicSoundComponent.Instance.PlaySound("sound_zeus_small_rate", 1f);
            }
        }

        /// <summary>
        /// 正常填充
        /// </summary>
        public void Fill(int Index, Action<int> action)
        {
            // Stops any running movement so this call replaces it. Speed starts at 1020 and gains
            // 390 on each frame.
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1020;
            AddSpeed = 390;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(Fill(action));
        }
        private IEnumerator Fill(Action<int> action)
        {
            float EndY = 440 - Index * 110;
            if (!isHavePlayLightning)
                PlayLightning();
            // Each pass moves the cell down; the landing frame clamps Y to EndY and clears isMove,
            // which skips the yield so the landing work runs in that same frame.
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
                    // Speed rises after each frame's wait, so the fall speeds up per frame rather
                    // than per second: 1020, 1410, 1800 and so on.
                    Speed += AddSpeed;
                }
            }
            // Only row 4's spring-back reports completion with action(0); Fill makes no row-0
            // report.
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
            if (cardType == 10)
            {
                PlayShowZeus(false);
            }
            if (cardType > 10)
            {
                PlayShowMultiple();
            }
            // Types 23 and above also fire the Zeus_Shake event on landing.
            if (cardType >= 23)
            {
                Game.EventSystem.Run("Zeus_Shake");
            }
        }

        /// <summary>
        /// Passing isDrop as true leaves out the scatter sound, as Drop does when a cell only
        /// shifts down.
        /// </summary>
        private void PlayShowZeus(bool isDrop = false)
        {
            Item_Spine.spineAnimation.timeScale = 1.2f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_ShowAnimType)cardType).ToString(), false);
            if (!isDrop)
                MusicSoundComponent.Instance.PlaySound("sound_zeus_scatter_1", 1f);
        }

        private void PlayShowMultiple()
        {
            Item_Spine.spineAnimation.timeScale = 1.2f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, ((E_Zeus_Card_ShowAnimType)MultipleInfo.CardAnimType).ToString(), false);
        }

        /// <summary>
        /// Restarts motion only if the row changes; a cell already on that row keeps its place,
        /// though any running coroutine is still stopped. Lower rows start slower and accelerate
        /// less: row 1 starts at 420 and gains 1410 per frame, while row 4 starts at 150 and gains
        /// 240.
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
            float EndY = 440 - Index * 110;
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
            // Drop lands with a spring-back and show animation but reports no callback.
            Item.SpringBack.Play();
            if (cardType == 10)
            {
                PlayShowZeus(true);
            }
            if (cardType > 10)
            {
                PlayShowMultiple();
            }
        }

        /// <summary>
        /// Plays the row-specific Remove_0 to Remove_4 transition. When row 4 of the final column
        /// finishes, the main component's SetBottom(0, false) is called. The cell is hidden but not
        /// returned to the pool here.
        /// </summary>
        public void Remove(int Index, bool isFinalColumn)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Remove_Trasition = Item.self.GetTransition("Remove_" + Index);
            Remove_Trasition.Play(() =>
            {
                if (Index == 4 & isFinalColumn)
                {
                    Game.Scene.GetComponent<FUIZeusMainComponent>()?.SetBottom(0, false);
                }
                isMove = false;
                Item.Visible = false;
            });
        }

        /// <summary>
        /// Stops any movement and removal transition, hides the cell and gives it back to the
        /// column pool set through Init.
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
            PoolComponent.Recycle(this);
        }

        /// <summary>
        /// Runs faster than Move, starting at 1650 and gaining 450 per frame. Lightning is not
        /// played up front but during the fall.
        /// </summary>
        public void SyncMove(int Index, Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1650;
            AddSpeed = 450;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(SyncMove(action));
        }

        private IEnumerator SyncMove(Action<int> action)
        {
            float EndY = 440 - Index * 110;
            // The loop test is a strict <, so a cell already on its row skips the loop and goes
            // straight to the landing work.
            while (Y < EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }
                // Lightning waits until the cell is within one row height above the top row, that
                // is Y >= -110.
                if (Y >= -110 && !isHavePlayLightning)
                    PlayLightning();
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            // Row 0 reports action(1) as soon as it lands, while row 4 reports action(0) only
            // after its spring-back.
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
                PlayShowZeus(false);
            }
            if (cardType > 10)
            {
                PlayShowMultiple();
            }
            if (cardType >= 23)
            {
                Game.EventSystem.Run("Zeus_Shake");
            }
        }

        /// <summary>
        /// If a Move coroutine already landed this cell, the call only clears the flags and
        /// returns, so the landing callbacks and effects are not repeated.
        /// </summary>
        public void MoveImmediately(int Index, Action<int> action)
        {
            if (isMoveOver)
            {
                isMoveOver = false;
                isMove = false;
                return;
            }
            if (!isHavePlayLightning)
                PlayLightning();
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            Item.Visible = true;
            MoveImmediately(action);
        }

        private void MoveImmediately(Action<int> action)
        {
            float EndY = 440 - Index * 110;
            // Snaps straight to the row and runs the same landing work as Move within this one
            // call.
            Y = EndY;
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
            if (Index == 0)
            {
                action?.Invoke(1);
            }
            if (cardType >= 23)
            {
                Game.EventSystem.Run("Zeus_Shake");
            }
            if (cardType == 10)
            {
                PlayShowZeus(false);
            }
            if (cardType > 10)
            {
                PlayShowMultiple();
            }
        }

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
            float EndY = 440 - Index * 110;
            if (!isHavePlayLightning)
                PlayLightning();
            while (Y <= EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                    // Records that this cell landed normally, so a later MoveImmediately does not
                    // land it a second time.
                    isMoveOver = true;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
            if (Index == 0)
            {
                action?.Invoke(1);
            }
            if (cardType >= 23)
            {
                Game.EventSystem.Run("Zeus_Shake");
            }
            if (cardType == 10)
            {
                PlayShowZeus(false);
            }
            if (cardType > 10)
            {
                PlayShowMultiple();
            }
        }

        /// <summary>
        /// Stops the coroutines after base disposal; the CoroutineManager itself is not removed
        /// here.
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
