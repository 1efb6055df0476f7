// Stand-in for FairyGUI.GComponent (FairyGUI UI library): an object with children, controllers and
// transitions. Children are kept in display order; those with a sortingOrder sit above the rest,
// by that order.
using System;
using System.Collections.Generic;

namespace FairyGUI
{
    /// <summary>
    /// Children sit in one list in display order. PlaceFor keeps every child with a nonzero
    /// sortingOrder after the rest, ascending by that order, and clamps the asked index for the
    /// others, so AddChildAt, SetChildIndex and ChildSortingOrderChanged all reinsert through it.
    /// Adding or removing a child while this component is on stage passes StageChanged down the
    /// whole subtree. Dispose stops the transitions before it disposes the children.
    /// </summary>
    public enum ChildrenRenderOrder
    {
        Ascent,
        Descent,
        Arch,
    }

    public struct Margin
    {
        public int left;
        public int right;
        public int top;
        public int bottom;
    }

    public class GComponent : GObject
    {
        private readonly List<GObject> children = new List<GObject>();
        private ScrollPane _scrollPane;

        internal readonly List<Controller> controllers = new List<Controller>();
        internal readonly List<Transition> transitions = new List<Transition>();

        public bool opaque = true;

        public Margin margin;

        /// <summary>
        /// childrenRenderOrder and apexIndex are only stored here; in FairyGUI they change the
        /// order in which the children are drawn.
        /// </summary>
        public ChildrenRenderOrder childrenRenderOrder;

        public int apexIndex;

        public int numChildren => this.children.Count;

        /// <summary>The packages do not say which components scroll, so each has a scroll pane.</summary>
        public ScrollPane scrollPane => this._scrollPane ?? (this._scrollPane = new ScrollPane(this));

        public GObject AddChild(GObject child)
        {
            return this.AddChildAt(child, this.children.Count);
        }

        /// <summary>
        /// Here PlaceFor clamps an index below zero or past the end, where FairyGUI throws for an
        /// invalid child index.
        /// </summary>
        public virtual GObject AddChildAt(GObject child, int index)
        {
            if (child.parent == this)
            {
                this.SetChildIndex(child, index);
                return child;
            }
            child.RemoveFromParent();
            this.children.Insert(this.PlaceFor(child, index), child);
            child.parent = this;
            if (this.onStage)
            {
                child.StageChanged(true);
            }
            return child;
        }

        /// <summary>Where a child goes: ordered ones by sortingOrder at the end, the others before them.</summary>
        private int PlaceFor(GObject child, int index)
        {
            int firstOrdered = this.children.FindIndex(c => c.sortingOrder != 0);
            if (firstOrdered < 0)
            {
                firstOrdered = this.children.Count;
            }
            if (child.sortingOrder == 0)
            {
                return Math.Max(0, Math.Min(index, firstOrdered));
            }
            int place = firstOrdered;
            while (place < this.children.Count && this.children[place].sortingOrder <= child.sortingOrder)
            {
                ++place;
            }
            return place;
        }

        internal void ChildSortingOrderChanged(GObject child)
        {
            int index = this.children.IndexOf(child);
            this.children.RemoveAt(index);
            this.children.Insert(this.PlaceFor(child, index), child);
        }

        public GObject RemoveChild(GObject child)
        {
            return this.RemoveChild(child, false);
        }

        public GObject RemoveChild(GObject child, bool dispose)
        {
            int index = this.children.IndexOf(child);
            if (index >= 0)
            {
                this.RemoveChildAt(index, dispose);
            }
            return child;
        }

        public GObject RemoveChildAt(int index)
        {
            return this.RemoveChildAt(index, false);
        }

        public virtual GObject RemoveChildAt(int index, bool dispose)
        {
            GObject child = this.children[index];
            bool wasOnStage = this.onStage;
            this.children.RemoveAt(index);
            child.parent = null;
            if (wasOnStage)
            {
                child.StageChanged(false);
            }
            if (dispose)
            {
                child.Dispose();
            }
            return child;
        }

        public void RemoveChildren()
        {
            this.RemoveChildren(0, -1, false);
        }

        public void RemoveChildren(int beginIndex, int endIndex, bool dispose)
        {
            if (endIndex < 0 || endIndex >= this.children.Count)
            {
                endIndex = this.children.Count - 1;
            }
            for (int i = beginIndex; i <= endIndex; ++i)
            {
                this.RemoveChildAt(beginIndex, dispose);
            }
        }

        public GObject GetChildAt(int index)
        {
            return this.children[index];
        }

        /// <summary>The first child of that name, or null.</summary>
        public GObject GetChild(string name)
        {
            return this.children.Find(c => c.name == name);
        }

        public GObject GetChildById(string id)
        {
            return this.children.Find(c => c.id == id);
        }

        public GObject[] GetChildren()
        {
            return this.children.ToArray();
        }

        public int GetChildIndex(GObject child)
        {
            return this.children.IndexOf(child);
        }

        public void SetChildIndex(GObject child, int index)
        {
            int old = this.children.IndexOf(child);
            if (old < 0)
            {
                throw new ArgumentException("Not a child of this container");
            }
            this.children.RemoveAt(old);
            this.children.Insert(this.PlaceFor(child, index), child);
        }

        public bool IsAncestorOf(GObject obj)
        {
            for (GComponent p = obj?.parent; p != null; p = p.parent)
            {
                if (p == this)
                {
                    return true;
                }
            }
            return false;
        }

        public Controller GetController(string name)
        {
            return this.controllers.Find(c => c.name == name);
        }

        public Controller GetControllerAt(int index)
        {
            return this.controllers[index];
        }

        public List<Controller> Controllers => this.controllers;

        public void AddController(Controller controller)
        {
            controller.parent = this;
            this.controllers.Add(controller);
        }

        public Transition GetTransition(string name)
        {
            return this.transitions.Find(t => t.name == name);
        }

        public Transition GetTransitionAt(int index)
        {
            return this.transitions[index];
        }

        public List<Transition> Transitions => this.transitions;

        /// <summary>Nothing is laid out lazily here, so bounds are always current.</summary>
        public void EnsureBoundsCorrect()
        {
        }

        internal override void StageChanged(bool added)
        {
            base.StageChanged(added);
            foreach (GObject child in this.children.ToArray())
            {
                child.StageChanged(added);
            }
        }

        public override void Dispose()
        {
            if (this.isDisposed)
            {
                return;
            }
            foreach (Transition transition in this.transitions)
            {
                transition.Stop(false, false);
            }
            base.Dispose();
            foreach (GObject child in this.children.ToArray())
            {
                child.Dispose();
            }
            this.children.Clear();
        }
    }
}
