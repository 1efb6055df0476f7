// Stand-ins for NGUI's EventDelegate, UIPlayTween, UIEventListener and NGUITools (global namespace).
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback callback;

    internal bool oneShot;

    public EventDelegate(Callback call)
    {
        this.callback = call;
    }

    public void Execute()
    {
        this.callback?.Invoke();
    }

    public static void Add(List<EventDelegate> list, Callback callback)
    {
        list.Add(new EventDelegate(callback));
    }

    /// <summary>Calls each delegate of the list in order; one-shot ones are then removed.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate del in list.ToArray())
        {
            if (del.oneShot)
            {
                list.Remove(del);
            }
            del.Execute();
        }
    }
}

/// <summary>Plays the tweens on its object; calls onFinished when all have finished.</summary>
public class UIPlayTween : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    public void Play()
    {
        this.Play(true);
    }

    public void Play(bool forward)
    {
        UITweener[] tweens = this.GetComponents<UITweener>();
        int running = tweens.Length;
        if (running == 0)
        {
            EventDelegate.Execute(this.onFinished);
            return;
        }
        foreach (UITweener tween in tweens)
        {
            EventDelegate done = new EventDelegate(() =>
            {
                if (--running == 0)
                {
                    EventDelegate.Execute(this.onFinished);
                }
            }) { oneShot = true };
            tween.onFinished.Add(done);
            tween.Play(forward);
        }
    }
}

/// <summary>Touch events of an object; the player has no touch screen, so none are raised.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}

public static class NGUITools
{
    /// <summary>A copy of prefab under parent, at the parent's origin with unit scale, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab, parent.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.layer = parent.layer;
        return go;
    }
}
