/*
 * Static helpers behind the personal details screen: a once-per-day check for the bind reward,
 * server requests for play records, profile edits and a Facebook name, and a mask-word check. The
 * request methods call the session, log and stop on a non-success error code, and otherwise update
 * UserInfoComponent, show tips, or pass data to FUIPersonalDetailsComponent when it is in the
 * scene. CalculatePlayerRecordData turns the raw record into the list the game-life tab shows: a
 * personal summary first, then one entry per played game ordered by count.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public static class PersonalDetailsHelper
	{
		/// <summary>
		/// Returns true at most once per local calendar day per player. It compares the stored date
		/// key with today's date and saves today when they differ, so a second call on the same day
		/// returns false. Calling it marks the day as used.
		/// </summary>
		public static bool GetIsShowBindAward()
		{
			string value = Game.Scene.GetComponent<PlayerPrefsComponent>().Load<string>("BindFaceBook_ToDay"+ UserInfoComponent.Instance.UserInfo.NPlayerId, "0");
            // The day is taken from server ticks converted to the device's local time zone, not
            // from the device clock.
            DateTime dt= new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc);
			dt = dt.ToLocalTime();
            // Month and day carry no zero padding, which is fine because the key is only compared
            // for equality and never parsed or ordered.
            string currentTime = dt.Year + "_" + dt.Month + "_" + dt.Day;
            if (value.Equals(currentTime))
			{
				return false;
			}
			Game.Scene.GetComponent<PlayerPrefsComponent>().Save("BindFaceBook_ToDay"+UserInfoComponent.Instance.UserInfo.NPlayerId, currentTime);
			return true;
		}
		
		/// <summary>
        /// 请求玩家游戏记录.
        /// </summary>
        public static async ETVoid RequestPlayerRecordAsync()
        {
            MH2C_PlayerRecord h2CPlayerRecord = (MH2C_PlayerRecord)await SessionComponent.Instance.Session.Call(new C2MH_PlayerRecord());

            // On a non-success error code the tab is left unchanged and only an error is logged.
            if (!h2CPlayerRecord.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_PlayerRecord失败：{h2CPlayerRecord.Error}");
                return;
            }
            
            // The null-conditional operator skips the update when the details window is not in the
            // scene.
            Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.GameLifeComponent.SetTabData(CalculatePlayerRecordData(MessageHelper.Clone(h2CPlayerRecord.PlayerRecord)));
        }

        public static List<GameRecord> CalculatePlayerRecordData(M_PlayerRecord info)
        {
            List<GameRecord> list = new List<GameRecord>();
            // First pass: each game with a positive count gets an entry whose Num is rounds for
            // slots and MMJL, or kills for the fish games. Games with a count of zero are left out
            // of the result entirely.
            if (info.SlotsDFDC1.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 40, Num = info.SlotsDFDC1.RoundsNum});
            }
            if (info.SlotsDFDC2.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 70, Num = info.SlotsDFDC2.RoundsNum});
            }
            if (info.SlotsFiveDragon1.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 60, Num = info.SlotsFiveDragon1.RoundsNum});
            }
            if (info.SlotsFaFaFa.Info.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 50, Num = info.SlotsFaFaFa.Info.RoundsNum});
            }
            if (info.FishBNCF.KillNum>0)
            {
                list.Add(new GameRecord(){GameId = 20, Num = info.FishBNCF.KillNum});
            }
            if (info.FishSSS.KillNum>0)
            {
                list.Add(new GameRecord(){GameId = 30, Num = info.FishSSS.KillNum});
            }
            if (info.MMJL.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 10, Num = info.MMJL.RoundsNum});
            }
            if (info.FishLW.KillNum>0)
            {
                list.Add(new GameRecord(){GameId = 110, Num = info.FishLW.KillNum});
            }
            if (info.SlotsPiggyBanker.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 120, Num = info.SlotsPiggyBanker.RoundsNum});
            }
            if (info.FishJurassic.KillNum>0)
            {
                list.Add(new GameRecord(){GameId = 130, Num = info.FishJurassic.KillNum});
            }
            if (info.FishHW.KillNum>0)
            {
                list.Add(new GameRecord(){GameId = 140, Num = info.FishHW.KillNum});
            }
            if (info.SlotsZeus.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 150, Num = info.SlotsZeus.RoundsNum});
            }
            if (info.SlotsStarlightPrincess.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 160, Num = info.SlotsStarlightPrincess.RoundsNum});
            }
            if (info.SlotsSweetBonanza.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 170, Num = info.SlotsSweetBonanza.RoundsNum});
            }
            if (info.SlotsGatotKaca.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 180, Num = info.SlotsGatotKaca.RoundsNum});
            }
            if (info.SlotsMahjongWins.RoundsNum>0)
            {
                list.Add(new GameRecord(){GameId = 190, Num = info.SlotsMahjongWins.RoundsNum});
            }
            
            // This is a bubble sort in descending order of Num. Only strictly smaller neighbours
            // swap, so equal counts keep their first-pass order; for example, Nums 5, 9, 5 become
            // 9, 5, 5.
            for (int i = 0; i < list.Count-1; i++)
            {
                for (int j = 0; j < list.Count - 1 -i; j++)
                {
                    if (list[j].Num<list[j+1].Num)
                    {
                        GameRecord tmp = list[j];
                        list[j] = list[j + 1];
                        list[j + 1] = tmp;
                    }
                }
            }

            List<GameRecord> gameRecords = new List<GameRecord>();
            // The entry with GameId 0 always comes first and holds total win, max win, play time
            // and red packets sent. TotalPlayGameTime is divided by 60 with integer division and
            // raised to 1 when positive, so 30 gives 1, 150 gives 2, and 0 or less gives 0.
            gameRecords.Add(new GameRecord()
            {
                GameId = 0,Records = new List<long>()
                {
                    info.Personal.TotalWinScore,info.Personal.MaxWinScore,(info.Personal.TotalPlayGameTime >0?info.Personal.TotalPlayGameTime / 60 < 1 ? 1 : info.Personal.TotalPlayGameTime / 60 : 0)
                    ,info.Personal.SendRedPacketCount
                }
            } );
            
            // Second pass, in sorted order: each id matches exactly one branch, which fills
            // Records with that game's fields in a fixed order the view must read in the same way.
            // Ids 40, 70, 120 and 50 carry four values, the fish ids carry six, and the rest carry
            // three.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].GameId == 40)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsDFDC1.RoundsNum, info.SlotsDFDC1.FreeGameNum, info.SlotsDFDC1.JpNum, info.SlotsDFDC1.MaxWinScore
                        }
                    });
                }
                if (list[i].GameId == 70)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsDFDC2.RoundsNum, info.SlotsDFDC2.FreeGameNum, info.SlotsDFDC2.JpNum, info.SlotsDFDC2.MaxWinScore
                        }
                    });
                }
                if (list[i].GameId == 60)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsFiveDragon1.RoundsNum, info.SlotsFiveDragon1.FreeGameNum, info.SlotsFiveDragon1.MaxWinScore
                        }
                    });
                }

                if (list[i].GameId == 150)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsZeus.RoundsNum, info.SlotsZeus.FreeGameNum, info.SlotsZeus.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 160)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsStarlightPrincess.RoundsNum, info.SlotsStarlightPrincess.FreeGameNum, info.SlotsStarlightPrincess.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 170)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsSweetBonanza.RoundsNum, info.SlotsSweetBonanza.FreeGameNum, info.SlotsSweetBonanza.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 180)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsGatotKaca.RoundsNum, info.SlotsGatotKaca.FreeGameNum, info.SlotsGatotKaca.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 190)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsMahjongWins.RoundsNum, info.SlotsMahjongWins.FreeGameNum, info.SlotsMahjongWins.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 50)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.SlotsFaFaFa.Info.RoundsNum, info.SlotsFaFaFa.OverAllNum,info.SlotsFaFaFa.Info.FreeGameNum, info.SlotsFaFaFa.Info.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 20)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.FishBNCF.KillNum, info.FishBNCF.PhoenixNum,info.FishBNCF.EggNum,info.FishBNCF.GuaGuaKaNum,info.FishBNCF.JiXieNiaoNum, info.FishBNCF.MaxWinScore
                        }
                    });
                }
                if (list[i].GameId == 110)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.FishLW.KillNum, info.FishLW.BossNum,info.FishLW.EggNum,info.FishLW.PhoenixNum,info.FishLW.JiXieNiaoNum, info.FishLW.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 30)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.FishSSS.KillNum, info.FishSSS.PhoenixNum,info.FishSSS.EggNum, info.FishSSS.SSSNum,info.FishSSS.JiXieNiaoNum, info.FishSSS.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 10)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.MMJL.RoundsNum, info.MMJL.SendLightNum, info.MMJL.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 120)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                           info.SlotsPiggyBanker.RoundsNum, info.SlotsPiggyBanker.FreeGameNum,info.SlotsPiggyBanker.JpNum, info.SlotsPiggyBanker.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 130)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.FishJurassic.KillNum, info.FishJurassic.BossNum,info.FishJurassic.EggNum,info.FishJurassic.PhoenixNum,info.FishJurassic.JiXieNiaoNum, info.FishJurassic.MaxWinScore
                        }
                    });
                }
                
                if (list[i].GameId == 140)
                {
                    gameRecords.Add(new GameRecord()
                    {
                        GameId = list[i].GameId, Records = new List<long>()
                        {
                            info.FishHW.KillNum, info.FishHW.BossNum,info.FishHW.EggNum,info.FishHW.PhoenixNum,info.FishHW.JiXieNiaoNum, info.FishHW.MaxWinScore
                        }
                    });
                }
            }
            // The result always holds the summary entry plus one entry per game that had a
            // positive count.
            return gameRecords;
        }
        
        //玩家修改个人信息
        public static async ETVoid RequestUpdateUserInfoAsync(C2G_Modify_Info info)
        {
            // The waiting overlay shown here is hidden on every path: inside the error branch, or
            // at the end.
            Game.EventSystem.Run("ShowWaitingDefault");
            G2C_Modify_Info g2CModifyInfo = (G2C_Modify_Info)await SessionComponent.Instance.Session.Call(info);
            if (!g2CModifyInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                // On failure the screen is redrawn from cached UserInfo, which this call has not
                // changed yet, so the failed edit disappears from the view.
                Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.SetUserInfo(UserInfoComponent.Instance.UserInfo);
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求G2C_Modify_Info失败：{g2CModifyInfo.Error}");
                return;
            }

            // Only on ESuccess does the cache change. A nickname also stores the remaining rename
            // count, and HeadFrame has no case, so it shows no tip.
            if (g2CModifyInfo.State == ModifyInfoRet.ESuccess)
            {
                switch (g2CModifyInfo.Type)
                {
                    case (long) EUpdateInfoType.NickName:
                        UserInfoComponent.Instance.UserInfo.ModifyNameRemainedNum = g2CModifyInfo.RemainedNum;
                        FUITipComponent.Instance.ShowView(TipLanguageId.ChangeNameSucceed);
                        break;
                    case (long) EUpdateInfoType.Icon:
                        FUITipComponent.Instance.ShowView(TipLanguageId.ChangeIconSucceed);
                        break;
                    case (long) EUpdateInfoType.Signature:
                        FUITipComponent.Instance.ShowView(TipLanguageId.ChangeSignatureSucceed);
                        break;
                    case (long) EUpdateInfoType.WhatsAppno:
                        FUITipComponent.Instance.ShowView(TipLanguageId.ChangeSuccess);
                        break;
                    case (long) EUpdateInfoType.Password:
                        FUITipComponent.Instance.ShowView(TipLanguageId.ChangeSuccess);
                        break;
                }

                // A password change or a head frame stores Value2 in the cache; every other type stores Value.
                if (g2CModifyInfo.Type == (long) EUpdateInfoType.Password || g2CModifyInfo.Type == (long) EUpdateInfoType.HeadFrame)
                {
                    UserInfoComponent.Instance.RefreshUserInfo((EUpdateInfoType) g2CModifyInfo.Type, g2CModifyInfo.Value2,false);
                }
                else
                {
                    UserInfoComponent.Instance.RefreshUserInfo((EUpdateInfoType) g2CModifyInfo.Type, g2CModifyInfo.Value,false);
                }
            }
            else if (g2CModifyInfo.State == ModifyInfoRet.EGoldNoEnough)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.GoldNoEnough);
            }
            else if (g2CModifyInfo.State == ModifyInfoRet.ENickNameExist)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.NameHaveBeUse);
            }

            Game.EventSystem.Run("HideWaiting");
        }
        
        //玩家使用绑定的Facebook账号获得名字
        public static async ETVoid RequestChangeFaceBookName(string name)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_Modify_FacebookNickName g2CModifyInfo = (MH2C_Modify_FacebookNickName)await SessionComponent.Instance.Session.Call(new C2MH_Modify_FacebookNickName(){NickName = name});
            // The remaining rename count is copied before the error check, so it is written even
            // when the reply carries an error.
            UserInfoComponent.Instance.UserInfo.ModifyNameRemainedNum = g2CModifyInfo.RemainedNum;
            if (!g2CModifyInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求MH2C_Modify_FacebookNickName失败：{g2CModifyInfo.Error}");
                return;
            }

            // The cache is given the name that was sent, not a value from the reply. Any state
            // other than ESuccess changes nothing and shows no tip.
            if (g2CModifyInfo.State == ModifyInfoRet.ESuccess)
            {
                UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.NickName, name,false);
            }

            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// Scans every MaskWordConfig and returns true on the first one whose value occurs in str
        /// as an ordinal, case-sensitive substring, or false after the whole scan.
        /// </summary>
        public static bool IsHaveMaskWord(string str)
        {
            ConfigComponent cfgCp = Game.Scene.GetComponent<ConfigComponent>();
            MaskWordConfig cfg;
            var configs = cfgCp.GetAll(typeof(MaskWordConfig));
            for (int i = 0; i < configs.Length; i++)
            {
                cfg = configs[i] as MaskWordConfig;
                if (str.Contains(cfg.value))
                {
                    return true;
                }
            }

            return false;
        }
	}
}
