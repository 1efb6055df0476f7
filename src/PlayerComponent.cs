/*
 * Holds the four seats of a table: one Player per EPlayerPosition, created in Awake and kept for
 * the component's lifetime, plus a four-slot array of account ids indexed by seat number. Join
 * fills a seat from server data and refreshes its cannon view; Leave clears the id and marks the
 * seat idle or protected. Awake also fixes the local seat as SelfPos, and IsNeedInvert tells views
 * to flip when that seat is an upper one.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the seat passed at creation to PlayerComponent.Awake.
    /// </summary>
    [ObjectSystem]
    public class PlayerComponentAwakeSystem : AwakeSystem<PlayerComponent,EPlayerPosition>
    {
        public override void Awake(PlayerComponent self,EPlayerPosition playerPosition)
        {
            self.Awake(playerPosition);
        }
    }

    public class PlayerComponent : Component
    {
        public EPlayerPosition SelfPos { get; private set; }

        public Player Self
        {
            get { return this.playerDic[this.SelfPos]; }
        }

        /// <summary>
        /// Filled once in Awake; seats are never added or removed here, only their state changes.
        /// </summary>
        private readonly Dictionary<EPlayerPosition, Player> playerDic = new Dictionary<EPlayerPosition, Player>();
        /// <summary>
        /// Account id per seat number. A value of 0 marks a seat that was never filled or was left.
        /// </summary>
        private long[] ids;

        public void Awake(EPlayerPosition playerPosition)
        {
            SelfPos = playerPosition;
            // Each Player is created as a child of this component, so its Awake receives its own
            // seat and bullet id block.
            this.playerDic[EPlayerPosition.left_bottom] = ComponentFactory.CreateWithParent<Player,EPlayerPosition>(this,EPlayerPosition.left_bottom,false);
            this.playerDic[EPlayerPosition.left_up] = ComponentFactory.CreateWithParent<Player, EPlayerPosition>(this, EPlayerPosition.left_up, false);
            this.playerDic[EPlayerPosition.right_bottom] = ComponentFactory.CreateWithParent<Player, EPlayerPosition>(this, EPlayerPosition.right_bottom, false);
            this.playerDic[EPlayerPosition.right_up] = ComponentFactory.CreateWithParent<Player, EPlayerPosition>(this, EPlayerPosition.right_up, false);
            ids = new long[4];
        }

        public bool IsSelf(EPlayerPosition playerPosition)
        {
            return playerPosition == SelfPos;
        }

        public bool IsNeedInvert
        {
            get
            {
                return this.SelfPos == EPlayerPosition.left_up || this.SelfPos == EPlayerPosition.right_up;
            }
        }

        public Player GetPlayerByPos(EPlayerPosition playerPosition)
        {
            return this.playerDic[playerPosition];
        }

        /// <summary>
        /// Linear search over the four slots that returns null when no seat holds the id. Because
        /// empty seats hold 0, an id of 0 returns the first empty slot's player.
        /// </summary>
        public Player GetPlayerById(long id)
        {
            for (int i = 0; i < this.ids.Length; i++)
            {
                if (this.ids[i] == id)
                {
                    return this.playerDic[(EPlayerPosition)i];
                }
            }
            return null;
        }

        /// <summary>
        /// Order matters: record the id, clear the seat's in-game state with Reset(false), create
        /// PlayerData if missing, copy the fields, then refresh the cannon so it shows the new
        /// data.
        /// </summary>
        public void Join(int pos, long id, string name, double gold, int yumao ,string icon, int pb,int playerType,int vip,int playerState,int headFrame)
        {
            this.ids[pos] = id;
            var player = this.GetPlayerByPos((EPlayerPosition)pos);
            player.InfoInGameUser.Reset(false);
            if (player.InfoInGameUser.PlayerData == null)
            {
                player.InfoInGameUser.PlayerData = new PlayerData();
            }
            player.PlayerState = EPlayerState.Work;

            player.InfoInGameUser.PlayerData.AccountID = id;
            player.InfoInGameUser.PlayerData.Name = name;
            player.InfoInGameUser.PlayerData.Gold = gold;
            player.InfoInGameUser.PlayerData.icon = icon;
            player.InfoInGameUser.PlayerData.PlayerType = playerType;
            player.InfoInGameUser.PlayerData.PlayerState = playerState;
            player.InfoInGameUser.PlayerData.VIP = vip;
            player.InfoInGameUser.PlayerData.HeadFrame = headFrame;
           
            player.InfoInGameUser.CurCannonScore = pb;
            player.InfoInGameUser.Yumao = yumao;


          

            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon((EPlayerPosition)pos).Refresh();
        }

        /// <summary>
        /// Unlike the flat Join, this does not call Reset. It also copies auto fire, lock and
        /// speed-up state, and for other players outside the Hw mode it applies that state to the
        /// views.
        /// </summary>
        public void Join(int pos, DeskFishRole info)
        {
            this.ids[pos] = info.ShowInfo.Id;

            var player = this.GetPlayerByPos((EPlayerPosition)pos);

            player.PlayerState = EPlayerState.Work;

            if (player.PlayerState == EPlayerState.Work)
            {
                if (player.InfoInGameUser.PlayerData == null)
                {
                    player.InfoInGameUser.PlayerData = new PlayerData();
                }
                player.InfoInGameUser.PlayerData.AccountID = info.ShowInfo.Id;
                player.InfoInGameUser.PlayerData.Name = info.ShowInfo.Name;
                player.InfoInGameUser.PlayerData.Gold = info.ShowInfo.FGold;
                player.InfoInGameUser.PlayerData.icon = info.ShowInfo.Pic;
                player.InfoInGameUser.PlayerData.PlayerType = info.ShowInfo.PlayerType;
                player.InfoInGameUser.PlayerData.PlayerState = info.ShowInfo.PlayerState;
                player.InfoInGameUser.PlayerData.HeadFrame = info.ShowInfo.HeadFrame;
                player.InfoInGameUser.PlayerData.VIP = info.ShowInfo.Vip;
                player.InfoInGameUser.Yumao = info.Yumao;
                player.InfoInGameUser.CurCannonScore = info.PbNB1;
                player.InfoInGameUser.IsAutoFire = info.AutoFire;
                player.InfoInGameUser.LockFishArrayType = info.LockFishType;
                player.InfoInGameUser.LockFishId = info.LockFishId;
                player.InfoInGameUser.LockFishInstanceId = info.LockInsFishId;
                player.InfoInGameUser.IsOpenSpeedUp = info.IsSpeed;
                player.InfoInGameUser.LockMode = (ELockMode)info.LockMode;
            }

            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon((EPlayerPosition)pos).Refresh();

            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.IsOtherPlayer && !Game.Scene.GetComponent<GameSceneComponent>().isNewBridGameContainHw)
            {
                player.RefreshLockSkill();
                player.UseAtuoFire(info.AutoFire);
                player.RefreshSpeedUp();
            }

            //第一次进入游戏，设置主角倍率
            if (player.PlayerState == EPlayerState.Work && !player.InfoInGameUser.IsOtherPlayer)
            {
                // In the novice room the local player moves up to the highest unlocked rate;
                // elsewhere the server's rate is kept if it is in the configured list.
                if(RoomHelper.CurrentRoomType == RoomType.NoviceRoom)
                {
                    player.AutoChangeMaxCannonRate();
                }
                else
                {
                    SwitchCannon(player.InfoInGameUser.CurCannonScore);
                }
            }

        }
        /// <summary>
        /// If rate is not one of the configured rates, the local player is switched to the first
        /// list entry and the server is told; a listed rate changes nothing. Example: with the list
        /// 10, 50, 100, a rate of 30 sets 10.
        /// </summary>
        public void SwitchCannon(int rate)
        {
            var list = Game.Scene.GetComponent<FishConfigComponent>().GetCannonRateInfoList();
            bool isFind = true;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == rate)
                {
                    isFind = false;
                    break;
                }
            }
            if (isFind)
            {
                Game.Scene.GetComponent<PlayerComponent>().Self.SetCannonRate(list[0]);
            }
        }
        /// <summary>
        /// When isKeepTable is true, the seat stays as Protect instead of going back to Idle.
        /// </summary>
        public void Leave(int pos,bool isKeepTable)
        {
            ids[pos] = 0;
            this.GetPlayerByPos((EPlayerPosition)pos).PlayerState = isKeepTable? EPlayerState.Protect : EPlayerState.Idle;

            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon((EPlayerPosition)pos).Refresh();

            //如果玩家退出，金币雨隐藏对应的炮塔
            if (Game.Scene.GetComponent<GoldenWealthTurnTableComponent>() != null)
            {
                Game.Scene.GetComponent<GoldenWealthTurnTableComponent>().OtherPlayerLevel((EPlayerPosition)pos);
            }
        }

        /// <summary>
        /// Guards against repeated disposal. The players are disposed after base.Dispose, and then
        /// the dictionary is emptied.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            foreach (Player player in this.playerDic.Values)
            {
                player.Dispose();
            }
            this.playerDic.Clear();
        }
    }
}
