/*
 * Coordinates the five reel columns of the slot view, together with the highlight frames and lamp
 * objects drawn over them. Awake sorts the view's children by group into columns, aperture frames
 * and lamps. It also forwards each column's ScrollFinish outward with a stop sound and collects
 * the shown cells into one flat list. A spin runs Start, then SetResult, with AddDelayTime and
 * StopImmediately as options. PlayWin then lights the winning cells and cycles the winning lines
 * until StopAllMovie.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLSlotsScrollComponentAwakeSystem : AwakeSystem<FUIWLSlotsScrollComponent, FUIWL_SlotsScroll>
	{
		public override void Awake(FUIWLSlotsScrollComponent self, FUIWL_SlotsScroll component)
		{
			self.Awake(component);
		}
	}

	public class FUIWLSlotsScrollComponent : Component
    {
		private FUIWLSlotsScrollColumnComponent[] slotsScrollColumns;
		private List<FUIWLScrollItemComponent> scrollItems;
		private FUIWLAperture[] apertures;
		private GObject[] playGuang_List;
		/// <summary>
		/// Keeps the line-cycling loop in PlayWin running; StopAllMovie clears it.
		/// </summary>
		private bool bTrue;
		
		public Action<int> ScrollFinish { get; set; }
		
		public void Awake(FUIWL_SlotsScroll component)
		{
			// The arrays hold five columns, fifteen frames and five lamps, so no group may have
			// more children than that.
			slotsScrollColumns = new FUIWLSlotsScrollColumnComponent[5];
			apertures = new FUIWLAperture[15];
			playGuang_List = new GObject[5];
			int a1 = 0, a2 = 0, a3 = 0;
			for (int i = 0; i < component.self.numChildren; i++)
			{
				if (component.self.GetChildAt(i).group == component.scrollColums)
				{
					// The column index passed here is the value ScrollFinish later reports.
					slotsScrollColumns[a1] =
						FUIWLSlotsScrollColumnComponent.Create(component.self.GetChildAt(i), this, a1);
					a1++;
				}
				else if (component.self.GetChildAt(i).group == component.aperturelist)
				{
					apertures[a2++] = FUIWLAperture.Create(component.self.GetChildAt(i));
				}
				else if (component.self.GetChildAt(i).group == component.playMenList)
				{
					playGuang_List[a3++] = component.self.GetChildAt(i);
				}
			}
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				slotsScrollColumns[i].ScrollFinish = (index) =>
				{
					ScrollFinish?.Invoke(index);
					MusicSoundComponent.Instance.PlaySound("sound_wl_wheelstop");
				};
			}

			Init();
			InitScrollItems();
		}

		public void Init()
		{
			for (int col = 0; col < slotsScrollColumns.Length; col++)
			{
				slotsScrollColumns[col].InitItems(SlotsWLHelper.GetWLRandomSlotsItem(col, E_Slots_CardRandomType.Reel_Random));
			}
		}
		
		private void InitScrollItems()
		{
			scrollItems = new List<FUIWLScrollItemComponent>();
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				// Cells are added column by column, three per column, so each cell's index is
				// col·3 + row. Index 7, for example, is column 2, middle row (cell 4).
				this.scrollItems.AddRange(slotsScrollColumns[i].GetVisibleItems());
			}
		}
		
		public void PlayGuang(int index)
		{
			playGuang_List[index].visible = true;
		}
		
		public void StopAllGuang()
		{
			for (int i = 0; i < playGuang_List.Length; i++)
			{
				playGuang_List[i].visible = false;
			}
		}

		public void StopImmediately()
		{
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				this.slotsScrollColumns[i].StopImmediately();
			}
		}
		
		public void Apertures(int index, bool isVisible)
		{
			// Controller page 1 shows the frame and page 0 hides it.
			apertures[index].di.selectedIndex = isVisible ? 1 : 0;
		}

		public Vector2 TransformPoint(int index, GObject gObject)
		{
			return scrollItems[index].TransformPoint(gObject);
		}
		
		public void SetHongBao(int index)
		{
			scrollItems[index].PlayWin();
		}

		public async ETVoid PlayWin(List<int> info, List<List<int>> info_1, CancellationToken cancellationToken)
		{
			foreach (int xa in info)
			{
				Apertures(xa, true);
				PlayWin(xa);
			}
			await SlotsHelper.Wait(2000, cancellationToken);
			HideAllApertures();
			StopAllWin();
			// When there are lines, this loops until bTrue is cleared, waiting 2 s per line. The
			// flag is checked only after a full pass over info_1.
			if (info_1.Count>0)
			{
				bTrue = true;
				while (bTrue)
				{
					foreach (var infos in info_1)
					{
						HideAllApertures();
						StopAllWin();
						foreach (int i in infos)
						{
							Apertures(i, true);
							// Frames from the previous line are cleared above, so only this
							// line is lit while lines cycle.
							PlayWin(i);
						}
						await SlotsHelper.Wait(2000, cancellationToken);
					}
				}
			}
		}
		
		private void HideAllApertures()
		{
			for (int i = 0; i < apertures.Length; i++)
			{
				Apertures(i, false);
			}
		}
		
		private void StopAllWin()
		{
			for (int i = 0; i < scrollItems.Count; i++)
			{
				scrollItems[i].StopWin();
			}
		}

		public void PlayWin(int index)
		{
			scrollItems[index].PlayWin();
		}
		
		public void StopWin(int index)
		{
			scrollItems[index].StopWin();
		}

		public void StopAllMovie()
		{
			bTrue = false;
			for (int i = 0; i < apertures.Length; i++)
			{
				apertures[i].di.selectedIndex = 0;
			}
		
			for (int i = 0; i < scrollItems.Count; i++)
			{
				scrollItems[i].StopWin();
			}
		}

		public void SetNormalSymbol()
		{
			for (int col = 0; col < slotsScrollColumns.Length; col++)
			{
				slotsScrollColumns[col].ResetItems(SlotsWLHelper.GetNormalSlotsItem(col));
			}
		}

		public void AddDelayTime(List<int> playGuangList)
		{
			if (playGuangList.Count > 0)
			{
				// Columns in the list get growing extra delays in column order. For the list {1,
				// 3}, column 1 waits 2 s more and column 3 waits 4 s more.
				float time = 2f;
				for (int col = 0; col < slotsScrollColumns.Length; col++)
				{
					if (playGuangList.Contains(col))
					{
						this.slotsScrollColumns[col].AddDelayTime(time);
						time += 2f;
					}
				}
			}
		}
		
		public void SetFreeGameSymbol(E_WL_LongType longType)
		{
			for (int col = 0; col < slotsScrollColumns.Length; col++)
			{
				slotsScrollColumns[col].ResetItems(SlotsWLHelper.GetFreeGameSlotsItem(longType, col));
			}
		}

		public void SetResult(IList<int> result)
		{
			// temp is indexed [column, row]. Row 0 goes to cell 3, the top shown row.
			int[,] temp = SlotsWLHelper.Result(result);
			for (int col = 0; col < slotsScrollColumns.Length; col++)
			{
				this.slotsScrollColumns[col].SetResult(new int[] {temp[col, 0], temp[col, 1], temp[col, 2]});
			}
		}
		
		public void Reload(IList<int> result)
		{
			// Uses the same mapping as SetResult, but writes the symbols into the rows at once,
			// with no spin.
			int[,] temp = SlotsWLHelper.Result(result);
			for (int col = 0; col < slotsScrollColumns.Length; col++)
			{
				this.slotsScrollColumns[col].Reload(new int[] {temp[col, 0], temp[col, 1], temp[col, 2]});
			}
		}

		public void Start()
		{
			MusicSoundComponent.Instance.PlaySound("sound_wl_beginScroll");
			// Columns start 0.3 s apart, at 0, 0.3, 0.6, 0.9 and 1.2 s.
			float delayTime = 0f;
			foreach (FUIWLSlotsScrollColumnComponent slotsScrollColumn in this.slotsScrollColumns)
			{
				slotsScrollColumn.Start(delayTime);
				delayTime += 0.3f;
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			this.ScrollFinish = null;
			// Each column disposes its own cells, and scrollItems holds those same shown cells.
			foreach (FUIWLSlotsScrollColumnComponent slotsScrollColumn in this.slotsScrollColumns)
			{
				slotsScrollColumn.Dispose();
			}

			slotsScrollColumns = null;

			foreach (FUIWLScrollItemComponent scrollItem in this.scrollItems)
			{
				scrollItem.Dispose();
			}

			this.scrollItems = null;

			foreach (FUIWLAperture aperture in apertures)
			{
				aperture.Dispose();
			}

			apertures = null;
		}
    }
}
