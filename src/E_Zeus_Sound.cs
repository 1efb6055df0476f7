/*
 * Zeus sound cues: None means unset, then NoWin and Win.
 */
namespace ETHotfix
{
    public enum E_Zeus_Sound
    {
        None = 0,
        NoWin = 1,
        Win = 2,
    }
}
