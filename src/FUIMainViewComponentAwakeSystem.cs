/*
 * Runs FUIMainViewComponent's own Awake when the component is created.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMainViewComponentAwakeSystem : AwakeSystem<FUIMainViewComponent>
    {
        public override void Awake(FUIMainViewComponent self)
        {
            self.Awake();
        }
    }
}
