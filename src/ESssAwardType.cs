/*
 * none is -1, so the four awards take 0 to 3, with QingLing first.
 */
namespace ETHotfix
{
    public enum ESssAwardType
    {
        none = -1,

        QingLing = 0,
        BaiHu = 1,
        ZhuQue = 2,
        XuanWu = 3,
    }
}
