/*
 * Requests another player's role info from the server and routes the result. One request leads to
 * the chat view; the other leads to the other-player window or a hidden-profile tip. Both requests
 * show a waiting view first and hide it on an error response. GetInGameInfo turns a packed
 * position into a room-and-desk text.
 */
using ETModel;
using System;

namespace ETHotfix
{
    public static class OtherPlayerHelper
    {
        public static async ETVoid RequestPlayerInfoForChatAsync(long playerId)
        {
            Game.EventSystem.Run(ETModel.EventIdType.ShowWaitingDefault);
            MH2C_RoleInfo_Get roleInfoResponse = await CallRoleInfoAsync(playerId);
            // A null result comes from the catch path in CallRoleInfoAsync, which has already
            // hidden the waiting view.
            if (roleInfoResponse == null)
            {
                return;
            }
            if (roleInfoResponse.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run(ETModel.EventIdType.HideWaiting);
                Log.Error($"C2MH_RoleInfo_Get：{roleInfoResponse.Error}");
                return;
            }
            Game.EventSystem.Run(ETModel.EventIdType.HideWaiting);
            Game.Scene.GetComponent<FUIChatComponent>()?.JumpView(roleInfoResponse.Info.BaseInfo);
        }
        public static async ETVoid RequestPlayerInfoAsync(long playerId, int currentPlayerState = -1)
        {
            Game.EventSystem.Run(ETModel.EventIdType.ShowWaitingDefault);
            MH2C_RoleInfo_Get roleInfoResponse = await CallRoleInfoAsync(playerId);
            if (roleInfoResponse == null)
            {
                return;
            }
            if (roleInfoResponse.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run(ETModel.EventIdType.HideWaiting);
                Log.Error($"C2MH_RoleInfo_Get：{roleInfoResponse.Error}");
                return;
            }

            Game.EventSystem.Run(ETModel.EventIdType.HideWaiting);

            // A currentPlayerState of -1 skips this check. A differing state sends a clone of the
            // fresh base info to refresh the anonymous rank entry.
            if (currentPlayerState != -1 && currentPlayerState != roleInfoResponse.Info.BaseInfo.PlayerState)
            {
                Game.EventSystem.Run(ETModel.EventIdType.RefreshAnonymPlayerRankState,
                    MessageHelper.Clone(roleInfoResponse.Info.BaseInfo));
            }

            // PlayerState 0 opens the profile window; any other state shows the tip instead.
            if (roleInfoResponse.Info.BaseInfo.PlayerState == 0)
            {
                Game.EventSystem.Run(ETModel.EventIdType.ShowView_OtherPlayer, new object[] { roleInfoResponse.Info });
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_OtherOpenHideInfo);
            }
        }

        /// <summary>
        /// Asks for a player's info. A call that throws hides the waiting view, logs and gives null.
        /// </summary>
        private static async ETTask<MH2C_RoleInfo_Get> CallRoleInfoAsync(long playerId)
        {
            try
            {
                return (MH2C_RoleInfo_Get)await SessionComponent.Instance.Session.Call(
                    new C2MH_RoleInfo_Get() { AccountId = playerId }, true);
            }
            catch (Exception e)
            {
                Game.EventSystem.Run(ETModel.EventIdType.HideWaiting);
                Log.Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// position packs room and desk as room * 10000 + desk, so 30012 gives room 3 and desk 12.
        /// The room's EServerMapId name, with Game replaced by Room, is parsed back to get the
        /// level id used for the room config.
        /// </summary>
        public static string GetInGameInfo(long position)
        {
            // Convert.ToInt32 throws OverflowException if the quotient is beyond int range.
            int roomId = Convert.ToInt32(position / 10000);
            int deskId = Convert.ToInt32(position % 10000);

            int levelId = (int)Enum.Parse(typeof(EServerMapId), ((EServerMapId)roomId).ToString().Replace("Game", "Room"));
            return FriendLanguageId.GetInGameInfo(
                LanguageComponent.Instance.GetString(RoomHelper.GetConfig(levelId).NameIndex), deskId);
        }
    }
}
