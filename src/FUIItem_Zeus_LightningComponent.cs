/*
 * Drives one pooled lightning Spine effect: the component sits on a FUIItem_Zeus_Lightning parent
 * and keeps the pool that owns it. Play shows it at a position and starts a clip; once the clip's
 * length has passed, it hides itself and returns to that pool. Init must run before that return
 * fires, so PoolComponent is set.
 */
using ETModel;
using FairyGUI;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_Zeus_LightningComponentAwakeSystem : AwakeSystem<FUIItem_Zeus_LightningComponent>
    {
        public override void Awake(FUIItem_Zeus_LightningComponent self)
        {
            self.Awake();
        }
    }
    
    /// <summary>
    /// 闪电Item池
    /// </summary>
    public class FUIItem_Zeus_LightningComponent : ItemPoolComponent<FUIItem_Zeus_LightningComponent>
    {
        private FUIItem_Zeus_Lightning Item;
        private FUIZeusLightningPoolComponent PoolComponent;

        public void Awake()
        {
            Item = GetParent<FUIItem_Zeus_Lightning>();
        }

        public void Init(FUIZeusLightningPoolComponent poolComponent)
        {
            PoolComponent = poolComponent;
        }

        public static FUIItem_Zeus_LightningComponent GetFromPool(GObject obj, Component parent,FUIZeusLightningPoolComponent pool)
        {
            FUIItem_Zeus_Lightning item = FUIItem_Zeus_Lightning.GetFromPool(obj);
            item.Parent = parent;
            FUIItem_Zeus_LightningComponent component = GetFromPool(item);
            component.Init(pool);
            return component;
        }

        public  void Play(E_Zeus_Lightning_AnimType type, Vector2 pos)
        {
            Item.Visible = true;
            Item.spine.spineAnimation.Initialize(true);
            Item.SetPosition(pos.x,pos.y);
            // The enum member name is used as the Spine animation name on track 0 without looping,
            // so enum names must match clip names.
            var entry = Item.spine.spineAnimation.AnimationState.SetAnimation(0, type.ToString(), false);
            // Clip span in seconds becomes milliseconds for the wait: a clip from 0 to 1.5 s gives
            // 1500.
            long time = (long)((entry.AnimationEnd - entry.AnimationStart) * 1000);
            DelayRecycle(time).Coroutine();
        }

        private async ETVoid DelayRecycle(long time)
        {
            // Hiding must come after the wait so the clip is not cut off; Recycle then queues this
            // component for reuse.
            await SlotsHelper.WaitUntilCancel(time);
            Item.Visible = false;
            PoolComponent.Recycle(this);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();

            Item.Dispose();
        }
    }
}
