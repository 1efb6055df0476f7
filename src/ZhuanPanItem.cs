/*
 * Shows one pooled award wheel popup for a big fish kill. AwardPoolComponent hands in the prefab
 * instance through Awake and gets the item back through RecycleZhuanPan when DelayHide ends. Show
 * places and rotates the popup by seat, fish type and inversion. It then picks one spine to
 * display, sets sorting depths from the slot index and runs three timed parts together: a DOTween
 * scale sequence, an effect coroutine and a hide coroutine. hitBossAward and forSeconds are the
 * state shared between Show and those coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;
using Spine.Unity;

namespace ETHotfix
{
    [HideInHierarchy]
    public class ZhuanPanItem : Entity
    {
        Transform trans;
        GameObject bossEffect;
        UILabel label;

        SkeletonAnimation spin_Anim;
        SkeletonAnimation spin_Anim_normal;
        SkeletonAnimation spin_Anim_boss;
        SkeletonAnimation spin_Anim_goldenWealth;
        SkeletonAnimation spine_anim_bawanglong;
        SkeletonAnimation spine_anim_ghostship;
        SkeletonAnimation spin_Anim_lion_brid;

        UISprite fish_Sprite;
        /// <summary>
        /// The wait used by DelayHide, assigned in both Show overloads; the value set last before
        /// DelayHide starts is the one it waits on.
        /// </summary>
        WaitForSeconds forSeconds;
        CoroutineManager coroutineManager;
        /// <summary>
        /// The award currently shown; Show(int), SetSpineActive and DelayHide all read its fish
        /// type, score, seat and notice id.
        /// </summary>
        InfoGetBigFishEffect hitBossAward;
        UIPanel panel;

        MeshRenderer spine_render;
        MeshRenderer spine_normal_render;
        MeshRenderer spine_boss_render;
        MeshRenderer spine_goldenWealth_render;
        MeshRenderer spine_bawanglong_render;
        MeshRenderer spine_ghostship_render;
        MeshRenderer spin_lion_brid_render;

        AwardPoolComponent awardPoolComponent;

        private GameObject effect;
        private GameObject effect_Invert;

        /// <summary>
        /// List 1 holds children 0 to 2 and list 2 holds children 3 to 5 of both effect roots,
        /// which SetDepth layers one sorting step apart.
        /// </summary>
        List<Renderer> renderer_List_1;
        List<Renderer> renderer_List_2;
        /// <summary>
        /// Every child of effect paired with the child at the same index under effect_Invert; Show
        /// and PlayEffect scale them as one group.
        /// </summary>
        public List<Transform> particles;
        /// <summary>
        /// Needs boss_effect, the four fixed spine children and both effect roots, each root with
        /// at least six children; the object is left inactive until Show.
        /// </summary>
        public void Awake(GameObject gameObject, AwardPoolComponent poolComponent)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;

            panel = GameObject.GetComponent<UIPanel>();

            bossEffect = trans.Find("boss_effect").gameObject;
            label = bossEffect.transform.Find("count").GetComponent<UILabel>();
            fish_Sprite = bossEffect.transform.Find("Sprite").GetComponent<UISprite>();
            spin_Anim = trans.Find("spine_anim").GetComponent<SkeletonAnimation>();
            spin_Anim_normal = trans.Find("spine_anim_normal").GetComponent<SkeletonAnimation>();
            spin_Anim_boss = trans.Find("spine_anim_boss").GetComponent<SkeletonAnimation>();
            spin_Anim_goldenWealth = trans.Find("spine_anim_goldenWealth").GetComponent<SkeletonAnimation>();

            spine_render = spin_Anim.gameObject.GetComponent<MeshRenderer>();
            spine_normal_render = spin_Anim_normal.gameObject.GetComponent<MeshRenderer>();
            spine_boss_render = spin_Anim_boss.gameObject.GetComponent<MeshRenderer>();
            spine_goldenWealth_render = spin_Anim_goldenWealth.gameObject.GetComponent<MeshRenderer>();

            // The three extra spines are optional in the prefab, and their fields stay null when
            // the child is missing.
            if (trans.Find("spine_anim_bawanglong") != null)
            {
                spine_anim_bawanglong = trans.Find("spine_anim_bawanglong").GetComponent<SkeletonAnimation>();
                spine_bawanglong_render = spine_anim_bawanglong.gameObject.GetComponent<MeshRenderer>();
            }
            if (trans.Find("spine_anim_ghostship") != null)
            {
                spine_anim_ghostship = trans.Find("spine_anim_ghostship").GetComponent<SkeletonAnimation>();
                spine_ghostship_render = spine_anim_ghostship.gameObject.GetComponent<MeshRenderer>();
            }
            if (trans.Find("spine_anim_lion_brid") != null)
            {
                spin_Anim_lion_brid = trans.Find("spine_anim_lion_brid").GetComponent<SkeletonAnimation>();
                spin_lion_brid_render = spin_Anim_lion_brid.gameObject.GetComponent<MeshRenderer>();
            }

            effect = trans.Find("Award_Effect").gameObject;
            effect_Invert = trans.Find("Award_Effect_Invert").gameObject;

            renderer_List_1 = new List<Renderer>();
            renderer_List_2 = new List<Renderer>();
            // Pulls children 0 to 5 from each effect root in pairs, so each list ends with six
            // renderers.
            for (int i = 0; i < 3; i++)
            {
                renderer_List_1.Add(effect.transform.GetChild(i).GetComponent<Renderer>());
                renderer_List_1.Add(effect_Invert.transform.GetChild(i).GetComponent<Renderer>());

                renderer_List_2.Add(effect.transform.GetChild(i + 3).GetComponent<Renderer>());
                renderer_List_2.Add(effect_Invert.transform.GetChild(i + 3).GetComponent<Renderer>());
            }

            particles = new List<Transform>();
            // Indexes effect_Invert by effect's child count, so the inverted root needs at least
            // as many children.
            for (int i = 0; i < effect.transform.childCount; i++)
            {
                particles.Add(effect.transform.GetChild(i));
                particles.Add(effect_Invert.transform.GetChild(i));
            }

            // The coroutines run on this item's own CoroutineManager, so they live and stop with
            // its GameObject.
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            awardPoolComponent = poolComponent;
            effect.SetActive(false);
            effect_Invert.SetActive(false);
            GameObject.SetActive(false);
        }

        /// <summary>
        /// Placement comes first, then state, activation and the three timed parts. PlayEffect and
        /// DelayHide start in the same frame as the scale sequence.
        /// </summary>
        public void Show(InfoGetBigFishEffect hitBossAward, int index)
        {
            // An inverted view turns the popup 180 degrees around z.
            trans.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.forward * 180 : Vector3.zero;

            for (int i = 0; i < particles.Count; i++)
            {
                // Restores particle scale to 1.3 because the previous show's PlayEffect shrank
                // them to 0.
                particles[i].transform.localScale = (Vector3.one) * 1.3f;
            }

            // Two seat groups with their own offsets. For example, in the first group a non-zero
            // fish type gives y 85 when inverted and -25 otherwise; in the other group it gives -5
            // and -115.
            if ((hitBossAward.playerPosition == 0) || (hitBossAward.playerPosition == EPlayerPosition.right_bottom))
            {
                // Fish type value 0 lowers both effect roots by 55 and ignores inversion, placing
                // the popup at y 30 or -60.
                if ((int)hitBossAward.fishType == 0)
                {
                    effect.transform.localPosition = new Vector3(0, -55, 0);
                    effect_Invert.transform.localPosition = new Vector3(0, -55, 0);
                    trans.localPosition = new Vector3(0, 30, 0);
                }
                else
                {
                    effect.transform.localPosition = Vector3.zero;
                    effect_Invert.transform.localPosition = Vector3.zero;
                    if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
                    {
                        trans.localPosition = new Vector3(0, 85, 0);
                    }
                    else
                    {
                        trans.localPosition = new Vector3(0, -25, 0);
                    }
                }
            }
            else
            {
                if ((int)hitBossAward.fishType == 0)
                {
                    effect.transform.localPosition = new Vector3(0, -55, 0);
                    effect_Invert.transform.localPosition = new Vector3(0, -55, 0);
                    trans.localPosition = new Vector3(0, -60, 0);
                }
                else
                {
                    effect.transform.localPosition = Vector3.zero;
                    effect_Invert.transform.localPosition = Vector3.zero;
                    if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
                    {
                        trans.localPosition = new Vector3(0, -5, 0);
                    }
                    else
                    {
                        trans.localPosition = new Vector3(0, -115, 0);
                    }
                }
            }

            // Starts at a scale of 0.1 so the first tween step pops it up to 1.42.
            trans.localScale = Vector3.one * 0.1f;
            forSeconds = new WaitForSeconds(3.1f);
            this.hitBossAward = hitBossAward;

            GameObject.SetActive(true);
            // Show(int) runs before the animation and coroutines so spine choice, depth and label
            // are set first; it also reassigns forSeconds to 3 seconds.
            Show(index);
            PlayAnimation();
            coroutineManager.StartCoroutine(PlayEffect());
            coroutineManager.StartCoroutine(DelayHide());
        }

        /// <summary>
        /// Total length is about 2.93 seconds: pop to 1.42 then 1, bounce to 1.22 then 1 (0.73 s),
        /// hold 1.73 s, swell to 1.36 and shrink to 0 (0.53 s).
        /// </summary>
        public void PlayAnimation()
        {
            Sequence sequence = DOTween.Sequence();
            sequence.Append(trans.DOScale(1.42f, 0.1667f));
            sequence.Append(trans.DOScale(1, 0.1667f));
            sequence.Append(trans.DOScale(1.22f, 0.2f));
            sequence.Append(trans.DOScale(1, 0.2f));
            sequence.AppendInterval(1.7333f);
            sequence.Append(trans.DOScale(1.36f, 0.4f));
            sequence.Append(trans.DOScale(0, 0.1333f));
            sequence.PlayForward();
        }

        /// <summary>
        /// The effect appears 0.43 s in. Particles start shrinking at about 2.77 s and reach 0 at
        /// about 2.9 s, just before the scale sequence ends.
        /// </summary>
        IEnumerator PlayEffect()
        {
            yield return new WaitForSeconds(0.4333f);
            effect.SetActive(true);

            yield return new WaitForSeconds(2.3333f);
            for (int i = 0; i < particles.Count; i++)
            {
                particles[i].transform.DOScale(0, 0.1333f);
            }
        }

        /// <summary>
        /// Sets the hide wait, shows the boss panel, activates one spine, applies depth, writes the
        /// score with thousands separators and starts the looping track 0 animation for the fish
        /// type.
        /// </summary>
        public void Show(int index)
        {
            forSeconds = new WaitForSeconds(3);

            bossEffect.SetActive(true);
            SetSpineActive();
            SetDepth(index);

            fish_Sprite.gameObject.SetActive(false);
            label.text = GoldHelper.ToCommasNumber(hitBossAward.scoreValue);
            switch (hitBossAward.fishType)
            {
                case EDie_FishType.Normal:
                    spin_Anim.state.SetAnimation(0, "animation1", true);
                    break;

                case EDie_FishType.ZhenTianGu:
                case EDie_FishType.JinYing:
                case EDie_FishType.GuaGuaKa:
                case EDie_FishType.ZhaJinDan:
                    // Sprite-based types show a fish sprite whose atlas name is the enum member
                    // name, resized to pixel size, over the shared animation2.
                    fish_Sprite.gameObject.SetActive(true);
                    fish_Sprite.spriteName = hitBossAward.fishType.ToString();
                    fish_Sprite.MakePixelPerfect();
                    spin_Anim_normal.state.SetAnimation(0, "animation2", true);
                    break;

                case EDie_FishType.Sss:
                    fish_Sprite.gameObject.SetActive(true);
                    fish_Sprite.spriteName = hitBossAward.fishType.ToString();
                    fish_Sprite.MakePixelPerfect();
                    spin_Anim_normal.state.SetAnimation(0, "animation2", true);
                    break;

                case EDie_FishType.JiXieNiao:
                    spin_Anim_normal.state.SetAnimation(0, "animation3", true);
                    break;
                case EDie_FishType.FengHuang:
                    spin_Anim_normal.state.SetAnimation(0, "animation4", true);
                    break;
                case EDie_FishType.XiFangLong:
                    spin_Anim_normal.state.SetAnimation(0, "animation5", true);
                    break;
                case EDie_FishType.FireLion:
                case EDie_FishType.FireLion_NoAwake:
                    spin_Anim_boss.state.SetAnimation(0, "animation4", true);
                    break;
                case EDie_FishType.Tortoise:
                case EDie_FishType.Tortoise_NoAwake:
                    spin_Anim_boss.state.SetAnimation(0, "animation3", true);
                    break;
                case EDie_FishType.Fire_Dragon:
                    spin_Anim_boss.state.SetAnimation(0, "animation1", true);
                    break;
                case EDie_FishType.Lightning_Dragon:
                    spin_Anim_boss.state.SetAnimation(0, "animation2", true);
                    break;
                case EDie_FishType.Golden_Wealth:
                    spin_Anim_goldenWealth.state.SetAnimation(0, "animation1", true);
                    break;
                case EDie_FishType.BaWangLong:
                    spine_anim_bawanglong.state.SetAnimation(0, "animation1", true);
                    break;
                case EDie_FishType.GhostShip:
                    spine_anim_ghostship.state.SetAnimation(0, "animation1", true);
                    break;
                case EDie_FishType.Lion_Brid:
                    spin_Anim_lion_brid.state.SetAnimation(0, "animation1", true);
                    break;
                // Unlisted fish types fall back to the plain spine's animation1, but
                // SetSpineActive's default case changes no activation for them.
                default:
                    spin_Anim.state.SetAnimation(0, "animation1", true);
                    break;
            }
        }

        /// <summary>
        /// Each handled case initializes the chosen spine, activates it and hides the rest;
        /// null-conditional calls skip optional spines missing from the prefab.
        /// </summary>
        private void SetSpineActive()
        {
            switch (hitBossAward.fishType)
            {
                case EDie_FishType.Normal:
                    spin_Anim.Initialize(false);
                    spin_Anim.gameObject.SetActive(true);
                    spin_Anim_normal.gameObject.SetActive(false);
                    spin_Anim_boss.gameObject.SetActive(false);
                    spin_Anim_goldenWealth.gameObject.SetActive(false);
                    spine_anim_bawanglong?.gameObject.SetActive(false);
                    spine_anim_ghostship?.gameObject.SetActive(false);
                    spin_Anim_lion_brid?.gameObject.SetActive(false);
                    break;
                case EDie_FishType.ZhenTianGu:
                case EDie_FishType.JinYing:
                case EDie_FishType.GuaGuaKa:
                case EDie_FishType.ZhaJinDan:
                case EDie_FishType.JiXieNiao:
                case EDie_FishType.FengHuang:
                case EDie_FishType.XiFangLong:
                case EDie_FishType.Sss:
                    spin_Anim_normal.Initialize(false);
                    spin_Anim_normal.gameObject.SetActive(true);
                    spin_Anim.gameObject.SetActive(false);
                    spin_Anim_boss.gameObject.SetActive(false);
                    spin_Anim_goldenWealth.gameObject.SetActive(false);
                    spine_anim_bawanglong?.gameObject.SetActive(false);
                    spine_anim_ghostship?.gameObject.SetActive(false);
                    spin_Anim_lion_brid?.gameObject.SetActive(false);
                    break;
                case EDie_FishType.FireLion:
                case EDie_FishType.Tortoise:
                case EDie_FishType.Fire_Dragon:
                case EDie_FishType.FireLion_NoAwake:
                case EDie_FishType.Tortoise_NoAwake:
                case EDie_FishType.Lightning_Dragon:
                    spin_Anim_normal.gameObject.SetActive(false);
                    spin_Anim_boss.Initialize(false);
                    spin_Anim_boss.gameObject.SetActive(true);
                    spin_Anim.gameObject.SetActive(false);
                    spin_Anim_goldenWealth.gameObject.SetActive(false);
                    spine_anim_bawanglong?.gameObject.SetActive(false);
                    spine_anim_ghostship?.gameObject.SetActive(false);
                    spin_Anim_lion_brid?.gameObject.SetActive(false);
                    break;
                case EDie_FishType.Golden_Wealth:
                    spin_Anim_goldenWealth.Initialize(false);
                    spin_Anim_goldenWealth.gameObject.SetActive(true);
                    spin_Anim_normal.gameObject.SetActive(false);
                    spin_Anim.gameObject.SetActive(false);
                    spin_Anim_boss.gameObject.SetActive(false);
                    spine_anim_bawanglong?.gameObject.SetActive(false);
                    spine_anim_ghostship?.gameObject.SetActive(false);
                    spin_Anim_lion_brid?.gameObject.SetActive(false);
                    break;
                // This case and the Lion_Brid and GhostShip cases call their own spine directly,
                // so the matching prefab child must exist.
                case EDie_FishType.BaWangLong:
                    spine_anim_bawanglong.Initialize(false);
                    spine_anim_bawanglong.gameObject.SetActive(true);
                    spin_Anim_normal.gameObject.SetActive(false);
                    spin_Anim.gameObject.SetActive(false);
                    spin_Anim_boss.gameObject.SetActive(false);
                    spin_Anim_goldenWealth.gameObject.SetActive(false);
                    spine_anim_ghostship?.gameObject.SetActive(false);
                    spin_Anim_lion_brid?.gameObject.SetActive(false);
                    break;
                // The default case sits before the last two cases, but switch order does not
                // matter, so Lion_Brid and GhostShip still reach their own branches.
                default:
                    break;
                case EDie_FishType.Lion_Brid:
                    spin_Anim_lion_brid.Initialize(false);
                    spin_Anim_lion_brid.gameObject.SetActive(true);
                    spin_Anim_normal.gameObject.SetActive(false);
                    spin_Anim.gameObject.SetActive(false);
                    spin_Anim_boss.gameObject.SetActive(false);
                    spin_Anim_goldenWealth.gameObject.SetActive(false);
                    spine_anim_bawanglong?.gameObject.SetActive(false);
                    spine_anim_ghostship?.gameObject.SetActive(false);
                    break;
                case EDie_FishType.GhostShip:
                    spine_anim_ghostship.Initialize(false);
                    spine_anim_ghostship.gameObject.SetActive(true);
                    spin_Anim_normal.gameObject.SetActive(false);
                    spin_Anim.gameObject.SetActive(false);
                    spin_Anim_boss.gameObject.SetActive(false);
                    spin_Anim_goldenWealth.gameObject.SetActive(false);
                    spine_anim_bawanglong?.gameObject.SetActive(false);
                    spin_Anim_lion_brid?.gameObject.SetActive(false);
                    break;
            }
        }

        /// <summary>
        /// Slot index spaces items four sorting steps apart. For example, index 2 gives depth -92:
        /// list 1 at -92, list 2 at -91, spines at -90 and the panel at -89.
        /// </summary>
        public void SetDepth(int index)
        {
            int depth = -100 + index * 4;
            for (int i = 0; i < renderer_List_1.Count; i++)
            {
                renderer_List_1[i].sortingOrder = depth;
            }
            for (int i = 0; i < renderer_List_2.Count; i++)
            {
                renderer_List_2[i].sortingOrder = depth + 1;
            }

            spine_normal_render.sortingOrder = depth + 2;
            spine_boss_render.sortingOrder = depth + 2;
            spine_render.sortingOrder = depth + 2;
            spine_goldenWealth_render.sortingOrder = depth + 2;
            if (spine_bawanglong_render != null)
            {
                spine_bawanglong_render.sortingOrder = depth + 2;
            }
            if (spin_lion_brid_render != null)
            {
                spin_lion_brid_render.sortingOrder = depth + 2;
            }
            if (spine_ghostship_render != null)
            {
                spine_ghostship_render.sortingOrder = depth + 2;
            }

            // The NGUI panel sorts above its own spines and effects, but stays below the next
            // slot's base depth.
            panel.sortingOrder = depth + 3;
        }

        /// <summary>
        /// The wheel sound plays at the start of the wait. After forSeconds, the item hides, asks
        /// for the award acknowledgement only when the seat belongs to the local player, and
        /// returns itself to the pool.
        /// </summary>
        public IEnumerator DelayHide()
        {
            MusicSoundComponent.Instance.PlaySound("sound_zhuanpan");
            yield return forSeconds;

            GameObject.SetActive(false);
            effect.SetActive(false);
            effect_Invert.SetActive(false);
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(hitBossAward.playerPosition))
            {
                FishHelper.RequestAckAward(hitBossAward.AwardNoticeId);
            }
            // After recycling, the pool owns the item again, and the next Show resets every value
            // this run changed.
            awardPoolComponent.RecycleZhuanPan(this);
        }
    }
}
