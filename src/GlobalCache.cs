/*
 * Declares the cache resetters that GlobalCacheComponent finds through the GlobalCache attribute
 * and resets together. Five of them drop a static list held by a helper by setting it to null. The
 * other three ask a scene component to clear itself through the null-conditional operator, so a
 * component that is not in the scene is skipped without error.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 排行榜
    /// </summary>
    [GlobalCache]
    public class RankCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            // The rank view clears its own cached data; no static list is touched here.
            Game.Scene.GetComponent<FUIRankComponent>()?.ClearCache();
        }
    }
    
    /// <summary>
    /// 邮件缓存
    /// </summary>
    [GlobalCache]
    public class MailCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            // The list is set to null rather than emptied, so the helper holds no list at all
            // until it is filled again.
            MailHelper.MailList = null;
        }
    }
    
    /// <summary>
    /// 每日奖励缓存
    /// </summary>
    [GlobalCache]
    public class DaliyAwardCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            DailyAwardTipHelper.DailyAwardTip_List = null;
        }
    }
    
    /// <summary>
    /// 好友缓存
    /// </summary>
    [GlobalCache]
    public class FriendCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            Friend_Helper.FriendApply_List = null;
        }
    }
    
    /// <summary>
    /// 礼金赠送缓存
    /// </summary>
    [GlobalCache]
    public class GiveGiftCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            GiveGiftHelper.GetGiftList = null;
        }
    }
    
    /// <summary>
    /// 聊天缓存
    /// </summary>
    [GlobalCache]
    public class ChatCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            ChatHelper.PublicChatList = null;
        }
    }

    /// <summary>
    /// 信息缓存
    /// </summary>
    [GlobalCache]
    public class TipCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            // Like the rank and notice caches, this goes through a scene component that may be
            // absent.
            Game.Scene.GetComponent<FUITipComponent>()?.ClearCache();
        }
    }
    
    /// <summary>
    /// 公告缓存
    /// </summary>
    [GlobalCache]
    public class AwardNoticCache : GlobalCacheBase
    {
        public override void ResetCache()
        {
            Game.Scene.GetComponent<FUIAwardNoticeComponent>()?.ClearCache();
        }
    }
}
