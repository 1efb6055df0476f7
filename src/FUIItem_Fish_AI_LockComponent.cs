/*
 * Backs one selectable fish entry in the fish AI lock list, keeping a button's selected state and
 * an order label in step with a Fish_Lock_Info. Rows are taken from a pool by GetFromPool and
 * filled by one of the SetData methods. These adopt the caller's Fish_Lock_Info and push its Order
 * and IsSelect into the UI. A click asks FUIFish_AIComponent for an order number or drops the
 * entry, then writes the new state back into that Fish_Lock_Info. The state therefore lives in the
 * object the caller passed, not only in the row.
 */
using FairyGUI;
using ETModel;
namespace ETHotfix
{

    [ObjectSystem]
    public class FUIItem_Fish_AI_LockComponentAwakeSystem : AwakeSystem<FUIItem_Fish_AI_LockComponent>
    {
        public override void Awake(FUIItem_Fish_AI_LockComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_Fish_AI_LockComponent : ItemPoolComponent<FUIItem_Fish_AI_LockComponent>
    {
        private FUIItem_Fish_AI_Lock Item_Fish_AI_Lock;

        private int orderIndex;

        /// <summary>
        /// Setting the order also writes it to the select_order label.
        /// </summary>
        public int Order_Index
        {
            get => orderIndex;
            set {
                orderIndex = value;
                Item_Fish_AI_Lock.select_order.text = value.ToString();
             }
            
        }
        
        /// <summary>
        /// Reads and writes the button's selected flag; the order label is visible only while
        /// selected.
        /// </summary>
        public bool IsSelect
        {
            get => Item_Fish_AI_Lock.self.selected;
            set {
                Item_Fish_AI_Lock.self.selected = value;
                Item_Fish_AI_Lock.select_order.visible = value;
            }
            
        }
        
        public int FishId { get; set; }
        public EFishArrayType fishArrayType { get; set; }
        /// <summary>
        /// Replaced by each SetData call with the caller's object, so RefreshLockInfo writes into
        /// that object.
        /// </summary>
        public Fish_Lock_Info LockInfo;

        public void Awake()
        {
            Item_Fish_AI_Lock = this.GetParent<FUIItem_Fish_AI_Lock>();
            LockInfo = new Fish_Lock_Info();
            Item_Fish_AI_Lock.self.onClick.Add(OnClicktItem);
        }

        /// <summary>
        /// Branches on the button's selected state as read when the click handler runs. When
        /// selected, the entry is added and the order returned by AddLockFish is shown; otherwise
        /// it is removed and the order reset to 0.
        /// </summary>
        public void OnClicktItem()
        {
            if (IsSelect)
            {
                IsSelect = true;
                Order_Index = Game.Scene.GetComponent<FUIFish_AIComponent>().AddLockFish(LockInfo);
            }
            else
            {
                Game.Scene.GetComponent<FUIFish_AIComponent>().ReduceLockFish(LockInfo);
                Order_Index = 0;
                IsSelect = false;
            }
            
            // Writes the new order and selection back into LockInfo so a later SetInfo restores
            // them.
            RefreshLockInfo();
        }
        
        public void RefreshLockInfo()
        {
            LockInfo.Order = Order_Index;
            LockInfo.IsSelect = IsSelect;
        }
        
        public void SetInfo()
        {
            Order_Index = LockInfo.Order;
            IsSelect = LockInfo.IsSelect;
        }
        
        /// <summary>
        /// Wraps the GObject in its pooled FUIItem_Fish_AI_Lock, sets that item's parent, then
        /// takes the matching component from the base pool.
        /// </summary>
        public static FUIItem_Fish_AI_LockComponent GetFromPool(GObject gObject,Component parent)
        {
            FUIItem_Fish_AI_Lock  item_Fish_AI_Lock = FUIItem_Fish_AI_Lock.GetFromPool(gObject);
            item_Fish_AI_Lock.Parent = parent;
            return GetFromPool(item_Fish_AI_Lock);
        }
        
        /// <summary>
        /// SetInfo runs after LockInfo is replaced, so the button and label show the state stored
        /// for this fish; the icon URL joins the fixed FishCommon package path with Config.Icon.
        /// </summary>
        public void SetData_Bncf(FishBnLockConfig Config,Fish_Lock_Info LockInfo)
        {
            FishId = Config.FishId;
            this.LockInfo = LockInfo;
            SetInfo();
            fishArrayType = (EFishArrayType)Config.ArrType;
            this.Item_Fish_AI_Lock.self.icon = "ui://fish_common@FishCommon/" + Config.Icon;
            this.Item_Fish_AI_Lock.rate_text.text = Config.name;
        }

        /// <summary>
        /// Same steps as SetData_Bncf, for a FishSssLockConfig.
        /// </summary>
        public void SetData_Sss(FishSssLockConfig Config, Fish_Lock_Info LockInfo)
        {
            FishId = Config.FishId;
            this.LockInfo = LockInfo;
            SetInfo();
            fishArrayType = (EFishArrayType)Config.ArrType;
            this.Item_Fish_AI_Lock.self.icon = "ui://fish_common@FishCommon/" + (Config.Icon);
            this.Item_Fish_AI_Lock.rate_text.text = Config.name;
        }
        
        /// <summary>
        /// Same steps as SetData_Bncf, for a FishLwLockConfig.
        /// </summary>
        public void SetData_Lw(FishLwLockConfig Config, Fish_Lock_Info LockInfo)
        {
            FishId = Config.FishId;
            this.LockInfo = LockInfo;
            SetInfo();
            fishArrayType = (EFishArrayType)Config.ArrType;
            this.Item_Fish_AI_Lock.self.icon = "ui://fish_common@FishCommon/" + (Config.Icon);
            this.Item_Fish_AI_Lock.rate_text.text = Config.name;
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            
            Item_Fish_AI_Lock.Dispose();
            Item_Fish_AI_Lock = null;
        }
    }
    /// <summary>
    /// Order 0 with IsSelect false is the unselected state that a new instance starts in and that a
    /// deselecting click writes back.
    /// </summary>
    public class Fish_Lock_Info
    {
        public int Order { get; set; }
        public bool IsSelect { get; set; }

        public Fish_Lock_Info()
        {
            Order = 0;
            IsSelect = false;
        }
      
    }
    /// <summary>
    /// Pairs a fish id with its array type.
    /// </summary>
    public class LockFish
    {
        public int fishId;
        public EFishArrayType fishArrayType;
    }
}
