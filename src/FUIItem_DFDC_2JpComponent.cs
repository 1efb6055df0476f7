/*
 * Drives one pickable card in a small bonus game. A click takes the first value of
 * FUIDFDC_2JpMainComponent.Results, notifies the main component and opens the card on that face.
 * StartDouble and Win compare each card's stored result with the announced value, so only clicked
 * cards can match. InitState resets everything and replaces the cancellation source used by the
 * delayed win effect.
 */
using System;
using System.Threading;
using ETModel;
using FairyGUI;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{   
    [ObjectSystem]
    public class FUIItem_DFDC_2JpComponentAwakeSystem : AwakeSystem<FUIItem_DFDC_2JpComponent>
    {
        public override void Awake(FUIItem_DFDC_2JpComponent self)
        {
	        self.Awake();
        }
    }
	/// <summary>
	/// DFDC2 小游戏
	/// </summary>
	public class FUIItem_DFDC_2JpComponent : ItemPoolComponent<FUIItem_DFDC_2JpComponent>
	{
		private FUIItem_DFDC_2 jpItem;

		private int result;

		public bool isHaveClick;

		private CancellationTokenSource CancellationTokenSource;
		
		public void Awake()
		{
			isHaveClick = false;
			jpItem = GetParent<FUIItem_DFDC_2>();
			jpItem.self.onClick.Add(OnClickJpItem);
		}

		public void InitState()
		{
			// Cancelling the old source drops a pending DelayPlayWin wait from the previous round;
			// the source exists only after InitState, so InitState must run before Win.
			CancellationTokenSource?.Cancel();
			CancellationTokenSource = new CancellationTokenSource();
			isHaveClick = false;
			// -1 never equals a real result of 1 to 3, so unclicked cards stay out of StartDouble
			// and Win.
			result = -1;
			jpItem.self.selected = false;
			jpItem.di.SetSelectedIndex(0);
			jpItem.win.SetAutoPlay(false, -1, 0f);
			jpItem.win.Stop();
			jpItem.result.visible = false;
			jpItem.normal.scale = Vector2.one;
			jpItem.sign.visible = false;
			jpItem.quan.visible = false;
			SetButtonState(true);
		}

		/// <summary>
		/// 打开
		/// </summary>
		/// <param name="result">1 2 3</param>
		public void Open( int result)
		{
			// A result of 1 to 3 selects controller page 0 to 2.
			jpItem.state.SetSelectedIndex(result - 1);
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
			await TimerComponent.Instance.WaitAsync(1500, CancellationTokenSource.Token);
			jpItem.win.SetAutoPlay(true, -1, 0f);
		}
		
		public void OnClickJpItem()
		{
			isHaveClick = true;
			jpItem.self.touchable = false;
			result = Game.Scene.GetComponent<FUIDFDC_2JpMainComponent>().Results[0];
			Game.Scene.GetComponent<FUIDFDC_2JpMainComponent>().JpItemClickCallBack();
			Open(result);
		}


		public void SetButtonState(bool isOpen)
		{
			// After a click the card stays untouchable, whatever isOpen is.
			if (!isHaveClick)
			{
				jpItem.self.touchable = isOpen;
			}
		}

		public static FUIItem_DFDC_2JpComponent GetFromPool(GObject obj, Component parent)
		{
			FUIItem_DFDC_2 fuiItemDfdc_2 = FUIItem_DFDC_2.GetFromPool(obj);
			fuiItemDfdc_2.Parent = parent;
			
			return GetFromPool(fuiItemDfdc_2);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			jpItem.Dispose();
			jpItem = null;
			
			CancellationTokenSource?.Cancel();
			CancellationTokenSource = null;
		}
	}
}
