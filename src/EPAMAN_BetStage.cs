/*
 * None is 0, and stages First through Fourth take 1 to 4.
 */
namespace ETHotfix
{
    public enum EPAMAN_BetStage
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
    }
}
