/*
 * Forwards the LvUp event to the main component's Lv_Up when that component is present in the
 * scene.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 等级提升
    /// </summary>
    [Event("LvUp")]
    public class Mahjong_LvUpEvent : AEvent
    {
        public override void Run()
        {
            var component = Game.Scene.GetComponent<FUIMahjong_MainComponent>();
            if (component != null)
            {
                component.Lv_Up();
            }
        }
    }
}
