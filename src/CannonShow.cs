/*
 * Builds the visible cannon under the "show" child. Awake attaches a set of child components
 * chosen by scene flags and by the scene name, then registers this entity with its seat's Player
 * through InitCannonShow. A Change event calls Init, which turns the fire effect off and passes
 * Change on to every child component in turn. The arrow methods show the position marker only for
 * the local player while the cannon is active. The isArrow flag records that the marker was shown,
 * so HideArrow acts only after that. Dispose removes the child components before the base
 * disposal.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class CannonShowAwakeSystem : AwakeSystem<CannonShow>
    {
        public override void Awake(CannonShow self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// Routes the framework's change event to Init, which re-initialises this cannon and its child
    /// components.
    /// </summary>
    [ObjectSystem]
    public class CannonShowChangeSystem : ChangeSystem<CannonShow>
    {
        public override void Change(CannonShow self)
        {
            self.Init();
        }
    }

    [HideInHierarchy]
    public class CannonShow : Entity
    {
        public EPlayerPosition PlayerPosition { get; private set; }

        public Transform Transform => GameObject.transform;

        public Player Player { get; private set; }

        private GameObject fireEffect;
        public GameObject your_Positon;
        GameObject Pos_En;
        GameObject Pos_ID;
        private GameSceneComponent GameSceneComponent;

        /// <summary>
        /// Becomes true the first time either arrow method shows the marker, and stays true
        /// afterwards.
        /// </summary>
        private bool isArrow;

        public void Awake()
        {
            GameObject = GetParent<InGameCannon>().Transform.Find("show").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            PlayerPosition = GetParent<InGameCannon>().PlayerPosition;
            fireEffect = Transform.Find("fire_effect").gameObject;
            // The Player for this seat must exist, because the end of Awake calls
            // Player.InitCannonShow.
            Player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(PlayerPosition);

            // This reference is kept only so that the Hw scene can set the bullet speed.
            UserCanonComponent component = AddComponent<UserCanonComponent>();
            AddComponent<FrontSightComponent>();
            AddComponent<FishUserInfoComponent>();
            GameSceneComponent = Game.Scene.GetComponent<GameSceneComponent>();
            // Exactly one of UserBrokeComponent and UserSkillComponent is added, depending on this
            // flag.
            if (GameSceneComponent.isNewBridGameContainHw)
            {
                AddComponent<UserBrokeComponent>();
            }
            else
            {
                AddComponent<UserSkillComponent>();

            }
            if (GameSceneComponent.isNewBridGame)
            {
                AddComponent<DragonChainComponent>();
            }
            if (GameSceneComponent.CurrentGameScene == "Fish_BNCF_Game")
            {
                AddComponent<NoviceGuideRateUpComponent>();
            }
            // The Hw scene and all other scenes use different arrow layouts and different sets of
            // child components.
            if (GameSceneComponent.CurrentGameScene == "Fish_Hw_Game")
            {
                // In this branch the whole "arrow" object is the marker, and Pos_En and Pos_ID
                // stay unset. InitArrow needs those two fields, so only InitArrow_Hw suits this
                // scene.
                your_Positon = Transform.Find("arrow").gameObject; ;

                AddComponent<BullChainComponent>();
                AddComponent<NoviceGuideRateUpComponent>();

                component?.SetBulletSpeed(1150);

            }
            else
            {
                your_Positon = Transform.Find("arrow/my_location").gameObject;
                Pos_En = your_Positon.transform.Find("ndwz_zi_02").gameObject;
                Pos_ID = your_Positon.transform.Find("ndwz_zi").gameObject;
                AddComponent<YumaoShowComponent>();
                AddComponent<JindanShowComponent>();
                AddComponent<SmallGameQueueComponent>();
                AddComponent<HuoniaoShowComponent>();
                AddComponent<ScratchCardComponent>();
                AddComponent<SSSShowComponent>();
            }
            // The object is made active before InitCannonShow hands this entity to the player.
            GameObject.SetActive(true);
            Player.InitCannonShow(this);

            // The Renderer check covers a fire_effect object that has no Renderer on itself.
            if (fireEffect.transform.GetComponent<Renderer>() != null)
            {
                fireEffect.transform.GetComponent<Renderer>().sortingOrder = FishSortOrder.CannonUI_Bottom;
            }
        }

        public void Init()
        {
            SetFireEffect(false);
            // Every child component receives its own change event after the fire effect has been
            // turned off.
            foreach (var item in GetComponents())
            {
                Game.EventSystem.Change(item);
            }
        }
        public void InitArrow_Hw()
        {
            // The marker is shown only for the local player and only while the cannon is active in
            // the hierarchy; in every other case it is turned off.
            if (!Player.InfoInGameUser.IsOtherPlayer && GameObject.activeInHierarchy)
            {
                isArrow = true;
                your_Positon.gameObject.SetActive(true);
            }
            else
            {
                your_Positon.gameObject.SetActive(false);
            }
        }
        public void InitArrow()
        {
            if (!Player.InfoInGameUser.IsOtherPlayer && GameObject.activeInHierarchy)
            {
                isArrow = true;
                // Exactly one of the two language labels is visible: EN, or ID for any other
                // language.
                Pos_En.SetActive(LanguageComponent.Instance.LanguageType == ELanguageType.EN);
                Pos_ID.SetActive(LanguageComponent.Instance.LanguageType != ELanguageType.EN);
                your_Positon.gameObject.SetActive(true);
            }
            else
            {
                your_Positon.gameObject.SetActive(false);
            }
        }

        public void HideArrow()
        {
            // Does nothing until an arrow method has shown the marker at least once.
            if (isArrow)
            {
                your_Positon.gameObject.SetActive(false);
            }
        }
        public void SetFireEffect(bool show)
        {
            fireEffect.SetActive(show);
        }

        public void Show()
        {
            GameObject.SetActive(true);
        }

        public void Hide()
        {
            GameObject.SetActive(false);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Each child component is removed by its type before the base disposal of this entity.
            foreach (var item in GetComponents())
            {
                RemoveComponent(item.GetType());
            }
            base.Dispose();
        }
    }
}
