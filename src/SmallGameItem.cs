/*
 * An icon for one queued small game, bound to a scene GameObject that starts hidden and is turned
 * 180 degrees when the player component reports an inverted view. SetData fills it from a game
 * message, sets the sprite and shows it, and Move slides it to a new horizontal slot.
 * SmallGameItemInfo is a plain data holder for an item.
 */
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class SmallGameItemAwakeSystem : AwakeSystem<SmallGameItem,GameObject>
    {
        public override void Awake(SmallGameItem self, GameObject gameObject)
        {
            self.Awake(gameObject);
        }
    }

    [HideInHierarchy]
    public class SmallGameItem:Entity
    {
        private UISprite sprite;
        private M_LittleGameMsg mInfo;
        private Tween tween;
        public M_LittleGameMsg Info { get { return mInfo; } }
        public int Pos { get; set; }

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            // Links the GameObject back to this entity through ComponentView.
            GameObject.AddComponent<ComponentView>().Component = this;
            sprite = GameObject.transform.Find("Sprite").GetComponent<UISprite>();
            GameObject.SetActive(false);
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                GameObject.transform.localEulerAngles = Vector3.forward * 180;
            }
        }

        public void SetData(M_LittleGameMsg info,int pos)
        {
            mInfo = info;
            Pos = pos;
            // Type 1 gets the scratch-card sprite tilted 45 degrees; any other type gets the other
            // sprite upright.
            sprite.spriteName = info.Type == 1 ? "ggk_04_1" : "zd_01";

            if (info.Type == 1)
            {
                sprite.transform.localEulerAngles = Vector3.forward * 45;
            }
            else
            {
                sprite.transform.localEulerAngles = Vector3.zero;
            }

            GameObject.SetActive(true);
        }

        public void Move(float x)
        {
            // A running slide is killed first, so on rapid calls the last target wins, reached in
            // 0.2 s.
            if(tween != null)
            {
                tween.Kill();
                tween = null;
            }
            tween = GameObject.transform.DOLocalMoveX(x, 0.2f);
        }
    }

    public class SmallGameItemInfo
    {
        public ESmallGameItemType type;
        public EPlayerPosition pos;
        public Vector3 startPos;
        public M_LittleGameMsg obj;
    }
}
