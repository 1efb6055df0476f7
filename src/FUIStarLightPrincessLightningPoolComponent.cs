/*
 * Keeps a queue of finished lightning items and replays them on request. PlayLighting takes a
 * queued item or creates a new one, maps the position into the pool container's space and starts
 * the item. The item calls Recycle itself once its clip ends, so an item is out of the queue while
 * it plays.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincessLightningPoolComponentAwakeSystem : AwakeSystem<FUIStarLightPrincessLightningPoolComponent, FUIStarLightPrincessLightningPool>
    {
        public override void Awake(FUIStarLightPrincessLightningPoolComponent self, FUIStarLightPrincessLightningPool a)
        {
            self.Awake(a);
        }
    }
    public class FUIStarLightPrincessLightningPoolComponent : Component
    {
        private FUIStarLightPrincessLightningPool Main;

        /// <summary>
        /// Items are reused first in, first out: the item recycled earliest is the one played next.
        /// </summary>
        private Queue<FUIItem_StarLightPrincess_LightningComponent> Items_Pool = new Queue<FUIItem_StarLightPrincess_LightningComponent>();

        public void Awake(FUIStarLightPrincessLightningPool main)
        {
            Main = main;
        }

        public void PlayLighting(int index, GObject obj, Vector2 pos)
        {
            FUIItem_StarLightPrincess_LightningComponent component = null;
            if (Items_Pool.Count > 0)
            {
                component = Items_Pool.Dequeue();
            }
            else
            {
                component = Create();
            }
            // pos is in obj's local coordinates and is converted to Main.self's space, where the
            // items are added as children.
            Vector2 vector = obj.TransformPoint(pos, Main.self);
            // index is cast straight to the animation enum without a range check, so it has to
            // match one of the enum's members.
            component.Play((E_StarLightPrincess_Lightning_AnimType)index, vector);
        }

        private FUIItem_StarLightPrincess_LightningComponent Create()
        {
            GObject obj = UIPackage.CreateObject("Slots_StarLightPrincess@StarLightPrincessGame", "Item_StarLightPrincess_Lightning");
            Main.self.AddChild(obj);
            obj.visible = false;
            return FUIItem_StarLightPrincess_LightningComponent.GetFromPool(obj, Main, this);
        }

        public void Recycle(FUIItem_StarLightPrincess_LightningComponent item)
        {
            if (item != null)
            {
                Items_Pool.Enqueue(item);
            }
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
