/*
 * Animates a reward item that hops from a fish and then flies to the seat's special-cannon target.
 * Play resolves the player by seat, picks an upright or flipped orientation and the matching hop
 * offsets, then starts a coroutine. The coroutine sets scale to 1.8, rises by offset_1 over 0.3 s
 * and settles at offset_2 over 0.7 s. It then flies to PlaySpecialCannonTarget[pos] over 1.2 s
 * while shrinking to 1.2. When the flight ends, Recycle opens the broach cannon with the stored
 * M2C_FishDie and returns the item to the pool.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class BroachBullet_Fly_ItemComponentAwakeSystem : AwakeSystem<BroachBullet_Fly_ItemComponent, GameObject>
    {
        public override void Awake(BroachBullet_Fly_ItemComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
    [HideInHierarchy]
    public class BroachBullet_Fly_ItemComponent : Entity
    {
        private SpecialBulletComponent BroachBulletComponent;
        private Transform trans;
        private EPlayerPosition pos;
        private Player player;
        private CoroutineManager coroutineManager;
        /// <summary>
        /// Fish-death message kept from Play until the flight ends, when it is handed to the
        /// cannon.
        /// </summary>
        private M2C_FishDie info;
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
        public void Play(EPlayerPosition position, Vector3 from, M2C_FishDie info)
        {
            this.pos = position;
            this.info = info;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            GameObject.SetActive(true);
            var selfPos = Game.Scene.GetComponent<PlayerComponent>().SelfPos;
            // Seats below 2 and seats 2 and up form two groups. Another player's item stays
            // upright when that player is in the same group as the local seat and is flipped 180
            // degrees otherwise. For example, with local seat 0 and item seat 3, the item is
            // flipped. The local player's own item is always upright.
            if (player.InfoInGameUser.IsOtherPlayer)
            {
                if ((int)selfPos < 2)
                {
                    trans.localEulerAngles = (int)position < 2 ? Vector3.zero : Vector3.forward * 180;
                }
                else
                {
                    trans.localEulerAngles = (int)position > 1 ? Vector3.zero : Vector3.forward * 180;
                }
            }
            else
            {
                trans.localEulerAngles = Vector3.zero;
            }
            // Flipping mirrors the hop. Upright items rise 101 and settle 24 below the start;
            // flipped items drop 101 and settle 24 above it.
            offset_1 = trans.localEulerAngles == Vector3.zero ? 101f : -101f;
            offset_2 = trans.localEulerAngles == Vector3.zero ? -24f : 24f;
            coroutineManager.StartCoroutine(Play(from));
        }
        private IEnumerator Play(Vector3 from)
        {
            trans.localScale = Vector3.one * 1.8f;
            // The start is given in world space, so y is read only after the move to get the
            // start's local height. For example, local y 200 upright tweens to 301 and then to
            // 176.
            trans.position = from;
            float y = trans.localPosition.y;
            // Each wait matches its tween's duration, so the next tween starts only after the
            // previous one ends.
            trans.DOLocalMoveY(y + offset_1, 0.3f);
            yield return new WaitForSeconds(0.3f);
            trans.DOLocalMoveY(y + offset_2, 0.7f);
            yield return new WaitForSeconds(0.7f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_bombcrab_fly");
            // Assigning onComplete replaces any other completion callback on this tween;
            // completion is the only path to Recycle here.
            trans.DOMove(Game.Scene.GetComponent<FishPrefabManagerComponent>().PlaySpecialCannonTarget[pos], 1.2f).SetEase(Ease.Linear).onComplete = () =>
            {
                OnTweenPositionFinished();
            };
            // The shrink runs alongside the 1.2-second move because both tweens have the same
            // duration.
            trans.DOScale(1.2f, 1.2f);
        }
        private void OnTweenPositionFinished()
        {
            Recycle();
        }
        public void Recycle()
        {
            // The cannon is opened before the pool call, so pos and info still hold this flight's
            // values.
            OpenBroachCannon();
            BroachBulletComponent.Recycle(this);
        }
        private void OpenBroachCannon()
        {
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>()
                .GetComponent<UserCanonComponent>().OpenBroachCannon(info);
        }
        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000f;
            GameObject.SetActive(false);
        }
    }
}
