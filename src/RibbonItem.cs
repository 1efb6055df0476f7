/*
 * Shows one pooled award ribbon. Awake caches the ribbon's sprites, score label, panel and two
 * effect objects, adds a CoroutineManager, and hides the ribbon. Each Show call then sets the
 * ribbon's orientation, sprite names, score text and sorting depth, and starts a DOTween scale
 * sequence plus several timed coroutines. A delayed coroutine calls Hide after 3.6 seconds. Hide
 * stops the coroutines, deactivates the objects and returns the item to the AwardPoolComponent
 * given to Awake. Awake must run before Show, because Show uses the references and the
 * CoroutineManager that Awake sets up.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ETHotfix
{
    [HideInHierarchy]
    public class RibbonItem : Entity
    {
        Transform trans;
        UISprite bg_Sprite;
        UISprite content_Sprite;
        CoroutineManager coroutineManager;
        InfoRibbon infoRibbon;
        WaitForSeconds forSeconds;

        UILabel score_Label;
        AwardPoolComponent awardPoolComponent;

        UIPanel panel;

        TweenScale tweenScale;

        GameObject effect;
        GameObject effect_Invert;

        /// <summary>
        /// renderer_List_1 holds children 0 to 2 of both effect objects and renderer_List_2 holds
        /// children 3 to 5, so that SetDepth can draw the second group one sorting order above the
        /// first.
        /// </summary>
        List<Renderer> renderer_List_1;
        List<Renderer> renderer_List_2;

        /// <summary>
        /// Pairs every child of effect with the child at the same index in effect_Invert, so
        /// effect_Invert needs at least as many children as effect.
        /// </summary>
        public List<Transform> particles;
        

        public void Awake(GameObject gameObject, AwardPoolComponent poolComponent)
        {

            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            panel = trans.GetComponent<UIPanel>();
            bg_Sprite = trans.Find("bg").GetComponent<UISprite>();

            tweenScale = bg_Sprite.transform.GetComponent<TweenScale>();

            content_Sprite = bg_Sprite.transform.Find("content_sprite").GetComponent<UISprite>();

            score_Label = trans.Find("count").GetComponent<UILabel>();

            effect = trans.Find("Award_Effect").gameObject;
            effect_Invert = trans.Find("Award_Effect_Invert").gameObject;

            renderer_List_1 = new List<Renderer>();
            renderer_List_2 = new List<Renderer>();

            // Reads children 0 to 5 of each effect object, so both need at least six children.
            for (int i = 0; i < 3; i++)
            {
                renderer_List_1.Add(effect.transform.GetChild(i).GetComponent<Renderer>());
                renderer_List_1.Add(effect_Invert.transform.GetChild(i).GetComponent<Renderer>());

                renderer_List_2.Add(effect.transform.GetChild(i + 3).GetComponent<Renderer>());
                renderer_List_2.Add(effect_Invert.transform.GetChild(i + 3).GetComponent<Renderer>());
            }

            particles = new List<Transform>();
            for (int i = 0; i < effect.transform.childCount; i++)
            {
                particles.Add(effect.transform.GetChild(i));
                particles.Add(effect_Invert.transform.GetChild(i));

            }

            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            awardPoolComponent = poolComponent;

            effect.SetActive(false);
            effect_Invert.SetActive(false);

            // The ribbon stays inactive until Show is called.
            GameObject.SetActive(false);
        }

        public void Show(InfoRibbon info,int index)
        {
            // When IsNeedInvert is set, the ribbon turns 180 degrees about z and moves 40 units
            // down. Otherwise it is upright at the origin.
            trans.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.forward * 180 : Vector3.zero;
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                trans.localPosition = new Vector3(0, -40, 0);
            }
            else
            {
                trans.localPosition = Vector3.zero;
            }

            // Restores particle scale, because PlayEffectSacle shrank every particle to 0 during
            // the previous showing.
            for (int i = 0; i < particles.Count; i++)
            {
                particles[i].transform.localScale = Vector3.one;
            }

            infoRibbon = info;

            // Starts at 0.7 so that PlayShowAnim's first step visibly pops the ribbon up to 1.42.
            trans.localScale = Vector3.one * 0.7f;

            bg_Sprite.transform.localScale = Vector3.one;
            tweenScale.ResetToBeginning();

            GameObject.SetActive(true);

            // Show() also starts DelayHide, so the 3.6 second hide timer begins at the same moment
            // as the scale sequence.
            Show();

            SetDepth(index);

            PlayShowAnim();

            coroutineManager.StartCoroutine(PlayScale());
            coroutineManager.StartCoroutine(PlayEffectSacle());
        }

        private void SetDepth(int index)
        {
            // Each index gets its own four-slot band starting at -100. Index 0 gives -100, -99 and
            // panel -98. Index 3 gives -88, -87 and panel -86, so higher indexes draw above lower
            // ones.
            int depth = (0 - 100) + (index * 4);

            for (int i = 0; i < renderer_List_1.Count; i++)
            {
                renderer_List_1[i].sortingOrder = depth;
            }

            for (int i = 0; i < renderer_List_2.Count; i++)
            {
                renderer_List_2[i].sortingOrder = depth + 1;
            }

            panel.sortingOrder = depth + 2;
        }

        private void PlayShowAnim()
        {
            // Timeline: the bounce takes 0.0667 + 3 × 0.1333 ≈ 0.467 s, the hold ends near 3.097
            // s, the grow ends near 3.497 s, and the shrink to 0 ends near 3.597 s. That end point
            // is about when DelayHide's 3.6 s wait hides the ribbon.
            Sequence sequence = DOTween.Sequence();
            sequence.Append(trans.DOScale(1.42f, 0.0667f));
            sequence.Append(trans.DOScale(0.82f, 0.1333f));
            sequence.Append(trans.DOScale(1.18f, 0.1333f));
            sequence.Append(trans.DOScale(1f, 0.1333f));
            sequence.AppendInterval(2.63f);
            sequence.Append(trans.DOScale(1.42f, 0.4f));
            sequence.Append(trans.DOScale(0f, 0.1f));
            sequence.PlayForward();
        }

        private IEnumerator PlayScale()
        {
            // Effect turns on at 0.3667 s, once the first two bounce steps are done. The
            // background squeeze starts at 0.3667 + 0.1333 = 0.5 s.
            yield return new WaitForSeconds(0.3667f);
            // Only effect is switched on here. effect_Invert stays off from Awake or Hide.
            effect.SetActive(true);

            yield return new WaitForSeconds(0.1333f);
            bg_Sprite.transform.DOScaleX(0.96f, 0.2f).OnComplete(() =>
            {
                tweenScale.ResetToBeginning();
                tweenScale.PlayForward();
            });
        }

        private IEnumerator PlayEffectSacle()
        {
            // Particles start shrinking at 3.4 s and reach 0 after 0.2 s, at the same 3.6 s mark
            // as the hide.
            yield return new WaitForSeconds(3.4f);
            for (int i = 0; i < particles.Count; i++)
            {
                particles[i].transform.DOScale(0, 0.2f);
            }
        }

        private void Show()
        {
            // 3.4 + 0.2 makes the hide wait until the particle shrink in PlayEffectSacle has
            // finished.
            forSeconds = new WaitForSeconds(3.4f + 0.2f);
            bg_Sprite.spriteName = Fish_CommonHelper.GetRibbon_BgSpriteName(infoRibbon.type);
            content_Sprite.spriteName = Fish_CommonHelper.GetRibbonSpriteName(infoRibbon.type);
            score_Label.text = GoldHelper.ToCommasNumber(infoRibbon.scoreValue);
            coroutineManager.StartCoroutine(DelayHide());
        }

        public IEnumerator DelayHide()
        {
            yield return forSeconds;
            Hide();
        }

        //隐藏
        public void Hide()
        {
            // Stopping the coroutines here also ends PlayScale, PlayEffectSacle and DelayHide if
            // Hide is called before the timer fires.
            coroutineManager.StopAllCoroutines();
            GameObject.SetActive(false);

            effect.SetActive(false);
            effect_Invert.SetActive(false);

            // Returns the ribbon to the pool, so the next Show may reuse it with new data.
            awardPoolComponent.RecycleRibbon(this);
        }
    }
}
