/*
 * A pooled flame sprite that falls diagonally onto a target point, grows on landing by its
 * position index, and half a second later returns itself to Fire_Lion_EffectComponent. Awake binds
 * the sprite, animator and TweenPosition once and registers the landing callback, so each reuse
 * only needs Play. The instance played with current_index 19 also tells InGameFireLionComponent
 * that the firing is finished.
 */
using System.Collections;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Fire_Lion_EffectAwakeSystem : AwakeSystem<Fire_Lion_Effect, GameObject>
    {
        public override void Awake(Fire_Lion_Effect self, GameObject a)
        {
            self.Awake(a);
        }
    }

    public class Fire_Lion_Effect : Entity
    {
        public CoroutineManager CoroutineManager { get; private set; }

        private Transform trans;
        private tk2dSpriteAnimator effect;
        private TweenPosition tweenPosition;
        private Fire_Lion_EffectComponent Fire_Lion_EffectComponent;
        private int pos_index;              //位置索引
        private int current_index;              //当前个数
        private tk2dSprite sprite;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;

            GameObject.AddComponent<ComponentView>().Component = this;
            this.trans = GameObject.transform;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            tweenPosition = trans.GetComponent<TweenPosition>();
            sprite = trans.GetComponent<tk2dSprite>();
            this.effect = trans.GetComponent<tk2dSpriteAnimator>();
            this.Fire_Lion_EffectComponent = Game.Scene.GetComponent<Fire_Lion_EffectComponent>();
            sprite.SortingOrder = FishSortOrder.BossUI;
            // Registered once per instance, so pooled reuse keeps the same callback.
            tweenPosition.AddOnFinished(OnTweenPositionFinished);
        }

        public void Play(Vector3 to, int Posindex, int currentIndex)
        {
            pos_index = Posindex;
            current_index = currentIndex;
            trans.localScale = Vector3.one;
            // Starts 346.4 right of and 600 above the target, an offset about 30 degrees off
            // vertical that matches the -30 degree tilt, so the sprite travels along its own axis.
            trans.localPosition = new Vector3(to.x + 346.4f, to.y + 600f, to.z);
            trans.localEulerAngles = new Vector3(0, 0, -30);
            // The start is set after the position is placed, so PlayForward tweens from this
            // offset to the target.
            tweenPosition.from = trans.localPosition;
            tweenPosition.to = to;
            tweenPosition.PlayForward();
            effect.PlayFromFrame(0);
        }

        void OnTweenPositionFinished()
        {
            trans.localEulerAngles = Vector3.zero;
            // Landing scale steps by position index: 0 to 4 gives 1.4, 5 to 9 gives 1.6, 10 to 14
            // gives 1.8, and 15 or above gives 2; negative indices also get 1.4.
            if (pos_index <= 4)
                trans.localScale = Vector3.one * 1.4f;
            else if (pos_index <= 9)
                trans.localScale = Vector3.one * 1.6f;
            else if (pos_index <= 14)
                trans.localScale = Vector3.one * 1.8f;
            else
                trans.localScale = Vector3.one * 2f;
            CoroutineManager.StartCoroutine(DelayReset());
        }

        IEnumerator DelayReset()
        {
            yield return new WaitForSeconds(0.5f);
            // Only the effect played with current_index 19 reports completion, and it does so
            // before it is recycled.
            if (current_index == 19)
                Game.Scene.GetComponent<InGameFireLionComponent>().Fire_Finished();
            this.RecycleScore();
        }
        public void ResetScore()
        {
            tweenPosition?.ResetToBeginning();
            // Parks the sprite at 6000, the same off-screen spot where new instances are created,
            // until Play moves it again.
            this.trans.localPosition = Vector3.one * 6000f;
            GameObject.transform.localScale = Vector3.one;
            this.trans.localEulerAngles = Vector3.zero;
        }

        public void RecycleScore()
        {
            this.Fire_Lion_EffectComponent.RecycleEffect(this);
        }
    }
}
