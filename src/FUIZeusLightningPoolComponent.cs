/*
 * Keeps a queue of idle lightning effect components for the Zeus screen and plays lightning on
 * demand. PlayLighting takes a queued component or creates one, converts the position into the
 * pool root's space and plays it. A component re-enters the queue only through Recycle, after its
 * animation ends, so components still playing are not held here.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeusLightningPoolComponentAwakeSystem : AwakeSystem<FUIZeusLightningPoolComponent,FUIZeusLightningPool>
    {
        public override void Awake(FUIZeusLightningPoolComponent self,FUIZeusLightningPool a)
        {
            self.Awake(a);
        }
    }
    
    
    public class FUIZeusLightningPoolComponent : Component
    {
        private FUIZeusLightningPool Main;
        private Queue<FUIItem_Zeus_LightningComponent> Items_Pool= new Queue<FUIItem_Zeus_LightningComponent>();
        public void Awake(FUIZeusLightningPool main)
        {
            Main = main;
        }

        public void PlayLighting(int index , GObject obj , Vector2 pos)
        {
            FUIItem_Zeus_LightningComponent component;
            if (Items_Pool.Count > 0)
            {
                component = Items_Pool.Dequeue();
            }
            else
            {
                component = Create();
            }

            // The position is given in obj's local space and is mapped into Main.self, the object
            // the effects are added to.
            Vector2 playPos = obj.TransformPoint(pos, Main.self);
            component.Play((E_Zeus_Lightning_AnimType) index,playPos);
        }

        private FUIItem_Zeus_LightningComponent Create()
        {
            var item = UIPackage.CreateObject("Slots_Zeus@ZeusGame", "Item_Zeus_Lightning");
            // New items join the root hidden; Play makes them visible, and this pool is passed on
            // so they can come back through Recycle.
            Main.self.AddChild(item);
            item.visible = false;
            return FUIItem_Zeus_LightningComponent.GetFromPool(item, Main, this);
        }

        public void Recycle(FUIItem_Zeus_LightningComponent item)
        {
            if (item == null)
                return;
            
            Items_Pool.Enqueue(item);
        }
        
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();

            // Only components waiting in the queue at this moment are disposed here.
            foreach (var item in Items_Pool)
            {
                item.Dispose();
            }
            Items_Pool.Clear();

        }
    }
}
