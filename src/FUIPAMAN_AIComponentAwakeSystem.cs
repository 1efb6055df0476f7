/*
 * Registers the awake system that passes the main screen component and the AI view to
 * FUIPAMAN_AIComponent.Awake.
 */
using ETModel;
using DG.Tweening;
using FairyGUI;
using Card = ETHotfix.Poker.Card;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPAMAN_AIComponentAwakeSystem: AwakeSystem<FUIPAMAN_AIComponent, FUIPAMAN_MainComponent, FUIPAMAN_AI>
    {
        public override void Awake(FUIPAMAN_AIComponent self, FUIPAMAN_MainComponent a, FUIPAMAN_AI b)
        {
            self.Awake(a, b);
        }
    }
}
