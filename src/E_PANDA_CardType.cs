/*
 * Symbols are numbered 1 to 12, and the top three, 10 to 12, share their values with
 * E_PANDA_CardMovieType.
 */
namespace ETHotfix
{
    public enum E_PANDA_CardType
    {
        card_9 = 1,
        card_10 = 2,
        card_J = 3,
        card_Q = 4,
        card_K = 5,
        card_A = 6,
        card_DengLong = 7,
        card_XiangLu = 8,
        card_JinGui = 9,
        card_Fu = 10,
        card_XiongMao = 11,
        card_TaiJi = 12,
    }
}
