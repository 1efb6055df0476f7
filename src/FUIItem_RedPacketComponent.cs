/*
 * Drives one pooled red-packet pick item attached to a FUIItem_RedPacket view. Awake wires the
 * click handler, makes a fresh cancellation source and leaves the item untouchable. Callers then
 * show it with ShowItem and store the outcome with SetResult before the player can click. A click
 * reveals the stored page, waits two seconds and moves the main component's state machine to its
 * finish state. Dispose cancels that wait.
 */
using ETModel;
using FairyGUI;
using System.Threading;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RedPacketComponentAwakeSystem : AwakeSystem<FUIItem_RedPacketComponent>
    {
        public override void Awake(FUIItem_RedPacketComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_RedPacketComponent: ItemPoolComponent<FUIItem_RedPacketComponent>
    {
        private FUIItem_RedPacket item;
        public int ResultIndex;
        /// <summary>
        /// Kept as the inverse of the view's touchable flag by SetJpTouchState; OnClickJpItem
        /// returns early while it is true.
        /// </summary>
        private bool isHaveClick = false;//避免点击按钮执行多次
        private CancellationTokenSource cancellationTokenSource;
        public void Awake()
        {
            item = GetParent<FUIItem_RedPacket>();
            item.self.onClick.Add(OnClickJpItem);
            // A pooled component can be awakened again, so any source left from an earlier use is
            // cancelled before a new one replaces it.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            // Every item starts untouchable, with its click guard set, until a caller enables
            // touch.
            SetJpTouchState(false);
        }

        /// <summary>
        /// Takes the view from its own pool and reparents it to the given component before taking
        /// this component from the pool with that view as its parent.
        /// </summary>
        public static FUIItem_RedPacketComponent GetFromPool(GObject obj, Component parent)
        {
            var item = FUIItem_RedPacket.GetFromPool(obj);
            item.Parent = parent;
            return GetFromPool(item);
        }

        public void ShowItem()
        {
            // Page 0 of the type controller is also the page SetIndex resets to, so the item
            // always appears on it before any result is shown.
            item.JpTypeControl.selectedIndex = 0;
            CloseWin();
            item.show.Play();           
            SetJpVisiableState(true);
        }

        public void CloseWin()
        {
            item.win_anim.visible = false;
        }

        public void PlayWin()
        {
            CloseWin();
            item.win_anim.visible = true;
            SetJpVisiableState(true);
        }

        public async ETVoid Open()
        {
            // Shows the page stored by SetResult. If SetResult was never called, ResultIndex is
            // still 0 and the reveal stays on the reset page.
            item.JpTypeControl.selectedIndex = ResultIndex;
            // Dispose cancels this token. If it does, the state change below does not run for an
            // item that is already gone.
            await TimerComponent.Instance.WaitAsync(2000, cancellationTokenSource.Token);
            var component = Game.Scene.GetComponent<FUIWL_2MainComponent>();
            var fsm = component.FSMComponent;
            fsm.SetState(fsm.JPGameFinish_State);
        }

        public void OnClickJpItem()
        {
            if (isHaveClick==true)
            {
                return;
            }
            // The main window is notified before the sound plays and the reveal starts.
            var component = Game.Scene.GetComponent<FUIWL_2MainComponent>();
            component.WL_2JpMain.OnJpItemClickCallBack();
            MusicSoundComponent.Instance.PlaySound("sound_wl2_openJp");
            Open().Coroutine();         
        }

        public void SetResult(int jpType)
        {
            ResultIndex = jpType;
        }
   
        public void SetJpTouchState(bool isCanTouch)
        {
            isHaveClick = !isCanTouch;
            item.self.touchable = isCanTouch;
        }

        public void SetJpVisiableState(bool isVisiable)
        {
            item.self.visible = isVisiable;
        }

        /// <summary>
        /// Returns the controller to page 0 and stops all four frame animations, rewinding each one
        /// to frame 0.
        /// </summary>
        public void SetIndex()
        {
            item.JpTypeControl.selectedIndex = 0;
            item.grandJP.playing = false;
            item.grandJP.frame = 0;
            item.majorJP.playing = false;
            item.majorJP.frame = 0;
            item.miniJP.playing = false;
            item.miniJP.frame = 0;
            item.minorJP.playing = false;
            item.minorJP.frame = 0;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            item.Dispose();
            item = null;
            // Cancels the two-second wait in Open so a disposed item cannot change the game state.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
