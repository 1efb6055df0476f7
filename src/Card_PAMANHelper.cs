/*
 * Request helpers for the PAMAN card game. Each call sends a message over
 * SessionComponent.Instance.Session and, on success, forwards the reply to FUIPAMAN_MainComponent
 * or keeps it in PAMAN_Info. Failed replies are logged, and the bet and switch requests also raise
 * HideWaiting. Bet rates come from the PAMAN_YaFenRateConfig table, whose Id minus one serves as
 * the rate index. CalcDiscard turns a list of card codes into list positions for One_Pair and
 * returns an empty list for every other type.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    public static class Card_PAMANHelper
    {
        /// <summary>
        /// Clone of the last bet reply whose State was 0; left unchanged when a bet fails or
        /// returns another State.
        /// </summary>
        public static MP2C_PAMAN_Bet PAMAN_Info { get; set; }

        public static IGameConfig[] GetRates()
        {
            return Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(PAMAN_YaFenRateConfig));
        }
        
        /// <summary>
        /// Example: if the config with rate 500 has Id 3, a bet of 500 gives 2; a bet matching no
        /// rate gives 0, the same as the entry with Id 1.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            var config = GetRates();
            for (int i = 0; i < config.Length; i++)
            {
                if ((config[i] as PAMAN_YaFenRateConfig).rate == bet)
                {
                    return (int)(config[i] as PAMAN_YaFenRateConfig).Id - 1;
                }
            }
            return 0;
        }

        public static async ETTask EnterGameAsync()
        {
            try
            {
                // The cast assumes the reply type; any exception from the call, the cast or
                // InitMachineInfo is caught and logged below.
                MP2C_TablePAMANInfo m2C_CreateCard = (MP2C_TablePAMANInfo) await SessionComponent.Instance.Session.Call(new C2MP_TablePAMANInfo());

                if (m2C_CreateCard.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("MP2C_TablePAMANInfo：" + m2C_CreateCard.Error.ToString());
                    return;
                }

                Game.Scene.GetComponent<FUIPAMAN_MainComponent>().InitMachineInfo(m2C_CreateCard, FindTargetIndex(m2C_CreateCard.Bet));
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 开始游戏
        /// </summary>
        public static void OpenCard()
        {
            // No reply is awaited here.
            SessionComponent.Instance.Session.Send(new C2MP_PAMAN_Open() );
        }

        #region  下注
        public static async ETTask RequestPAMAN_BetAsync()
        {
            // There is no try/catch here, so an exception from the call reaches the awaiting
            // caller.
            MP2C_PAMAN_Bet m2C_Login = (MP2C_PAMAN_Bet)await SessionComponent.Instance.Session.Call(new C2MP_PAMAN_Bet() );

            if (!m2C_Login.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MP2C_PAMAN_Bet失败：{m2C_Login.Error}");
                return;
            }

            if (m2C_Login.State == 0)
            {
                // Only State 0 replies are kept, as a copy made by MessageHelper.Clone.
                PAMAN_Info = MessageHelper.Clone(m2C_Login);
            }
        }
        #endregion

        #region 切换葫芦  赔率
        public static async ETVoid RequestSwitchGourdAsync(int num)
        {
            MP2C_PAMAN_Switch_Gourd m2C_Gourd = (MP2C_PAMAN_Switch_Gourd)await SessionComponent.Instance.Session.Call(new C2MP_PAMAN_Switch_Gourd() { GourdType = num });
            if (!m2C_Gourd.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MP2C_PAMAN_Betp失败：{m2C_Gourd.Error}");
                return;
            }

            if (m2C_Gourd.State == 0)
            {
                // The jackpot display switches to the requested number only on State 0; any other
                // State leaves it unchanged.
                Game.Scene.GetComponent<FUIPAMAN_MainComponent>().ChangeJackPotNum(num.ToString());
            }
        }
        #endregion

        #region 切换下注  赔率

        /// <summary>
        /// cachYaFen and cachIndex are the bet and index to fall back to when the server answers
        /// with a nonzero State.
        /// </summary>
        public static async ETVoid RequestSwitchBetAsync(int bet, int yafenIndex,int cachYaFen,int cachIndex)
        {
            MP2C_PAMAN_Switch_Bet m2C_SwitchBet = (MP2C_PAMAN_Switch_Bet)await SessionComponent.Instance.Session.Call(new C2MP_PAMAN_Switch_Bet() { Bet = bet });

            if (!m2C_SwitchBet.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MP2C_PAMAN_Bet失败：{m2C_SwitchBet.Error}");
                return;
            }
            // On an error code neither SetYaFen call runs.
            if (m2C_SwitchBet.State == 0)
            {
                Game.Scene.GetComponent<FUIPAMAN_MainComponent>().UpdateMachineBonus(m2C_SwitchBet.MachineBonus);
                Game.Scene.GetComponent<FUIPAMAN_MainComponent>().SetYaFen(bet, yafenIndex);
            }
            else
            {
                Game.Scene.GetComponent<FUIPAMAN_MainComponent>().SetYaFen(cachYaFen, cachIndex);
            }
        }
        #endregion

        /// <summary>
        /// Splits each code into result / 100 and result % 100, so 312 gives 3 and 12; codes 0 and
        /// 1 give 0 for both.
        /// </summary>
        public static List<int> CalcDiscard(List<int> result,EPAMAN_CardType type)
        {
            List<int> ls_tran = new List<int>();
            List<int> ls_sum = new List<int>();
            List<int> dabcardIndex = new List<int>();
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i] == 0 || result[i] == 1)
                {
                    ls_tran.Add(0);
                    ls_sum.Add(0);
                }
                else
                {
                    ls_tran.Add(result[i] / 100);
                    ls_sum.Add(result[i] % 100);
                }
                
            }

            switch (type)
            {
                case EPAMAN_CardType.One_Pair:
                    // Copy of the remainders without 0 and 1 entries; the loop runs backwards so
                    // RemoveAt does not skip elements.
                    List<int> ls_tran1 = new List<int>(ls_sum);
                    for (int i = ls_tran1.Count - 1; i >= 0; i--)
                    {
                        if (ls_tran1[i] == 0 || ls_tran1[i] == 1)
                            ls_tran1.RemoveAt(i);
                    }
                    // A single left-to-right pass of adjacent swaps moves the largest value to the
                    // end without fully sorting. Example: [12, 5, 7, 12, 3] becomes [5, 7, 12, 3,
                    // 12], so 5 and 7 are taken next.
                    for (int i = 0; i < ls_tran1.Count - 1; i++)
                    {
                        if(ls_tran1[i]>ls_tran1[i+1])
                        {
                            int temp = ls_tran1[i];
                            ls_tran1[i] = ls_tran1[i+1];
                            ls_tran1[i + 1] = temp; 
                        }
                    }

                    // Needs at least two remaining values or the indexing throws. IndexOf returns
                    // the first match in ls_sum, so two equal values give the same position twice.
                    // In the example, 5 and 7 map to positions 1 and 2.
                    for (int i = 0; i < 2; i++)
                    {
                        int t= ls_sum.IndexOf(ls_tran1[i]);
                        dabcardIndex.Add(t);
                    }
                    break;
                case EPAMAN_CardType.Two_Pair:
                    break;
                case EPAMAN_CardType.Three_Bar:
                    break;
                case EPAMAN_CardType.Straight:
                    break;
                case EPAMAN_CardType.Same_Flower:
                    break;
                case EPAMAN_CardType.Gourd:
                    break;
                case EPAMAN_CardType.Fourth_Plum:
                    break;
                case EPAMAN_CardType.Same_Flower_Straight:
                    break;
                case EPAMAN_CardType.Five_Plum:
                    break;
                case EPAMAN_CardType.Same_Flower_Straight_Big:
                    break;
                default:
                    break;
            }
            return dabcardIndex;
        }
    }
}
