/*
 * Static request helpers for this table game. Session calls fetch the table state, the next round
 * or the other players' gold and pass the reply to the main view. A non-zero Error logs and
 * returns before any view changes. Betting is a one-way send. The rates come from config keyed by
 * the room, and effect prefabs are instantiated from the effect bundle.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
	public class MMJLHelper
	{
		public static async ETTask EnterGameAsync()
		{
			try
			{
                M2C_TableJLObjects M2C_TableJLObjects = (M2C_TableJLObjects)await SessionComponent.Instance.Session.Call(new C2M_TableJLObjects() { });
                if (M2C_TableJLObjects.Error != 0)
                {
                    Log.Error("C2M_TableJLObjects：" + M2C_TableJLObjects.Error);
                    return;
                }
                var mainView = Game.Scene.GetComponent<FUIMainViewComponent>();
                for (int i = 0; i < M2C_TableJLObjects.Players.Count; i++)
                {
                    // Each player is joined to room chat by seat position and id before the main
                    // view is filled.
                    Game.Scene.GetComponent<FUIMMJL_RoomChatComponent>().Join(M2C_TableJLObjects.Players[i].Pos, M2C_TableJLObjects.Players[i].ShowInfo.Id);
                }
                // Players are set before the table state, and then history is seeded and the music
                // started.
                mainView.EnterGame_Player(M2C_TableJLObjects.Players);
                mainView.EnterGame(M2C_TableJLObjects);
                Game.Scene.GetComponent<FUIMmjlHistoryViewComponent>().SetResult_EnterGame(M2C_TableJLObjects.Histroy);
                MusicSoundComponent.Instance.PlayMusic("bg_mmjl_1");
            }
            catch (System.Exception e)
			{
				Log.Error(e);
			}
		}

        /// <summary>
        /// Fire-and-forget; failures from the call or the view update are caught and logged.
        /// </summary>
        public static async ETVoid RequesttNextGameInfo()
        {
            try
            {
                var mainView = Game.Scene.GetComponent<FUIMainViewComponent>();
                M2C_JLInfo M2C_JLInfo = (M2C_JLInfo)await SessionComponent.Instance.Session.Call(new C2M_JLInfo() { });
                if (!M2C_JLInfo.Error.Equals(0))
                {
                    Log.Error("M2C_JLInfo：" + M2C_JLInfo.Error);
                    return;
                }
                mainView.EnterNextGame(M2C_JLInfo);
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 壓分
        /// </summary>
        /// <param name="list"></param>
        /// <param name="gameId"></param>
        public static void RequestYaFen(List<long> list, long gameId)
        {
            C2M_Actor_Yafen yafen = new C2M_Actor_Yafen();
            yafen.LightsNb1.AddRange(list);
            yafen.Id = gameId;
            // Send rather than Call, so nothing is awaited here.
            SessionComponent.Instance.Session.Send(yafen);
        }

        public static async ETVoid RequestSysPlayerGold()
        {
            var mainView = Game.Scene.GetComponent<FUIMainViewComponent>();
            M2C_Player_Sys_Property info = (M2C_Player_Sys_Property)await SessionComponent.Instance.Session.Call(new C2M_Player_Sys_Property() { });
            if (!info.Error.Equals(0))
            {
                Log.Error("M2C_Player_Sys_Property：" + info.Error);
                return;
            }
            mainView.UpdateOtherPlayerGold(info);
        }

        /// <summary>
        /// 获得房间倍率
        /// </summary>
        /// <returns></returns>
        public static List<int> GetRates()
        {
            long id = Game.Scene.GetComponent<RoomTableComponent>().RoomConfig.Id;
            // The config row is looked up by the room config id cast to int, and its rate text is
            // turned into ints using '|' as the separator.
            MmjlYaFenRateConfig Config = (MmjlYaFenRateConfig)Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(MmjlYaFenRateConfig), (int)id);
            return Config.rate.ToList<int>('|');
        }

        /// <summary>
        /// 获得牌桌特效物体
        /// </summary>
        /// <param name="prefab"></param>
        /// <returns></returns>
        public static GameObject GetEffectAsset(string prefab)
        {
            ETModel.ResourcesComponent resourcesComponent = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>();
            var gameObject = (UnityEngine.GameObject)resourcesComponent.GetAsset("mmjl/effect.unity3d", prefab);
            // Each call returns a new instance that the caller owns.
            return UnityEngine.Object.Instantiate(gameObject);
        }
    }
}
