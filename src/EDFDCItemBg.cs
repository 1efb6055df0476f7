/*
 * The backgrounds start at 8, so each value matches the E_DFDC_CardType card of the same name. For
 * example, floor_card_gui is 10 like card_gui, and the list runs through 15.
 */
namespace ETHotfix
{
    /// <summary>
    /// 关联Atlas种类名 SlotsGameitem
    /// </summary>
    public enum EDFDCItemBg
    {
        floor_card_yuanbao = 8,
        floor_card_yuanbao_up,
        floor_card_gui,
        floor_card_gui_up,
        floor_card_fanchuan,
        floor_card_fanchuan_up,
        floor_card_fenghuang,
        floor_card_fenghuang_up,
    }
}
