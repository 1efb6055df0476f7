/*
 * Drives one clickable jackpot ball among several pooled items. InitState clears the ball's
 * visuals and swaps in a new cancellation source before each round. A click takes the first entry
 * of the scene's FUIDFDCJpMainComponent Results list, notifies that component and plays the open
 * animation for that value. StartDouble and Win later compare their argument with the stored
 * value: a match switches the background, or starts a looping win animation after a delay.
 * isHaveClick freezes the touch state once the ball has been clicked.
 */
using System;
using System.Threading;
using ETModel;
using FairyGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_DFDCJpComponentAwakeSystem : AwakeSystem<FUIItem_DFDCJpComponent>
    {
        public override void Awake(FUIItem_DFDCJpComponent self)
        {
            self.Awake();
        }
    }
    
    ///<summary>
    ///  Jp球 Item
    ///</summary>
    public class FUIItem_DFDCJpComponent: ItemPoolComponent<FUIItem_DFDCJpComponent>
    {
        /// <summary>
        /// Found with GetParent in Awake, so this component must be added to a FUIItem_DFDCJp.
        /// </summary>
        private FUIItem_DFDCJp jpItem;
        /// <summary>
        /// Value this ball revealed; InitState sets it to -1, so StartDouble and Win match nothing
        /// before a click unless -1 is passed.
        /// </summary>
        private int result;
        public bool isHaveClick;
        private CancellationTokenSource cancellationTokenSource;
        public void Awake()
        {
            isHaveClick = false;
            jpItem = GetParent<FUIItem_DFDCJp>();
            // Registered only here; InitState never re-adds the handler, so pooled reuse keeps a
            // single subscription.
            jpItem.self.onClick.Add(OnClickJpItem);
        }
        public void InitState()
        {
            // Cancels a DelayPlayWin still pending from the previous round before its token is
            // replaced.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            isHaveClick = false;
            result = -1;
            jpItem.self.selected = false;
            jpItem.di.SetSelectedIndex(0);
            jpItem.win.SetAutoPlay(false,-1);
            jpItem.win.Stop();
            jpItem.result.visible = false;
            jpItem.normal.scale = Vector2.one;
            jpItem.sign.visible = false;
            jpItem.quan.visible = false;
            // Runs after isHaveClick is reset, so the ball becomes touchable again.
            SetButtonState(true);
        }

        public void Open(int result)
        {
            // Results are 1-based: a value of 3 selects state page 2.
            jpItem.state.SetSelectedIndex(result -1);
            jpItem.open.Play();
        }

        public void StartDouble(int DoubelResult)
        {
            if (result.Equals(DoubelResult))
            {
                jpItem.di.SetSelectedIndex(1);
            }
        }

        public void Win(int FinalRsuelt)
        {
            if (result.Equals(FinalRsuelt))
            {
                DelayPlayWin().Coroutine();
            }
        }

        public async ETVoid DelayPlayWin()
        {
            // Waits 1500 ms on the token from the latest InitState; both InitState and Dispose
            // cancel that token.
            await TimerComponent.Instance.WaitAsync(1500,cancellationTokenSource.Token);
            jpItem.win.SetAutoPlay(true,-1);
        }

        

        public void OnClickJpItem()
        {
            isHaveClick = true;
            // isHaveClick is set first, so later SetButtonState calls leave touch disabled for the
            // rest of the round.
            jpItem.self.touchable = false;
            // Reads the first result before JpItemClickCallBack is called.
            result = Game.Scene.GetComponent<FUIDFDCJpMainComponent>().Results[0];
            Game.Scene.GetComponent<FUIDFDCJpMainComponent>().JpItemClickCallBack();
            Open(result);
        }

        public void SetButtonState(bool isOpen)
        {
            // After a click, enabling or disabling every ball does not touch this one.
            if (!isHaveClick)
            {
                jpItem.self.touchable = isOpen;
            }
        }

        public static FUIItem_DFDCJpComponent GetFromPool(GObject obj, Component parent)
        {
            // The parent is assigned to the UI wrapper before the component is taken from its
            // pool.
            FUIItem_DFDCJp fui = FUIItem_DFDCJp.GetFromPool(obj);
            fui.Parent = parent;
            return GetFromPool(fui);
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            jpItem.Dispose();
            jpItem = null;
            // The pending delayed win is cancelled after the UI object is disposed.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
