/*
 * Static helpers that move the player between lobby, room and game scenes. Most of the async
 * methods follow one order: show the waiting view, send a request over the session, and on an
 * error code hide the waiting view, log and return. Otherwise they write the target's config,
 * table id and table name into RoomTableComponent and set CurrentRoomType, then load the scene and
 * hide the waiting view. Room map ids are derived from game map ids by replacing "Game" with
 * "Room" in the EServerMapId member name. IsTimeoutLeaveGame and CurrentRoomType are static state
 * shared with other code.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
    public static class RoomHelper
    {
        public static RoomConfig GetConfig( int roomId )
        {
            // The "as" cast yields null when the entry is not a RoomConfig.
            return Game.Scene.GetComponent<ConfigComponent>().Get( typeof( RoomConfig ), roomId ) as RoomConfig;
        }

        /// <summary>
        /// 玩家进入指定的场次(无桌子)
        /// </summary>
        public static async ETTask EnterRoomAsync()
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            
            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            // A fresh completion source is stored before the request is sent.
            roomTableComponent.Tcs = new ETTaskCompletionSource();

            // The requested map type is the id of the current RoomConfig, so RoomConfig must
            // already be set before this method is called.
            G2C_EnterMap g2CEnterMap = (G2C_EnterMap)await SessionComponent.Instance.Session.Call(new C2G_EnterMap() { MapType = (int)roomTableComponent.RoomConfig.Id });

            // On failure the waiting view is hidden and the two mutex locks are released.
            if (!g2CEnterMap.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求G2C_EnterMap失败：{g2CEnterMap.Error}");
                Game.Scene.GetComponent<MutexLockComponent>().Leave("EnterGameEntity");
                Game.Scene.GetComponent<MutexLockComponent>().Leave("ChangeRoomRate");
                return;
            }
          
            roomTableComponent.RoomConfig = GetConfig(g2CEnterMap.MapType);
            roomTableComponent.KeepTableInfo.SetData(g2CEnterMap);
            // The room's rate index doubles as the ERoomType value.
            CurrentRoomType = (ERoomType)roomTableComponent.RoomConfig.RoomRateIndex;
            await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync("Room");
            // On success the same two locks are released only after the Room scene has loaded.
            Game.Scene.GetComponent<MutexLockComponent>().Leave("EnterGameEntity");
            Game.Scene.GetComponent<MutexLockComponent>().Leave("ChangeRoomRate");
        }

        /// <summary>
        /// 测试，直接进入游戏场景
        /// </summary>
        public static async ETVoid TestEnterGame( int mapType, long tableId, int pos ,string gameName)
        {
            // Sends the map, table and seat as given and then loads gameName at that seat.
            G2C_EnterMap g2CEnterMap = ( G2C_EnterMap )await SessionComponent.Instance.Session.Call( new C2G_EnterMap() { MapType = mapType, TableId = tableId, Pos = pos } );
            await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync( gameName, pos );
        }

        /// <summary>
        /// 玩家进入大厅（带桌子）
        /// </summary>
        public static async ETVoid EnterTableAsync( long tableId, int pos )
        {
            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            // Builds the EServerMapId member name "{entity}_Game_{rate}", for example entity "X"
            // with rate index 2 gives "X_Game_2". Enum.Parse throws ArgumentException if no such
            // member exists.
            string gameName = Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity+"_Game";
            await EnterTableAsync((int)Enum.Parse(typeof(EServerMapId), $"{ gameName}_{ roomTableComponent.RoomConfig.RoomRateIndex}"), tableId, pos);
        }

        /// <summary>
        /// 个人头像进入游戏
        /// </summary>
        /// <param name="mapType"></param>
        /// <param name="tableId"></param>
        /// <param name="pos"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static async ETTask EnterTableAsync( int mapType, long tableId, int pos, string tableName = null )
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            string gameName = Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity + "_Game";
          
            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            // Cleared before the request is sent.
            roomTableComponent.IsEnterTableFinished = false;
            
            G2C_EnterMap g2CEnterMap = (G2C_EnterMap)await SessionComponent.Instance.Session.Call(new C2G_EnterMap() { MapType = mapType, TableId = tableId, Pos = pos });
            
            if (!g2CEnterMap.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求G2C_EnterMap失败：{g2CEnterMap.Error}");
                return;
            }
            
            //游戏id转化为地图id
            int mapId = (int)Enum.Parse(typeof(EServerMapId), ((EServerMapId)mapType).ToString().Replace("Game", "Room"));
            
            // The config stored is the room map's config, for example a member named "X_Game_2"
            // maps to "X_Room_2".
            roomTableComponent.RoomConfig = GetConfig(mapId);     
            roomTableComponent.TableId = tableId;
            // Without a tableName, the table's details must already be loaded in
            // RoomTableComponent, since the lookup result is dereferenced directly.
            roomTableComponent.CurrentTableName = string.IsNullOrEmpty(tableName) ? roomTableComponent.GetTableDetailById( tableId ).Name : tableName;
            CurrentRoomType = (ERoomType)roomTableComponent.RoomConfig.RoomRateIndex;
            
            await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(gameName, pos);
            
            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        /// <summary>
        /// 请求退出桌子 进入大厅
        /// </summary>
        public static async ETTask LeaveRoomAsync()
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);

            // Map type 1 is the same value that the enter-map push handler routes to the Lobby
            // scene.
            G2C_EnterMap g2CEnterMap = ( G2C_EnterMap )await SessionComponent.Instance.Session.Call( new C2G_EnterMap() { MapType = 1 } );

            if ( !g2CEnterMap.Error.Equals( ErrorCode.ERR_Success ) )
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error( $"请求G2C_EnterMap失败：{g2CEnterMap.Error}" );
                return;
            }

            await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync( "Lobby" );
            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        /// <summary>
        /// 保持位置　离开游戏(返回大厅)
        /// </summary>
        public async static ETTask KeepTableAsync()
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);

            // Asks the server to keep the seat. The waiting view is hidden before the scene is
            // left, not after.
            M2C_Table_LZ m2CTableLZ = ( M2C_Table_LZ )await SessionComponent.Instance.Session.Call( new C2M_Table_LZ() );

            if ( !m2CTableLZ.Error.Equals( ErrorCode.ERR_Success ) )
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error( $"请求G2C_EnterMap失败：{m2CTableLZ.Error}" );
                return;
            }
            Game.EventSystem.Run(EventIdType.HideWaiting);
            await Game.Scene.GetComponent<GameSceneComponent>().LeaveSceneAsync();
        }

        /// <summary>
        /// 快速开始（进入游戏、自动匹配桌子）
        /// </summary>
        public async static ETTask QuickStartAsync()
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);

            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            // Cleared before the request is sent.
            roomTableComponent.IsEnterTableFinished = false;
            
            G2C_Quick_Start g2CQuickStart = ( G2C_Quick_Start )await SessionComponent.Instance.Session.Call( new C2G_Quick_Start() );

            if ( !g2CQuickStart.Error.Equals( ErrorCode.ERR_Success ) )
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error( $"请求G2C_Quick_Start失败：{g2CQuickStart.Error}" );
                return;
            }
            //防止测试界面快速开始在不同游戏进入了大厅
            string gameName = Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity + "_Game";
            // The map id expected from the current game and rate index must equal the reply's
            // MapType; on a mismatch nothing is entered.
            if ( (int)(Enum.Parse( typeof( EServerMapId ), $"{gameName}_{ roomTableComponent.RoomConfig.RoomRateIndex}") ) != g2CQuickStart.MapType )
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error( "快速开始，场景异常" );
                return;
            }
            
            roomTableComponent.TableId = g2CQuickStart.TableId;
            // The table name is the id's last four decimal digits without leading zeros, for
            // example 1230042 % 10000 = 42 gives "42".
            roomTableComponent.CurrentTableName = ( g2CQuickStart.TableId % 10000 ).ToString();
            CurrentRoomType = (ERoomType)roomTableComponent.RoomConfig.RoomRateIndex;
            await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync( gameName, g2CQuickStart.Pos );
            Game.EventSystem.Run(EventIdType.HideWaiting);
            
        }

        /// <summary>
        /// 更换桌子
        /// </summary>
        public async static ETTask ChangeTableAsync(M_RankItem rankInfo = null)
        {
            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            roomTableComponent.IsEnterTableFinished = false;
            // No waiting view is shown here. On failure the load screen is told, and the scene is
            // left without awaiting.
            MH2C_Change_Table mH2CChangeTable = ( MH2C_Change_Table )await SessionComponent.Instance.Session.Call( new C2MH_Change_Table() );
            if ( !mH2CChangeTable.Error.Equals( ErrorCode.ERR_Success ) )
            {
                Game.Scene.GetComponent<FUIGameLoadComponent>().ChangTableFail();
                Game.Scene.GetComponent<GameSceneComponent>().LeaveSceneAsync().Coroutine();
                Log.Error( $"请求C2MH_Change_Table失败：{mH2CChangeTable.Error}" );
                return;
            }
            
            //大厅更换桌子
            roomTableComponent.TableId = mH2CChangeTable.TableId;                
            roomTableComponent.CurrentTableName = ( mH2CChangeTable.TableId % 10000 ).ToString();
            
            // The seat from the reply goes to the load screen, along with rankInfo when one was
            // given.
            if (rankInfo != null)
            {
                Game.Scene.GetComponent<FUIGameLoadComponent>().SetResult(mH2CChangeTable.Pos,rankInfo);
            }
            else
            {
                Game.Scene.GetComponent<FUIGameLoadComponent>().SetResult(mH2CChangeTable.Pos);
            }
        }

        /// <summary>
        /// The enter-map push handler sets this to true while it switches scenes and back to false
        /// once the scene has loaded.
        /// </summary>
        public static bool IsTimeoutLeaveGame { get; set; } = false;
       
        /// <summary>
        /// Starts as None; each entry method that reaches the scene load sets it from the room's
        /// rate index.
        /// </summary>
        public static ERoomType CurrentRoomType = ERoomType.None;

        /// <summary>
        /// 进入最近游戏
        /// </summary>
        public static async ETTask EnterRecentEnterGameAsync()
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);

            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            roomTableComponent.IsEnterTableFinished = false;
            
            IResponse response =  await SessionComponent.Instance.Session.Call( new C2MH_Enter_RecentGame());
            // The direct cast throws InvalidCastException if the reply is of another type.
            MH2C_Enter_RecentGame info = (MH2C_Enter_RecentGame)response;
            if ( !info.Error.Equals( ErrorCode.ERR_Success ) )
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error( $"请求MH2C_Enter_RecentGame失败：{info.Error}" );
                return;
            }

            // The game's scene name is the EServerGameId member name plus "_Game".
            string gameName = $"{(EServerGameId)info.GameId}_Game";
            Log.Info("进入游戏：" + gameName);
            //游戏id转化为地图id
            int mapId = (int)Enum.Parse(typeof(EServerMapId), ((EServerMapId)info.MapType).ToString().Replace("Game", "Room"));
            
            roomTableComponent.RoomConfig = GetConfig(mapId);
            // Concatenating with "" stores the enum member name, not its number.
            Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity = (EServerGameId)info.GameId + "";

            roomTableComponent.TableId = info.TableId;
            // The table name is built from the table id with the map type's digits removed, as in
            // GetTabeleName.
            roomTableComponent.CurrentTableName = GetTabeleName(info.MapType, info.TableId);
            CurrentRoomType = (ERoomType)roomTableComponent.RoomConfig.RoomRateIndex;
            
            await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(gameName, info.Pos);
            // The recent-game id is updated only after the scene has loaded.
            UserInfoComponent.Instance.UserInfo.RecentEnterGameId = info.GameId;
            Game.EventSystem.Run(EventIdType.HideWaiting);
        }
        
        //进入游戏录像
        public static async ETTask EnterGamePlayBackAsync(M_RankItem rankInfo)
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);

            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            roomTableComponent.IsEnterTableFinished = false;
            
            // Uses the recent-game request but names the ranked game, and the scene load below
            // also receives rankInfo.
            IResponse response =  await SessionComponent.Instance.Session.Call( new C2MH_Enter_RecentGame(){GameId = rankInfo.GameId});
            MH2C_Enter_RecentGame info = (MH2C_Enter_RecentGame)response;
            if ( !info.Error.Equals( ErrorCode.ERR_Success ) )
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error( $"请求MH2C_Enter_RecentGame失败：{info.Error}" );
                return;
            }

            string gameName = $"{(EServerGameId)info.GameId}_Game";
            Log.Info("进入游戏：" + gameName);
            //游戏id转化为地图id
            int mapId = (int)Enum.Parse(typeof(EServerMapId), ((EServerMapId)info.MapType).ToString().Replace("Game", "Room"));
            
            roomTableComponent.RoomConfig = GetConfig(mapId);
            Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity = (EServerGameId)info.GameId + "";

            roomTableComponent.TableId = info.TableId;
            roomTableComponent.CurrentTableName = GetTabeleName(info.MapType, info.TableId);
            CurrentRoomType = (ERoomType)roomTableComponent.RoomConfig.RoomRateIndex;
            
            await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(gameName, info.Pos, rankInfo);
            UserInfoComponent.Instance.UserInfo.RecentEnterGameId = info.GameId;
            Game.EventSystem.Run(EventIdType.HideWaiting);
        }
        
        //进入黄金财富
        public static async ETTask EnterGoldenWealth_GameAsync()
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);

            RoomTableComponent roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            roomTableComponent.IsEnterTableFinished = false;

            IResponse response = await SessionComponent.Instance.Session.Call(new C2MH_Enter_GoldenWealth_Game());
            MH2C_Enter_GoldenWealth_Game info = (MH2C_Enter_GoldenWealth_Game)response;
            if (!info.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求C2MH_Enter_GoldenWealth_Game失败：{info.Error}");
                return;
            }
            // State 1 shows the unlock tip and enters nothing.
            if (info.State == 1) //进入黄金财富未开通
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Lv14UnLockGame);
                Game.EventSystem.Run(EventIdType.HideWaiting);
            }
            else //进入黄金财富成功
            {
                // Any open activity window is closed before the game is entered.
                Game.Scene.GetComponent<FUIActivityComponent>()?.Level();
                string gameName = $"{(EServerGameId)info.GameId}_Game";
                Log.Info("进入游戏：" + gameName);
                //游戏id转化为地图id
                int mapId = (int)Enum.Parse(typeof(EServerMapId), ((EServerMapId)info.MapType).ToString().Replace("Game", "Room"));

                roomTableComponent.RoomConfig = GetConfig(mapId);
                Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity = (EServerGameId)info.GameId + "";

                roomTableComponent.TableId = info.TableId;
                roomTableComponent.CurrentTableName = GetTabeleName(info.MapType, info.TableId);
                CurrentRoomType = (ERoomType)roomTableComponent.RoomConfig.RoomRateIndex;

                await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(gameName, info.Pos);
                UserInfoComponent.Instance.UserInfo.RecentEnterGameId = info.GameId;
                Game.EventSystem.Run(EventIdType.HideWaiting);
            }
        }
        
        public static string GetTabeleName(int mapType, long tableId)
        {
            // Strips the map type's digits from the front, then parses the rest. With mapType
            // 12 and tableId 120005 this gives "0005", then "5".
            string id = tableId.ToString();
            string prefix = mapType.ToString();
            // An id that does not start with the prefix is parsed whole. Convert.ToInt32 drops
            // leading zeros, and it throws FormatException when the id equals the prefix because
            // the remainder is then empty.
            return Convert.ToInt32(id.StartsWith(prefix, StringComparison.Ordinal) ? id.Substring(prefix.Length) : id).ToString();
        }
    }
}
