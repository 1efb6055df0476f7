/*
 * Symbols are numbered 1 to 17, and each _up variant is its base plus one, so card_long is 14 and
 * card_long_up is 15. EDFDC_2ItemBg uses exactly these _up values.
 */
namespace ETHotfix
{
    public enum E_DFDC_2CardType
    {
        card_9 = 1,
        card_10 = 2,
        card_J = 3,
        card_Q = 4,
        card_K = 5,
        card_A = 6,
        card_yu = 7,
        card_gui = 8,
        card_gui_up = 9,
        card_laohu = 10,
        card_laohu_up = 11,
        card_fenghuang = 12,
        card_fenghuang_up = 13,
        card_long = 14,
        card_long_up = 15,
        card_gongluo = 16,
        card_fubianfu = 17,
    }
}
