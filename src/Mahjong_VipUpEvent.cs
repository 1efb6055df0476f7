/*
 * Forwards the VipUp event to the main component's Vip_Up when that component is present in the
 * scene.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// VIP等级提升
    /// </summary>
    [Event("VipUp")]
    public class Mahjong_VipUpEvent : AEvent
    {
        public override void Run()
        {
            var component = Game.Scene.GetComponent<FUIMahjong_MainComponent>();
            if (component != null)
            {
                component.Vip_Up();
            }

        }
    }
}
