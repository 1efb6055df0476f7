/*
 * Drives the jackpot red-packet panel. Awake wraps each panel child in the aperturelist group in a
 * pooled item component. Item order defines the indices that SetResult's list and PlayShow refer
 * to. The FSM calls SetResult after a jackpot spin, PlayWin in JPGameState, and HideAll when
 * clearing the panel. BlockControl index 1 is set only during PlayWin.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class WL_2JpMainComponentAwakeSystem:AwakeSystem<WL_2JpMainComponent,FUIWL_2MainComponent,FUIWL_2JpMain>
    {
        public override void Awake(WL_2JpMainComponent self, FUIWL_2MainComponent a, FUIWL_2JpMain b)
        {
            self.Awake(a,b);
        }
    }
    
    public class WL_2JpMainComponent:Component
    {
        private List<FUIItem_RedPacketComponent> jpItem_List;

        private FUIWL_2MainComponent main;

        private FUIWL_2JpMain fui_JpMain;

        private List<int> result_List;

        public void Awake(FUIWL_2MainComponent main, FUIWL_2JpMain wl_2jpMain)
        {
            this.main = main;
            fui_JpMain = wl_2jpMain;
            jpItem_List = new List<FUIItem_RedPacketComponent>();
            result_List =new List<int>();

            for (int i = 0; i < fui_JpMain.self.numChildren; i++)
            {
                if (fui_JpMain.self.GetChildAt(i).group==fui_JpMain.aperturelist)
                {
                    // Items keep child order, so index 0 is the first matching child.
                    jpItem_List.Add(FUIItem_RedPacketComponent.GetFromPool(fui_JpMain.self.GetChildAt(i),this));
                }
            }
        }

        /// <summary>
        /// Closes win effects and disables touch on every item, not only the winning ones.
        /// </summary>
        public void OnJpItemClickCallBack()
        {
            for (int i = 0; i < jpItem_List.Count; i++)
            {
                jpItem_List[i].CloseWin();
                jpItem_List[i].SetJpTouchState(false);
            }
        }

        public void SetResult(int jpType, List<int> result)
        {
            for (int i = 0; i < jpItem_List.Count; i++)
            {
                jpItem_List[i].SetResult(jpType);
            }

            // The list reference is stored as given, so later changes to the caller's list show up
            // in PlayWin.
            result_List = result;
        }

        /// <summary>
        /// Reveals one item by index and disables its touch, with BlockControl back at 0.
        /// </summary>
        public void PlayShow(int index)
        {
            fui_JpMain.BlockControl.selectedIndex = 0;
            jpItem_List[index].SetJpTouchState(false);
            jpItem_List[index].ShowItem();
        }

        public void PlayWin()
        {
            fui_JpMain.BlockControl.selectedIndex = 1;
            for (int i = 0; i < result_List.Count; i++)
            {
                // Each stored index must be below the item count, or List indexing throws
                // ArgumentOutOfRangeException.
                jpItem_List[result_List[i]].PlayWin();
                jpItem_List[result_List[i]].SetJpTouchState(true);
            }
        }

        public void HideAll()
        {
            fui_JpMain.BlockControl.selectedIndex = 0;
            for (int i = 0; i < jpItem_List.Count; i++)
            {
                jpItem_List[i].CloseWin();
                jpItem_List[i].SetJpTouchState(false);
                jpItem_List[i].SetJpVisiableState(false);
                jpItem_List[i].SetIndex();
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            // The panel view is disposed first, then the shared item pool, then each item, and the
            // list is emptied.
            fui_JpMain.Dispose();
            fui_JpMain = null;

            ItemPoolComponent<FUIItem_RedPacketComponent>.DisposePool();
            
            for (int i = 0; i < jpItem_List.Count; i++)
            {
                jpItem_List[i].Dispose();
            }
            jpItem_List.Clear();
            jpItem_List = null;
        }
    }
}
