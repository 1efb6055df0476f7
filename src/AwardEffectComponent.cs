/*
 * Shows a big-catch award effect on a cannon and hides it again three seconds later. ShowEffect is
 * the entry point. It first settles any award still waiting to be hidden by sending that award's
 * acknowledgement at once, then stops the running hide coroutine and calls ShowAndHide.
 * ShowAndHide fills the score label, plays the award sound for the local seat and starts
 * HideCortinue. The pendingAward field is shared by these steps, so an award is acknowledged
 * either by its replacement or by its own hide, but not by both. Awake must run before ShowEffect
 * because it resolves every child reference.
 */
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's awake event to AwardEffectComponent.Awake, so the child references
    /// are resolved as soon as the component is created.
    /// </summary>
    [ObjectSystem]
    public class AwardEffectComponentAwakeSystem : AwakeSystem<AwardEffectComponent>
    {
        public override void Awake(AwardEffectComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class AwardEffectComponent : Component
    {
        public Transform Transform => GameObject.transform;
        private ParticleSystem particle;
        private GameObject bossEffect;
        private Transform label;
        /// <summary>
        /// A single wait instance that is reused by every HideCortinue run instead of being
        /// allocated per effect.
        /// </summary>
        private WaitForSeconds forSeconds;
        private CoroutineManager coroutineManager;
        /// <summary>
        /// Holds the award whose hide is still waiting, and is null otherwise.
        /// </summary>
        private InfoGetBigFishEffect pendingAward;

        public void Awake()
        {
            GameObject = GetParent<InGameCannon>().Transform.Find("award_effect").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            bossEffect = GameObject.transform.Find("boss_effect").gameObject;
            forSeconds = new WaitForSeconds(3);
            // The effect starts hidden; ShowEffect activates it.
            GameObject.SetActive(false);
            label = bossEffect.transform.Find("count");
            // Turns the effect 180 degrees about z when PlayerComponent reports the view as
            // inverted.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                GameObject.transform.localEulerAngles = Vector3.forward * 180;
            }
            particle = GameObject.transform.Find("zp_effect").GetComponent<ParticleSystem>();
            particle.transform.GetComponent<Renderer>().sortingOrder = FishSortOrder.ZhuanPan_Di;
            // Only the direct children of the particle object get the sorting order; deeper
            // descendants keep their own.
            for (int i = 0; i < particle.transform.childCount; i++)
            {
                particle.transform.GetChild(i).GetComponent<Renderer>().sortingOrder = FishSortOrder.ZhuanPan_Di;
            }
            // Sets the label panel one step above the particles so that the score draws over them.
            bossEffect.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.ZhuanPan_Di + 1;
        }

        private void ShowAndHide(InfoGetBigFishEffect hitBossAward)
        {
            label.GetComponent<UILabel>().text = GoldHelper.ToCommasNumber(hitBossAward.scoreValue);
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(hitBossAward.playerPosition))
            {
                MusicSoundComponent.Instance.PlaySound(hitBossAward.audioName, 1);
            }
            // The award is recorded before the wait starts, so a ShowEffect call that arrives
            // during the three seconds acknowledges it.
            pendingAward = hitBossAward;
            coroutineManager.StartCoroutine(HideCortinue(hitBossAward));
        }

        /// <summary>
        /// Stops the pending hide from an earlier effect. Because of this, a new catch restarts the
        /// 3 s timer, and the earlier award's acknowledgement is sent right away.
        /// </summary>
        public void ShowEffect(InfoGetBigFishEffect hitBossAward)
        {
            // Only an award that belongs to the local seat is acknowledged here; awards for other
            // seats are simply dropped.
            if (pendingAward != null && Game.Scene.GetComponent<PlayerComponent>().IsSelf(pendingAward.playerPosition))
            {
                FishHelper.RequestAckAward(pendingAward.AwardNoticeId);
            }
            pendingAward = null;
            coroutineManager.StopAllCoroutines();
            GameObject.SetActive(true);
            particle.Play();
            ShowAndHide(hitBossAward);
        }

        private IEnumerator HideCortinue(InfoGetBigFishEffect info)
        {
            yield return forSeconds;
            // Clearing this before hiding stops a later ShowEffect from acknowledging the same
            // award a second time.
            pendingAward = null;
            GameObject.SetActive(false);
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(info.playerPosition))
            {
                FishHelper.RequestAckAward(info.AwardNoticeId);
            }
        }
    }

    /// <summary>
    /// Carries one award notice into ShowEffect; this component reads the seat, the score, the
    /// sound name and the notice id.
    /// </summary>
    public class InfoGetBigFishEffect
    {
        public EPlayerPosition playerPosition;
        public long scoreValue;
        public string audioName;
        public EDie_FishType fishType;
        public long AwardNoticeId;
        public bool isAwake;
    }
}
