/*
 * Animates a pooled flying item from a point to the special-cannon target of a seat, then opens
 * the DianCi cannon there. Play stores the seat and the M2C_FishDie message and picks a rotation
 * from the seating. It then starts a coroutine that runs a short rise, a settle, and a 1.2 s
 * linear move with shrink. When the move completes, Recycle opens the cannon on that seat with the
 * stored message and hands the item back to the SpecialBulletComponent pool, where Reset hides it.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class DianCiBullet_Fly_ItemComponentAwakeSystem : AwakeSystem<DianCiBullet_Fly_ItemComponent,GameObject>
    {
        public override void Awake(DianCiBullet_Fly_ItemComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }

    [HideInHierarchy]
    public class DianCiBullet_Fly_ItemComponent : Entity
    {
        private SpecialBulletComponent BroachBulletComponent;

        private Transform trans;

        private EPlayerPosition pos;

        private M2C_FishDie info;

        private CoroutineManager coroutineManager;

        private Player player;

        private float offset_1;

        private float offset_2;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            BroachBulletComponent = Game.Scene.GetComponent<SpecialBulletComponent>();
        }

        public void Play(EPlayerPosition position,Vector3 from, M2C_FishDie info)
        {
            pos = position;
            this.info = info;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            GameObject.SetActive(true);
            var selfPos = Game.Scene.GetComponent<PlayerComponent>().SelfPos;

            // For another player's seat, the item is turned 180 degrees when the local player and
            // that seat lie on opposite sides of EPlayerPosition.right_up, and left unrotated when
            // both are on the same side; the local player's own item is never turned.
            if (player.InfoInGameUser.IsOtherPlayer)
            {
                if (selfPos < EPlayerPosition.right_up)
                {
                    trans.localEulerAngles = position < EPlayerPosition.right_up ? Vector3.zero : Vector3.forward * 180;
                }
                else
                {
                    trans.localEulerAngles = position >= EPlayerPosition.right_up ? Vector3.zero : Vector3.forward * 180;
                }
            }
            else
            {
                trans.localEulerAngles =Vector3.zero;
            }

            // The vertical offsets follow the rotation: unrotated, the item rises 101 and then
            // settles 24 below its start; rotated, both signs flip so the motion is mirrored.
            offset_1 = trans.localEulerAngles == Vector3.zero ? 101 : -101;
            offset_2 = trans.localEulerAngles == Vector3.zero ? -24 : 24;
            coroutineManager.StartCoroutine(Play(from));
        }

        IEnumerator Play(Vector3 from)
        {
            trans.localScale = Vector3.one * 1.8f;
            trans.position = from;
            // Local y is read after the world position is set, so both tween legs are measured
            // from the same start; each wait matches its tween's duration, so the legs run one
            // after another.
            float y = trans.localPosition.y;
            trans.DOLocalMoveY(y + offset_1, 0.3f);
            yield return new WaitForSeconds(0.3f);
            trans.DOLocalMoveY(y + offset_2, 0.7f);
            yield return new WaitForSeconds(0.7f);
            MusicSoundComponent.Instance.PlaySound($"sound_hw_bombcrab_fly", 1f);
            trans.DOMove(Game.Scene.GetComponent<FishPrefabManagerComponent>().PlaySpecialCannonTarget[pos], 1.2f).SetEase(Ease.Linear).onComplete = () =>
            {
                OnTweenPositionFinished();
            };
            trans.DOScale(1.2f, 1.2f);
        }

        void OnTweenPositionFinished()
        {
            Recycle();
        }

        public void Recycle()
        {
            // The cannon is opened before the item goes back to the pool, using the pos and info
            // still held from Play.
            OpenBroachCannon();
            BroachBulletComponent.Recycle(this);
        }

        private void OpenBroachCannon()
        {
            var cannonShow = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>();
            cannonShow.GetComponent<UserCanonComponent>().OpenDianCiCannon(info);
        }

        public void Reset()
        {
            GameObject.SetActive(false);
        }
    }
}
