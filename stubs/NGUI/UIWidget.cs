// Stand-in for NGUI's widgets and panels (global namespace): plain state, nothing is drawn.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    /// <summary>An anchor: a point relative to a target's side plus pixels.</summary>
    public class AnchorPoint
    {
        internal float relative;
        internal int absolute;

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }
    }

    public AnchorPoint rightAnchor = new AnchorPoint();

    public virtual float alpha { get; set; } = 1f;

    internal override Component CloneComponent()
    {
        UIRect copy = (UIRect)base.CloneComponent();
        copy.rightAnchor = new AnchorPoint { relative = this.rightAnchor.relative, absolute = this.rightAnchor.absolute };
        return copy;
    }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public int depth;

    public override float alpha
    {
        get { return this.color.a; }
        set { this.color.a = value; }
    }

    /// <summary>Sizes the widget to its content; without art there is no content size to take.</summary>
    public virtual void MakePixelPerfect()
    {
    }
}

public class UILabel : UIWidget
{
    public string text = "";
    public int fontSize = 16;
}

public class UISprite : UIWidget
{
    public string spriteName;
    public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIPanel : UIRect
{
    public int depth;
    public int sortingOrder;
    public Vector2 clipOffset;
}
