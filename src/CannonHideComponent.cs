/*
 * Controls the cannon's "hide" child object. Show activates it, picks the EN sprite or the
 * other-language sprite, and shows the "idle" sprite only while the parent cannon's player is in
 * the Idle state. Awake must run first, because it resolves the sprite and applies the 180-degree
 * turn for an inverted view.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class CannonHideComponentAwakeSystem : AwakeSystem<CannonHideComponent>
    {
        public override void Awake(CannonHideComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class CannonHideComponent : Component
    {
        private UISprite waitPlayerEnter;

        public void Awake()
        {
            GameObject = GetParent<InGameCannon>().Transform.Find("hide").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            waitPlayerEnter = GameObject.transform.Find("idle").GetComponent<UISprite>();
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                GameObject.transform.localEulerAngles = Vector3.forward * 180;
            }
            // The sprite is set fully opaque when the component is set up.
            waitPlayerEnter.alpha = 1;
        }

        public void Show()
        {
            GameObject.SetActive(true);
            // Any language other than EN falls through to the ID sprite.
            if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                waitPlayerEnter.spriteName = "buniao_img_01_EN";
            }
            else
            {
                waitPlayerEnter.spriteName = "buniao_img_01_ID";
            }
            // Reads the player's state only at the time of the call, so the sprite does not follow
            // later state changes until Show runs again.
            waitPlayerEnter.gameObject.SetActive(GetParent<InGameCannon>().Player.PlayerState == EPlayerState.Idle);
        }

        public void Hide()
        {
            GameObject.SetActive(false);
        }
    }
}
