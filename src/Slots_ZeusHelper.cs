/*
 * Static helpers that send the Zeus slots requests and route the replies into the Zeus main view.
 * EnterGameAsync asks for table info and seeds the view with gold, a bet index and the last
 * result. Settle and RequestFreeGameInfo hand the request to a playback component when one is in
 * the scene; otherwise they contact the server. Settle results come back as a separate message,
 * while free-game results are applied here. RequestReconnectFreeGameInfo restores a pending free
 * game after a reconnect.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class Slots_ZeusHelper
    {
        public static async ETTask EnterGameAsync()
        {
            // Failed calls, failed casts and other exceptions are logged and swallowed. In that
            // case SetInfo and the background music are skipped.
            try
            {
                MP2C_TableSlotsZeusInfo tableSlotsInfo = (MP2C_TableSlotsZeusInfo)await SessionComponent.Instance.Session
                    .Call(new C2MP_TableSlotsZeusInfo());

                if (tableSlotsInfo.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("MP2C_TableSlotsInfo：" + tableSlotsInfo.Error);
                    return;
                }

                //记录传入的信息
                if (RoomHelper.CurrentRoomType == ERoomType.Normal)
                {
                    // Normal rooms start at the highest bet the player's level unlocks. Other
                    // rooms restore the bet the server reports.
                    Game.Scene.GetComponent<FUIZeusMainComponent>().SetInfo(tableSlotsInfo.Gold, FindMaxIndex(), tableSlotsInfo.Result);
                }
                else
                {
                    Game.Scene.GetComponent<FUIZeusMainComponent>().SetInfo(tableSlotsInfo.Gold, FindTargetIndex(tableSlotsInfo.Bet), tableSlotsInfo.Result);
                }
                MusicSoundComponent.Instance.PlayMusic("bg_zeus_mainGame");
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }


        /// <summary>
        /// Finds the first config whose rate equals the bet and returns its Id minus one. For
        /// example, a config with Id 3 and rate 500 gives index 2 for bet 500. An unmatched bet or
        /// an empty list falls back to 0.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            List<Zeus_Configs> Configs = Zeus_Define.GetConfigs();
            for (int i = 0; i < Configs.Count; i++)
            {
                if (Configs[i].rate == bet)
                {
                    return (int)Configs[i].Id - 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Walks the configs in list order and returns the index of the last one before the first
        /// config whose UnLockLv exceeds the player level. With unlock levels 0, 0, 5, 10 and
        /// player level 6 the result is 2. An empty list, or a locked first entry, gives 0.
        /// Normal-room configs all have UnLockLv 0, so for a non-negative level the loop never
        /// breaks and the last index is returned.
        /// </summary>
        public static int FindMaxIndex()
        {
            List<Zeus_Configs> Configs = Zeus_Define.GetConfigs();
            int index = 0;
            for (int i = 0; i < Configs.Count; i++)
            {
                if (Configs[i].UnLockLv > LvUpHelper.GetPlayerLv())
                {
                    break;
                }
                index = i;
            }
            return index;
        }


        /// <summary>
        /// After a reconnect, asks the server whether a free game is still pending. When State is
        /// 0, ReloadInit runs at once with a clone of the reply. A confirm-only dialog then
        /// appears, and its confirm callback runs Reload with a separate MessageHelper.Clone
        /// result.
        /// </summary>
        public static async ETTask RequestReconnectFreeGameInfo()
        {
            IResponse response;

            try
            {
                response = await SessionComponent.Instance.Session
                    .Call(new C2MP_FreeGame_SlotsZeus_Reconnect());

                MP2C_FreeGame_SlotsZeus_Reconnect freeGameInfo =
                    (MP2C_FreeGame_SlotsZeus_Reconnect)response;

                if (freeGameInfo.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("C2MP_FreeGame_Slots_Reconnect：" + freeGameInfo.Error);
                    return;
                }

                if (freeGameInfo.State == 0)
                {
                    Game.Scene.GetComponent<FUIZeusMainComponent>()?.ReloadInit(MessageHelper.Clone(freeGameInfo));
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
                    {
                        Game.Scene.GetComponent<FUIZeusMainComponent>()?.Reload(MessageHelper.Clone(freeGameInfo));
                    });
                }
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// In playback mode the playback component supplies the result instead of the server.
        /// Otherwise the request is sent without awaiting a reply, and the view shows loading; the
        /// reply is handled by C2MP_Settle_SlotsZeusHandler.
        /// </summary>
        public static void Settle(long bet, int type)
        {
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
            }
            else
            {
                SessionComponent.Instance.Session
                                  .Send(new C2MP_Settle_SlotsZeus() { Bet = bet, Type = type });
                Game.Scene.GetComponent<FUIZeusMainComponent>()?.MsgLoading();
            }
        }

        /// <summary>
        /// Shows loading before the call. A non-success error code is logged and the method returns
        /// with no further view update. The flag passed to SetResult is true here, while the settle
        /// handler passes false.
        /// </summary>
        public static async ETTask RequestFreeGameInfo()
        {
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
                return;
            }

            Game.Scene.GetComponent<FUIZeusMainComponent>()?.MsgLoading();
            MP2C_FreeGame_SlotsZeus freeGameInfo = (MP2C_FreeGame_SlotsZeus)await SessionComponent.Instance.Session
               .Call(new C2MP_FreeGame_SlotsZeus());

            if (freeGameInfo.Error != ErrorCode.ERR_Success)
            {
                Log.Error("MP2C_FreeGame_SlotsZeus：" + freeGameInfo.Error);
                return;
            }

            if (freeGameInfo.State == 0)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>()?.SetResult(freeGameInfo.State, freeGameInfo.FreeGame, freeGameInfo.AwardNoticeId, true);
            }
        }

    }
}
