/*
 * Four scroll states numbered from 0: None, Start, Stop and StopImmediately.
 */
namespace ETHotfix
{
    public enum EMahjong_ScrollState
    {
        None,
        Start,
        Stop,
        StopImmediately,
    }
}
