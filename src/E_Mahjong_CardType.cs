/*
 * Tiles run 1 to 8, then Scatter 9 and Wild 10, then gold forms 11 to 18. Each gold tile is its
 * plain tile plus ten, so Card_Mahjong_3_Gold is 13.
 */
namespace ETHotfix
{
    public enum E_Mahjong_CardType
    {
        None = 0,
        Card_Mahjong_1 = 1,
        Card_Mahjong_2 = 2,
        Card_Mahjong_3 = 3,
        Card_Mahjong_4 = 4,
        Card_Mahjong_5 = 5,
        Card_Mahjong_6 = 6,
        Card_Mahjong_7 = 7,
        Card_Mahjong_8 = 8,
        Card_Mahjong_Scatter = 9,
        Card_Mahjong_Wild = 10,
        Card_Mahjong_1_Gold = 11,
        Card_Mahjong_2_Gold = 12,
        Card_Mahjong_3_Gold = 13,
        Card_Mahjong_4_Gold = 14,
        Card_Mahjong_5_Gold = 15,
        Card_Mahjong_6_Gold = 16,
        Card_Mahjong_7_Gold = 17,
        Card_Mahjong_8_Gold = 18,
    }
}
