/*
 * Zeus states: None means unset, then Idle and Idle_Multiple.
 */
namespace ETHotfix
{
    public enum E_Zeus_State
    {
        None = 0,
        Idle = 1,
        Idle_Multiple = 2,
    }
}
