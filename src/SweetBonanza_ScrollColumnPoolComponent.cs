/*
 * Keeps a queue of reusable scroll item components for one scroll column. Awake must set the
 * column before InitPool or GetItem, because Create adds each new object to that column's
 * GComponent. GetItem takes from the queue, or creates a new item when the queue is empty; Recycle
 * puts non-null items back.
 */
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
    public class SweetBonanza_ScrollColumnPoolComponent : Component
    {
         private FUISweetBonanza_ScrollColumnComponent Column_component;
         private Queue<FUISweetBonanza_Scroll_ItemComponent> Items_Pool = new Queue<FUISweetBonanza_Scroll_ItemComponent>();

         public void Awake(FUISweetBonanza_ScrollColumnComponent component)
         {
             this.Column_component = component;
         }

         public void InitPool()
         {
             // Prefills 20 items, so the first 20 GetItem calls need no creation.
             for (int i = 0; i < 20; i++)
             {           
                 this.Items_Pool.Enqueue(Create());
             }
         }

         public FUISweetBonanza_Scroll_ItemComponent GetItem()
         {
             if(this.Items_Pool.Count>0)
                 return this.Items_Pool.Dequeue();
             
             return Create();
         }
         
          private FUISweetBonanza_Scroll_ItemComponent Create()
          {
              FairyGUI.GObject gObject = FairyGUI.UIPackage.CreateObject("Slots_SweetBonanza@SweetBonanzaGame", "SweetBonanza_Scroll_Item");
              Column_component.GComponent.AddChild(gObject);
              // New objects start hidden under the column.
              gObject.visible = false;
              return FUISweetBonanza_Scroll_ItemComponent.GetFromPool(gObject, Column_component, Column_component.PoolComponent);
          }


         public void Recycle(FUISweetBonanza_Scroll_ItemComponent obj)
         {
             if (obj != null)
             {
                 this.Items_Pool.Enqueue(obj);
             }
         }

         public override void Dispose()
         {
             if (this.IsDisposed)
             {
                 return;
             }

             base.Dispose();
             // Clear only drops the queue's references; pooled items are not disposed here.
             this.Items_Pool.Clear();
         }
    }
}
