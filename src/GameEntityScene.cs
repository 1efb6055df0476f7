using ETModel;
using System;
using System.Collections.Generic;
using Unity.Linq;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 游戏场景基类
    /// </summary>
    public abstract class GameEntityScene : GameSceneBase
    {
        private GameEntityBase gameEntityBase;

        #region 代理

        /// <summary>
        /// 系统消息
        /// </summary>
        /// <param name="info"></param>
        public abstract void M2C_SystemHandler(M2C_SysItem info);

        /// <summary>
        /// 其他人离开
        /// </summary>
        /// <param name="info"></param>
        public abstract void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info);

        /// <summary>
        /// 其他人进入
        /// </summary>
        /// <param name="info"></param>
        public abstract void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info);

        /// <summary>
        /// 转庄结束
        /// </summary>
        public abstract void M2C_LZ_OverHandler(M2C_LZ_Over info);



        #endregion

        #region 初始化

        /// <summary>
        /// 进入场景
        /// </summary>
        /// <param name="objs"></param>
        /// <returns></returns>
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // Base entry runs first; the room chat list is then replaced so messages from the
            // previous room are dropped.
            await base.EnterSceneAsync(objs);
            //聊天
            ChatHelper.RoomChatList = new List<M_ChatMessage_TimeStamp>();
            //获取游戏实体
            gameEntityBase = Game.Scene.GetComponent<GameEntityComponent>().GetCurrentEntityBase();
            // Clears components left on GameScene before download and load panels are added.
            GameScene.RemoveAll();
            //检测是否该游戏的资源已经下载
            if (gameEntityBase.State != EGameEntityState.Normal)
            {
                // Download runs only when the game's resources are not in the Normal state, and
                // finishes before loading starts.
                await GameScene.AddComponent<FUIGameDownLoadComponent, GameEntityBase, string>(gameEntityBase, gameSceneType).StartDownLoad();
            }
            //加载
            LoaderBase loader = Game.Scene.GetComponent<LoaderComponent>().EnterLoader(gameSceneType);
            // Loading is awaited here, so subclass setup after base.EnterSceneAsync runs only once
            // assets are loaded.
            await GameScene.AddComponent<FUIGameLoadComponent, ILoader, string>(loader, gameSceneType).LoadAsync();
        }
        public override void EnterSceneFinished()
        {
            // Writes false under a key holding the player id, so the flag is kept per player.
            Game.Scene.GetComponent<PlayerPrefsComponent>().Save("FirstLiginNovice" + UserInfoComponent.Instance.UserInfo.NPlayerId, false);

            // Not awaited; scene finish does not wait for LoadBaikeAsync.
            LoadBaikeAsync().Coroutine();
        }

        public virtual void BaiKe()
        {

        }

        protected virtual async ETVoid LoadBaikeAsync()
        {

        }

        #endregion

    }
}
