/*
 * Two card states, Default_State at 0 and Discard_State at 1.
 */
namespace ETHotfix
{
    public enum EPAWAN_CardState
    {
        Default_State = 0,
        Discard_State = 1,
    }
}
