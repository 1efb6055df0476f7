// Stand-in for DOTween (DG.Tweening), its sequences: tweens and callbacks placed on one timeline. The
// sequence plays them in time order; each nested tween takes its start value when the timeline
// reaches it, so tweens one after another on the same value follow on.
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        private readonly List<Item> items = new List<Item>();
        private float lastStart;

        internal Sequence()
        {
            DOTween.Add(this);
        }

        protected override float OnStartup()
        {
            return this.duration;
        }

        private void Place(float at, Tween tween, TweenCallback callback)
        {
            if (tween != null)
            {
                tween.owner = this;
                at += tween.delay;
            }
            this.items.Add(new Item { at = at, tween = tween, callback = callback });
            this.items.Sort((a, b) => a.at.CompareTo(b.at));
            this.lastStart = at;
            float end = at + (tween?.FullDuration ?? 0f);
            if (end > this.duration)
            {
                this.duration = end;
            }
        }

        internal void Append(Tween tween)
        {
            this.Place(this.duration, tween, null);
        }

        internal void Join(Tween tween)
        {
            this.Place(this.lastStart, tween, null);
        }

        internal void Insert(float atPosition, Tween tween)
        {
            this.Place(atPosition, tween, null);
        }

        internal void AppendInterval(float interval)
        {
            // Only the duration grows and lastStart is left alone. A Join after an interval
            // therefore starts with the item placed before it. DOTween's Join instead starts at
            // the last interval added.
            this.duration += interval;
        }

        internal void AppendCallback(TweenCallback callback)
        {
            this.Place(this.duration, null, callback);
        }

        internal override void ApplyAt(float t, float time)
        {
            foreach (Item item in this.items.ToArray())
            {
                if (item.at > time || item.done)
                {
                    continue;
                }
                if (item.tween == null)
                {
                    item.done = true;
                    Call(item.callback);
                    continue;
                }
                item.tween.GotoPosition(time - item.at);
                item.done = item.tween.completed;
            }
        }

        private sealed class Item
        {
            public float at;
            public Tween tween;
            public TweenCallback callback;
            public bool done;
        }
    }
}
