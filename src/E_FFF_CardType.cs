/*
 * Values run 1 to 11 but are declared from card_ShiZhi at 9 downward, so declaration order differs
 * from the numeric values.
 */
namespace ETHotfix
{
    public enum E_FFF_CardType
    {
        card_ShiZhi = 9,
        card_Fa_Silver = 10,
        card_Fa_Gold = 11,
        card_CaiShen_Red = 8,
        card_CaiShen_Blue = 7,
        card_Boy = 6,
        card_Gril = 5,
        card_Gu = 4,
        card_YuPei = 3,
        card_BianPao = 2,
        card_TongQian = 1,
    }
}
