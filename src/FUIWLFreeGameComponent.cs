/*
 * Runs a full-screen free-game pick window with ten buttons that all share one click handler. Show
 * resets it to an unpicked, touchable state. The first click locks every button and reads the
 * choice from that button's data. PlaySpine then plays the matching animation, waits 1200 ms,
 * passes the choice to FUIWLMainComponent.SetLongType and returns to the idle loop. DelayHide
 * later plays the closing animation, hides the window and raises the "WLFreeGameHide" event.
 */
using ETModel;
using System;
using DG.Tweening;
using FairyGUI;
using Spine;
using UnityEngine;
using Event = FairyGUI.Event;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWLFreeGameComponentAwakeSystem : AwakeSystem<FUIWLFreeGameComponent>
    {
        public override void Awake(FUIWLFreeGameComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIWLFreeGameComponent : WindowComponent
    {
        private FUIWLFreeGame fuiFreeGame;
        /// <summary>
        /// Set by the first accepted click and cleared only by Show, so each showing accepts one
        /// pick.
        /// </summary>
        private bool isHaveClick;
        public void Awake()
        {
            // The view must exist before the handler registrations below, because they reach the
            // buttons through fuiFreeGame.
            CreateView();
            fuiFreeGame.btn_1.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_2.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_3.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_4.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_5.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_6.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_7.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_8.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_9.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_10.onClick.Add(OnClickTimesButton);
            
        }

        public void  CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiFreeGame = FUIWLFreeGame.CreateInstance();
            fuiFreeGame.Name = "WLFreeGame";
            fuiFreeGame.MakeFullScreenAndCenter();
            Window = fuiFreeGame.AddComponent<FUIWindowComponent>();
            
            
            fuiComponent.Add(fuiFreeGame,false);
        }

        public override void Show()
        {
            isHaveClick = false;
            SetButtonState(true);
            fuiFreeGame.spineAnim.visible = false;
            fuiFreeGame.spineAnim.spineAnimation.Initialize(true);
            fuiFreeGame.long_spine.spineAnimation.Initialize(true);
            fuiFreeGame.long_spine.spineAnimation.AnimationState.SetAnimation(0, "animation6_daiji", true);
            // Index 0 is the unpicked state; a pick selects type + 1.
            fuiFreeGame.longControl.SetSelectedIndex(0);
            fuiFreeGame.longIconControl.SetSelectedIndex(0);
            base.Show();
        }

        private void OnClickTimesButton(FairyGUI.EventContext context)
        {
            if (isHaveClick)
            {
                return;
            }

            isHaveClick = true;
            SetButtonState(false);
            // The button's data text must parse as an integer; null data or non-numeric text
            // throws here.
            Int32 type = Convert.ToInt32(((GObject) context.sender).data.ToString());
            // For data "2": type is 2, the controller goes to index 3, and PlaySpine plays
            // "animation3".
            fuiFreeGame.longControl.SetSelectedIndex(type + 1);
            PlaySpine(type).Coroutine();
        }

        public async ETVoid PlaySpine(int type)
        {
            fuiFreeGame.long_spine.spineAnimation.AnimationState.SetAnimation(0, "animation"+(type+1).ToString(), false);
            // The main window learns the choice only after this delay, while the pick animation
            // plays.
            await SlotsHelper.Wait(1200);
            Game.Scene.GetComponent<FUIWLMainComponent>().SetLongType(type);
            fuiFreeGame.longIconControl.SetSelectedIndex(type+1);
            fuiFreeGame.long_spine.spineAnimation.AnimationState.SetAnimation(0, "animation6_daiji", true);
        }

        private void SetButtonState(bool isCanTouch)
        {
            fuiFreeGame.btn_1.touchable = isCanTouch;
            fuiFreeGame.btn_2.touchable = isCanTouch;
            fuiFreeGame.btn_3.touchable = isCanTouch;
            fuiFreeGame.btn_4.touchable = isCanTouch;
            fuiFreeGame.btn_5.touchable = isCanTouch;
            fuiFreeGame.btn_6.touchable = isCanTouch;
            fuiFreeGame.btn_7.touchable = isCanTouch;
            fuiFreeGame.btn_8.touchable = isCanTouch;
            fuiFreeGame.btn_9.touchable = isCanTouch;
            fuiFreeGame.btn_10.touchable = isCanTouch;
        }

        public async ETVoid DelayHide()
        {
            await SlotsHelper.Wait(1000);
            fuiFreeGame.spineAnim.visible = true;
            TrackEntry trackEntry = fuiFreeGame.spineAnim.spineAnimation.AnimationState.SetAnimation(0,"animation",false);
            // Spine times are in seconds, so an animation running from 0 to 2.5 gives a wait of
            // 2500 ms before the window hides.
            long singleRotaryTime = (long) ((trackEntry.AnimationEnd - trackEntry.AnimationStart)*1000f);
            await TimerComponent.Instance.WaitAsync(singleRotaryTime);
            // The window is hidden before "WLFreeGameHide" is raised, so handlers run with it
            // already closed.
            this.Hide();
            Game.EventSystem.Run("WLFreeGameHide");
        }
        
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }

    }
}
