/*
 * Binds InGameVampireComponent into the entity system, so that each awake and update callback goes
 * on to that component's own methods.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class InGameVampireComponentAwakeSystem : AwakeSystem<InGameVampireComponent>
    {
        public override void Awake(InGameVampireComponent self)
        {
            self.Awake();
        }
    }

    [ETModel.ObjectSystem]
    public class InGameVampireComponentUpdateSystem : UpdateSystem<InGameVampireComponent>
    {
        public override void Update(InGameVampireComponent self)
        {
            self.Update();
        }
    }
}
