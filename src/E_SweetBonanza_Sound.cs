/*
 * SweetBonanza sound cues: None means unset, Play plays one.
 */
namespace ETHotfix
{
    public enum E_SweetBonanza_Sound
    {
        None = 0,
        Play = 1,
    }
}
