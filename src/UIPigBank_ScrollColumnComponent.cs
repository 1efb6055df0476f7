/*
 * Registers systems that forward creation arguments, a view and a type, to the column's Awake, and
 * run its Update once per frame.
 */
using DG.Tweening;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBank_ScrollColumnComponentAwakeSystem : AwakeSystem<FUIPigBank_ScrollColumnComponent, GComponent, int>
    {
        public override void Awake(FUIPigBank_ScrollColumnComponent self, GComponent gCom, int type)
        {
            self.Awake(gCom, type);
        }
    }

    // updatesystem
    [ObjectSystem]
    public class FUIPigBank_ScrollColumnComponentUpdateSystem : UpdateSystem<FUIPigBank_ScrollColumnComponent>
    {
        public override void Update(FUIPigBank_ScrollColumnComponent self)
        {
            self.Update();
        }
    }
}
