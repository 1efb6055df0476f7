/*
 * Drives a five-column slot board and its win display. Awake sorts the board's children by group
 * into five columns, 15 aperture frames and 5 light objects. It then flattens each column's
 * visible cells into scrollItems, so index column × 3 + row (0–14) addresses both a cell and its
 * aperture. For a spin, Start staggers the columns, SetResult hands each column its three cards
 * and AddDelayTime lengthens chosen columns; each column stop plays a sound and forwards its index
 * through ScrollFinish. PlayAllWinAsync and PlayWinAsync light frames and play cell clips until
 * StopAllMovie sets isStopMovie, which nothing in this class sets back to false.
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
    public class FUIWL_2SlotsScrollComponentAwakeSystem : AwakeSystem<FUIWL_2SlotsScrollComponent,FUIWL_2SlotsScroll>
    {
        /// <summary>
        /// Runs when this component is added with the board view, whose children Awake sorts into
        /// columns, apertures and lights.
        /// </summary>
        public override void Awake(FUIWL_2SlotsScrollComponent self, FUIWL_2SlotsScroll component)
        {
            self.Awake(component);
        }
    }
    
    public class FUIWL_2SlotsScrollComponent : Component
    {
        private FUIWL_2SlotsScrollColumnComponent[] slotsScrollColumns;
        private List<FUIWL_2ScrollItemComponent> scrollItems;
        private FUIWL_2Aperture[] apertures;
        private GObject[] playGuang_List;
        public Action<int> ScrollFinish { get; set; }
        /// <summary>
        /// Once true, PlayWin, StopWin and both win loops do nothing.
        /// </summary>
        public bool isStopMovie = false; //是否停止线框动画

        private int CardRandomType;

        /// <summary>
        /// The arrays are sized for exactly 5 columns, 15 apertures and 5 lights, filled in child
        /// order within each group; columns get their index from that order.
        /// </summary>
        public void Awake(FUIWL_2SlotsScroll component)
        {
            slotsScrollColumns = new FUIWL_2SlotsScrollColumnComponent[5];
            apertures = new FUIWL_2Aperture[15];
            playGuang_List = new GObject[5];
            int scrollColums = 0;
            int apertureList = 0;
            int playGuang = 0;
            for (int i = 0; i < component.self.numChildren; i++)
            {
                if (component.self.GetChildAt(i).group == component.scrollColums)
                {
                    slotsScrollColumns[scrollColums] = FUIWL_2SlotsScrollColumnComponent.Create(component.self.GetChildAt(i),this,scrollColums);
                    scrollColums++;
                }
                else if (component.self.GetChildAt(i).group == component.aperturelist)
                {
                    apertures[apertureList++] = FUIWL_2Aperture.Create(component.self.GetChildAt(i));
                }
                else if (component.self.GetChildAt(i).group == component.playMenList)
                {
                    playGuang_List[playGuang++] = component.self.GetChildAt(i);
                }
            }

            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column's stop is forwarded with its index and plays the stop sound once per
                // column.
                slotsScrollColumns[i].ScrollFinish = (index) =>
                {
                    ScrollFinish?.Invoke(index);
                    MusicSoundComponent.Instance.PlaySound("sound_wl_2wheelstop",1);
                };
            }
            
            this.Init();
            InitScrollItems();
        }

        public void Init()
        {
            // The random-type value is fixed at 2 and cast to E_Slots_CardRandomType; each column
            // gets its own pool by column index.
            CardRandomType = 2;
            for (var i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].InitItems(SlotsWL_2Helper.GetWL_2RandomSlotsItem(i,(E_Slots_CardRandomType)CardRandomType));
            }
        }

        /// <summary>
        /// Column 0's visible cells become indexes 0–2, column 1's 3–5, and so on; column 2's
        /// middle row is index 7.
        /// </summary>
        private void InitScrollItems()
        {
            scrollItems = new List<FUIWL_2ScrollItemComponent>();
            for (var i = 0; i < slotsScrollColumns.Length; i++)
            {
                scrollItems.AddRange(slotsScrollColumns[i].GetVisibleItems());
            }
        }

        public void PlayTongQianZhuan(int index)
        {
            scrollItems[index].PlayTongQian();
        }

        public void PlayGuang(int index)
        {
            playGuang_List[index].visible = true;
        }

        public void StopAllGuang()
        {
            for (var i = 0; i < playGuang_List.Length; i++)
            {
                playGuang_List[i].visible = false;
            }
        }

        public void StopImmediately()
        {
            for (var i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].StopImmediately();
            }
        }

        /// <summary>
        /// Controller page 1 shows the frame and page 0 hides it.
        /// </summary>
        public void Apertures(int index, bool isVisible)
        {
            apertures[index].di.selectedIndex = isVisible?1:0;
        }
        
        public void SetSpeed(EScrollSpeed scrollSpeed)
        {
            for (var i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetSpeed(scrollSpeed);
            }
        }

        /// <summary>
        /// Gives the cell origin's position in gObject's coordinate space, so an effect can be
        /// placed over that cell.
        /// </summary>
        public Vector2 TransformPoint(int index,GObject gObject)
        {
            return scrollItems[index].TransformPoint(gObject);
        }

        /// <summary>
        /// Shows all winning cells for 2 seconds, clears them, then relights the frames and
        /// restarts the clips and leaves them running. Cancellation calls StopAllMovie, which sets
        /// isStopMovie and skips the second pass.
        /// </summary>
        public async ETTask PlayAllWinAsync(List<int> info,CancellationToken cancellationToken)
        {
            cancellationToken.Register(()=>
            {
                StopAllMovie();
            });
            
            if (!isStopMovie)
            {
                foreach (var index in info)
                {
                    Apertures(index, true);
                    PlayWin(index);

                }
                
                // This wait takes the token, so cancelling ends it early.
                await SlotsHelper.Wait(2000, cancellationToken);
                HideAllApertures();
                StopAllWin();
            }
            
            if (isStopMovie)
                return;
            
            foreach (var index in info)
            {
                Apertures(index, true);


                // Calls the cell directly; this loop is skipped once isStopMovie is set.
                scrollItems[index].PlayWin();

            }
        }
        
        /// <summary>
        /// Cycles through the win groups, each shown for 2 seconds after the previous group's
        /// frames and clips are turned off, and repeats until cancelled or isStopMovie is set. An
        /// empty list returns at once.
        /// </summary>
        public async ETTask PlayWinAsync(List<List<int>> info,CancellationToken cancellationToken)
        {
            bool bTrue = true;
            List<int> lastResult = new List<int>();
            cancellationToken.Register(() =>
            {
                StopAllMovie();
                bTrue = false;
            });
            while (bTrue && !isStopMovie && info.Count > 0)
            {
                foreach (var itemCards in info)
                {
                    if (isStopMovie || !bTrue)
                        break;
                    
                    foreach (var index in lastResult)
                    {
                        Apertures(index, false);
                        StopWin(index);
                    }

                    lastResult = itemCards;
                    
                    foreach (var index in itemCards)
                    {
                        Apertures(index, true);
                        PlayWin(index);
                    }
               
                   
                    // No token here, so after cancellation the loop exits only when the current
                    // 2-second wait ends, though StopAllMovie has already reset the display.
                    await SlotsHelper.Wait(2000);
                }
            }
        }

        public void StopWin(int index)
        {
            if (isStopMovie)
                return;
            scrollItems[index].StopWin();
        }

        public void PlayWin(int index)
        {
            if (isStopMovie)
                return;
            scrollItems[index].PlayWin();
        }
        
        /// <summary>
        /// Uses the same Visible flag as the column's show and hide, so it can be undone by a later
        /// stop.
        /// </summary>
        public void SetHongBaoShow()
        {
            for (int i = 0; i < scrollItems.Count; i++)
            {
                scrollItems[i].SetHongBaoVisiable(true);
            }
        }

        public void SetHongBaoHideByIndex(int index)
        {
            scrollItems[index].SetHongBaoVisiable(false);
        }

        /// <summary>
        /// Sets the flag before the disposal check, so a cancellation callback after disposal still
        /// stops the win loops; then resets all 15 frames and every cell's clip.
        /// </summary>
        public void StopAllMovie()
        {
            isStopMovie = true;
            
            if (IsDisposed)
                return;
            
            for (int i = 0; i < apertures.Length; i++)
            {
                apertures[i].di.selectedIndex = 0;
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
                Apertures(i,false);
            }
        }

        private void StopAllWin()
        {
            for (int i = 0; i < scrollItems.Count; i++)
            {
                scrollItems[i].StopWin();
            }
        }

        /// <summary>
        /// Columns rerandomize only their hidden cells, so the visible symbols change on the next
        /// spin.
        /// </summary>
        public void SetNormalSymbol()
        {
            for (var i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ResetItems(SlotsWL_2Helper.GetNormalSlotsItem(i));
            }
        }

        public void SetFreeGameSymbol(E_WL_2LongType longType)
        {
            for (var i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ResetItems(SlotsWL_2Helper.GetFreeGameSlotsItem(longType,i));
            }
        }
        
        /// <summary>
        /// SlotsWL_2Helper.Result gives a grid indexed [column, row]; each column gets its three
        /// rows in order. Must come after Start, which clears each column's result flag.
        /// </summary>
        public void SetResult(IList<int> result)
        {
            var results = SlotsWL_2Helper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetResult(new int[]{results[i, 0], results[i, 1], results[i, 2]});
            }
        }

        /// <summary>
        /// Same conversion as SetResult, but writes the cards at once with no spin.
        /// </summary>
        public void Reload(IList<int> result)
        {
            var results = SlotsWL_2Helper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].Reload(new int[]{results[i, 0], results[i, 1], results[i, 2]});
            }
        }

        /// <summary>
        /// Gives each chosen column 2, 4, 6… extra seconds in order, minus 1.5 for columns added
        /// only as followers. With {3}, column 4 is added: column 3 gets +2 and column 4 gets 4 −
        /// 1.5 = 2.5. Columns overwrite delays on Start, so call this afterwards.
        /// </summary>
        public void AddDelayTime(List<int> playGuangList)
        {
            List<int> tempPlayList = new List<int>();
            for (int i = 0; i < playGuangList.Count; i++)
            {
                tempPlayList.Add(playGuangList[i]);
            }

            if (playGuangList.Count == 1 && playGuangList[0] == 3)//有3个bonus从3开始增加延时
                tempPlayList.Add(4);
            

            if (playGuangList.Count > 0)
            {
                float time = 2;
                for (int i = 0; i < slotsScrollColumns.Length; i++)
                {
                    if (tempPlayList.Contains(i))
                    {
                        //这里将最后一个滚轴和倒数第二个的播放的动画时间统一
                        slotsScrollColumns[i].AddDelayTime(time);

                        time += 2;
                        
                        if (!playGuangList.Contains(i))
                        {
                            slotsScrollColumns[i].AddDelayTime(-1.5f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Start delays are 0, 0.3, 0.6, 0.9 and 1.2 s from left to right, kept only at the first
        /// speed value.
        /// </summary>
        public void Start()
        {
            MusicSoundComponent.Instance.PlaySound("sound_wl_2beginScroll",1);
            float startTime = 0;
            foreach (var slotsScrollColumn in slotsScrollColumns)
            {
                slotsScrollColumn.Start(startTime);
                startTime+=0.3f;
            }
        }

        /// <summary>
        /// 免费游戏滚轴开始
        /// </summary>
        public void FreeGameStart()
        {
            MusicSoundComponent.Instance.PlaySound("sound_wl_2beginScroll",1);
            float startTime = 0;
            foreach (var slotsScrollColumn in slotsScrollColumns)
            {
                slotsScrollColumn.FreeGameStart(startTime);
                startTime+=0.3f;
            }
        }

        #region override
        /// <summary>
        /// Columns dispose their own cells; the flat scrollItems list and the light objects are not
        /// disposed here.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            
            base.Dispose();
            ScrollFinish = null;

            foreach (var scrollColumn in slotsScrollColumns)
            {
                scrollColumn.Dispose();
            }
            slotsScrollColumns = null;

            
            foreach (var aperture in apertures)
            {
                aperture.Dispose();
            }

            apertures = null;
        }
        #endregion
    }
}
