/*
 * Scroll is 0 and Down is 1, both set explicitly.
 */
namespace ETHotfix
{
    public enum E_MainKuangState
    {
        Scroll = 0,
        Down = 1,
    }
}
