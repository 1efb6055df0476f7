/*
 * Routes the entity framework's awake event for FUIMonthlyCardDailyGetComponent to that
 * component's own Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMonthlyCardDailyGetComponentAwakeSystem : AwakeSystem<FUIMonthlyCardDailyGetComponent>
    {
        public override void Awake(FUIMonthlyCardDailyGetComponent self)
        {
            self.Awake();
        }
    }
}
