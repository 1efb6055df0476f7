// Stand-in for NGUI's tweens (global namespace): a UITweener runs in Update while enabled, as NGUI's
// does: after its delay its factor goes from 0 to 1 (or back) in duration seconds, of game time or,
// with ignoreTimeScale, of real time; a Once tween then disables itself and calls its onFinished
// delegates. A tween whose from and to nobody set takes the current value for both when it wakes (as
// the editor sets them), so it changes nothing.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each Update moves the factor by delta divided by duration; Loop wraps the factor back into 0 to
/// 1, and PingPong reflects it and turns it around. OnUpdate receives the factor unchanged, as a
/// straight line from 0 to 1. NGUI's UITweener first shapes the factor with the tween's easing
/// method and animation curve. So tweens that NGUI would ease move at an even pace here, and curves
/// that overshoot do not overshoot.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once = 0,
        Loop = 1,
        PingPong = 2,
    }

    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    /// <summary>Whether from and to hold values: set when the code assigns either, or on waking.</summary>
    protected bool valuesSet;
    private bool started;
    private float startTime;
    private float factor;
    private float direction = 1f;

    /// <summary>Sets the tweened value at a factor from 0 (from) to 1 (to).</summary>
    protected abstract void OnUpdate(float factor);

    /// <summary>Sets from and to to the current value.</summary>
    protected abstract void TakeCurrent();

    protected virtual void Awake()
    {
        if (!this.valuesSet)
        {
            this.valuesSet = true;
            this.TakeCurrent();
        }
    }

    internal override Component CloneComponent()
    {
        UITweener copy = (UITweener)base.CloneComponent();
        copy.onFinished = new List<EventDelegate>(this.onFinished);
        return copy;
    }

    private void Update()
    {
        float delta = this.ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        float now = this.ignoreTimeScale ? Time.unscaledTime : Time.time;
        if (!this.started)
        {
            delta = 0f;
            this.started = true;
            this.startTime = now + this.delay;
        }
        if (now < this.startTime)
        {
            return;
        }
        this.factor += (this.duration > 0f ? delta / this.duration : 1f) * this.direction;
        if (this.style == Style.Loop && this.factor > 1f)
        {
            this.factor -= Mathf.Floor(this.factor);
        }
        else if (this.style == Style.PingPong && (this.factor > 1f || this.factor < 0f))
        {
            this.factor = this.factor > 1f ? 2f - this.factor : -this.factor;
            this.direction = -this.direction;
        }
        if (this.style == Style.Once && (this.duration == 0f || this.factor > 1f || this.factor < 0f))
        {
            this.factor = Mathf.Clamp01(this.factor);
            this.OnUpdate(this.factor);
            this.enabled = false;
            EventDelegate.Execute(this.onFinished);
            return;
        }
        this.OnUpdate(this.factor);
    }

    public void PlayForward()
    {
        this.Play(true);
    }

    public void PlayReverse()
    {
        this.Play(false);
    }

    /// <summary>Plays from where the tween is, toward to (forward) or from.</summary>
    public void Play(bool forward)
    {
        this.direction = forward ? 1f : -1f;
        if (!this.enabled)
        {
            this.enabled = true;
            this.started = false;
        }
        this.Update();
    }

    /// <summary>Back to the start of the way it plays (factor 0 forward, 1 in reverse); waits its delay again.</summary>
    public void ResetToBeginning()
    {
        this.started = false;
        this.factor = this.direction < 0f ? 1f : 0f;
        this.OnUpdate(this.factor);
    }

    public void AddOnFinished(EventDelegate.Callback callback)
    {
        EventDelegate.Add(this.onFinished, callback);
    }

    public void SetOnFinished(EventDelegate.Callback callback)
    {
        this.onFinished.Clear();
        EventDelegate.Add(this.onFinished, callback);
    }
}

public class TweenAlpha : UITweener
{
    private float fromValue = 1f;
    private float toValue = 1f;

    public float from
    {
        get { return this.fromValue; }
        set { this.fromValue = value; this.valuesSet = true; }
    }

    public float to
    {
        get { return this.toValue; }
        set { this.toValue = value; this.valuesSet = true; }
    }

    protected override void TakeCurrent()
    {
        UIRect rect = this.GetComponent<UIRect>();
        this.fromValue = this.toValue = rect != null ? rect.alpha : 1f;
    }

    protected override void OnUpdate(float factor)
    {
        UIRect rect = this.GetComponent<UIRect>();
        if (rect != null)
        {
            rect.alpha = Mathf.Lerp(this.from, this.to, factor);
        }
    }
}

public class TweenPosition : UITweener
{
    private Vector3 fromValue;
    private Vector3 toValue;

    public Vector3 from
    {
        get { return this.fromValue; }
        set { this.fromValue = value; this.valuesSet = true; }
    }

    public Vector3 to
    {
        get { return this.toValue; }
        set { this.toValue = value; this.valuesSet = true; }
    }

    protected override void TakeCurrent()
    {
        this.fromValue = this.toValue = this.transform.localPosition;
    }

    protected override void OnUpdate(float factor)
    {
        this.transform.localPosition = this.from * (1f - factor) + this.to * factor;
    }
}

public class TweenRotation : UITweener
{
    private Vector3 fromValue;
    private Vector3 toValue;

    public Vector3 from
    {
        get { return this.fromValue; }
        set { this.fromValue = value; this.valuesSet = true; }
    }

    public Vector3 to
    {
        get { return this.toValue; }
        set { this.toValue = value; this.valuesSet = true; }
    }

    protected override void TakeCurrent()
    {
        this.fromValue = this.toValue = this.transform.localEulerAngles;
    }

    protected override void OnUpdate(float factor)
    {
        this.transform.localRotation = Quaternion.Euler(
            Mathf.Lerp(this.from.x, this.to.x, factor), Mathf.Lerp(this.from.y, this.to.y, factor), Mathf.Lerp(this.from.z, this.to.z, factor));
    }
}

public class TweenScale : UITweener
{
    private Vector3 fromValue = Vector3.one;
    private Vector3 toValue = Vector3.one;

    public Vector3 from
    {
        get { return this.fromValue; }
        set { this.fromValue = value; this.valuesSet = true; }
    }

    public Vector3 to
    {
        get { return this.toValue; }
        set { this.toValue = value; this.valuesSet = true; }
    }

    protected override void TakeCurrent()
    {
        this.fromValue = this.toValue = this.transform.localScale;
    }

    protected override void OnUpdate(float factor)
    {
        this.transform.localScale = this.from * (1f - factor) + this.to * factor;
    }
}

public class TweenFill : UITweener
{
    private float fromValue = 1f;
    private float toValue = 1f;

    public float from
    {
        get { return this.fromValue; }
        set { this.fromValue = value; this.valuesSet = true; }
    }

    public float to
    {
        get { return this.toValue; }
        set { this.toValue = value; this.valuesSet = true; }
    }

    protected override void TakeCurrent()
    {
        UISprite sprite = this.GetComponent<UISprite>();
        this.fromValue = this.toValue = sprite != null ? sprite.fillAmount : 1f;
    }

    protected override void OnUpdate(float factor)
    {
        UISprite sprite = this.GetComponent<UISprite>();
        if (sprite != null)
        {
            sprite.fillAmount = Mathf.Lerp(this.from, this.to, factor);
        }
    }
}
