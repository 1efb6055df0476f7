/*
 * Positions one three-gold symbol in a reel column, and its two object systems forward Awake and
 * Update to it. Type picks the slot, and its integer value minus 2, times 160, gives the Y offset.
 * A spin usually runs Reset, then SetData or Reload, then UpdatePos while the reel scrolls, then
 * TweenPos to land the symbol. PlayWin or UpGold can follow to play the Spine animations. TweenPos
 * stores the landed slot in LastType, so on the next Reset the old gold stays visible.
 * UpdatePosForHide then lets Update slide that gold downward until Y reaches 640.
 */
using System;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_PigBank_ThreeGoldComponentAwakeSystem : AwakeSystem<FUIItem_PigBank_ThreeGoldComponent>
    {
        public override void Awake(FUIItem_PigBank_ThreeGoldComponent self)
        {
            self.Awake();
        }
    }
    [ObjectSystem]
    public class FUIItem_PigBank_ThreeGoldComponentUpdateSystem : UpdateSystem<FUIItem_PigBank_ThreeGoldComponent>
    {
        public override void Update(FUIItem_PigBank_ThreeGoldComponent self)
        {
            self.Update();
        }
    }
    public class FUIItem_PigBank_ThreeGoldComponent : ItemPoolComponent<FUIItem_PigBank_ThreeGoldComponent>
    {
        private FUIItem_PigBank_ThreeGold item;
        /// <summary>
        /// Keeps the slot from the last TweenPos. Reset uses it to decide whether to hide the item,
        /// and UpdatePosForHide uses it to decide whether to slide the item away.
        /// </summary>
        public E_ThreeGoldPosType LastType;
        public E_ThreeGoldPosType Type;
        public E_ThreeGoldTweenPosType TweenType;

        private bool IsStart;

        public void Awake()
        {
            this.item = this.GetParent<FUIItem_PigBank_ThreeGold>();
        }
        public static FUIItem_PigBank_ThreeGoldComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            var item = FUIItem_PigBank_ThreeGold.GetFromPool(obj);
            item.Parent = parent;
            return ItemPoolComponent<FUIItem_PigBank_ThreeGoldComponent>.GetFromPool(item);
        }
        /// <summary>
        /// LastType is cleared only for a bonus game. When LastType is None, the item is hidden and
        /// any slide stops. Otherwise it stays visible so UpdatePosForHide can move it out. Sorting
        /// order and state are reset in every case.
        /// </summary>
        public void Reset(bool isBonusGame = false)
        {
            if (isBonusGame)
            {
                LastType = E_ThreeGoldPosType.None;
            }
            this.Type = E_ThreeGoldPosType.None;
            this.TweenType = E_ThreeGoldTweenPosType.None;
            if (this.LastType == E_ThreeGoldPosType.None)
            {
                this.item.Visible = false;
                IsStart = false;
            }
            this.item.self.sortingOrder = 0;
            this.item.StateControl.selectedIndex = 0;
        }

        public void SetData(E_ThreeGoldPosType type, E_ThreeGoldTweenPosType tweenType)
        {
            this.Type = type;
            this.TweenType = tweenType;
        }
        public void Reload(E_ThreeGoldPosType type)
        {
            this.Type = type;
            if (this.Type != E_ThreeGoldPosType.None)
            {
                this.item.StateControl.selectedIndex = 0;
                this.item.Visible = true;
                if (this.Type == E_ThreeGoldPosType.Center) this.item.self.sortingOrder = 2;
                // An enum value of 3 gives Y = 160, and a value of 1 gives Y = -160.
                item.self.y = ((int)Type - 2) * 160;
            }
        }

        public void UpdatePosForHide()
        {
            if(LastType != E_ThreeGoldPosType.None)
            {
                IsStart = true;
            }
        }

        /// <summary>
        /// Outside free games, the symbol follows the scroll Y plus its slot offset. In free games
        /// the slot is ignored and Y wraps within a band instead. For Up_One, Y = 400 gives -400
        /// and Y = 100 gives 420. For other tween types, Y = 200 gives -440 and Y = 600 gives 1080.
        /// </summary>
        public void UpdatePos(float Y, bool isFreeGame)
        {
            if (this.Type != E_ThreeGoldPosType.None)
            {
                if (isFreeGame)
                {
                    this.item.Visible = true;
                    if (TweenType == E_ThreeGoldTweenPosType.Up_One)
                    {
                        if (Y >= 320 && Y <= 480)
                        {
                            item.self.y = Y - 800;
                        }
                        else
                        {
                            item.self.y = Y + 320;
                        }
                    }
                    else
                    {
                        if (Y >= 160 && Y <= 480)
                        {
                            item.self.y = Y - 640;
                        }
                        else
                        {
                            item.self.y = Y + 480;
                        }
                    }
                }
                else
                {
                    item.self.y = Y + ((int)Type - 2) * 160;
                    this.item.Visible = true;
                }
            }
        }

        /// <summary>
        /// Does nothing for an empty slot. Otherwise it switches the state controller and restarts
        /// the Spine skeleton, then plays "animation" once on track 0.
        /// </summary>
        public void PlayWin()
        {
            if (this.Type != E_ThreeGoldPosType.None)
            {
                this.item.StateControl.SetSelectedIndex(1);
                this.item.three_gold_anim.spineAnimation.Initialize(true);
                this.item.three_gold_anim.spineAnimation.AnimationState.SetAnimation(0, "animation", false);
            }
        }

        /// <summary>
        /// 移动位置
        /// </summary>
        public void TweenPos(bool isFreeGame)
        {
            if (this.Type != E_ThreeGoldPosType.None)
            {
                this.LastType = this.Type;
                if (isFreeGame)
                {
                    // In free games the target adds TweenType × 160 to the slot offset. A slot
                    // value of 2 with a TweenType value of 1 lands at 160, and UpGold can later
                    // move it back.
                    item.self.TweenMoveY(((int)Type - 2) * 160 + (int)TweenType * 160, 0.3f).SetEase(FairyGUI.EaseType.QuartOut);
                    return;
                }
                // Only the centre symbol in a normal game is drawn above its neighbours here.
                if (this.Type == E_ThreeGoldPosType.Center) this.item.self.sortingOrder = 2;
                item.self.TweenMoveY(((int)Type - 2) * 160, 0.3f).SetEase(FairyGUI.EaseType.QuartOut);
            }
        }

        public void UpGold()
        {
            // Up is started without awaiting it, so this returns at once while the gold moves and
            // animates in the background.
            if (this.Type == E_ThreeGoldPosType.Center && TweenType > E_ThreeGoldTweenPosType.None)
            {
                Up().Coroutine();
            }
        }

        public  async ETVoid Up()
        {
            // After 400 ms the gold moves linearly from its raised position back to its slot
            // offset. The move takes 0.2 s for Up_One and 0.4 s otherwise.
            await SlotsHelper.Wait(400);
            float t = TweenType == E_ThreeGoldTweenPosType.Up_One ? 0.2f : 0.4f;
            item.self.TweenMoveY((((int)Type - 2) * 160), t).SetEase(FairyGUI.EaseType.Linear).SetTimeScale(SlotsHelper.SlotsTimeScale);
            MusicSoundComponent.Instance.PlaySound("sound_pigbank_goldPush");
            // Waits the same duration in milliseconds, so 0.4 becomes 400, before the jump sound
            // and the win state.
            await SlotsHelper.Wait((long)(t * 1000));
            MusicSoundComponent.Instance.PlaySound("sound_pigbank_goldjump");
            this.item.self.sortingOrder = 2;
            this.item.StateControl.SetSelectedIndex(1);
            this.item.three_gold_anim.spineAnimation.Initialize(true);
            // Resets the skeleton to its setup pose so "animation2" does not start from a pose
            // left by an earlier animation.
            this.item.three_gold_anim.spineAnimation.skeleton.SetSlotsToSetupPose();   
            this.item.three_gold_anim.spineAnimation.AnimationState.SetAnimation(0, "animation2", false);
        }

        public void Update()
        {
            if (IsStart)
            {
                item.self.y += speed * UnityEngine.Time.deltaTime;
                // Only runs after UpdatePosForHide has set IsStart. The gold moves at 2500 units
                // per second and is hidden once Y reaches 640.
                if (item.self.y >= 640)
                {
                    IsStart = false;
                    item.self.visible = false;
                }
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Clears all three slot fields before the base disposal, so the instance holds no slot
            // state afterwards.
            this.Type = E_ThreeGoldPosType.None;
            this.TweenType = E_ThreeGoldTweenPosType.None;
            this.LastType = E_ThreeGoldPosType.None;
            base.Dispose();
        }
        //速度
        private int speed = 2500;
    }
}
