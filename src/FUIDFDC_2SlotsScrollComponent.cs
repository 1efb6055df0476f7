/*
 * Controls the five-column reel area. It builds the columns, 15 aperture highlights and five men
 * frames from grouped children, starts and stops all the columns, and routes effects to single
 * cells. A cell index is column times three plus row, taken in order from each column's visible
 * cells, so the 15 cells line up with the 15 apertures. Results pass through
 * SlotsDFDCHelper.Result into one triple per column. Win highlighting runs as an async loop that
 * StopAllMovie ends by clearing bTrue.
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
    public class FUIDFDC_2SlotsScrollComponentAwakeSystem : AwakeSystem<FUIDFDC_2SlotsScrollComponent, FUIDFDC_2SlotsScroll>
    {
	    public override void Awake(FUIDFDC_2SlotsScrollComponent self, FUIDFDC_2SlotsScroll component)
        {
			self.Awake(component);
		}
    }

	public class FUIDFDC_2SlotsScrollComponent : Component
	{
		private FUIDFDC_2SlotsScrollColumnComponent[] slotsScrollColumns;

		private List<FUIDFDC_2ScrollItemComponent> scrollItems;

		public Action<int> ScrollFinish { get; set; }

		private FUIDFDC_2Aperture[] apertures;

		private FairyGUI.GObject[] playMen_List;

		private int CardRandomType;

		/// <summary>
		/// Keeps PlayWin's repeating loop running; PlayWin sets it and StopAllMovie clears it.
		/// </summary>
		private bool bTrue;
		public void Awake(FUIDFDC_2SlotsScroll component)
		{
			slotsScrollColumns = new FUIDFDC_2SlotsScrollColumnComponent[5];
			apertures = new FUIDFDC_2Aperture[15];
			playMen_List = new GObject[5];
			int num = 0;
			int num2 = 0, num3 = 0;
			// Children are sorted by FairyGUI group into arrays of 5, 15 and 5, and later loops
			// touch every slot, so each group needs exactly that many members.
			for (int i = 0; i < component.self.numChildren; i++)
			{
				if (component.self.GetChildAt(i).group == component.scrollColums)
				{
					// A column's index comes from the order in which its child appears, and
					// ScrollFinish reports that index.
					slotsScrollColumns[num] = FUIDFDC_2SlotsScrollColumnComponent.Create(component.self.GetChildAt(i), this, num);
					num++;
				}
				else if (component.self.GetChildAt(i).group == component.aperturelist)
				{
					apertures[num2++] = FUIDFDC_2Aperture.Create(component.self.GetChildAt(i));
				}
				else if (component.self.GetChildAt(i).group == component.playMenList)
				{
					playMen_List[num3++] = component.self.GetChildAt(i);
				}
			}

			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				slotsScrollColumns[i].ScrollFinish = (index) =>
				{
					this.ScrollFinish?.Invoke(index);
					MusicSoundComponent.Instance.PlaySound("sound_dfdc2_Stop");
				};
			}

			

			InitScrollItems();
		}

		

		public void PlayMenKuang(int index)
		{
			playMen_List[index].visible = true;
		}

		public void StopAllMenKuang()
		{
			for (int i = 0; i < playMen_List.Length; i++)
			{
				playMen_List[i].visible = false;
			}
		}

		public void StopImmediately()
		{
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				slotsScrollColumns[i].StopImmediately();
			}
		}


		public void SetFu( int index)
		{
			// index is a cell index into scrollItems; for example, 7 is column 2, middle row.
			scrollItems[index].SetIcon("DFDC_2_Fu");
			scrollItems[index].PlayMovie();
		}

		public Vector2 TransformPoint(int index,GObject gObject)
		{
			return scrollItems[index].TransformPoint(gObject);
		}

		public void Apertures(int index,bool isVisible)
		{
			apertures[index].state.selectedIndex = isVisible?1:0;
		}

		public void SetMen(int index)
		{
			MusicSoundComponent.Instance.PlaySound("sound_dfdc2_luo");
			scrollItems[index].PlayMen();
		}

		public void ResetTongLuo()
		{
			for (int i = 0; i < 15; i++)
			{
				PlayTongLuo(i,false);
			}
		}

		public void PlayTongLuo(int index,bool isPlay)
		{
			
			if (isPlay)
			{
				scrollItems[index].SetIcon("DFDC_2_Men");
				scrollItems[index].PlayMovie();
			}
			else
			{
				// Going back to card_gongluo uses SetIcon_NoCompression, which leaves the cell's
				// stored card type untouched.
				scrollItems[index].SetIcon_NoCompression(E_DFDC_2CardType.card_gongluo.ToString());
				scrollItems[index].StopMen();
			}

		}

		public void Init()
		{
			CardRandomType = 2;
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				// CardRandomType is fixed at 2 here, and each column gets its own symbol set by
				// column index.
				slotsScrollColumns[i].InitItems( SlotsDFDC_2Helper.GetDFDC_2RandomSlotsItem(i, (E_Slots_CardRandomType)CardRandomType));
			}
		}

		private void InitScrollItems()
		{
			scrollItems = new List<FUIDFDC_2ScrollItemComponent>();
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				// Only rows 3 to 5 of each column enter the list, in column order.
				scrollItems.AddRange(slotsScrollColumns[i].GetVisibleItems());
			}
		}

		public void StopAllMovie()
		{
			bTrue = false;
			for (int i = 0; i < apertures.Length; i++)
			{
				apertures[i].state.selectedIndex = 0;
			}

			for (int i = 0; i < scrollItems.Count; i++)
			{
				scrollItems[i].StopWin();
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

		public async ETVoid PlayWin(List<int> info,List<List<int>> info_1,CancellationToken cancellationToken)
		{
			bTrue = true;
			MusicSoundComponent.Instance.PlaySound("sound_dfdc2_line_3");
			// info lists the cell indices of the first highlight, shown together for 2 seconds
			// with the line sound.
			foreach (var item in info)
			{
				Apertures(item,true);
				PlayWin(item);
			}
			await SlotsHelper.Wait(2000, cancellationToken);
			MusicSoundComponent.Instance.PlaySound("sound_dfdc2_End");
			HideAllApertures();
			StopAllWin();
			// info_1 holds groups of cell indices shown one after another for 2 seconds each;
			// bTrue is checked only after a full pass over the groups.
			if (info_1.Count > 0)
			{
				// Only StopAllMovie or cancellation ends this loop, and cells of the previous group
				// are cleared before the next group is shown.
				while (bTrue)
				{
					foreach (var item in info_1)
					{
						HideAllApertures();
						StopAllWin();
						foreach (var item1 in item)
						{
							Apertures(item1, true);
							PlayWin(item1);
						}
						await SlotsHelper.Wait(2000, cancellationToken);
					}
				}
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

		public void SetNormalSymbol()
		{
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				slotsScrollColumns[i].ResetItems(SlotsDFDC_2Helper.GetNormalSlotsItem(i));
			}
		}

		public void SetFreeGameSymbol()
		{
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				slotsScrollColumns[i].ResetItems(SlotsDFDC_2Helper.GetFreeGameSlotsItem(i));
			}
		}

		public void SetResult(IList<int> result)
		{
			// The helper's grid is read as [column, row], and each column receives its three rows
			// in order.
			var r = SlotsDFDCHelper.Result(result);
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				slotsScrollColumns[i].SetResult(new int[] {r[i, 0], r[i, 1], r[i, 2]});
			}
		}

		public void Reload(List<int> result)
		{
			var r = SlotsDFDCHelper.Result(result);
			for (int i = 0; i < slotsScrollColumns.Length; i++)
			{
				slotsScrollColumns[i].Reload(new int[] { r[i, 0], r[i, 1], r[i, 2] });
			}
		}

		public void Start()
		{
			MusicSoundComponent.Instance.PlaySound("sound_dfdc2_beginScroll");
			// Columns start with delays of 0, 0.3, 0.6, 0.9 and 1.2 s, so once a result is set
			// they stop left to right after 1.0 to 2.2 s.
			float delay = 0;
			foreach (var item in slotsScrollColumns)
			{
				item.Start(delay);
				delay += 0.3F;
			}
		}

		
		public void AddDelayTime(List<int> playMenList)
		{
			if (playMenList.Count > 0)
			{
				// Each column listed in playMenList gets an extra delay that grows by 2 s per
				// listed column from left to right; for example, {1, 3} adds 2 s to column 1 and 4
				// s to column 3.
				float delay = 2f;
				for (int i = 0; i < slotsScrollColumns.Length; i++)
				{
					if (playMenList.Contains(i))
					{
						slotsScrollColumns[i].AddDelayTime(delay);
						delay += 2;
					}
				}
			}
		}
		public void FreeGameStart()
		{
			MusicSoundComponent.Instance.PlaySound("sound_dfdc2_beginScroll");
			float delay = 0;
			foreach (var item in slotsScrollColumns)
			{
				item.FreeGameStart(delay);
				delay += 0.3f;
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			ScrollFinish = null;
			// These cells are disposed again by their columns below; the IsDisposed check in the
			// cell's Dispose makes the second call return early.
			foreach (var item in scrollItems)
			{
				item.Dispose();
			}
			scrollItems.Clear();
			scrollItems = null;
			foreach (var item in slotsScrollColumns)
			{
				item.Dispose();
			}
			slotsScrollColumns = null;
			foreach (var item in apertures)
			{
				item.Dispose();
			}
			apertures = null;
			
		}
	}
}
