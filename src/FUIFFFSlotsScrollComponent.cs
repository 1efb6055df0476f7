/*
 * Builds the 15-column reel grid and its overlays from the slots view and the main view, then
 * passes spin, result and win-display calls to the columns and their shown cells. Awake sorts the
 * slot view's children by group into columns and apertures, and main.Center's children into three
 * five-entry overlay arrays. It also chains each column's ScrollFinish to this component's
 * ScrollFinish and a stop sound. scrollItems holds each column's shown cell, so index i means
 * column i, cell i and aperture i, and each run of three indices shares one overlay (index / 3).
 * SetResult or SetFreeResult must come after Start or FreeGameStart, because starting clears each
 * column's result flag.
 */
using ETModel;
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFFSlotsScrollComponentAwakeSystem : AwakeSystem<FUIFFFSlotsScrollComponent, FUIFFF_SlotsScroll, FUIFFFMain>
    {
        public override void Awake(FUIFFFSlotsScrollComponent self, FUIFFF_SlotsScroll component, FUIFFFMain main)
        {
            self.Awake(component, main);
        }
    }

    public class FUIFFFSlotsScrollComponent : Component
    {
        /// <summary>
        /// Sized for 15 entries and filled in child order; later loops touch all 15, so the scroll
        /// group must supply 15 columns.
        /// </summary>
        private FUIFFFSlotsScrollColumnComponent[] slotsScrollColumns;

        /// <summary>
        /// The shown cell of each column, in column order, filled by InitScrollItems.
        /// </summary>
        private List<FUIFFFScrollItemComponent> scrollItems;

        /// <summary>
        /// Five overlays each, one per run of three columns.
        /// </summary>
        private FUIFFF_Fa_Copy[] fa_Copys;
        private FUIFFF_Fa_Guang[] fa_Guangs;
        private FUIFFF_SlotsScrollColumn_2[] fa_Copys_1;
        private FUIFFFAperture[] apertures;
        public Action<int> ScrollFinish { get; set; }
        public FUIFFFMain main;

        /// <summary>
        /// Init always sets this to 2 and casts it to E_Slots_CardRandomType.
        /// </summary>
        private int CardRandomType;

        public void Awake(FUIFFF_SlotsScroll component, FUIFFFMain main)
        {
            this.main = main;
            this.slotsScrollColumns = new FUIFFFSlotsScrollColumnComponent[15];
            apertures = new FUIFFFAperture[15];
            fa_Copys = new FUIFFF_Fa_Copy[5];
            fa_Guangs = new FUIFFF_Fa_Guang[5];
            this.fa_Copys_1 = new FUIFFF_SlotsScrollColumn_2[5];

            int num = 0, num2 = 0, num3 = 0, num4 = 0, num5 = 0;
            for (int i = 0; i < component.self.numChildren; i++)
            {
                if (component.self.GetChildAt(i).group == component.scrollColums)
                {
                    // num, the position among matched children, becomes the index the column
                    // reports in ScrollFinish.
                    this.slotsScrollColumns[num] = FUIFFFSlotsScrollColumnComponent.Create(component.self.GetChildAt(i), this, num);
                    num++;
                }
                else if (component.self.GetChildAt(i).group == component.aperturelist)
                {
                    apertures[num2++] = FUIFFFAperture.Create(component.self.GetChildAt(i));
                }
            }

            for (int i = 0; i < main.Center.self.numChildren; i++)
            {
                if (main.Center.self.GetChildAt(i).group == main.Center.Fa_Copy)
                {
                    this.fa_Copys[num3++] = FUIFFF_Fa_Copy.Create(main.Center.self.GetChildAt(i));
                }
                else if (main.Center.self.GetChildAt(i).group == main.Center.Fa_Guang)
                {
                    this.fa_Guangs[num4++] = FUIFFF_Fa_Guang.Create(main.Center.self.GetChildAt(i));
                }
                else if (main.Center.self.GetChildAt(i).group == main.Center.Fa_Copy_1)
                {
                    this.fa_Copys_1[num5++] = FUIFFF_SlotsScrollColumn_2.Create(main.Center.self.GetChildAt(i));
                }
            }

            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                // Each column callback first forwards to this component's ScrollFinish.
                slotsScrollColumns[i].ScrollFinish = index =>
                {
                    ScrollFinish?.Invoke(index);

                    // (index + 1) % 3 is 0 for 2, 5, 8, 11 and 14, the last of each run of three.
                    // The stop sound plays unless the main FSM result lists that index in
                    // Fa_Guang.
                    if ((index + 1) % 3 == 0 && !Game.Scene.GetComponent<FUIFFFMainComponent>().FSMComponent.SlotsFFFResult.Fa_Guang.Contains(index))
                        MusicSoundComponent.Instance.PlaySound("sound_fff_ScrollStop");
                };
            }
            this.Init();
            InitScrollItems();
        }

        /// <summary>
        /// Touches the first five overlays and every aperture, so all five slots of each overlay
        /// array must be filled.
        /// </summary>
        public void SetTimeScale()
        {
            for (int i = 0; i < 5; i++)
            {
                fa_Guangs[i].t0.ignoreEngineTimeScale = false;
                fa_Guangs[i].t2.ignoreEngineTimeScale = false;
                fa_Guangs[i].anim.ignoreEngineTimeScale = false;
                fa_Copys[i].t0.ignoreEngineTimeScale = false;
                fa_Copys[i].anim.ignoreEngineTimeScale = false;
                fa_Copys[i].anim1.ignoreEngineTimeScale = false;
                fa_Copys[i].anim2.ignoreEngineTimeScale = false;
                fa_Copys_1[i].t0.ignoreEngineTimeScale = false;
            }

            for (int i = 0; i < apertures.Length; i++)
            {
                apertures[i].t0.ignoreEngineTimeScale = false;
            }
        }

        public void PlayFa_Copy(int index,System.Threading.CancellationToken cancellation)
        {
            // index / 3 picks the overlay, for example 6 gives overlay 2. When the second
            // overlay's t0 finishes, cells index to index + 2 become card 11, so index should
            // start a run of three (0, 3, 6, 9 or 12).
            fa_Copys[index / 3].t0.Play();
            fa_Copys_1[index / 3].t0.Play(()=>
            {
                for (int i = 0; i < 3; i++)
                {
                    scrollItems[index + i].SetData(11);
                }
            });
        }

        /// <summary>
        /// (index - 2) / 3 picks the glow, for example 14 gives 4 and 2 gives 0, so index is
        /// expected to end a run of three.
        /// </summary>
        public void PlayFa_Guang(int index)
        {
            fa_Guangs[((index- 2)/3)].Visible = true;
            fa_Guangs[((index - 2) / 3)].t0.Play();
        }

        public void Init()
        {
            CardRandomType = 2;
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column gets its own candidate list from SlotsFFFHelper, chosen by its
                // index.
                slotsScrollColumns[i].InitItems(SlotsFFFHelper.GetFFFRandomSlotsItem(i,(E_Slots_CardRandomType)this.CardRandomType));
            }

            SetTimeScale();
        }

        /// <summary>
        /// Only columns that are spinning with a result already set stop early.
        /// </summary>
        public void StopImmediately()
        {
            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                slotsScrollColumns[i].StopImmediately();
            }
        }

        private void InitScrollItems()
        {
            scrollItems = new List<FUIFFFScrollItemComponent>();
            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                scrollItems.Add(slotsScrollColumns[i].GetVisibleItem());
            }
        }

        /// <summary>
        /// info holds lists of cell indices, with duplicates merged. For example [[0,3,6],[0,4,8]]
        /// unmasks 0, 3, 6, 4 and 8 and masks the rest, and no animation starts.
        /// </summary>
        public void PlayWin(List<List<int>> info)
        {
            List<int> arry = new List<int>();
            for (int i = 0; i < info.Count; i++)
            {
                for (int j = 0; j < info[i].Count; j++)
                {
                    if (!arry.Contains(info[i][j]))
                    {
                        arry.Add(info[i][j]);
                    }
                }
            }
            SetAllMask(true);
            for (int i = 0; i < arry.Count; i++)
            {
                scrollItems[arry[i]].SetMask(false);
            }
        }

        private void SetAllMask(bool isMask)
        {
            for (int i = 0; i < scrollItems.Count; i++)
            {
                scrollItems[i].SetMask(isMask);
            }
        }

        /// <summary>
        /// The default of false removes all masks; it also stops every cell clip and aperture
        /// transition.
        /// </summary>
        public void HideAllMovie(bool isMask = false)
        {
            SetAllMask(isMask);
            for (int i = 0; i < scrollItems.Count; i++)
            {
                scrollItems[i].StopWin();
            }
            for (int i = 0; i < apertures.Length; i++)
            {
                // Stop(true, false) jumps the transition to its end without running its completion
                // callback.
                apertures[i].t0.Stop(true, false);
            }
        }

        public void PlayAllWin(List<int> info)
        {
            SetAllMask(true);
            foreach (var index in info)
            {
                scrollItems[index].SetMask(false);
                scrollItems[index].PlayWin();
                // Loops the first 0.5 s of the aperture transition indefinitely (times -1).
                this.apertures[index].t0.Play(-1, 0, 0, 0.5f, null);
            }
        }

        public void PlayFullWin()
        {
            // Unlike PlayAllWin, this leaves every cell unmasked and animates all of them.
            SetAllMask(false);
            for (int i = 0; i < scrollItems.Count; i++)
            {
                scrollItems[i].PlayWin();
            }
            for (int i = 0; i < apertures.Length; i++)
            {
                apertures[i].t0.Play(-1, 0, 0, 0.5f, null);
            }
        }

        /// <summary>
        /// Does not reset masks first, so it adds these cells to the current win display.
        /// </summary>
        public void PlayShiZi(List<int> info)
        {
            foreach (var index in info)
            {
                scrollItems[index].SetMask(false);
                scrollItems[index].PlayWin();
                this.apertures[index].t0.Play(-1, 0, 0, 0.5f, null);

            }
        }

        /// <summary>
        /// result needs at least 15 entries; entry i goes to column i.
        /// </summary>
        public void SetResult(IList<int> result)
        {
            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                slotsScrollColumns[i].SetResult(result[i]);
            }
        }

        public void Reload(List<int> result)
        {
            // The ids are first passed through SlotsFFFHelper.Calculate, and each final entry is
            // placed straight into its column's shown cell without spinning.
            List<int> list = SlotsFFFHelper.Calculate(result, true).finalResult;
            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                slotsScrollColumns[i].Reload(list[i]);
            }
        }

        /// <summary>
        /// Each column starts 0.1 s after the one before, so column k waits 0.1*k seconds past
        /// scrollTime; column 14 waits 1.4 s.
        /// </summary>
        public void Start()
        {
            MusicSoundComponent.Instance.PlaySound("sound_fff_beginScroll");
            float delayTime = 0;
            foreach (var item in slotsScrollColumns)
            {
                item.Start(delayTime,false);
                delayTime += 0.1f;
            }
        }

        /// <summary>
        /// Every column starts with no delay; SetFreeResult then assigns the delays.
        /// </summary>
        public void FreeGameStart()
        {
            MusicSoundComponent.Instance.PlaySound("sound_fff_beginScroll");
            foreach (var item in slotsScrollColumns)
            {
                item.Start(0, true);
            }
        }


        /// <summary>
        /// Columns in any run f-2, f-1, f ending at a fa_Guang entry f get no new delay and keep
        /// the 0 from FreeGameStart. The other columns get delays that grow by 0.1 s and count only
        /// those columns. For example, with fa_Guang [5], columns 0 to 2 get 0, 0.1 and 0.2,
        /// columns 3 to 5 are skipped, and column 6 gets 0.3.
        /// </summary>
        public void SetFreeResult(IList<int> result, List<int> fa_Guang)
        {
            float delayTime = 0;
            bool isDalay = true;
            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                for (int j = 0; j < fa_Guang.Count; j++)
                {
                    if (i == fa_Guang[j] || i == fa_Guang[j]-1 || i == fa_Guang[j] - 2)
                    {
                        isDalay = false;
                        break;
                    }
                }
                if (isDalay)
                {
                    slotsScrollColumns[i].SetFreeGameDelay(delayTime);
                    delayTime += 0.1f;
                }
                // Reset for the next column.
                isDalay = true;
            }
            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                slotsScrollColumns[i].SetResult(result[i]);
            }
        }

        public override void Dispose()
        {
            // Repeat calls return early; the columns, apertures and overlays are disposed after
            // the base component.
            if (this.IsDisposed) return;
            base.Dispose();
            ScrollFinish = null;
            foreach (var slotsScrollColumn in slotsScrollColumns)
            {
                slotsScrollColumn.Dispose();
            }
            slotsScrollColumns = null;

            foreach (var aperture in apertures)
            {
                aperture.Dispose();
            }
            apertures = null;

            foreach (var fa_Copy in fa_Copys)
            {
                fa_Copy.Dispose();
            }
            fa_Copys = null;
            foreach (var fa_Guang in fa_Guangs)
            {
                fa_Guang.Dispose();
            }
            fa_Guangs = null;
        }
    }


}
