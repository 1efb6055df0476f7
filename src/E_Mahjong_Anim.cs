/*
 * Values parallel E_Mahjong_CardType from 1 to 18: 1 to 8 are white, 9 scatter, 10 wild, and each
 * gold form is its white value plus ten. The lv and hv digits in the names do not follow the
 * values.
 */
namespace ETHotfix
{
    public enum E_Mahjong_Anim
    {
        None = 0,
        mapa_lv04_white = 1,
        mapa_lv02_white = 2,
        mapa_lv03_white = 3,
        mapa_lv01_white = 4,
        mapa_hv04_white = 5,
        mapa_hv03_white = 6,
        mapa_hv01_white = 7,
        mapa_hv02_white = 8,
        mawi_scatter = 9,
        mapa_wild = 10,
        mapa_lv04_gold = 11,
        mapa_lv02_gold = 12,
        mapa_lv03_gold = 13,
        mapa_lv01_gold = 14,
        mapa_hv04_gold = 15,
        mapa_hv03_gold = 16,
        mapa_hv01_gold = 17,
        mapa_hv02_gold = 18,
    }
}
