/*
 * ESysNone is 0, and three system kinds take explicit values 1 to 3.
 */
namespace ETHotfix
{
    public enum EMP2GSysType
    {
        ESysNone = 0,
        ESysGold = 1,       // 小财神
        ESysPlayGold = 2,   // 陪玩
        ESysWinGold = 3,    // 赢家抽送
    }
}
