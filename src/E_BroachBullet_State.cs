/*
 * Normal is 0 and Final is 1, both set explicitly.
 */
namespace ETHotfix
{
    public enum E_BroachBullet_State
    {
        Normal = 0,
        Final = 1,
    }
}
