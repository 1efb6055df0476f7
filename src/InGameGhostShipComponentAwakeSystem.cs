/*
 * Lets the framework's awake pass call InGameGhostShipComponent's own Awake when that component is
 * created.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class InGameGhostShipComponentAwakeSystem : AwakeSystem<InGameGhostShipComponent>
    {
        public override void Awake(InGameGhostShipComponent self)
        {
            self.Awake();
        }
    }
}
