/*
 * Symbols are numbered 1 to 17, and each _up variant is its base plus one. Values 8 to 15 equal
 * EDFDCItemBg's members, so card_fanchuan and floor_card_fanchuan are both 12.
 */
namespace ETHotfix
{
    public enum E_DFDC_CardType
    {
        card_9 = 1,
        card_10 = 2,
        card_J = 3,
        card_Q = 4,
        card_K = 5,
        card_A = 6,
        card_tongqian = 7,
        card_yuanbao = 8,
        card_yuanbao_up = 9,
        card_gui = 10,
        card_gui_up = 11,
        card_fanchuan = 12,
        card_fanchuan_up = 13,
        card_fenghuang = 14,
        card_fenghuang_up = 15,
        card_gongluo = 16,
        card_fubianfu = 17,
    }
}
