// Stand-in for FairyGUI.GList and ScrollPane (FairyGUI UI library): a list makes its items from its
// default item through a pool, renders them with its item renderer, lays them out in a column or a
// row, keeps a selection (its buttons do not change state on a click of their own) and tells onClickItem; the scroll pane keeps a scroll position over them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    /// <summary>
    /// Setting numItems sends surplus items back to the pool, creates missing ones from
    /// itemProvider or defaultItem, renders every item and rearranges, so the children are the
    /// items and item and child indices match. Each added child gets a click handler, kept in
    /// clickHandlers so that RemoveChildAt can detach it; the handler updates the selection and
    /// then calls onClickItem with the item as data. ScrollPane clamps positions to the part of the
    /// content beyond the view, and it raises onScroll and onScrollEnd only when the position
    /// changes.
    /// </summary>
    public delegate void ListItemRenderer(int index, GObject item);

    public delegate string ListItemProvider(int index);

    public enum ListLayoutType
    {
        SingleColumn,
        SingleRow,
        FlowHorizontal,
        FlowVertical,
        Pagination,
    }

    public enum ListSelectionMode
    {
        Single,
        Multiple,
        Multiple_SingleClick,
        None,
    }

    public class GList : GComponent
    {
        private readonly Dictionary<string, Stack<GObject>> pool = new Dictionary<string, Stack<GObject>>();
        private readonly Dictionary<GObject, EventCallback1> clickHandlers = new Dictionary<GObject, EventCallback1>();

        public string defaultItem;

        public ListItemRenderer itemRenderer;

        public ListItemProvider itemProvider;

        public ListLayoutType layout;

        public ListSelectionMode selectionMode = ListSelectionMode.Single;

        public int lineGap;

        public int columnGap;

        public int columnCount;

        public int lineCount;

        public bool foldInvisibleItems;

        /// <summary>
        /// This field is never read here; in FairyGUI, a click on an item scrolls it into view
        /// while it is set.
        /// </summary>
        public bool scrollItemToViewOnClick = true;

        public bool autoResizeItem = true;

        public bool isVirtual { get; private set; }

        public EventListener onClickItem => this.GetListener("onClickItem");

        public EventListener onRightClickItem => this.GetListener("onRightClickItem");

        /// <summary>Every item is made and rendered; a virtual list differs only in its name here.</summary>
        public void SetVirtual()
        {
            this.isVirtual = true;
        }

        public void SetVirtualAndLoop()
        {
            this.isVirtual = true;
        }

        public int numItems
        {
            get => this.numChildren;
            set
            {
                while (this.numChildren > value)
                {
                    this.RemoveChildToPoolAt(this.numChildren - 1);
                }
                for (int i = 0; i < value; ++i)
                {
                    if (i >= this.numChildren)
                    {
                        string url = this.itemProvider?.Invoke(i) ?? this.defaultItem;
                        this.AddChild(this.GetFromPool(url));
                    }
                    this.itemRenderer?.Invoke(i, this.GetChildAt(i));
                }
                this.Arrange();
            }
        }

        public void RefreshVirtualList()
        {
            this.numItems = this.numChildren;
        }

        public GObject GetFromPool(string url)
        {
            url = string.IsNullOrEmpty(url) ? this.defaultItem : url;
            if (this.pool.TryGetValue(url ?? string.Empty, out Stack<GObject> stack) && stack.Count > 0)
            {
                GObject pooled = stack.Pop();
                pooled.visible = true;
                return pooled;
            }
            return UIPackage.CreateObjectFromURL(url);
        }

        public void ReturnToPool(GObject obj)
        {
            string url = obj.resourceURL ?? string.Empty;
            if (!this.pool.TryGetValue(url, out Stack<GObject> stack))
            {
                stack = new Stack<GObject>();
                this.pool.Add(url, stack);
            }
            stack.Push(obj);
        }

        public GObject AddItemFromPool()
        {
            return this.AddItemFromPool(null);
        }

        public GObject AddItemFromPool(string url)
        {
            GObject obj = this.AddChild(this.GetFromPool(url));
            this.Arrange();
            return obj;
        }

        public void RemoveChildToPool(GObject child)
        {
            this.RemoveChild(child);
            this.ReturnToPool(child);
        }

        public void RemoveChildToPoolAt(int index)
        {
            this.ReturnToPool(this.RemoveChildAt(index));
        }

        public void RemoveChildrenToPool()
        {
            this.RemoveChildrenToPool(0, -1);
        }

        public void RemoveChildrenToPool(int beginIndex, int endIndex)
        {
            if (endIndex < 0 || endIndex >= this.numChildren)
            {
                endIndex = this.numChildren - 1;
            }
            for (int i = beginIndex; i <= endIndex; ++i)
            {
                this.RemoveChildToPoolAt(beginIndex);
            }
        }

        /// <summary>
        /// This is the identity even for a virtual list, where FairyGUI converts between item and
        /// child indices.
        /// </summary>
        public int ItemIndexToChildIndex(int index)
        {
            return index;
        }

        public int ChildIndexToItemIndex(int index)
        {
            return index;
        }

        public override GObject AddChildAt(GObject child, int index)
        {
            base.AddChildAt(child, index);
            if (child is GButton button)
            {
                button.changeStateOnClick = false;
            }
            if (!this.clickHandlers.ContainsKey(child))
            {
                EventCallback1 handler = context => this.ItemClicked(child, context);
                this.clickHandlers.Add(child, handler);
                child.onClick.Add(handler);
            }
            return child;
        }

        public override GObject RemoveChildAt(int index, bool dispose)
        {
            GObject child = this.GetChildAt(index);
            if (this.clickHandlers.TryGetValue(child, out EventCallback1 handler))
            {
                child.onClick.Remove(handler);
                this.clickHandlers.Remove(child);
            }
            return base.RemoveChildAt(index, dispose);
        }

        private void ItemClicked(GObject item, EventContext context)
        {
            if (this.selectionMode == ListSelectionMode.Single)
            {
                this.selectedIndex = this.GetChildIndex(item);
            }
            else if (this.selectionMode != ListSelectionMode.None && item is GButton button)
            {
                button.selected = !button.selected;
            }
            this.onClickItem.Call(item);
        }

        /// <summary>The selected item's index, or -1; only buttons can be selected.</summary>
        public int selectedIndex
        {
            get
            {
                for (int i = 0; i < this.numChildren; ++i)
                {
                    if (this.GetChildAt(i) is GButton button && button.selected)
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                for (int i = 0; i < this.numChildren; ++i)
                {
                    if (this.GetChildAt(i) is GButton button)
                    {
                        button.selected = i == value;
                    }
                }
            }
        }

        public List<int> GetSelection()
        {
            List<int> result = new List<int>();
            for (int i = 0; i < this.numChildren; ++i)
            {
                if (this.GetChildAt(i) is GButton button && button.selected)
                {
                    result.Add(i);
                }
            }
            return result;
        }

        /// <summary>
        /// scrollItToView is ignored here; FairyGUI scrolls the item into view when it is true.
        /// </summary>
        public void AddSelection(int index, bool scrollItToView)
        {
            if (this.selectionMode == ListSelectionMode.Single)
            {
                this.selectedIndex = index;
            }
            else if (this.GetChildAt(index) is GButton button)
            {
                button.selected = true;
            }
        }

        public void RemoveSelection(int index)
        {
            if (this.GetChildAt(index) is GButton button)
            {
                button.selected = false;
            }
        }

        public void ClearSelection()
        {
            this.selectedIndex = -1;
        }

        public void ScrollToView(int index)
        {
            this.ScrollToView(index, false, false);
        }

        public void ScrollToView(int index, bool ani)
        {
            this.ScrollToView(index, ani, false);
        }

        public void ScrollToView(int index, bool ani, bool setFirst)
        {
            if (index >= 0 && index < this.numChildren)
            {
                this.scrollPane.ScrollToView(this.GetChildAt(index), ani, setFirst);
            }
        }

        public void ResizeToFit(int itemCount)
        {
            this.Arrange();
            float size = 0;
            for (int i = 0; i < Math.Min(itemCount, this.numChildren); ++i)
            {
                GObject item = this.GetChildAt(i);
                size = this.Horizontal ? item.x + item.width : item.y + item.height;
            }
            if (this.Horizontal)
            {
                this.width = size;
            }
            else
            {
                this.height = size;
            }
        }

        private bool Horizontal => this.layout == ListLayoutType.SingleRow || this.layout == ListLayoutType.Pagination;

        /// <summary>Lays the items out one after another, in a row or a column.</summary>
        private void Arrange()
        {
            // Only a single row or column is made here: FlowHorizontal and FlowVertical stack as a
            // column and Pagination as one row. FairyGUI wraps these layouts by columnCount,
            // lineCount or the list's size.
            float pos = 0;
            for (int i = 0; i < this.numChildren; ++i)
            {
                GObject item = this.GetChildAt(i);
                if (this.foldInvisibleItems && !item.visible)
                {
                    continue;
                }
                if (this.Horizontal)
                {
                    item.SetXY(pos, 0);
                    pos += item.actualWidth + this.columnGap;
                }
                else
                {
                    item.SetXY(0, pos);
                    pos += item.actualHeight + this.lineGap;
                }
            }
        }
    }

    public class ScrollPane : EventDispatcher
    {
        private float _posX;
        private float _posY;

        public GComponent owner { get; }

        public bool pageMode;

        public bool bouncebackEffect = true;

        public bool touchEffect = true;

        public bool inertiaDisabled;

        public ScrollPane(GComponent owner)
        {
            this.owner = owner;
        }

        public EventListener onScroll => this.GetListener("onScroll");

        public EventListener onScrollEnd => this.GetListener("onScrollEnd");

        public float viewWidth => this.owner.width;

        public float viewHeight => this.owner.height;

        public float contentWidth
        {
            get
            {
                float w = 0;
                foreach (GObject child in this.owner.GetChildren())
                {
                    w = Math.Max(w, child.xMin + child.actualWidth);
                }
                return w;
            }
        }

        public float contentHeight
        {
            get
            {
                float h = 0;
                foreach (GObject child in this.owner.GetChildren())
                {
                    h = Math.Max(h, child.yMin + child.actualHeight);
                }
                return h;
            }
        }

        private float OverlapX => Math.Max(0, this.contentWidth - this.viewWidth);

        private float OverlapY => Math.Max(0, this.contentHeight - this.viewHeight);

        public float posX { get => this._posX; set => this.SetPosX(value, false); }

        public float posY { get => this._posY; set => this.SetPosY(value, false); }

        /// <summary>Scrolls at once (there is no animation): onScroll, then onScrollEnd.</summary>
        public void SetPosX(float value, bool ani)
        {
            this.MoveTo(Mathf.Clamp(value, 0, this.OverlapX), this._posY);
        }

        public void SetPosY(float value, bool ani)
        {
            this.MoveTo(this._posX, Mathf.Clamp(value, 0, this.OverlapY));
        }

        private void MoveTo(float x, float y)
        {
            if (x == this._posX && y == this._posY)
            {
                return;
            }
            this._posX = x;
            this._posY = y;
            this.onScroll.Call();
            this.onScrollEnd.Call();
        }

        public float percX { get => this.OverlapX == 0 ? 0 : this._posX / this.OverlapX; set => this.SetPercX(value, false); }

        public float percY { get => this.OverlapY == 0 ? 0 : this._posY / this.OverlapY; set => this.SetPercY(value, false); }

        public void SetPercX(float value, bool ani)
        {
            this.SetPosX(this.OverlapX * Mathf.Clamp01(value), ani);
        }

        public void SetPercY(float value, bool ani)
        {
            this.SetPosY(this.OverlapY * Mathf.Clamp01(value), ani);
        }

        public bool isBottomMost => this._posY >= this.OverlapY;

        public bool isRightMost => this._posX >= this.OverlapX;

        public int currentPageX { get => this.viewWidth <= 0 ? 0 : (int)Math.Round(this._posX / this.viewWidth); set => this.SetCurrentPageX(value, false); }

        public int currentPageY { get => this.viewHeight <= 0 ? 0 : (int)Math.Round(this._posY / this.viewHeight); set => this.SetCurrentPageY(value, false); }

        public void SetCurrentPageX(int value, bool ani)
        {
            this.SetPosX(value * this.viewWidth, ani);
        }

        public void SetCurrentPageY(int value, bool ani)
        {
            this.SetPosY(value * this.viewHeight, ani);
        }

        public void ScrollTop() => this.SetPosY(0, false);
        public void ScrollTop(bool ani) => this.SetPosY(0, ani);
        public void ScrollBottom() => this.SetPosY(this.OverlapY, false);
        public void ScrollBottom(bool ani) => this.SetPosY(this.OverlapY, ani);
        public void ScrollLeft() => this.SetPosX(0, false);
        public void ScrollLeft(bool ani) => this.SetPosX(0, ani);
        public void ScrollRight() => this.SetPosX(this.OverlapX, false);
        public void ScrollRight(bool ani) => this.SetPosX(this.OverlapX, ani);

        /// <summary>Scrolls just enough to show the object (to its start with setFirst).</summary>
        public void ScrollToView(GObject obj, bool ani, bool setFirst)
        {
            float x = this._posX;
            float y = this._posY;
            if (setFirst || obj.yMin < y)
            {
                y = obj.yMin;
            }
            else if (obj.yMin + obj.actualHeight > y + this.viewHeight)
            {
                y = obj.yMin + obj.actualHeight - this.viewHeight;
            }
            if (setFirst || obj.xMin < x)
            {
                x = obj.xMin;
            }
            else if (obj.xMin + obj.actualWidth > x + this.viewWidth)
            {
                x = obj.xMin + obj.actualWidth - this.viewWidth;
            }
            this.MoveTo(Mathf.Clamp(x, 0, this.OverlapX), Mathf.Clamp(y, 0, this.OverlapY));
        }
    }
}
