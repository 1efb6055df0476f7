// Stand-in for FairyGUI.GObject (FairyGUI UI library): the base of every UI object. It keeps its
// name, place, size, scale, pivot, alpha and visibility as plain state in a real object tree and
// draws nothing.
using System;
using UnityEngine;

namespace FairyGUI
{
    public class GObject : EventDispatcher
    {
        private static int nextId;

        private float _x;
        private float _y;
        private float _z;
        private float _width = 100;
        private float _height = 100;
        private float _scaleX = 1;
        private float _scaleY = 1;
        private float _pivotX;
        private float _pivotY;
        private bool _pivotAsAnchor;
        private float _alpha = 1;
        private bool _visible = true;
        private bool _grayed;
        private int _sortingOrder;
        private GGroup _group;
        private GObject _heightFollower;

        public string id { get; }

        public string name = string.Empty;

        public object data;

        public float rotation;

        public bool touchable = true;

        /// <summary>The package item this object was made from, as "ui://package/item".</summary>
        public string resourceURL { get; internal set; }

        public GComponent parent { get; internal set; }

        public bool isDisposed { get; private set; }

        public GObject()
        {
            this.id = "_n" + (++nextId);
        }

        internal override EventDispatcher bubbleParent => this.parent;

        public DisplayObject displayObject { get; internal set; }

        public virtual string text { get => null; set { } }

        public virtual string icon { get => null; set { } }

        public float x { get => this._x; set => this.SetXY(value, this._y); }

        public float y { get => this._y; set => this.SetXY(this._x, value); }

        public float z { get => this._z; set => this._z = value; }

        public Vector2 xy { get => new Vector2(this._x, this._y); set => this.SetXY(value.x, value.y); }

        public Vector3 position { get => new Vector3(this._x, this._y, this._z); set => this.SetPosition(value.x, value.y, value.z); }

        /// <summary>
        /// Unlike FairyGUI, whose SetXY dispatches onPositionChanged, this stub only stores the
        /// values, so onPositionChanged listeners are never called from here.
        /// </summary>
        public void SetXY(float xv, float yv)
        {
            this._x = xv;
            this._y = yv;
        }

        public void SetPosition(float xv, float yv, float zv)
        {
            this.SetXY(xv, yv);
            this._z = zv;
        }

        /// <summary>The left edge in the parent, whatever the pivot.</summary>
        public float xMin { get => this._pivotAsAnchor ? this._x - this._width * this._pivotX : this._x; set => this.x = this._pivotAsAnchor ? value + this._width * this._pivotX : value; }

        public float yMin { get => this._pivotAsAnchor ? this._y - this._height * this._pivotY : this._y; set => this.y = this._pivotAsAnchor ? value + this._height * this._pivotY : value; }

        public float width { get => this._width; set => this.SetSize(value, this._height); }

        public float height { get => this._height; set => this.SetSize(this._width, value); }

        public Vector2 size { get => new Vector2(this._width, this._height); set => this.SetSize(value.x, value.y); }

        public float actualWidth => this._width * Math.Abs(this._scaleX);

        public float actualHeight => this._height * Math.Abs(this._scaleY);

        public void SetSize(float wv, float hv)
        {
            this.SetSize(wv, hv, false);
        }

        /// <summary>
        /// ignorePivot is not read and onSizeChanged is not dispatched in this stub. In FairyGUI,
        /// when a pivot is set and is not used as an anchor, the object moves by pivot times the
        /// size change unless ignorePivot is true, and onSizeChanged fires after every change.
        /// </summary>
        public virtual void SetSize(float wv, float hv, bool ignorePivot)
        {
            float dh = Math.Max(0, hv) - this._height;
            this._width = Math.Max(0, wv);
            this._height = Math.Max(0, hv);
            if (this._heightFollower != null && dh != 0)
            {
                this._heightFollower.height += dh;
            }
        }

        /// <summary>A relation to the target (only Height here): this object's height changes by as much as the target's.</summary>
        public void AddRelation(GObject target, RelationType relationType)
        {
            // relationType is ignored, and each target keeps a single follower, so a second call
            // with the same target replaces the first. FairyGUI keeps every relation added and
            // acts on its type, not only on height.
            target._heightFollower = this;
        }

        public float scaleX { get => this._scaleX; set => this.SetScale(value, this._scaleY); }

        public float scaleY { get => this._scaleY; set => this.SetScale(this._scaleX, value); }

        public Vector2 scale { get => new Vector2(this._scaleX, this._scaleY); set => this.SetScale(value.x, value.y); }

        public void SetScale(float wv, float hv)
        {
            this._scaleX = wv;
            this._scaleY = hv;
        }

        public Vector2 pivot { get => new Vector2(this._pivotX, this._pivotY); set => this.SetPivot(value.x, value.y); }

        public float pivotX => this._pivotX;

        public float pivotY => this._pivotY;

        public bool pivotAsAnchor => this._pivotAsAnchor;

        public void SetPivot(float xv, float yv)
        {
            this.SetPivot(xv, yv, false);
        }

        public void SetPivot(float xv, float yv, bool asAnchor)
        {
            this._pivotX = xv;
            this._pivotY = yv;
            this._pivotAsAnchor = asAnchor;
        }

        public float alpha { get => this._alpha; set => this._alpha = value; }

        public bool visible { get => this._visible; set => this._visible = value; }

        /// <summary>Shown by its display gear: on one of its controller's pages (true where it has none).</summary>
        internal bool gearShown = true;

        /// <summary>Visible itself, shown by its display gear and not hidden by its group.</summary>
        public bool internalVisible => this._visible && this.gearShown && (this._group == null || this._group.internalVisible);

        public bool grayed { get => this._grayed; set => this._grayed = value; }

        public bool enabled
        {
            get => !this._grayed && this.touchable;
            set
            {
                this._grayed = !value;
                this.touchable = value;
            }
        }

        public GGroup group { get => this._group; set => this._group = value; }

        public int sortingOrder
        {
            get => this._sortingOrder;
            set
            {
                this._sortingOrder = Math.Max(0, value);
                this.parent?.ChildSortingOrderChanged(this);
            }
        }

        /// <summary>On the stage: GRoot is among its parents.</summary>
        public bool onStage
        {
            get
            {
                GObject obj = this;
                while (obj.parent != null)
                {
                    obj = obj.parent;
                }
                return obj is GRoot;
            }
        }

        public GComponent asCom => this as GComponent;
        public GButton asButton => this as GButton;
        public GLabel asLabel => this as GLabel;
        public GTextField asTextField => this as GTextField;
        public GRichTextField asRichTextField => this as GRichTextField;
        public GTextInput asTextInput => this as GTextInput;
        public GImage asImage => this as GImage;
        public GGraph asGraph => this as GGraph;
        public GGroup asGroup => this as GGroup;
        public GLoader asLoader => this as GLoader;
        public GLoader3D asLoader3D => this as GLoader3D;
        public GMovieClip asMovieClip => this as GMovieClip;
        public GList asList => this as GList;
        public GProgressBar asProgress => this as GProgressBar;

        public EventListener onClick => this.GetListener("onClick");
        public EventListener onRightClick => this.GetListener("onRightClick");
        public EventListener onTouchBegin => this.GetListener("onTouchBegin");
        public EventListener onTouchMove => this.GetListener("onTouchMove");
        public EventListener onTouchEnd => this.GetListener("onTouchEnd");
        public EventListener onRollOver => this.GetListener("onRollOver");
        public EventListener onRollOut => this.GetListener("onRollOut");
        public EventListener onAddedToStage => this.GetListener("onAddedToStage");
        public EventListener onRemovedFromStage => this.GetListener("onRemovedFromStage");
        public EventListener onFocusIn => this.GetListener("onFocusIn");
        public EventListener onFocusOut => this.GetListener("onFocusOut");
        public EventListener onClickLink => this.GetListener("onClickLink");
        public EventListener onPositionChanged => this.GetListener("onPositionChanged");
        public EventListener onSizeChanged => this.GetListener("onSizeChanged");

        public void RemoveFromParent()
        {
            this.parent?.RemoveChild(this);
        }

        public void MakeFullScreen()
        {
            this.SetSize(GRoot.inst.width, GRoot.inst.height);
        }

        public void Center()
        {
            this.Center(false);
        }

        public void Center(bool restraint)
        {
            // restraint is ignored in this stub. In FairyGUI, restraint also adds Center_Center
            // and Middle_Middle relations to the parent, so the object stays centred when the
            // parent is resized later.
            GComponent r = this.parent ?? GRoot.inst;
            this.SetXY((int)((r.width - this._width) / 2), (int)((r.height - this._height) / 2));
        }

        /// <summary>A point in this object's space to the stage's (rotation is not kept).</summary>
        public Vector2 LocalToGlobal(Vector2 pt)
        {
            Vector2 pivotPoint = new Vector2(this._pivotX * this._width, this._pivotY * this._height);
            pt = pivotPoint + Vector2.Scale(pt - pivotPoint, this.scale);
            pt += new Vector2(this._x, this._y);
            if (this._pivotAsAnchor)
            {
                pt -= pivotPoint;
            }
            return this.parent == null ? pt : this.parent.LocalToGlobal(pt);
        }

        public Vector2 GlobalToLocal(Vector2 pt)
        {
            if (this.parent != null)
            {
                pt = this.parent.GlobalToLocal(pt);
            }
            Vector2 pivotPoint = new Vector2(this._pivotX * this._width, this._pivotY * this._height);
            if (this._pivotAsAnchor)
            {
                pt += pivotPoint;
            }
            pt -= new Vector2(this._x, this._y);
            return pivotPoint + new Vector2(this._scaleX == 0 ? 0 : (pt.x - pivotPoint.x) / this._scaleX, this._scaleY == 0 ? 0 : (pt.y - pivotPoint.y) / this._scaleY);
        }

        public Vector2 TransformPoint(Vector2 pt, GObject targetSpace)
        {
            return (targetSpace ?? GRoot.inst).GlobalToLocal(this.LocalToGlobal(pt));
        }

        public GTweener TweenMove(Vector2 endValue, float duration)
        {
            return GTween.To(this.xy, endValue, duration).SetTarget(this, TweenPropType.XY);
        }

        public GTweener TweenMoveX(float endValue, float duration)
        {
            return GTween.To(this._x, endValue, duration).SetTarget(this, TweenPropType.X);
        }

        public GTweener TweenMoveY(float endValue, float duration)
        {
            return GTween.To(this._y, endValue, duration).SetTarget(this, TweenPropType.Y);
        }

        public GTweener TweenScale(Vector2 endValue, float duration)
        {
            return GTween.To(this.scale, endValue, duration).SetTarget(this, TweenPropType.Scale);
        }

        public GTweener TweenScaleX(float endValue, float duration)
        {
            return GTween.To(this._scaleX, endValue, duration).SetTarget(this, TweenPropType.ScaleX);
        }

        public GTweener TweenScaleY(float endValue, float duration)
        {
            return GTween.To(this._scaleY, endValue, duration).SetTarget(this, TweenPropType.ScaleY);
        }

        public GTweener TweenFade(float endValue, float duration)
        {
            return GTween.To(this._alpha, endValue, duration).SetTarget(this, TweenPropType.Alpha);
        }

        public GTweener TweenRotate(float endValue, float duration)
        {
            return GTween.To(this.rotation, endValue, duration).SetTarget(this, TweenPropType.Rotation);
        }

        /// <summary>Called on this object and its children when it joins or leaves the stage.</summary>
        internal virtual void StageChanged(bool added)
        {
            if (this.TryGetListener(added ? "onAddedToStage" : "onRemovedFromStage", out EventListener listener))
            {
                listener.Call();
            }
        }

        public virtual void Dispose()
        {
            if (this.isDisposed)
            {
                return;
            }
            this.isDisposed = true;
            this.RemoveFromParent();
            GTween.Kill(this);
            this.RemoveAllListeners();
        }
    }
}
