/*
 * Six scroll states numbered 0 to 5 in declaration order.
 */
namespace ETHotfix
{
    public enum EScrollState
    {
        None,
        Start,
        FreeGamStart,
        Result,
        Down,
        Up,
    }
}
