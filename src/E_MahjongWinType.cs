/*
 * None is 0, and four win tiers follow implicitly as 1 to 4.
 */
namespace ETHotfix
{
    public enum E_MahjongWinType
    {
        None = 0,
        mapa_bigwin_nice, 
        mapa_bigwin_mega, 
        mapa_bigwin_super, 
        mapa_bigwin_sensational
    }
}
