/*
 * The backgrounds use E_DFDC_2CardType's _up values 9, 11, 13 and 15, one for each creature card.
 */
namespace ETHotfix
{
    /// <summary>
    /// 关联Atlas种类名 SlotsGameitem
    /// </summary>
    public enum EDFDC_2ItemBg
    {
        card_gui_di = 9,
        card_laohu_di = 11,
        card_fenghuang_di = 13,
        card_long_di = 15,
    }
}
