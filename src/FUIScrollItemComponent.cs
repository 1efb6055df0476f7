/*
 * Wraps one pooled reel cell. SetData turns an integer symbol into a resource URL and adds a
 * background frame for values 8 to 15. SetIcon loads a named icon from a different package. The
 * column and grid scroll components use Y, TransformPoint and SetMask to move cells, map their
 * position into other objects' space and dim or undim them.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIScrollItemComponentAwakeSystem : AwakeSystem<FUIScrollItemComponent>
    {
        public override void Awake(FUIScrollItemComponent self)
        {
            self.Awake();
        }
    }
    
    /// <summary>
    /// 老虎机滚动图标
    /// </summary>
    public class FUIScrollItemComponent : ItemPoolComponent<FUIScrollItemComponent>
    {
        private FUISlotsScrollItem scrollItem;

        public GComponent self => scrollItem.self;

        public void Awake()
        {
            // The component must sit on a FUISlotsScrollItem, the UI object the other members
            // read.
            scrollItem = GetParent<FUISlotsScrollItem>();   
        }
        
        public static FUIScrollItemComponent GetFromPool(GObject obj, Component parent)
        {
            FUISlotsScrollItem fui = FUISlotsScrollItem.GetFromPool(obj);
            fui.Parent = parent;
            return GetFromPool(fui);
        }
        
        public void SetData(int index)
        {
            // The integer is cast to E_DFDC_CardType, and that enum value's string form becomes
            // the resource name.
            scrollItem.iconNew.url = $"ui://Slots_DFDC@DFDCGame_NoCompression/{(E_DFDC_CardType)index}";
            // Inclusive range: values 8 through 15 also get a background from EDFDCItemBg with the
            // same integer; all others hide it.
            if (index >= 8 && index <= 15)
            {
                scrollItem.di.visible = true;
                scrollItem.di.url = $"ui://Slots_DFDC@DFDCGame_NoCompression/{(EDFDCItemBg) index}";
            }
            else
            {
                scrollItem.di.visible = false;
            }
        }

        public void SetIcon(string str)
        {
            // This loads from the DFDCGame package, not the uncompressed one that SetData uses.
            scrollItem.iconNew.url = $"ui://Slots_DFDC@DFDCGame/{str}";
        }
        
        public GLoader Icon => scrollItem.iconNew;
        public float Y
        {
            get => scrollItem.self.y;
            set => scrollItem.self.y = value;
        }

        public Vector2 TransformPoint(GObject gObject)
        {
            // Converts this cell's local origin into gObject's coordinate space, for placing
            // effects over the cell.
            return scrollItem.GObject.TransformPoint(Vector2.zero, gObject);
        }

        public void SetMask(bool isMask)
        {
            scrollItem.Mask.visible = isMask;
        }
        public override void Dispose()
        {
            // The guard lets a cell be disposed twice without harm; the grid component relies on
            // this.
            if (IsDisposed) return;
            base.Dispose();
            scrollItem.Dispose();
            scrollItem = null;
        }
    }
}
