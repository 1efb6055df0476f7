/*
 * Forwards the framework's awake call to FUIStarLightPrincess_Scroll_ItemComponent.Awake when that
 * component is created.
 */
using ETModel;
using FairyGUI;
namespace ETHotfix
{
    [ETModel.ObjectSystem]

    public class FUIStarLightPrincess_Scroll_ItemComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_Scroll_ItemComponent> {

        public override void Awake(FUIStarLightPrincess_Scroll_ItemComponent self) {

            self.Awake();

        }

    }

}
