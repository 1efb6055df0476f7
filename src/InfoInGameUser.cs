/*
 * Holds the mutable in-game state for the player at one seat: PlayerData with the gold, firing,
 * speed-up and lock flags, the current cannon rate, the seat and the mini-game blocks. Derived
 * properties combine these fields, e.g. IsLockSkillOpen from the two lock ids and isBlockState
 * from the two block flags. The firing checks and score changes all read or write PlayerData.Gold.
 * While PlayerData is null they return false or do nothing. Reset returns most fields to their
 * constructor values so the object can be cleared between uses.
 */
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 游戏中玩家的相关消息
    /// </summary>
    public class InfoInGameUser
    {
        /// <summary>
        /// Sets the starting values explicitly; Yumao, CurCannonScore, PlayerPosition, BulletType,
        /// LockFishInstanceId and IsAutoFireOpen keep their zero defaults.
        /// </summary>
        public InfoInGameUser()
        {
            PlayerData = null;
            IsAutoFire = false;
            IsSpeedUpCD = false;
            IsOpenSpeedUp = false;
            LockMode = ELockMode.None;
            LockFishId = 0;
            LockFishArrayType = 0;
            isKeepTable = false;
            isSmallGameBlockState = false;
            isBossGameBlockState = false;
            ESpecialCannon_Type = ESpecialCannon_Type.None;
        }

        //铜毛数量
        public int Yumao;

        /// <summary>
        /// 是否处于自动射击状态
        /// </summary>
        public bool IsAutoFire;
        
        /// <summary>
        /// 是否处于自动射击开启状态
        /// </summary>
        public bool IsAutoFireOpen { get; set; }
        
        /// <summary>
        /// 玩家是否开启了加速状态
        /// </summary>
        public bool IsOpenSpeedUp { get; set; }
        
        /// <summary>
        /// 是否加速CD处于冷却
        /// </summary>
        public bool IsSpeedUpCD { get; set; }
        
        /// <summary>
        /// 是否别人玩家
        /// </summary>
        public bool IsOtherPlayer => PlayerPosition != Game.Scene.GetComponent<PlayerComponent>().SelfPos;
        /// <summary>
        /// 锁定鱼的唯一序列Id
        /// </summary>
        public int LockFishId;
        
        /// <summary>
        /// Not read by IsLockSkillOpen, so it has no effect on whether locking counts as on.
        /// </summary>
        public long LockFishInstanceId;

        /// <summary>
        /// 锁定鱼的组Id
        /// </summary>
        public int LockFishArrayType;
        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool IsLockSkillOpen => LockFishArrayType != 0 || LockFishId != 0;
        
        /// <summary>
        /// 玩家信息
        /// </summary>
        public PlayerData PlayerData;

        /// <summary>
        /// 玩家当前使用的炮倍
        /// </summary>
        public int CurCannonScore;

        /// <summary>
        /// 玩家位置不同子弹颜色不同
        /// </summary>
        public EPlayerPosition PlayerPosition;
        public EBulletType BulletType;

        /// <summary>
        /// Returns the same sound name regardless of seat or state.
        /// </summary>
        public string Fire_Sound
        {
            get
            {
                return "sound_pao_fire";
            }
        }
        /// <summary>
        /// 是否保留牌桌
        /// </summary>
        public bool isKeepTable;

        //小游戏玩家是否可以再打炮
        public bool isSmallGameBlockState;
        
        /// <summary>
        /// boss小游戏玩家是否可以再打炮
        /// </summary>
        public bool isBossGameBlockState;

        /// <summary>
        /// True when either mini-game flag is set; both the constructor and Reset clear both flags.
        /// </summary>
        public bool isBlockState => isSmallGameBlockState || isBossGameBlockState;

        /// <summary>
        /// 玩家炮倍类型
        /// </summary>
        public ESpecialCannon_Type ESpecialCannon_Type;

        /// <summary>
        /// 子弹锁定方式
        /// </summary>
        public ELockMode LockMode;

        /// <summary>
        /// 加速状态下的倍数
        /// </summary>
        public int SpeedUp()
        {
            // The multiplier is 2 with speed-up on, otherwise 1; IsSpeedUpCD plays no part.
            if (!IsOpenSpeedUp)
                return 1;
            return 2;//高倍
        }

        /// <summary>
        /// 当前是否是特殊炮倍
        /// </summary>
        public bool IsSpecialCannonState => ESpecialCannon_Type != ESpecialCannon_Type.None;

        /// <summary>
        /// Compares gold against the cannon rate times rate; e.g. CurCannonScore 10 and rate 2 need
        /// Gold ≥ 20. Gold is a double and the product an int, so fractional gold counts toward the
        /// check.
        /// </summary>
        public bool IsCanFire(int rate = 1)
        {
            if (PlayerData == null)
                return false;

            return PlayerData.Gold >= CurCannonScore * rate;
        }

        /// <summary>
        /// 炮台是否可切换，互动鱼的时候，不填写rate默认增加鱼的时候大于当前最小炮倍， 当小于的时候锁1倍炮，
        /// 道具鱼大于当前的20倍切换锁定处理
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public bool IsCanSwitchCannon(int rate = 1)
        {
            // Uses the configured minimum cannon rate rather than CurCannonScore, so a player who
            // cannot afford the current rate may still switch; e.g. a minimum of 1 with rate 20
            // requires Gold ≥ 20.
            if (PlayerData == null)
                return false;
            return PlayerData.Gold >= Game.Scene.GetComponent<FishConfigComponent>().GetMinCannonRate() * rate;
        }

        public void FireReduceScore()
        {
            // Deducts only when the result stays at or above zero; otherwise gold is left
            // unchanged.
            if (PlayerData != null && PlayerData.Gold - CurCannonScore >= 0)
            {
                PlayerData.Gold -= CurCannonScore;
            }
        }

        /// <summary>
        /// Same guard with an explicit amount; e.g. Gold 15 and gold 20 leave Gold at 15.
        /// </summary>
        public void FireReduceScore(long gold)
        {
            if (PlayerData != null && PlayerData.Gold - gold >= 0)
            {
                PlayerData.Gold -= gold;
            }
        }
        /// <summary>
        /// Adds the amount as given; its sign is not checked.
        /// </summary>
        public void AddScore(double gold)
        {
            if (this.PlayerData != null)
            {
                PlayerData.Gold += gold;
            }
        }

        /// <summary>
        /// The arithmetic is identical to AddScore.
        /// </summary>
        public void AddScoreWithGuaGuaKa(double gold)
        {
            if (this.PlayerData != null)
            {
                PlayerData.Gold += (gold);
            }
        }

        /// <summary>
        /// The two up seats count as inverted and the bottom seats do not.
        /// </summary>
        public bool IsInvertPos => PlayerPosition == EPlayerPosition.left_up || PlayerPosition == EPlayerPosition.right_up;

        /// <summary>
        /// Clears the player data, firing, lock, Yumao, mini-game and special-cannon state.
        /// IsSpeedUpCD, IsAutoFireOpen, CurCannonScore, PlayerPosition and BulletType keep their
        /// values, so the seat and rate survive a reset.
        /// </summary>
        public void Reset(bool isKeepTable = false)
        {
            PlayerData = null;
            IsAutoFire = false;
            IsOpenSpeedUp = false;
            LockMode = ELockMode.None;
            LockFishId = 0;
            LockFishArrayType = 0;
            Yumao = 0;
            this.isKeepTable = isKeepTable;
            isSmallGameBlockState = false;
            isBossGameBlockState = false;
            ESpecialCannon_Type = ESpecialCannon_Type.None;
        }
    }

    /// <summary>
    /// A plain data record for one player; InfoInGameUser reads and changes Gold on it directly.
    /// </summary>
    public class PlayerData
    {
        public long AccountID;
        /// <summary>
        /// 分数
        /// </summary>
        public double Gold;
        /// <summary>
        /// Name
        /// </summary>
        public string Name;
        /// <summary>
        /// 头像
        /// </summary>
        public string icon;

        public int PlayerState;
        public int PlayerType;
    
        /// <summary>
        /// VIP等级
        /// </summary>
        public int VIP;

        /// <summary>
        /// 玩家对应的头像框ID
        /// </summary>
        public int HeadFrame ;
    }
}
