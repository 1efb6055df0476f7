/*
 * Each frame, checks whether a modal layer or the waiting window is showing. Only when that state
 * changes does it push the mask to the tool, cannon and input components, so the game ignores
 * input while a panel is up.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix {
    [ObjectSystem]
    public class FishEventComponentAwakeSystem : AwakeSystem<FishEventComponent> {
        public override void Awake(FishEventComponent self) {
            self.Awake();
        }
    }
    [ObjectSystem]
    public class FishEventComponentUpdateSystem : UpdateSystem<FishEventComponent> {
        public override void Update(FishEventComponent self) {
            self.Update();
        }
    }

    public class FishEventComponent : Component {
        /// <summary>
        /// 炮台组件
        /// </summary>
        private InGameCannonComponent inGameCannonComponent;
        /// <summary>
        /// 输入组件
        /// </summary>
        private FishInputComponent fishInputComponent;
        /// <summary>
        /// 弹窗组件
        /// </summary>
        private ModalLayerComponent modalLayerComponent;
        /// <summary>
        /// 道具组件
        /// </summary>
        private InGameToolComponent inGameToolComponent;


        /// <summary>
        /// Starts true, so the first Update with no panel showing counts as a change and unmasks
        /// everything.
        /// </summary>
        private bool bMask = true;
        public void Awake() {
            inGameCannonComponent = Game.Scene.GetComponent<InGameCannonComponent>();
            fishInputComponent = Game.Scene.GetComponent<FishInputComponent>();
            modalLayerComponent = Game.Scene.GetComponent<ModalLayerComponent>();
        }

        public void Update() {
            bool bMaskPanel = modalLayerComponent.IsHaveModal() || FUIWaitingComponent.Instance.Window.IsShowing;
            if(bMaskPanel != bMask) {
                bMask = bMaskPanel;
                // The tool component is looked up lazily because it may not exist yet at Awake. If
                // it is still missing, the null-conditional call skips it.
                if(inGameToolComponent == null) {
                    inGameToolComponent = Game.Scene.GetComponent<InGameToolComponent>();
                }
                inGameToolComponent?.SetBlockIngameEvent_Fui(bMask);
                inGameCannonComponent?.SetBlockIngameEvent_Fui(bMask);
                fishInputComponent.InputMask_Fui = bMask;
            }
        }
    }
}
