/*
 * Forwards the Awake event for Card_PAMAN_MainFSMComponent, with its FUIPAMAN_MainComponent
 * argument, to the component's own Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Card_PAMAN_MainFSMComponentAwakeSystem : AwakeSystem<Card_PAMAN_MainFSMComponent, FUIPAMAN_MainComponent>
    {
        public override void Awake(Card_PAMAN_MainFSMComponent self, FUIPAMAN_MainComponent main)
        {
            self.Awake(main);
        }
    }
}
