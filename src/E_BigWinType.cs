/*
 * None is 0, and four win tiers take 1 to 4, with massivewin the highest.
 */
namespace ETHotfix
{
    public enum E_BigWinType
    {
        None = 0,
        bigwin = 1,         // x15-20
        megawin = 2,        // x21-50
        superwin = 3,       // x51-80
        massivewin = 4,
    }
}
