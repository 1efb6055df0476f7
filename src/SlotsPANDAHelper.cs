/*
 * Client-side helper for the panda slot game: it holds the scatter turntable tables, sends the
 * game's server requests and passes their replies to the scene's panda UI components, and turns a
 * 15-cell spin result into a grid and a set of winning paylines. Requests go through
 * SessionComponent.Instance.Session. Each Call awaits a typed reply, whose Error and State are
 * checked before any component is touched, while both Settle overloads only Send. Result and
 * Transform read the spin input as three runs of five cells and reorder it so that cell (column,
 * row) sits at column * 3 + row. Calculate's TaiJi positions and the Lines table both use that
 * same indexing. The class keeps no state of its own between calls beyond its static tables.
 */
using System.Collections.Generic;
namespace ETHotfix
{
    public static class SlotsPANDAHelper
    {
        //开启熊猫free turnTable需要的scater数量,以及每次转盘应该转动的次数
        public static readonly Dictionary<int, List<int>> ScaterTimes_Dic = new Dictionary<int, List<int>>
        {
            {3,new List<int>{1,2,3}},
            {4,new List<int>{2,3,4}},
            {5,new List<int>{3,4,5}}
        };
        //熊猫进入游戏后有scater代表天成之熊猫，免费当次游戏结束后还会增加免费游戏次数
        public static readonly Dictionary<int, List<int>> FreeGameTimes_Dic = new Dictionary<int, List<int>>
        {
            {3,new List<int>{8,16,24,32}},
            {4,new List<int>{16,24,32,40}},
            {5,new List<int>{24,32,40,48}}
        };
        //针对不同的scater数量以及游戏局数的转盘概率配置
        public static readonly Dictionary<int, List<Dictionary<int, int>>> ThreeScater_Dic = new Dictionary<int, List<Dictionary<int, int>>>
        {
            {
                8,
                new List<Dictionary<int, int>>{
                    new Dictionary<int, int> { { 0, 0 }}
                }
               },
               {
                  16,
                    new List<Dictionary<int, int>>{
                        new Dictionary<int, int> { { 0, 1 } ,{1,0 } },
                    }
                  },
                 {
                     24,
                      new List<Dictionary<int, int>>{
                          new Dictionary<int, int> { { 0, 2 } ,{2,0 } },
                      }
                   },
                 {
                     32,
                      new List<Dictionary<int, int>>{
                          new Dictionary<int, int> { { 0, 3 } ,{1,1 } },
                      }
                   },
                   {
                       48,
                        new List<Dictionary<int, int>>{
                            new Dictionary<int, int> { { 1, 2 } ,{2,1 } },
                        }
                     },
                     {
                        64,
                         new List<Dictionary<int, int>>{
                             new Dictionary<int, int> { { 1, 3 } }  ,
                         }
                      },
                      {
                          72,
                          new List<Dictionary<int, int>>{
                              new Dictionary<int, int> { { 2, 2 } }  ,
                          }
                       },
                       {
                          96,
                          new List<Dictionary<int, int>>{
                              new Dictionary<int, int> { { 2, 3 } }  ,
                          }
                       }
        };

        /// <summary>
        /// Same shape as ThreeScater_Dic but for four scatters: each key maps to a list holding one
        /// dictionary of int pairs, and CalculateFreeGameTurnTable hands out that stored dictionary
        /// itself.
        /// </summary>
        public static readonly Dictionary<int, List<Dictionary<int, int>>> FourScater_Dic = new Dictionary<int, List<Dictionary<int, int>>>
        {
            {
               32,
               new List<Dictionary<int, int>>{
                         new Dictionary<int, int>{ { 0, 0 } },
               }
            },
            {
               48,
              new List<Dictionary<int, int>>{
                    new Dictionary<int, int>{ { 0, 1 }, { 1, 0 } },
              }
            },
            {
              64,
              new List<Dictionary<int, int>>{
                    new Dictionary<int, int>{ { 0, 2 }, { 2, 0 } },
              }
            },
            {
              72,
              new List<Dictionary<int, int>>{
                  new Dictionary<int, int>{ { 1, 1 } },
              }
            },
             {
               80,
                new List<Dictionary<int, int>>{
                  new Dictionary<int, int>{ { 0, 3 } },
                }
              },
                {
               96,
                 new List<Dictionary<int, int>>{
                  new Dictionary<int, int>{ { 1, 2 }, { 2, 1 } },
                 }
               },
               {
                 120,
                  new List<Dictionary<int, int>>{
                      new Dictionary<int, int>{ { 1 ,3 } },
                  }
               },
               {
                 128,
                  new List<Dictionary<int, int>>{
                      new Dictionary<int, int>{ { 2 ,2 } },
                  }
               },
               {
                160,
                  new List<Dictionary<int, int>>{
                      new Dictionary<int, int>{ { 2 ,3 } },
                  }
               }
        };

        /// <summary>
        /// Five-scatter counterpart of FourScater_Dic; the three tables use different key sets, so
        /// a Num accepted for one scatter count can be missing from another, e.g. 8 exists only in
        /// ThreeScater_Dic.
        /// </summary>
        public static readonly Dictionary<int, List<Dictionary<int, int>>> FiveScater_Dic = new Dictionary<int, List<Dictionary<int, int>>>
        {
            {
              72,
              new List<Dictionary<int, int>>{
                   new Dictionary<int, int>{ { 0, 0 } },
              }
            },
            {
              96,
              new List<Dictionary<int, int>>{
                   new Dictionary<int, int>{ { 0, 1 }, { 1, 0 } },
              }
            },
            {
              120,
              new List<Dictionary<int, int>>{
                  new Dictionary<int, int>{ { 0, 2 }, { 2, 0 } },
              }
            },
            {
              128,
              new List<Dictionary<int, int>>{
                  new Dictionary<int, int>{ { 1, 1  } },
              }
            },
            {
              144,
              new List<Dictionary<int, int>>{
                 new Dictionary<int, int>{{ 0, 3} }
              }
            },
            {
                 160,
                 new List<Dictionary<int, int>>{
                 new Dictionary<int, int>{ { 1, 2 }, { 2, 1 } },
                 }
            },
            {
               192,
                new List<Dictionary<int, int>>{
                new Dictionary<int, int>{ { 1 , 3} } ,
                }
            },
            {
                200,
                 new List<Dictionary<int, int>>{
                 new Dictionary<int, int>{ { 2, 2 } },
                 }
            },
             {
               240,
                new List<Dictionary<int, int>>{
                 new Dictionary<int, int>{ { 2 , 3 } },
                }
             }
        };

        //根据不用scater数量去计算对应的免费游戏次数
        public static Dictionary<int,int> CalculateFreeGameTurnTable(int Scater,int Num)
        {
            // Chooses the table by Scater (3, 4 or 5) and indexes it by Num; a Num that is not a
            // key throws KeyNotFoundException, and nothing here catches it.
            var list = new List<Dictionary<int, int>>();
            var result = new Dictionary<int, int>();
            // Every list in the three tables holds exactly one dictionary, so r.Next(list.Count)
            // is r.Next(1), which is always 0; e.g. Scater 4 with Num 48 returns the {0:1, 1:0}
            // dictionary from FourScater_Dic.
            System.Random r = new System.Random();
            switch (Scater)
            {
                case 3:
                    list = ThreeScater_Dic[Num];
                    result = list[r.Next(list.Count)];
                    break;
                case 4:
                    list = FourScater_Dic[Num];
                    result = list[r.Next(list.Count)];
                    break;
                case 5:
                    list = FiveScater_Dic[Num];
                    result = list[r.Next(list.Count)];
                    break;
                // Any other scatter count falls through and returns the empty dictionary created
                // above.
                default:
                    break;
            }
            // The returned dictionary is the instance stored in the static table, so changing it
            // changes what every later call returns.
            return result;
        }

        /// <summary>
        /// Maps a bet amount to a zero-based position by finding the rate config whose rate equals
        /// bet and subtracting one from its Id; e.g. a match on Id 3 gives 2.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            var rateArray= PANDA_DateCenter.GetRates();
            for (int i = 0; i < rateArray.Length; i++)
            {
                // Each element is cast explicitly to PANDAYaFenRateConfig, so an element of
                // another type throws InvalidCastException.
                if (((PANDAYaFenRateConfig)rateArray[i]).rate==bet)
                {
                    return (int)((PANDAYaFenRateConfig)rateArray[i]).Id - 1;
                }
            }
            // With no matching rate the result is 0, the same value a match on Id 1 produces, so
            // callers cannot tell a miss from the first entry.
            return 0;
        }
        //进入游戏
        public static async ETModel.ETTask EnterGameAsync()
        {
            // Asks the server for the table info and, on success, passes gold and the bet's index
            // to the main panda component, then starts the background music; any exception from
            // the call or the UI is logged, not rethrown.
            try
            {
                MP2C_TableSlotsPandaInfo info = (MP2C_TableSlotsPandaInfo) await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsPandaInfo());
                // A non-zero Error returns here, so neither gold nor music is set.
                if (info.Error != 0)
                {
                    Log.Error("MP2C_TableSlotsInfo：" + info.Error.ToString());
                    return;
                }
                // The component is used without a null check; if none exists, the resulting
                // NullReferenceException ends in the catch below.
                FUIPANDAMainComponent component = Game.Scene.GetComponent<FUIPANDAMainComponent>();
                component.SetGold(info.Gold,FindTargetIndex(info.Bet));
                MusicSoundComponent.Instance.PlayMusic("bg_panda_main");
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
        }
        //重连免费游戏信息
        public static async ETModel.ETTask RequestReconnectFreeGameInfo()
        {
            // On State 0 the main panda component is restored from the server's snapshot and the
            // player must confirm before it is replayed; any other State returns without touching
            // the UI.
            try
            {
                MP2C_FreeGame_Slots_Reconnect info = (MP2C_FreeGame_Slots_Reconnect)
                    await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Slots_Reconnect());
                if (info.Error != 0)
                {
                    Log.Error("C2MP_FreeGame_Slots_Reconnect：" + info.Error.ToString());
                    return;
                }
                if (info.State == 0)
                {
                    // Result comes from a clone of the reply; IsHavePlayTurnTable is true once the
                    // server no longer asks for a free-game choice, and IsHaveSelectTianCheng once
                    // at least one free spin has been used.
                    SlotsPANDAReconnectInfo reconnectInfo = new SlotsPANDAReconnectInfo
                    {
                        Bet=info.Bet,
                        Result = info.Clone().Result,
                        IsHavePlayTurnTable = !info.IsNeedSelectFreeGame,
                        IsHaveSelectTianCheng = info.UsedCount != 0,
                        CurrentTotalCount =info.CurrentTotalCount,
                        UsedCount=info.UsedCount,
                        Gold=info.Gold
                    };
                    // ReloadInit runs at once, while Reload runs only when the dialog's single
                    // button is pressed; both receive the same reconnectInfo object.
                    Game.Scene.GetComponent<FUIPANDAMainComponent>()?.ReloadInit(reconnectInfo);
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, 
                        () => {
                            // The component is looked up again when the button is pressed, so if
                            // it has been removed by then, the ?. skips the reload.
                            Game.Scene.GetComponent<FUIPANDAMainComponent>()?.Reload(reconnectInfo);
                        });
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
        }
        //结算
        public static void Settle(long bet)
        {
            // Send is one-way: no reply is awaited or checked.
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsPanda
            {
                Bet = bet
            });
        }
        //获取天成turnTable的旋转次数，并判断是否进行随机选项
        public static async ETModel.ETTask RequestFreeGameCountAsync()
        {
            // There is no try/catch here, unlike EnterGameAsync, so a failed Call throws to
            // whoever awaits this method.
            MP2C_SlotsPanda_FreeGameCount info = (MP2C_SlotsPanda_FreeGameCount)(
                await SessionComponent.Instance.Session.Call(new C2MP_SlotsPanda_FreeGameCount()));
            if (info.Error != 0)
            {
                Log.Error("MP2C_SlotsPanda_FreeGameCount：" + info.Error.ToString());
                return;
            }
            if (info.State == 0)
            {
                // The server's Num is added to the running free-game total before the turntable
                // starts; the main component is dereferenced without a null check, while the
                // turntable lookup below is null-safe.
                Game.Scene.GetComponent<FUIPANDAMainComponent>().FSMComponent.TotalFreeGameCount += info.Num;
                // If no turntable component exists, only the total above is updated.
                Game.Scene.GetComponent<FUIPANDATurnTableComponent>()?.StartRun(info.Scater,info.Num);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Fetches the free game's result and gives it to the main component's SetResult with true
        /// as the last argument; on error it hides the waiting indicator before logging.
        /// </summary>
        public static async ETModel.ETTask RequestFreeGameInfoAsync()
        {
            MP2C_FreeGame_SlotsPanda info = (MP2C_FreeGame_SlotsPanda)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsPanda());
            if (info.Error != 0)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error("MP2C_FreeGame_SlotsPanda：" + info.Error.ToString());
                return;
            }
            // On success the waiting indicator is not touched here, and a non-zero State does
            // nothing at all.
            if (info.State == 0)
            {
                var fuiScene = Game.Scene.GetComponent<FUIPANDAMainComponent>();
                fuiScene?.SetResult(info.State, info.FreeGame, info.AwardNoticeId, true);
            }
        }

        /// <summary>
        /// Shows the waiting indicator, awaits the reply, and hides the indicator on both the error
        /// path and the success path before any UI work.
        /// </summary>
        public static async ETModel.ETTask RequestImmediateSettleAsync()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MP2C_FreeGame_SlotsPanda_Immediate info = (MP2C_FreeGame_SlotsPanda_Immediate)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsPanda_Immediate());
            if (info.Error != 0)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error("MP2C_FreeGame_SlotsPanda_Immediate：" + info.Error.ToString());
                return;
            }
            Game.EventSystem.Run("HideWaiting");
            if (info.State == 0)
            {
                var panda = Game.Scene.GetComponent<FUIPANDAMainComponent>();
                if (panda!=null)
                {
                    // AwardNoticeId is stored before SettleCallBack starts, and this happens even
                    // when the free-game component below turns out to be missing.
                    panda.AwardNoticeId = info.AwardNoticeId;
                }
                var component = Game.Scene.GetComponent<FUIPANDAFreeGameComponent>();
                if (component == null)
                {
                    return;
                }
                // Coroutine() starts SettleCallBack without awaiting it, so this method returns
                // while the settle sequence may still be running.
                component.SettleCallBack(info.Gold,info.TotalGold).Coroutine();
            }
        }

        /// <summary>
        /// Returns the icon pool for one reel column by random type: Second_Prize and Small_Prize
        /// repeat some icons, Reel_Random lists each icon once, and any other type yields an empty
        /// list.
        /// </summary>
        public static List<int> GetPANDARandomSlotsItem(int scrollColumn, E_Slots_CardRandomType type)
        {
            var result = new List<int>();
            switch (type)
            {
                #region 大奖
                // Sixteen entries: the ten normal icons once each, plus Acacia and Bamboo three
                // times each.
                case E_Slots_CardRandomType.Second_Prize:
                    result = new List<int> { (int)E_Panda_Icon.Norma_01, (int)E_Panda_Icon.Norma_02, (int)E_Panda_Icon.Norma_03,
                         (int)E_Panda_Icon.Norma_04, (int)E_Panda_Icon.Norma_05, (int)E_Panda_Icon.Norma_06,
                         (int)E_Panda_Icon.Norma_07, (int)E_Panda_Icon.Norma_08, (int)E_Panda_Icon.Norma_09,
                         (int)E_Panda_Icon.Norma_10, (int)E_Panda_Icon.Acacia, (int)E_Panda_Icon.Acacia, (int)E_Panda_Icon.Acacia,
                         (int)E_Panda_Icon.Bamboo,(int)E_Panda_Icon.Bamboo,(int)E_Panda_Icon.Bamboo };
                    break;
                #endregion
                #region 小奖（自由模式）
                // Twenty-eight entries: Norma_01 to Norma_06 three times each, Norma_07 to
                // Norma_10 once each, and Acacia and Bamboo three times each.
                case E_Slots_CardRandomType.Small_Prize:
                    result = new List<int> { (int)E_Panda_Icon.Norma_01, (int)E_Panda_Icon.Norma_01 ,(int)E_Panda_Icon.Norma_01,
                        (int)E_Panda_Icon.Norma_02,(int)E_Panda_Icon.Norma_02,(int)E_Panda_Icon.Norma_02,
                        (int)E_Panda_Icon.Norma_03,(int)E_Panda_Icon.Norma_03,(int)E_Panda_Icon.Norma_03,
                       (int)E_Panda_Icon.Norma_04, (int)E_Panda_Icon.Norma_04 ,(int)E_Panda_Icon.Norma_04,
                       (int)E_Panda_Icon.Norma_05, (int)E_Panda_Icon.Norma_05,(int)E_Panda_Icon.Norma_05,
                       (int)E_Panda_Icon.Norma_06, (int)E_Panda_Icon.Norma_06,(int)E_Panda_Icon.Norma_06,
                       (int)E_Panda_Icon.Norma_07,(int)E_Panda_Icon.Norma_08,(int)E_Panda_Icon.Norma_09, (int)E_Panda_Icon.Norma_10, (int)E_Panda_Icon.Acacia, (int)E_Panda_Icon.Acacia, (int)E_Panda_Icon.Acacia,
                       (int)E_Panda_Icon.Bamboo,(int)E_Panda_Icon.Bamboo,(int)E_Panda_Icon.Bamboo};
                    break;
                #endregion
                #region  随机达到指定物体数量
                case E_Slots_CardRandomType.Reel_Random:
                    result = new List<int> {(int)E_Panda_Icon.Norma_01, (int)E_Panda_Icon.Norma_02, (int)E_Panda_Icon.Norma_03,
                    (int)E_Panda_Icon.Norma_04, (int)E_Panda_Icon.Norma_05, (int)E_Panda_Icon.Norma_06 ,
                    (int)E_Panda_Icon.Norma_07,(int)E_Panda_Icon.Norma_08,(int)E_Panda_Icon.Norma_09,(int)E_Panda_Icon.Norma_10,
                    (int)E_Panda_Icon.Acacia ,(int)E_Panda_Icon.Bamboo };
                    break;
                #endregion
            }
            // For the outer columns 0 and 4, every entry equal to 11 is removed, so those columns
            // get a shorter pool.
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                // Walking backwards keeps RemoveAt from shifting any entry that is still to be
                // checked.
                for (int i = result.Count - 1; i >= 0; i--)
                {
                    if (result[i] == 11)
                    {
                        result.RemoveAt(i);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Each of the twelve icons appears once; the outer columns 0 and 4 lose Acacia and keep
        /// eleven. Remove drops only the first match, which is enough because Acacia appears once
        /// here.
        /// </summary>
        public static List<int> GetNormalSlotsItem(int scrollColumn)
        {
            var result = new List<int> { (int)E_Panda_Icon.Norma_01, (int)E_Panda_Icon.Norma_02, (int)E_Panda_Icon.Norma_03,
                        (int)E_Panda_Icon.Norma_04, (int)E_Panda_Icon.Norma_05, (int)E_Panda_Icon.Norma_06, (int)E_Panda_Icon.Norma_07,
                        (int)E_Panda_Icon.Norma_08, (int)E_Panda_Icon.Norma_09, (int)E_Panda_Icon.Norma_10,
                        (int)E_Panda_Icon.Acacia ,(int)E_Panda_Icon.Bamboo };
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                result.Remove((int)E_Panda_Icon.Acacia);
            }
            return result;
        }
        /// <summary>
        /// Overload that sets no Bet on the message; like the other overload, it only sends.
        /// </summary>
        public static void Settle()
        {
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsPanda());
        }
        /// <summary>
        /// Reorders a 15-cell result into column-major order: output index c * 3 + r holds input[c
        /// + 5 * r]; e.g. input index 1 ends at output 3, and input index 5 ends at output 1.
        /// </summary>
        public static List<int> Transform(IList<int> result)
        {
            List<int> list = new List<int>();
            var result2 = Result(result);
            // 获取数组的行、列数
            int UP__R = result2.GetUpperBound(0);
            // For the 5 x 3 grid from Result the upper bounds are 4 and 2; the first index runs in
            // the outer loop, which produces the column-major order.
            int UP__C = result2.GetUpperBound(1);
            // 遍历所有的行
            for (int i = result2.GetLowerBound(0); i <= UP__R; i++)
            {
                // 遍历所有的列
                for (int j = result2.GetLowerBound(1); j <= UP__C; j++)
                {
                    int temp = result2[i, j];
                    list.Add(temp);
                }
            }
            return list;
        }

        /// <summary>
        /// Builds a 5 x 3 grid with result2[c, r] = result[c + 5 * r], reading the input as three
        /// consecutive runs of five; fewer than 15 entries makes the indexer throw, and entries
        /// beyond 15 are ignored.
        /// </summary>
        public static int[,] Result(IList<int> result)
        {
            int[,] result2 = new int[5, 3];
            for (int i = 0; i < 5; i++)
            {
                result2[i, 0] = result[i];
                result2[i, 1] = result[i + 5];
                result2[i, 2] = result[i + 10];
            }
            return result2;
        }

        //计算Slots结果
        public static SlotsPANDAResult Calculate(IList<int> result)
        {
            // Evaluates one spin. finalResult is the column-major layout, and TaiJi holds the
            // positions of TianCheng icons. PlayKuangList holds columns flagged once two TianCheng
            // have been seen, result holds the winning line runs, and allResult holds the union of
            // their cells.
            SlotsPANDAResult taiji = new SlotsPANDAResult();
            taiji.TaiJi = new List<int>();
            taiji.finalResult = Transform(result);
            taiji.PlayKuangList = new List<int>();
            taiji.result = new List<List<int>>();
            // The input is converted twice, by Transform for finalResult and by Result here for
            // the per-column TianCheng scan; both agree on position c * 3 + r.
            var result2 = Result(result);
            taiji.isHaveFive = false;
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Each cell is visited only once, so the Contains check never finds a repeat;
                    // TaiJi ends up in ascending position order.
                    if (result2[i, j] == (int)E_Panda_Icon.TianCheng&&!taiji.TaiJi.Contains(i * 3 + j))
                    {
                        taiji.TaiJi.Add(i * 3 + j);
                    }
                }
                // After column i (0 to 3) is scanned, the next column i + 1 is recorded if at
                // least two TianCheng have appeared so far; e.g. TianCheng in columns 0 and 2
                // gives [3, 4], and 4 is the largest value possible.
                if (i < 4 && taiji.TaiJi.Count >= 2)
                {
                    taiji.PlayKuangList.Add(i+1);
                }
            }
            // Lines holds 25 paylines, each naming one cell per column from left to right as
            // column * 3 + row; e.g. {1,4,7,10,13} is row 1 straight across.
            for (int i = 0; i < Lines.Count; i++)
            {

                // position holds the line's symbol; 0 means no symbol has been chosen yet.
                var position = 0;
                var targetPos = new List<int>();

                for (int j = 0; j < Lines[i].Count; j++)
                {
                    var pos = Lines[i][j];
                    // Neither Acacia nor TianCheng fixes the symbol, so leading Acacia cells are
                    // kept and the first other icon becomes the symbol.
                    if (position == 0 && taiji.finalResult[pos] != (int)E_Panda_Icon.Acacia && taiji.finalResult[pos] != (int)E_Panda_Icon.TianCheng)
                    {
                        position = taiji.finalResult[pos];
                    }

                    // A cell that is neither the symbol nor Acacia ends this line, so Acacia acts
                    // as a wild; a leading TianCheng also stops the line, because its value
                    // differs from the unset 0 unless that enum value is itself 0.
                    if (taiji.finalResult[pos] != position&& taiji.finalResult[pos] != (int)E_Panda_Icon.Acacia)
                    {
                        //检测游戏结果
                        break;
                    }
                    // Trace: the cells Acacia, Norma_05, Norma_05, Acacia, Norma_07 give a
                    // targetPos of four cells, and then Norma_07 breaks the run.
                    targetPos.Add(pos);

                    // The same targetPos list is added each time its length reaches 3, 4 and 5, so
                    // a four-cell run appears twice in result and a five-cell run three times;
                    // each entry is that one list holding every cell of the run.
                    if (targetPos.Count >= 3)
                    {
                        taiji.result.Add(targetPos);
                        // Any line matching all five columns sets isHaveFive, including a line of
                        // five Acacia cells.
                        if (targetPos.Count >= 5)
                        {
                            taiji.isHaveFive = true;
                        }
                    }
                }
            }

            taiji.allResult = new List<int>();

            // allResult keeps the first run's cells in order and appends cells not yet seen from
            // the other runs, so a cell shared by several lines appears once; with no winning line
            // it stays empty.
            if (taiji.result.Count > 0)
            {
                taiji.allResult.AddRange(taiji.result[0]);

                for (int i = 1; i < taiji.result.Count; i++)
                {
                    foreach (var item in taiji.result[i])
                    {
                        if (!taiji.allResult.Contains(item))
                        {
                            taiji.allResult.Add(item);
                        }
                    }
                }
            }
            return taiji;
        }
        //统计天成图标数量（用于reConnect）
        public static int GetReconnectTaiJiCount(IList<int> result)
        {
            // Counts TianCheng entries anywhere in the list, so the layout order does not matter;
            // an empty list gives 0.
            int num = 0;
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i] == (int)E_Panda_Icon.TianCheng)
                {
                    num += 1;
                }
            }
            return num;
        }
        //定义中奖线路
        private static readonly List<List<int>> Lines = new List<List<int>>{
            //横着的线路
            new List<int>{1,4,7,10,13}, new List<int>{0,3,6,9,12}, new List<int>{2,5,8,11,14}, 
            //左下角右上角
            new List<int>{ 0, 4, 8, 10, 12 }, new List<int>{ 2, 4, 6, 10, 14 }, new List<int>{ 1, 3, 6, 9, 13 },
            new List<int>{ 1, 5, 8, 11, 13 }, new List<int>{ 0, 3, 7, 11, 14 }, new List<int>{ 2, 5, 7, 9, 12 },
            //左上角右下角
            new List<int>{ 1, 3, 7, 11, 13 }, new List<int>{ 1, 5, 7, 9, 13 }, new List<int>{ 0, 4, 7, 10, 12 },
            new List<int>{ 2, 4, 7, 10, 14 }, new List<int>{ 0, 4, 6, 10, 12 }, new List<int>{ 2, 4, 8, 10, 14 },
            new List<int>{ 1, 4, 6, 10, 13 }, new List<int>{ 1, 4, 8, 10, 13 }, new List<int>{ 0, 3, 8, 9, 12 },
            new List<int>{ 2, 5, 6, 11, 14 }, new List<int>{ 0, 5, 8, 11, 12 }, new List<int>{ 2, 3, 6, 9, 14 },
            new List<int>{ 1, 3, 8, 9, 13 }, new List<int>{ 1, 5, 6, 11, 13 }, new List<int>{ 0, 5, 6, 11, 12 },
            new List<int>{ 2, 3, 8, 9, 14 },
        };
    }
}
