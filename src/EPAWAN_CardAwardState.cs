/*
 * Default is 0 and Award is 1, both set explicitly.
 */
namespace ETHotfix
{
    public enum EPAWAN_CardAwardState
    {
        Default = 0,
        Award = 1,
    }
}
