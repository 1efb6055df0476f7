/*
 * Three win kinds with explicit values 0 to 2, with js first.
 */
namespace ETHotfix
{
    public enum E_FFF_AllWinType
    {
        js = 0,
        js_cs = 1,
        js_f = 2,
    }
}
