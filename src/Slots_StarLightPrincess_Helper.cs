/*
 * Sends this slot game's requests to the server and applies the replies to the main game
 * component. While a playback component is in the scene, spin and free-game requests are answered
 * by playback instead of the network. Entering the game sets the gold, the bet index and the last
 * result, and a reconnect check can resume an unfinished free game.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static class Slots_StarLightPrincess_Helper
    {
        /// <summary>
        /// 发送玩游戏的消息
        /// </summary>
        public static void Settle(long bet, int type)
        {
            //回播
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                // Playback supplies the result, so nothing is sent.
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
                return;
            }

            // Send does not wait for a reply; the spin result arrives through the settle reply
            // handler.
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsStarlightPrincess() { Bet = bet, Type = type });
            //显示菊花等待
            Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>()?.MsgLoading();
        }

        //进入游戏请求
        public static async ETTask EnterGameAsync()
        {
            try
            {
                MP2C_TableSlotsStarlightPrincessInfo getTableInfo = (MP2C_TableSlotsStarlightPrincessInfo)await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsStarlightPrincessInfo());
                if (getTableInfo.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("MP2C_TableSlotsStarlightPrincessInfo：" + getTableInfo.Error.ToString());
                    return;
                }

                // The server's bet is turned into an index into the bet configs before the view is
                // set.
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SetInfo(getTableInfo.Gold, FindTargetIndex(getTableInfo.Bet), getTableInfo.Result);

                //播放背景音乐
                MusicSoundComponent.Instance.PlayMusic("bg_stpr_mainGame");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public static async ETTask RequestReconnectFreeGameInfo()
        {
            try
            {
                IResponse response = await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsStarlightPrincess_Reconnect());

                MP2C_FreeGame_SlotsStarlightPrincess_Reconnect freeGameInfo = (MP2C_FreeGame_SlotsStarlightPrincess_Reconnect)response;

                if (freeGameInfo.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("MP2C_FreeGame_SlotsStarlightPrincess_Reconnect：" + freeGameInfo.Error.ToString());
                    return;
                }

                // ReloadInit prepares the view at once, while Reload runs only after the player
                // confirms the dialog; each call gets its own clone of the reply.
                if (freeGameInfo.State == 0)
                {
                    Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>()?.ReloadInit(MessageHelper.Clone(freeGameInfo));

                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
                    {
                        Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>()?.Reload(MessageHelper.Clone(freeGameInfo));
                    });
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public static async ETTask RequestFreeGameInfo()
        {
            //回播
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
                return;
            }

            // The loading indicator is shown before the call, and no result is applied when the
            // reply's state is not 0.
            Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>()?.MsgLoading();

            MP2C_FreeGame_SlotsStarlightPrincess response = (MP2C_FreeGame_SlotsStarlightPrincess)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsStarlightPrincess());

            if (response.Error != ErrorCode.ERR_Success)
            {
                Log.Error("MP2C_FreeGame_SlotsStarlightPrincess：" + response.Error.ToString());
                return;
            }

            if (response.State == 0)
            {
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>()?.SetResult(response.State, response.FreeGame, response.AwardNoticeId, true);
            }
        }

        /// <summary>
        /// Returns the zero-based position of the config whose rate equals bet, taken as Id minus
        /// 1: a config with Id 3 and rate 500 gives 2 for a bet of 500. With no match, including an
        /// empty list, it returns 0.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            var list = StarLightPrincess_Define.GetConfigs();

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].rate == bet)
                {
                    return (int)list[i].Id - 1;
                }
            }

            return 0;
        }
    }
}
