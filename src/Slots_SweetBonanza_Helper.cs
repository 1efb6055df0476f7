/*
 * Wraps the SweetBonanza client requests: entering the game, resuming an unfinished free game
 * after reconnect, requesting free-game results and sending a spin settle. Replies end up at
 * FUISweetBonanzaMainComponent. When a SlotsGamePlayBackComponent exists, RequestFreeGameInfo and
 * Settle hand off to it instead of contacting the server. FindTargetIndex turns a bet amount into
 * a zero-based config index.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class Slots_SweetBonanza_Helper
    {
        public static async ETTask EnterGameAsync()
        {
            try
            {
                MP2C_TableSlotsSweetBonanzaInfo response = (MP2C_TableSlotsSweetBonanzaInfo) await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsSweetBonanzaInfo());
                
                // On a nonzero error the window is not updated and the music does not start.
                if (response.Error != 0)
                {
                    Log.Error("MP2C_TableSlotsSweetBonanzaInfo："+ response.Error);
                    return;
                }
                
                // The stored bet is converted to a config index before it reaches SetInfo.
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SetInfo(response.Gold,FindTargetIndex(response.Bet),response.Result);
                MusicSoundComponent.Instance.PlayMusic("bg_sweet_mainGame");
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
                 IResponse response = await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsSweetBonanza_Reconnect());
                 MP2C_FreeGame_SlotsSweetBonanza_Reconnect freeGameInfo = (MP2C_FreeGame_SlotsSweetBonanza_Reconnect) response;
                 if (freeGameInfo.Error != 0)
                {
                    Log.Error("MP2C_FreeGame_SlotsSweetBonanza_Reconnect："+ freeGameInfo.Error);
                    return;
                }
                 
                // Only State 0 resumes: ReloadInit runs at once, and Reload runs when the player
                // confirms the dialog; each receives its own MessageHelper.Clone result.
                if(freeGameInfo.State == 0)
                {
                    Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.ReloadInit(MessageHelper.Clone<MP2C_FreeGame_SlotsSweetBonanza_Reconnect>(freeGameInfo));
                        FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame,()=>
                        {
                            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.Reload(MessageHelper.Clone<MP2C_FreeGame_SlotsSweetBonanza_Reconnect>(freeGameInfo));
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
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
                return;
            }
            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.MsgLoading();
            // Unlike the two methods above, exceptions from this call are not caught and reach the
            // caller.
            MP2C_FreeGame_SlotsSweetBonanza response = (MP2C_FreeGame_SlotsSweetBonanza) await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsSweetBonanza());
            
            
            if (response.Error != 0)
            {
                Log.Error("MP2C_FreeGame_SlotsSweetBonanza："+ response.Error);
                return;
            }
            
            if (response.State == 0)
            {
                FUISweetBonanzaMainComponent fUISweetBonanzaMainComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>();
                // Passes true as the last argument, where the settle handler passes false.
                fUISweetBonanzaMainComponent?.SetResult(response.State,response.FreeGame,response.AwardNoticeId, true);
            }
        }
        
        public static void Settle(long bet,int type)
        {
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
                return;
            }
            // Fire-and-forget: the reply arrives through the MP2C_Settle_SlotsSweetBonanza message
            // handler.
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsSweetBonanza
            {
                Bet = bet,
                Type = type
            });
            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.MsgLoading();
        }

        /// <summary>
        /// Does a linear search for the config whose rate equals bet and returns its Id minus 1, so
        /// a match with Id 3 gives 2. When no rate matches, index 0 is returned, the same as a
        /// match with Id 1.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            List<SweetBonanza_Configs> configs = SweetBonanza_Define.GetConfigs();
            for (int i = 0; i < configs.Count; i++)
            {
                if (configs[i].rate == bet)
                {
                    return (int)configs[i].Id-1;
                }
            }
            return 0;
        }


    }
}
