/*
 * Shows a seat's feather count as five pips and animates each newly won feather flying into them.
 * AddYumao spawns a copy of the feather sprite at the catch point, starts the coin display and
 * makes the copy jump. The Play coroutine then flies the copy to the pip for the new count, and
 * SetYumao lights that pip and stores the count on the player's InfoInGameUser. When the fifth pip
 * lights, the count wraps to 0 and CreateJindan clears the pips and hands a Jindan item to the
 * SmallGameComponent. Init reloads the pips from the stored count whenever the seat's player
 * changes.
 */
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class YumaoShowComponentAwakeSystem : AwakeSystem<YumaoShowComponent>
    {
        public override void Awake(YumaoShowComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class YumaoShowComponentChangeSystem : ChangeSystem<YumaoShowComponent>
    {
        public override void Change(YumaoShowComponent self)
        {
            self.Init();
        }
    }

    [HideInHierarchy]
    public class YumaoShowComponent:Component
    {
        /// <summary>
        /// The pips in order: index n−1 stands for the nth feather, with "pao06" as lit and "pao07"
        /// as empty.
        /// </summary>
        private UISprite[] sprites;
        /// <summary>
        /// The template cloned for each flying feather.
        /// </summary>
        private GameObject yumaoObject;
        private ParticleSystem particle;

        private EPlayerPosition playerPosition;
        /// <summary>
        /// The current feather count, set back to 0 when the fifth pip lights.
        /// </summary>
        private int yumao;

        private Transform trans;

        private CoroutineManager coroutineManager;
        
        public void Awake()
        {
            GameObject = this.GetParent<CannonShow>().Transform.Find("yumao").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            sprites = new UISprite[5]
            {
                trans.Find("Sprite").GetComponent<UISprite>(),
                trans.Find("Sprite (1)").GetComponent<UISprite>(),
                trans.Find("Sprite (2)").GetComponent<UISprite>(),
                trans.Find("Sprite (3)").GetComponent<UISprite>(),
                trans.Find("Sprite (4)").GetComponent<UISprite>()
            };

            yumaoObject = trans.Find("Sprite_yumao").gameObject;
            particle = trans.Find("fh_baozha").GetComponent<ParticleSystem>();

            // Cached once; Init and SetYumao use it to find the player at this seat.
            playerPosition = this.GetParent<CannonShow>().PlayerPosition;

            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                trans.localEulerAngles = Vector3.forward * 180;
            }
        }

        public void Init()
        {
            // Rebuilds the pips from the count saved on the player who now sits at this seat.
            Init(Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(playerPosition).InfoInGameUser.Yumao);
        }

        public void AddYumao(YumaoInfo info)
        {
            particle.transform.position = info.startWroldPos;
            particle.Play();
            // A separate clone per feather lets several feathers be in flight at once; each clone
            // is destroyed when it reaches its pip.
            GameObject yumao = NGUITools.AddChild(GameObject, yumaoObject);
            yumao.transform.localScale = Vector3.one*1.3f;
            yumao.transform.position = info.startWroldPos;

	        // The coin display style depends on whether the scene is isNewBridGame.
	        var showCoinType = ECoinShowType.jinbzhu;
	        if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
	        {
		        showCoinType = ECoinShowType.duandai_purprle;
	        }
            GetParent<CannonShow>().Player.GetComponent<ShowCoinAndScoreComponent>().PlayForNormalFish(playerPosition.GetCoinType(), yumao.transform.position, info.pos, info.yuMaoJinDan.Gold, 10, info.pb, showCoinType);
            // Makes 2 hops toward an offset of (−200, 150) local units, with jump height 100, over
            // 2 s. The flight continues only if the display is still active, because its coroutine
            // needs an active host.
            yumao.transform.DOLocalJump(yumao.transform.localPosition + new Vector3(-200, 150), 100, 2, 2).onComplete = () =>
            {
                if (GameObject.activeSelf)
                {
                    coroutineManager.StartCoroutine(Play(info, yumao));
                }
            };
            MusicSoundComponent.Instance.PlaySound("sound_yumao_drop");
        }

        private IEnumerator Play(YumaoInfo info, GameObject yumao)
        {
            yield return new WaitForSeconds(0.5f);
            yumao.transform.DOScale(Vector3.one * 0.3f, 0.7f);
            // YumaoShuliang must be between 1 and 5; for example, 3 targets sprites[2].
            yumao.transform.DOMove(sprites[info.yuMaoJinDan.YumaoShuliang - 1].transform.position, 0.7f).onComplete = () =>
            {
                // The count is committed only after the feather lands, so the pip lights in step
                // with the animation.
                UnityEngine.Object.Destroy(yumao);
                SetYumao(info);
            };
            // The fifth feather gets its own sound.
            MusicSoundComponent.Instance.PlaySound(info.yuMaoJinDan.YumaoShuliang == 5 ? "sound_yumao_5"  : "sound_yumao_1_4");
        }

        private void SetYumao(YumaoInfo info)
        {
            yumao = info.yuMaoJinDan.YumaoShuliang;
            sprites[yumao - 1].spriteName = "pao06";
            // For example, YumaoShuliang 5 lights sprites[4]; the count then becomes 0, and 0 is
            // what gets stored on the player.
            if (yumao == sprites.Length)
            {
                yumao = 0;
                if (GameObject.activeSelf)
                {
                    coroutineManager.StartCoroutine(CreateJindan(info));
                }
            }
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(playerPosition).InfoInGameUser.Yumao = yumao;
        }
        
        private IEnumerator CreateJindan(YumaoInfo info)
        {
            yield return new WaitForSeconds(0.5f);
            // Uses the wrapped count of 0, so all pips clear after the 0.5 s pause and the full
            // row shows only briefly.
            Init(yumao);
            bool invert = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
            bool down;
            Vector3 index = new Vector3(0, 100, 0);
            if (invert)
            {
                // Which seats count as down flips with inversion: below right_up when inverted,
                // and above right_bottom otherwise.
                down = info.pos < EPlayerPosition.right_up ;
            }
            else
            {
                down = info.pos > EPlayerPosition.right_bottom;
            }
            // The item starts 100 units above the display, or 100 below it for a down seat that
            // isn't the local player's.
            if (down && !Game.Scene.GetComponent<PlayerComponent>().IsSelf(info.pos))
            {
                index = new Vector3(0, -100, 0);
            }

            // The offset is added in the coin pool's local space, and the result is converted back
            // to world space for the item's start.
            Vector3 coinLocalPos =
                Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertCoinLocalPos(trans.position) + index;
            Vector3 newPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().CoinPool.TransformPoint(coinLocalPos);
            GetParent<CannonShow>().Player.GetComponent<SmallGameComponent>().AddSmallGameItem(new SmallGameItemInfo
            {
                type = ESmallGameItemType.Jindan,
                pos = playerPosition,
                obj = info.yuMaoJinDan.Game,
                startPos = newPos
            });
        }

        public void Init(int num)
        {
            Reset();
            yumao = num;
            // A count above 5 lights no pips but is still kept in yumao.
            if (num <= sprites.Length)
            {
                for (int i = 0; i < num; i++)
                {
                    sprites[i].spriteName = "pao06";
                }
            }
        }

        private void Reset()
        {
            foreach (var sprite in sprites)
            {
                sprite.spriteName = "pao07";
            }
        }
    }

    public class YumaoInfo
    {
        /// <summary>
        /// The seat that CreateJindan compares and that is passed to the coin display.
        /// </summary>
        public EPlayerPosition pos;
        public Vector3 startWroldPos;
        public int pb;
        public M_YuMaoJinDan yuMaoJinDan;
    }
}
