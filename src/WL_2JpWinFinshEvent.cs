/*
 * Completes JpWinTcs, resuming JPGameFinishState so it counts the jackpot gold and picks the next
 * state.
 */
using ETModel;

namespace ETHotfix
{
    [Event("WL_2JpWinFinsh")]
    public class WL_2JpWinFinshEvent:AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIWL_2MainComponent>().FSMComponent.JpWinTcs.TrySetResult();
        }
    }
}
