/*
 * Pools full-screen modal layers that block the UI beneath windows. Show takes a hidden layer from
 * the pool, or creates one if the pool is empty, then sets its alpha and sorting order and returns
 * it. Hide and HideAll move layers back into the pool. A layer sits either in the hidden pool list
 * or in the shown set.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class ModalLayerComponentAwakeSystem : AwakeSystem<ModalLayerComponent>
    {
        public override void Awake(ModalLayerComponent self)
        {
            self.Awake();
        }
    }
    
    public class ModalLayerComponent : Component
    {
        private FUIModalLayer moderLayer;
        /// <summary>
        /// Hidden layers that are ready for reuse, taken from the end of the list.
        /// </summary>
        private readonly List<FUIWindowComponent> fuis = new List<FUIWindowComponent>();
        /// <summary>
        /// The layers currently shown, as returned by Show.
        /// </summary>
        private readonly HashSet<FUIWindowComponent> hashSet = new HashSet<FUIWindowComponent>();

        public void Awake()
        {
            CreateModalLayer();
        }

        private void CreateModalLayer()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            moderLayer = FUIModalLayer.CreateInstance();
            moderLayer.MakeFullScreenAndCenter(); //设置全屏和居中显示
            FUIWindowComponent fuiWindowComponent = moderLayer.AddComponent<FUIWindowComponent>();
            // New layers start hidden in the pool, so Awake leaves one layer ready and Show can
            // create more when needed.
            fuiWindowComponent.Hide();
            fuis.Add(fuiWindowComponent);
            fuiComponent.Add(moderLayer, false);
        }

        /// <summary>
        /// Takes the last pooled layer, or creates one if the pool is empty. Alpha is set on the
        /// layer being shown.
        /// </summary>
        public FUIWindowComponent Show(int sortingOrder,float alpha)
        {
            if (fuis.Count==0)
            {
                CreateModalLayer();
            }
            FUIWindowComponent fUIWindowComponent = fuis[fuis.Count - 1];
            fUIWindowComponent.GetParent<FUIModalLayer>().block.alpha = alpha;
       
            fuis.RemoveAt(fuis.Count-1);
            hashSet.Add(fUIWindowComponent);
            // The sorting order passed in sets where the layer draws among the windows.
            fUIWindowComponent.Window.sortingOrder = sortingOrder;
            fUIWindowComponent.Show(false);
            return fUIWindowComponent;
        }

        public bool IsHaveModal()
        {
            return hashSet.Count > 0;
        }
        
        public void Hide(FUIWindowComponent window)
        {
            // Hiding a layer that Show did not hand out only logs an error and leaves both
            // collections unchanged.
            if (hashSet.Count>0)
            {
                if (hashSet.Remove(window))
                {
                    window.Hide();
                    fuis.Add(window);
                }

                else
                {
                    Log.Error("不应该出现这种情况,错误");
                }
            }
            else
            {
                Log.Error("不应该出现这种情况");
            }
        }

        public void HideAll()
        {
            foreach (FUIWindowComponent item in this.hashSet)
            {
                item.Hide();
                this.fuis.Add( item );
            }
            // The set is cleared after the loop because it cannot be changed while it is being
            // enumerated.
            this.hashSet.Clear();
        }
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            HideAll();
            // After HideAll has returned the shown layers, every layer is removed from the UI
            // component by its window name.
            for (int i = 0; i < fuis.Count; i++)
            {
                Game.Scene.GetComponent<FUIComponent>().Remove(fuis[i].Window.name);
            }
            fuis.Clear();
        }
    }
}
