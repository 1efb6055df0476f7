// Stand-in for 2D Toolkit's sprite animator (global namespace): plays a clip frame by frame in Update
// at its frames per second, fires AnimationEventTriggered on frames that carry an event, and, at the
// end of the clip, stops and fires AnimationCompleted. The animation libraries are art and absent:
// every clip plays once, DefaultFrameCount frames at 30 fps, with no frame events.
using System;
using UnityEngine;

public class tk2dSpriteAnimationFrame
{
    internal bool triggerEvent;
    public float eventFloat;
}

public class tk2dSpriteAnimationClip
{
    public const int DefaultFrameCount = 30;

    public string name;
    public tk2dSpriteAnimationFrame[] frames;
    internal float fps = 30f;

    public tk2dSpriteAnimationClip(string name)
    {
        this.name = name;
        this.frames = new tk2dSpriteAnimationFrame[DefaultFrameCount];
        for (int i = 0; i < this.frames.Length; ++i)
        {
            this.frames[i] = new tk2dSpriteAnimationFrame();
        }
    }

    public tk2dSpriteAnimationFrame GetFrame(int frame)
    {
        return this.frames[frame];
    }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;

    private tk2dSpriteAnimationClip defaultClip;
    private bool playing;
    private bool paused;
    private float clipTime;
    private int frame;

    public tk2dSpriteAnimationClip CurrentClip { get; private set; }

    /// <summary>The frames a second the current clip plays at.</summary>
    public float ClipFps { get; set; }

    public int CurrentFrame => this.frame;

    private tk2dSpriteAnimationClip DefaultClip => this.defaultClip ?? (this.defaultClip = new tk2dSpriteAnimationClip(this.name));

    internal override Component CloneComponent()
    {
        tk2dSpriteAnimator copy = (tk2dSpriteAnimator)base.CloneComponent();
        copy.defaultClip = null;
        copy.CurrentClip = null;
        copy.playing = false;
        return copy;
    }

    /// <summary>Plays the current clip (or the default one) from its start.</summary>
    public void Play()
    {
        this.Begin(this.CurrentClip ?? this.DefaultClip, 0);
    }

    /// <summary>Plays the named clip from its start.</summary>
    public void Play(string name)
    {
        this.Begin(this.CurrentClip != null && this.CurrentClip.name == name ? this.CurrentClip : new tk2dSpriteAnimationClip(name), 0);
    }

    /// <summary>Plays the current clip (or the default one) from the given frame.</summary>
    public void PlayFromFrame(int frame)
    {
        this.Begin(this.CurrentClip ?? this.DefaultClip, frame);
    }

    private void Begin(tk2dSpriteAnimationClip clip, int fromFrame)
    {
        this.CurrentClip = clip;
        this.ClipFps = clip.fps;
        this.playing = true;
        this.paused = false;
        this.SetFrame(fromFrame);
    }

    public void SetFrame(int currFrame)
    {
        tk2dSpriteAnimationClip clip = this.CurrentClip ?? this.DefaultClip;
        this.frame = Mathf.Clamp(currFrame, 0, clip.frames.Length - 1);
        this.clipTime = this.frame;
    }

    public void Stop()
    {
        this.playing = false;
    }

    public void StopAndResetFrame()
    {
        this.playing = false;
        this.frame = 0;
        this.clipTime = 0f;
    }

    public void Pause()
    {
        this.paused = true;
    }

    public void Resume()
    {
        this.paused = false;
    }

    private void Update()
    {
        tk2dSpriteAnimationClip clip = this.CurrentClip;
        if (!this.playing || this.paused || clip == null)
        {
            return;
        }
        this.clipTime += Time.deltaTime * this.ClipFps;
        int last = clip.frames.Length - 1;
        int to = (int)this.clipTime;
        for (int next = this.frame + 1; next <= to; ++next)
        {
            if (next > last)
            {
                this.frame = last;
                this.playing = false;
                this.AnimationCompleted?.Invoke(this, clip);
                return;
            }
            this.frame = next;
            if (clip.frames[this.frame].triggerEvent)
            {
                this.AnimationEventTriggered?.Invoke(this, clip, this.frame);
            }
            if (!this.playing || this.CurrentClip != clip)
            {
                return;
            }
        }
    }
}
