/*
 * Lets ComponentFactory creation of FUIBtn_OnLine forward its GObject argument into that
 * component's Awake.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_OnLineAwakeSystem : AwakeSystem<FUIBtn_OnLine,GObject>
    {
        public override void Awake(FUIBtn_OnLine self,GObject go)
        {
            self.Awake(go);
        }
    }
}
