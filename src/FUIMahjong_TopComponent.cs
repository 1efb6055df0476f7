/*
 * Keeps two rows of four multiplier indicators, one for normal play and one for free games, built
 * by sorting the view's children by their FairyGUI group. Each row has one selected indicator,
 * tracked by its current index. Init selects index 0 in both rows. LevelUp moves the selection and
 * plays a sound. Reset returns a row to index 0, and HighLight marks the current indicator.
 */
namespace ETHotfix
{
    using ETModel;
    using FairyGUI;
    using UnityEngine;
    
    [ObjectSystem]
    public class FUIMahjong_TopComponentAwakeSystem : AwakeSystem<FUIMahjong_TopComponent, FUIMahjong_Top>
    {
        public override void Awake(FUIMahjong_TopComponent self, FUIMahjong_Top a)
        {
            self.Awake(a);
        }
    }
    
    public class FUIMahjong_TopComponent : Component
    {
        private FUIItem_Mahjong_TopMultipleComponent[] Normal_Items;
        private FUIItem_Mahjong_TopMultipleComponent[] Free_Items;
        private int Normal_CurrentSelectIndex;
        private int Free_CurrentSelectIndex;

        public void Awake(FUIMahjong_Top Component)
        {
            int normal_index = 0;
            int freegame_index = 0;
            // Each group must hold exactly four children: more would overflow these arrays, and
            // fewer leave null entries that Init reaches.
            Normal_Items = new FUIItem_Mahjong_TopMultipleComponent[4];
            Free_Items = new FUIItem_Mahjong_TopMultipleComponent[4];
            // Children are assigned in child order; a child in neither group is skipped.
            for (int i = 0; i < Component.self.numChildren; i++)
            {
                if (Component.self.GetChildAt(i).group == Component.Normal)
                {
                    Normal_Items[normal_index] = FUIItem_Mahjong_TopMultipleComponent.GetFromPool(Component.self.GetChildAt(i), this);
                    normal_index++;
                }
                else if (Component.self.GetChildAt(i).group == Component.Free)
                {
                    Free_Items[freegame_index] = FUIItem_Mahjong_TopMultipleComponent.GetFromPool(Component.self.GetChildAt(i), this);
                    freegame_index++;
                }
            }
            Init();
        }

        public void Init()
        {
            Normal_CurrentSelectIndex = 0;
            Free_CurrentSelectIndex = 0;
            // The free row takes its states through SetState_FreeGame and the normal row through
            // SetState.
            for (int i = 0; i < 4; i++)
            {
                Normal_Items[i].Init(i);
                Free_Items[i].Init(i);
                
                if (i == Normal_CurrentSelectIndex)
                {
                    Normal_Items[i].SetState(E_Mahjong_MultipleState.Select);
                }
                else
                {
                    Normal_Items[i].SetState(E_Mahjong_MultipleState.Idle);
                }

                if (i == Free_CurrentSelectIndex)
                {
                    Free_Items[i].SetState_FreeGame(E_Mahjong_MultipleState.Select);
                }
                else
                {
                    Free_Items[i].SetState_FreeGame(E_Mahjong_MultipleState.Idle);
                }
            }
        }

        //ResetButton
        public void Reset(bool isFreeGame)
        {
            if (isFreeGame)
            {
                // Nothing changes when index 0 is already selected.
                if (Free_CurrentSelectIndex != 0)
                {
                    Free_Items[Free_CurrentSelectIndex].SetState_FreeGame(E_Mahjong_MultipleState.Idle);
                    Free_Items[0].SetState_FreeGame(E_Mahjong_MultipleState.Select);
                    Free_CurrentSelectIndex = 0;
                }
            }
            else
            {
                if (Normal_CurrentSelectIndex != 0)
                {
                    Normal_Items[Normal_CurrentSelectIndex].SetState(E_Mahjong_MultipleState.Idle);
                    Normal_Items[0].SetState(E_Mahjong_MultipleState.Select);
                    Normal_CurrentSelectIndex = 0;
                }
            }
        }

        public void LevelUp(int index, bool isFreegame)
        {
            if (isFreegame)
            {
                // The sound starts without being awaited. When index equals the current selection
                // only the LevelUp state is applied again; otherwise the previous item goes idle
                // first. index must be 0 to 3.
                PlaySound("sound_mahjong_free_" + index.ToString()).Coroutine();
                if (Free_CurrentSelectIndex != index)
                {
                    Free_Items[Free_CurrentSelectIndex].SetState_FreeGame(E_Mahjong_MultipleState.Idle);
                    Free_CurrentSelectIndex = index;
                }
                Free_Items[index].SetState_FreeGame(E_Mahjong_MultipleState.LevelUp);
            }
            else
            {
                PlaySound("sound_mahjong_normal_" + index.ToString()).Coroutine();
                if (Normal_CurrentSelectIndex != index)
                {
                    Normal_Items[Normal_CurrentSelectIndex].SetState(E_Mahjong_MultipleState.Idle);
                    Normal_CurrentSelectIndex = index;
                }
                Normal_Items[index].SetState(E_Mahjong_MultipleState.LevelUp);
            }
           
        }

        private async ETVoid PlaySound(string audioname)
        {
            MusicSoundComponent.Instance.PlaySound(audioname, 1f);
            // The wait after playing does not hold up LevelUp, which starts this method without
            // awaiting it.
            await SlotsHelper.Wait(100);
        }

        public void HighLight(bool isFreeGame)
        {
            if (isFreeGame)
            {
                // Highlights whichever item is selected in the chosen row.
                Free_Items[Free_CurrentSelectIndex].SetState_FreeGame(E_Mahjong_MultipleState.HighLight);
            }
            else
            {
                Normal_Items[Normal_CurrentSelectIndex].SetState(E_Mahjong_MultipleState.HighLight);
            }
        }

        //Dispose
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            Normal_Items = null;
            Free_Items = null;
        }
    }
}
