/*
 * Forwards the framework's Awake call with a GObject to FUISweetBonanza_Scroll's own Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_ScrollAwakeSystem : AwakeSystem<FUISweetBonanza_Scroll, GObject>
    {
        public override void Awake(FUISweetBonanza_Scroll self, GObject go)
        {
            self.Awake(go);
        }
    }
}
