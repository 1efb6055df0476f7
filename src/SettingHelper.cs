/*
 * Asks the server to set the player's normal or hidden state behind a waiting overlay, and applies
 * a successful result to the local user info.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    using FairyGUI;

    public static class SettingHelper
    {
        public static async ETVoid RequestPlayerStateAsync(int state)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_PlayerState_Set r2CPlayerState = (MH2C_PlayerState_Set)await SessionComponent.Instance.Session.Call(new C2MH_PlayerState_Set()
                {PlayerState = state}, true);
            // The error path must hide the overlay itself because it returns before the final
            // HideWaiting.
            if (!r2CPlayerState.Error.Equals(0))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"C2MH_PlayerState_Set：{r2CPlayerState.Error}");
                return;
            }

            // State 0 stores the new state and the server's remaining switch count, then refreshes
            // the settings button; State 1 and State 2 both show the no-switches-left tip.
            if (r2CPlayerState.State == 0)
            {
                UserInfoComponent.Instance.UserInfo.PlayerState = state;
                UserInfoComponent.Instance.UserInfo.CanSwitchPlayerStateNum = r2CPlayerState.CanSwitchPlayerStateNum;
                Game.Scene.GetComponent<FUISettingComponent>().RefreshChangeButtonState();
            }
            else if (r2CPlayerState.State == 1)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_HideInfo_Times_NoEnough);
            }
            else if (r2CPlayerState.State == 2)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_HideInfo_Times_NoEnough);
            }
            Game.EventSystem.Run("HideWaiting");
        }
    }
}
