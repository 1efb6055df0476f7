/*
 * Registers with the ET event system to forward the GObject given when creating FUIPAMAN_Main into
 * its Awake.
 */
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPAMAN_MainAwakeSystem : AwakeSystem<FUIPAMAN_Main, FairyGUI.GObject>
    {
        public override void Awake(FUIPAMAN_Main self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
