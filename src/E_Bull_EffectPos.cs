/*
 * Forward is 0, so Back is 1 and Center is 2.
 */
namespace ETHotfix
{
    public enum E_Bull_EffectPos
    {
        Forward = 0,
        Back   ,
        Center ,     // 中央
    }
}
