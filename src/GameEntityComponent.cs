/*
 * Keeps one instance of every type marked with GameEntityAttribute, keyed by the attribute's Type.
 * It forwards room entry and table big awards to the entity named by CurrentGameEntity. Init finds
 * the types through the event system, starts every entity's Init at once and awaits them together.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class GameEntityComponent : Component
    {
        public async ETTask Init()
        {
            // Clearing first lets Init run again without Add meeting old keys.
            gameEntityBaseDic.Clear();
            List<Type> types = Game.EventSystem.GetTypes();
            List<ETTask> initList = new List<ETTask>();
            foreach (Type type in types)
            {
                object[] attrs = type.GetCustomAttributes(typeof(GameEntityAttribute), false);
                if (attrs.Length == 0)
                {
                    continue;
                }
                GameEntityAttribute gameEntityAttribute = attrs[0] as GameEntityAttribute;
                GameEntityBase gameEntityBase = Activator.CreateInstance(type) as GameEntityBase;
                // Started without awaiting, so all entities check their modules concurrently.
                initList.Add(gameEntityBase.Init());
                
                // A duplicate key makes Dictionary.Add throw.
                gameEntityBaseDic.Add(gameEntityAttribute.Type, gameEntityBase);
            }

            await ETTaskHelper.WaitAll(initList);
        }

        public GameEntityBase GetGameEntityBase(string gameEntityId)
        {
            // An unknown id throws KeyNotFoundException.
            return gameEntityBaseDic[gameEntityId];
        }
        public GameEntityBase GetCurrentEntityBase()
        {
            return gameEntityBaseDic[CurrentGameEntity];
        }

        private readonly Dictionary<string, GameEntityBase> gameEntityBaseDic = new Dictionary<string, GameEntityBase>();

        /// <summary>
        /// "None" means no game is selected; EnterRoom then logs an error and returns.
        /// </summary>
        public string CurrentGameEntity = "None";

        #region 游戏状态地方控制

        public void EnterRoom()
        {
            if (CurrentGameEntity == "None")
            {
                Log.Error("当前游戏实体为None");
                return;
            }
            gameEntityBaseDic[CurrentGameEntity].EnterRoom();
        }

        public void EnterTableBigAward(SeatDetail seatDetail)
        {
            // A null seat is ignored.
            if (seatDetail != null)
            {
                gameEntityBaseDic[CurrentGameEntity].EnterTableBigAward(seatDetail);
            }
        }

        #endregion
    }
}
