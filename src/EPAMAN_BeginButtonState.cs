/*
 * Three button states with explicit values: Bet is 0, Score is 1 and Auto is 2.
 */
namespace ETHotfix
{
    public enum EPAMAN_BeginButtonState
    {
        Bet = 0,
        Score = 1,
        Auto = 2,
    }
}
