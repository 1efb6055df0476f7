/*
 * Loads and instantiates the in-game cannon panel. Its four seat children become InGameCannon
 * components keyed by EPlayerPosition, and in two named scenes two more children become
 * InGameNoviceGuide components keyed by side. Callers look up a cannon by seat, or for the local
 * player through PlayerComponent.SelfPos. They can also rotate the whole panel with SetInvert and
 * toggle two blocker objects. Awake must run before any lookup, since the dictionaries and the
 * blockers are filled only there. Dispose tears down the cannons and empties their dictionary.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// InGame中全部的炮台
    /// 包含：自己 别人的
    /// </summary>
    [HideInHierarchy]
    public class InGameCannonComponent:Component
    {
        //字典存储
        private readonly Dictionary<EPlayerPosition, InGameCannon> cannonDic = new Dictionary<EPlayerPosition, InGameCannon>();
        /// <summary>
        /// Filled only when the current scene matches one of the two names checked in Awake; in any
        /// other scene it stays empty, so guide lookups find no entry.
        /// </summary>
        private readonly Dictionary<EPlayerPostionDir, InGameNoviceGuide> guideDic = new Dictionary<EPlayerPostionDir, InGameNoviceGuide>();

        public void Awake()
        {
            GameObject gameObject = ETModel.Game.Scene.GetComponent<ResourcesComponent>()
                .GetAsset(FishHelper.InGameCannonBundleName, "ui_ingame_cannon") as GameObject;

            GameObject = UnityEngine.Object.Instantiate(gameObject);
            GameObject.AddComponent<ComponentView>().Component = this;

            // Places the panel two sorting steps above FishSortOrder.CannonUI so it draws over
            // that layer.
            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.CannonUI + 2;

            //AddComponent
            cannonDic[EPlayerPosition.left_bottom] = ComponentFactory.Create<InGameCannon, GameObject, EPlayerPosition>
                (GameObject.transform.Find("left_bottom").gameObject, EPlayerPosition.left_bottom);
            // Each seat wraps the child whose name matches its enum member, so all four children
            // must exist in the panel for Awake to complete.
            cannonDic[EPlayerPosition.left_up] = ComponentFactory.Create<InGameCannon, GameObject, EPlayerPosition>
                (GameObject.transform.Find("left_up").gameObject, EPlayerPosition.left_up);
            cannonDic[EPlayerPosition.right_bottom] = ComponentFactory.Create<InGameCannon, GameObject, EPlayerPosition>
                (GameObject.transform.Find("right_bottom").gameObject, EPlayerPosition.right_bottom);
            cannonDic[EPlayerPosition.right_up] = ComponentFactory.Create<InGameCannon, GameObject, EPlayerPosition>
                (GameObject.transform.Find("right_up").gameObject, EPlayerPosition.right_up);


            // Guides are created only for these two scene names, each wrapping a child named after
            // its side.
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_BNCF_Game" ||
                Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                guideDic[EPlayerPostionDir.left] = ComponentFactory.Create<InGameNoviceGuide, GameObject>
                    (GameObject.transform.Find("guide_left").gameObject);

                guideDic[EPlayerPostionDir.right] = ComponentFactory.Create<InGameNoviceGuide, GameObject>
                    (GameObject.transform.Find("guide_right").gameObject);
            }

            block = GameObject.transform.Find("block").gameObject;
            block_fui = GameObject.transform.Find("block_fui").gameObject;
            // block_fui starts active, so its blocking stays on until
            // SetBlockIngameEvent_Fui(false) is called; block keeps whatever active state the
            // panel gives it.
            block_fui.SetActive(true);
        }

        public InGameCannon GetInGameCannon(EPlayerPosition playerPosition)
        {
            return cannonDic[playerPosition];
        }

        public InGameCannon GetSelfCannon()
        {
            // Reads SelfPos at call time, so the result follows the local player's current seat
            // without re-registering anything.
            return cannonDic[Game.Scene.GetComponent<PlayerComponent>().SelfPos];
        }

        public void SetInvert()
        {
            // Rotates the whole panel 180° about z when PlayerComponent reports inversion,
            // otherwise resets it to no rotation; calling again after IsNeedInvert changes
            // reapplies the matching state.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                GameObject.transform.localEulerAngles = new Vector3(0, 0, 180);
            }
            else
            {
                GameObject.transform.localEulerAngles = Vector3.zero;
            }
        }

        public InGameNoviceGuide GetInGameNocieGuide()
        {
            EPlayerPosition playerPosition = Game.Scene.GetComponent<PlayerComponent>().SelfPos;
            // Seats left_bottom and right_up map to the left guide and the other two seats to the
            // right guide; e.g. SelfPos right_bottom returns guideDic[right].
            if (playerPosition == EPlayerPosition.left_bottom || playerPosition == EPlayerPosition.right_up)
            {
                return guideDic[EPlayerPostionDir.left];
            }
            else
            {
                return guideDic[EPlayerPostionDir.right];
            }
        }


        private GameObject block;

        /// <summary>
        /// The parameter shadows the field, so this.block is needed to reach the GameObject.
        /// </summary>
        public void SetBlockIngameEvent(bool block)
        {
            this.block.SetActive(block);
        }

        private GameObject block_fui;

        public void SetBlockIngameEvent_Fui(bool block)
        {
            block_fui.SetActive(block);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;

            // Disposes each cannon before clearing the map and then the base component; the
            // IsDisposed check makes a second call a no-op.
            foreach (var cannon in cannonDic.Values)
            {
                cannon.Dispose();
            }

            cannonDic.Clear();

            base.Dispose();
        }
    }
}
