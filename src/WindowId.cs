/*
 * Integer window ids, each named by a constant, with its meaning in the trailing comment.
 */
namespace ETHotfix
{
    public class WindowId
    {
        public const int Vip = 1;//Vip面板
        public const int GiveGift = 2;//赠送奖杯
        public const int Mmjl = 3;//月卡奖励
        public const int VipReturn = 4;//vip返利
    }
}
