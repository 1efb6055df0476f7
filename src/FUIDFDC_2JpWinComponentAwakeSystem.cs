/*
 * Forwards the framework's Awake call to FUIDFDC_2JpWinComponent's own Awake.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDC_2JpWinComponentAwakeSystem : AwakeSystem<FUIDFDC_2JpWinComponent>
    {
        public override void Awake(FUIDFDC_2JpWinComponent self)
        {
            self.Awake();
        }
    }
}
