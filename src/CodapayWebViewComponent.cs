/*
 * Pairs a component with an awake system that forwards the framework's awake call to the
 * component's Awake method, whose body is empty.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class CodapayWebViewComponentAwakeSystem : AwakeSystem<CodapayWebViewComponent>
    {
        public override void Awake(CodapayWebViewComponent self)
        {
            self.Awake();
        }
    }
    public class CodapayWebViewComponent : Component
    {
        public void Awake()
        {
        }
    }
}
