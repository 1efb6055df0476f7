/*
 * Normal is 0, Up_Scatter is 1 and FreeGame is 2, all set explicitly.
 */
namespace ETHotfix
{
    public enum E_Settle_Type
    {
        Normal = 0,
        Up_Scatter = 1,
        FreeGame = 2,
    }
}
