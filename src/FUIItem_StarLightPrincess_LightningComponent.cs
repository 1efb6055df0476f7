/*
 * Plays one lightning Spine animation on a pooled UI item, then hands the item back to the pool
 * that owns it once the clip has run. GetFromPool wraps a GObject, attaches this component and
 * binds the pool. Play shows, positions and starts the clip, then starts a delayed step that hides
 * the item and gives it to the pool's Recycle.
 */
using Spine;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_StarLightPrincess_LightningComponentAwakeSystem : AwakeSystem<FUIItem_StarLightPrincess_LightningComponent>
    {
        public override void Awake(FUIItem_StarLightPrincess_LightningComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_StarLightPrincess_LightningComponent : ItemPoolComponent<FUIItem_StarLightPrincess_LightningComponent>
    {
        private FUIItem_StarLightPrincess_Lightning Item;
        private FUIStarLightPrincessLightningPoolComponent PoolComponent;

        public void Awake()
        {
            // The component's parent is the generated lightning item, so the item is cached here
            // for Play and the recycle step.
            Item = this.GetParent<FUIItem_StarLightPrincess_Lightning>();
        }
        public void Init(FUIStarLightPrincessLightningPoolComponent poolComponent)
        {
            PoolComponent = poolComponent;
        }

        public static FUIItem_StarLightPrincess_LightningComponent GetFromPool(GObject obj, Component parent, FUIStarLightPrincessLightningPoolComponent pool)
        {
            FUIItem_StarLightPrincess_Lightning item = FUIItem_StarLightPrincess_Lightning.GetFromPool(obj);
            item.Parent = parent;
            FUIItem_StarLightPrincess_LightningComponent component = ItemPoolComponent<FUIItem_StarLightPrincess_LightningComponent>.GetFromPool(item);
            component.Init(pool);
            return component;
        }

        public void Play(E_StarLightPrincess_Lightning_AnimType type, Vector2 pos)
        {
            Item.Visible = true;
            Item.spine.spineAnimation.Initialize(true);
            Item.SetPosition(pos.x, pos.y);
            // Track 0 is replaced and the clip does not loop; the enum member's name is used as
            // the clip name in the skeleton.
            TrackEntry trackEntry = Item.spine.spineAnimation.AnimationState.SetAnimation(0, type.ToString(), false);
            // Clip length in seconds becomes milliseconds; for example, a start of 0 and an end of
            // 0.75 give 750.
            long time = (long)((trackEntry.AnimationEnd - trackEntry.AnimationStart) * 1000f);
            DelayRecycle(time).Coroutine();
        }

        private async ETVoid DelayRecycle(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);
            Item.Visible = false;
            PoolComponent.Recycle(this);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
