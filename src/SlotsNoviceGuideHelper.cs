/*
 * Holds static state for the slots novice guide, saved per player in PlayerPrefs under a key that
 * includes NPlayerId. InitState resets the speed-up flags and loads the saved stage. It forces the
 * stage to Slots_Novice_Over above level 14 or outside MiniSlot rooms, then passes it to SetState.
 * SetState only ever moves the stage forward, showing or hiding the guide UI and raising the spin
 * event. NoviceOver shows dialog 2 in MiniSlot rooms from level 14 up.
 */
using ETModel;

namespace ETHotfix
{
    public static class SlotsNoviceGuideHelper
    {
       public static Novice_Slots_State CurrentState = Novice_Slots_State.None;

        public static bool IsInputSpeedUp = false;
        public static bool IsSpeedUpOver = false;
        public static bool IsSpeedUp = false;
        /// <summary>
        /// InitState does not reset this flag; only LvUp writes it.
        /// </summary>
        public static bool IsLvUp = false;

 
        public static void InitState()
        {
            IsInputSpeedUp = false;
            IsSpeedUpOver = false;
            IsSpeedUp = false;
            // A player with no saved value gets 0, which is cast to the enum.
            CurrentState = (Novice_Slots_State) Game.Scene.GetComponent<PlayerPrefsComponent>()
                .Load<int>("Slots_NoviceGuide_Infos" + UserInfoComponent.Instance.UserInfo.NPlayerId.ToString(), 0);
            // Level 15 is forced to Slots_Novice_Over and saved, while level 14 keeps its loaded
            // stage.
            if (LvUpHelper.GetPlayerLv() > 14 || RoomHelper.CurrentRoomType != RoomType.MiniSlot)
            {
                CurrentState = Novice_Slots_State.Slots_Novice_Over;
                SaveState(CurrentState);
            }

            // Calling SetState with the current stage returns early for None and
            // Slots_Novice_Over; any other saved stage reruns its case, so a saved Slots_Spine
            // shows the guide again.
            SetState(CurrentState);
        }

        public static void SaveState(Novice_Slots_State state)
        {
            Game.Scene
                .GetComponent<PlayerPrefsComponent>().Save("Slots_NoviceGuide_Infos" + UserInfoComponent.Instance.UserInfo.NPlayerId.ToString(), (int) state);
        }

        public static void LvUp()
        {
            IsLvUp = true;
        }

        public static void UseSpeedUp()
        {
            Game.EventSystem.Run("NoviceGuide_Slots_SpeedUp", true);
        }

        public static void SetState(Novice_Slots_State state)
        {
            // A stage lower in enum order than the current one is ignored. While CurrentState is
            // None or Slots_Novice_Over, no call here changes it.
            if(RoomHelper.CurrentRoomType != RoomType.MiniSlot|| CurrentState == Novice_Slots_State.Slots_Novice_Over || CurrentState == Novice_Slots_State.None||state<CurrentState)
                return;
            var noviceGuideComponent = Game.Scene.GetComponent<FUINoviceGuideComponent>();
            switch (state)
            {
                
                case Novice_Slots_State.Slots_Spine:
                    noviceGuideComponent?.ShowSlots();

                    Game.EventSystem.Run("NoviceGuide_Slots_Spin", true);
                    CurrentState = state;
                    SaveState(CurrentState);
                    break;
                case Novice_Slots_State.Slots_Spine_Over:

                    CurrentState = state;
                    noviceGuideComponent?.Hide();
                    Game.EventSystem.Run("NoviceGuide_Slots_Spin", false);
                    SaveState(CurrentState);
                    break;
                case Novice_Slots_State.Slots_Novice_Over:

                    CurrentState = state;
                    SaveState(CurrentState);
                    break;
                // The speed-up stages pass the early checks but store nothing and save nothing.
                case Novice_Slots_State.Slots_SpeedUp:
                case Novice_Slots_State.Slots_SpeedUp_Over:
                    break;
                
            }
        }

        public static bool NoviceOver()
        {
            // Level 14 already counts as over here, although InitState forces the over stage only
            // above 14. The dialog is shown only if FUINoviceDialogComponent exists, yet true is
            // returned either way.
            if (RoomHelper.CurrentRoomType != RoomType.MiniSlot || LvUpHelper.GetPlayerLv()<14)
                return false;
            Game.Scene.GetComponent<FUINoviceDialogComponent>()?.ShowView(2);
            return true;
        }
    }
}
