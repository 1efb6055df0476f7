// Stand-ins for 2D Toolkit's sprites (global namespace): color and sorting order as plain state,
// nothing drawn. tk2dSpriteAlpha and tk2dSpriteTweenColor fade a sprite's alpha and color over
// their time, in Update.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    public Color color = Color.white;

    public int SortingOrder { get; set; }
}

public class tk2dSprite : tk2dBaseSprite
{
}

/// <summary>Fades the sprite on its object from opaque to clear in time seconds; Reset makes it opaque again.</summary>
public class tk2dSpriteAlpha : MonoBehaviour
{
    public float time = 1f;
    private float elapsed = -1f;

    public void Play()
    {
        this.elapsed = 0f;
        this.SetAlpha(1f);
    }

    public void Reset()
    {
        this.elapsed = -1f;
        this.SetAlpha(1f);
    }

    private void SetAlpha(float alpha)
    {
        tk2dBaseSprite sprite = this.GetComponent<tk2dBaseSprite>();
        if (sprite != null)
        {
            sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, alpha);
        }
    }

    private void Update()
    {
        if (this.elapsed < 0f)
        {
            return;
        }
        this.elapsed += Time.deltaTime;
        float t = this.time > 0f ? Mathf.Clamp01(this.elapsed / this.time) : 1f;
        this.SetAlpha(1f - t);
        if (t >= 1f)
        {
            this.elapsed = -1f;
        }
    }
}

/// <summary>Turns the sprite on its object from startColor to endColor in time seconds.</summary>
public class tk2dSpriteTweenColor : MonoBehaviour
{
    public Color startColor = Color.white;
    public Color endColor = Color.white;
    public float time = 1f;
    private float elapsed = -1f;

    public void Play()
    {
        this.elapsed = 0f;
        this.Apply(0f);
    }

    private void Apply(float t)
    {
        tk2dBaseSprite sprite = this.GetComponent<tk2dBaseSprite>();
        if (sprite != null)
        {
            sprite.color = Color.Lerp(this.startColor, this.endColor, t);
        }
    }

    private void Update()
    {
        if (this.elapsed < 0f)
        {
            return;
        }
        this.elapsed += Time.deltaTime;
        float t = this.time > 0f ? Mathf.Clamp01(this.elapsed / this.time) : 1f;
        this.Apply(t);
        if (t >= 1f)
        {
            this.elapsed = -1f;
        }
    }
}
