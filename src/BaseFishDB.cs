/*
 * Plain data holders for fish. InfoFish pairs an instance id and a multiplier with its config and
 * an InfoFishSwim. InfoFishSwim carries the path name, delay, offsets, speed, looping, depth,
 * creation time and resolved PathInfo that a fish moves along. ZhuanPanInfo_Hw groups the seat,
 * score value, death type, notice id and multiplier of one kill, and InfoFish_Hw holds no data.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class InfoFish
    {
        /// <summary>
        /// Stores the arguments as given with no checks, so a null config or swim info stays null.
        /// </summary>
        public InfoFish(long fishInstanceID, FishConfig fishBase, InfoFishSwim fishSwim, int odds)
        {
            FishInstanceID = fishInstanceID;
            FishBase = fishBase;
            FishSwim = fishSwim;
            Odds = odds;
        }

        public long FishInstanceID { get; set; }
        public FishConfig FishBase { get; set; }
        public InfoFishSwim FishSwim { get; set; }
        public int Odds { get; set; }
    }

    public class InfoFishSwim
    {
        public string PathName { get; set; }
        public float FishDelayTime { get; set; }
        public Vector2 Offset { get; set; }
        public float OffsetY { get; set; }
        public float Speed { get; set; }
        public bool Loop { get; set; }
        public float Depth { get; set; }
        
        public long CreateTime { get; set; }
        
        public PathInfo PathInfo;
    }

    public class InfoFish_Hw
    {
        public InfoFish_Hw()
        {

        }
    }

    public class ZhuanPanInfo_Hw
    {
        public EPlayerPosition playerPosition;

        public long scoreValue;
        
        public EDie_FishType_Hw fishType;

        /// <summary>
        /// 击杀鱼转盘奖励欢庆通知ID,客户端自己特殊处理
        /// 因为击杀鱼播放时，需要检查这一组鱼是否已经播放完过了,所以需要一个鱼的ID
        /// </summary>
        public long AwardNoticeId;

        /// <summary>
        /// 击杀鱼的倍数
        /// </summary>
        public int pb;
    }
}
