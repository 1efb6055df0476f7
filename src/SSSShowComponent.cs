/*
 * Plays the drop-and-award animation for one of four tokens on a cannon. A token sprite appears at
 * a world position, moves to an end marker and bursts into its matching particle effect; after a
 * fixed delay, the seat's FishAwardComponent shows the prize. Awake binds to the "ssszhuziShow"
 * child of the parent CannonShow, the Change system hides the sprites through Init, and PlayDrop
 * runs the sequence on the view's CoroutineManager.
 */
using System.Collections;
using UnityEngine;
using ETModel;
using DG.Tweening;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class SSSShowComponentAwakeSystem : AwakeSystem<SSSShowComponent>
    {
        public override void Awake(SSSShowComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class SSSShowComponentChangeSystem : ChangeSystem<SSSShowComponent>
    {
        public override void Change(SSSShowComponent self)
        {
            self.Init();
        }
    }

    /// <summary>
    /// 捉字走起
    /// </summary>
    public class SSSShowComponent : Component
    {
        /// <summary>
        /// The sprite and particle arrays share one order, and (int)ESssAwardType indexes both, so
        /// their order must match the enum.
        /// </summary>
        private UISprite[] uISprites;
        private Transform EndValuePos;
        private ParticleSystem[] particleSystems;
        private Transform trans;
        private CoroutineManager coroutineManager;
        private Player player;

        public void Awake()
        {
            this.GameObject = GetParent<CannonShow>().Transform.Find("ssszhuziShow").gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;
            trans = this.GameObject.transform;
            coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
         
            uISprites = new UISprite[]{
                trans.Find("qinglong").GetComponent<UISprite>(),
                trans.Find("baihu").GetComponent<UISprite>(),
                trans.Find("zhuque").GetComponent<UISprite>(),
                trans.Find("xuanwu").GetComponent<UISprite>(),
            };

            EndValuePos = trans.Find("endValuePos");
            particleSystems = new ParticleSystem[] {
                trans.Find("sss_qinglong_fx").GetComponent<ParticleSystem>(),
                trans.Find("sss_baihu_fx").GetComponent<ParticleSystem>(),
                trans.Find("sss_zhuque_fx").GetComponent<ParticleSystem>(),
                trans.Find("sss_xuanwu_fx").GetComponent<ParticleSystem>(),
            };

            // The view is rotated 180° when the local seat is an upper one, matching the flipped
            // table.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                trans.localEulerAngles = Vector3.forward * 180f;
            }

            for (int i = 0; i < particleSystems.Length; i++)
            {
                // Effect roots and their children draw one layer above FishSortOrder.SssShow.
                particleSystems[i].transform.GetComponent<Renderer>().sortingOrder = FishSortOrder.SssShow + 1;

                for (int j = 0; j < particleSystems[i].transform.childCount; j++)
                {
                    // Children whose name contains "logo" draw one more layer up, above the rest
                    // of the effect.
                    if (particleSystems[i].transform.GetChild(j).name.Contains("logo"))
                    {
                        particleSystems[i].transform.GetChild(j).GetComponent<Renderer>().sortingOrder = FishSortOrder.SssShow + 2;
                    }
                    else
                    {
                        particleSystems[i].transform.GetChild(j).GetComponent<Renderer>().sortingOrder = FishSortOrder.SssShow + 1;
                    }
                  
                }
            }
        }

        public void Init ()
		{
			foreach(var sprite in uISprites)
			{
				sprite.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Timeline: 0.5 s wait, sprite appears, 1 s wait, 1 s move, then Stay's 1 s and 4 s waits,
		/// so the award starts about 7.5 s after the call.
		/// </summary>
		public void PlayDrop(ZhuZiInfo info)
		{
			coroutineManager.StartCoroutine(PlayZhuziDropOut(info));
		}

		public IEnumerator PlayZhuziDropOut (ZhuZiInfo info)
		{
            // Stored in a field; Stay looks the player up again by seat for its own award.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(info.pos);
            yield return new WaitForSeconds(0.5f);

            // The award type is cast to an index, picking one of the four sprites.
            var target = uISprites[(int)info.type].transform;
            target.position = info.startWroldPos;
            target.gameObject.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_sss_drop");

            yield return new WaitForSeconds(1f);
            // Moves in world space to the end marker, whatever the parent's transform.
            target.DOMove(EndValuePos.position, 1f).onComplete = () =>
            {
                coroutineManager.StartCoroutine(Stay(target, info));
            };
        }
        /// <summary>
        /// Hides the sprite once it arrives and replaces it with the matching particle effect
        /// before the award.
        /// </summary>
        IEnumerator Stay(Transform transform,ZhuZiInfo info)
        {
            transform.gameObject.SetActive(false);
            particleSystems[(int)info.type].Play();
            MusicSoundComponent.Instance.PlaySound("sound_sss_shanshuo");
            yield return new WaitForSeconds(1f);
            MusicSoundComponent.Instance.PlaySound("sound_sss_tanchu");
            yield return new WaitForSeconds(4f);
            Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(info.pos);
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_SSS_Game")
            {
                player.GetComponent<FishAwardComponent>().PlayBossZhuanPan(info.AwardGold, EDie_FishType.Normal, info.AwardNoticeId, info.KillPlayerId);
            }
            else
            {
                player.GetComponent<FishAwardComponent>().PlayBossZhuanPan(info.AwardGold, EDie_FishType.Normal, info.AwardNoticeId, info.KillPlayerId);
            }
        }
    }

    /// <summary>
    /// Describes one drop. pos is the seat that gets the award, startWroldPos is the world position
    /// where the token appears, and type indexes the token arrays. The three longs are passed
    /// unchanged to PlayBossZhuanPan.
    /// </summary>
    public class ZhuZiInfo
    {
        public EPlayerPosition pos;
        public Vector3 startWroldPos;
        public ESssAwardType type;
        public long AwardGold;
        public long AwardNoticeId;
        public long KillPlayerId;
    }
}
