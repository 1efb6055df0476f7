/*
 * Scrolls six filler items down a column every frame while in the Start state. Any item that
 * passes Y 580 is moved back up by 660 and given the next value from
 * Slots_Mahjong_Helper.RandomShamList, which is walked as a ring. The Stop state lets visible
 * items run off and stop, and the state falls back to None once all of them are hidden.
 * TopItemIndex names the item most recently moved to the top, and TopItemY reports its position.
 */
namespace ETHotfix
{
    using ETModel;
    using FairyGUI;
    using System;
    using UnityEngine;
    
    [ObjectSystem]
    public class FUIMahjong_Sham_ScrollCloumnComponentAwakeSystem : AwakeSystem<FUIMahjong_Sham_ScrollCloumnComponent, GComponent>
    {
        public override void Awake(FUIMahjong_Sham_ScrollCloumnComponent self, GComponent a)
        {
            self.Awake(a);
        }
    }
    
    /// <summary>
    /// Registers the per-frame Update so scrolling advances every frame.
    /// </summary>
    [ObjectSystem]
    public class FUIMahjong_Sham_ScrollCloumnComponentUpdateSystem : UpdateSystem<FUIMahjong_Sham_ScrollCloumnComponent>
    {
        public override void Update(FUIMahjong_Sham_ScrollCloumnComponent self)
        {
            self.Update();
        }
    }

    public class FUIMahjong_Sham_ScrollCloumnComponent : Component
    {
        /// <summary>
        /// Units per second scaled by Time.deltaTime; at 60 fps each item moves about 46.7 per
        /// frame.
        /// </summary>
        private float Speed = 2800;
        
        private FUIItem_Mahjong_Sham_ScrollComponent[] scrollItems;
        private EMahjong_ScrollState scrollState;
        public int TopItemIndex;
        /// <summary>
        /// Cursor into RandomShamList, advanced as a ring by AddRandomItemIndex.
        /// </summary>
        private int RandomBeginIndex;

        public void Awake(GComponent gComponen)
        {
            // The view must have exactly six children: more would overflow the array, and fewer
            // leave null entries that Init would reach.
            scrollItems = new FUIItem_Mahjong_Sham_ScrollComponent[6];
            for (int i = 0; i < gComponen.numChildren; i++)
            {
                scrollItems[i] = FUIItem_Mahjong_Sham_ScrollComponent.GetFromPool(gComponen.GetChildAt(i), this);
            }
            scrollState = EMahjong_ScrollState.None;
        }
        
        public static FUIMahjong_Sham_ScrollCloumnComponent Create(GObject gObject, Component parent)
        {
            FUIMahjong_Sham_ScrollCloumn m = FUIMahjong_Sham_ScrollCloumn.Create(gObject);
            m.Parent = parent;
            return m.AddComponent<FUIMahjong_Sham_ScrollCloumnComponent, GComponent>(m.self);
        }
        
        public void StopMove()
        {
            scrollState = EMahjong_ScrollState.None;
        }

        public void Init()
        {
            for (int i = 0; i < 6; i++)
            {
                scrollItems[i].Init(i);
            }

            TopItemIndex = 0;
        }

        public void SetData()
        {
            // Starts at a random position, and a starting entry of 9 moves the cursor forward
            // once; the six items then take consecutive values.
            RandomBeginIndex = ETModel.RandomHelper.RandomNumber(0, Slots_Mahjong_Helper.RandomShamList.Count);
            if (Slots_Mahjong_Helper.RandomShamList[RandomBeginIndex] == 9)
            {
                AddRandomItemIndex();
            }
            for (int i = 0; i < 6; i++)
            {
                scrollItems[i].Init(i);
                scrollItems[i].SetData(Slots_Mahjong_Helper.RandomShamList[RandomBeginIndex]);
                AddRandomItemIndex();
            }
            TopItemIndex = 0;
        }

        //随机添加一个图片序号
        private void AddRandomItemIndex()
        {
            // Wraps from the last index to 0, e.g. in a 20-entry list index 19 goes to 0.
            if (RandomBeginIndex == Slots_Mahjong_Helper.RandomShamList.Count - 1)
            {
                RandomBeginIndex = 0;
            }
            else
            {
                RandomBeginIndex++;
            }
        }

        public float TopItemY()
        {
            return scrollItems[TopItemIndex].Y;
        }

        public void SetState(EMahjong_ScrollState state)
        {
            // Start always re-seeds the values and shows all items, even when the state check
            // below leaves the state unchanged.
            if(state == EMahjong_ScrollState.Start)
            {
                SetData();
                for (int i = 0; i < 6; i++)
                {
                    scrollItems[i].Show();
                }
            }
            // The state only moves to a value later in the enum order; a smaller one is ignored
            // until Update or CalcState sets it back to None.
            if (state > scrollState)
            {
                scrollState = state;
            }
        }

        public void Update()
        {
            switch (this.scrollState)
            {
                case EMahjong_ScrollState.Start:
                    for (int i = 0; i < 6; i++)
                    {
                        // Once an item reaches Y 580 it jumps up by six 110-high slots (660),
                        // takes the next value and becomes the top item.
                        scrollItems[i].Y += Speed * Time.deltaTime;
                        if (scrollItems[i].Y >= 580)
                        {
                            scrollItems[i].Y -= (6 * 110);
                            scrollItems[i].SetData(Slots_Mahjong_Helper.RandomShamList[RandomBeginIndex]);
                            TopItemIndex = i;
                            AddRandomItemIndex();
                        }
                    }
                    break;

                case EMahjong_ScrollState.Stop:
                    for (int i = 0; i < 6; i++)
                    {
                        // In Stop no item wraps: visible items keep moving and each one is stopped
                        // at Y 580, then CalcState ends the state when none are visible.
                        if (scrollItems[i].IsVisiable())
                        {
                            scrollItems[i].Y += Speed * Time.deltaTime;
                            if (scrollItems[i].Y >= 580)
                            {
                                scrollItems[i].Stop();
                            }
                        }
                    }
                    CalcState();
                    break;

                case EMahjong_ScrollState.StopImmediately:
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            // All items stop in the same frame and the state returns to None.
                            scrollItems[i].Stop();
                        }
                        this.scrollState = EMahjong_ScrollState.None;
                        break;
                    }

               default:
                    break;
            }
        }
        
        private void CalcState()
        {
            bool isAllInvisiable = true;
            for (int i = 0; i < 6; i++)
            {
                if (scrollItems[i].IsVisiable())
                {
                    isAllInvisiable = false;
                }
            }
            if (isAllInvisiable)
            {
                // TopItemIndex goes back to 0 together with the state, as Init does.
                TopItemIndex = 0;
                this.scrollState = EMahjong_ScrollState.None;
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            this.scrollState = EMahjong_ScrollState.None;
            scrollItems = null;
        }
    }
}
