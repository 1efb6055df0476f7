/*
 * Seat states with explicit values: emptySeat is 0, havePlayer is 1 and playerAnonym is 2.
 */
namespace ETHotfix
{
    public enum ESeatState
    {
        emptySeat = 0,
        havePlayer = 1,
        playerAnonym = 2,
    }
}
