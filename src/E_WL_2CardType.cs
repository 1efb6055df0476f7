namespace ETHotfix
{
    /// <summary>
    /// WL_2 reel symbols by id; a symbol's name is its icon in the WL_2Game package.
    /// 7 is the red packet, 12 the copper coin, 13 to 18 the dragons.
    /// </summary>
    public enum E_WL_2CardType
    {
        card_1 = 1,
        card_2 = 2,
        card_3 = 3,
        card_4 = 4,
        card_5 = 5,
        card_6 = 6,
        card_HongBao = 7,
        card_8 = 8,
        card_9 = 9,
        card_10 = 10,
        card_11 = 11,
        card_TongQian = 12,
        card_13 = 13,
        card_14 = 14,
        card_15 = 15,
        card_16 = 16,
        card_17 = 17,
        card_18 = 18,
    }
}
