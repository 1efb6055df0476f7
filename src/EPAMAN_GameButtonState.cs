/*
 * Button states run from None at -1 to Auto at 8, all explicit, and Idel is the zero default.
 */
namespace ETHotfix
{
    public enum EPAMAN_GameButtonState
    {
        None = -1,
        Idel = 0,
        waitResult = 1,
        PlayCard = 2,   // 出牌
        InGame = 3,
        AllOpen = 4,    // 全部翻牌
        GameOver = 5,   // 本局比牌结束
        Score = 6,
        ScoreOver = 7,
        Auto = 8,
    }
}
