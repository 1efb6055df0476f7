// Stand-in for the Spine runtime (Spine): animation state by tracks, advanced by SkeletonAnimation
// from the frame loop. An entry's time runs from AnimationStart to AnimationEnd (looping or not);
// Event fires as the time passes each event of the animation, and Complete each time the end is
// reached. The skeleton data is art and absent: an animation lasts Animation.DefaultDuration seconds
// and has no events, but those the placeholder data Res/SpineAnimations.txt describes (a line each:
// its name, length and the times of its events, which the code's flows wait for).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Spine
{
    public class EventData
    {
        public EventData(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        public string String { get; set; }
    }

    public class Event
    {
        public Event(float time, EventData data)
        {
            this.Time = time;
            this.Data = data;
            this.String = data.String;
        }

        public EventData Data { get; }

        public float Time { get; }

        public string String { get; set; }
    }

    public class Animation
    {
        /// <summary>The length of an animation that no skeleton data describes.</summary>
        public const float DefaultDuration = 1f;

        /// <summary>The events keyed in the animation: the skeleton data would give them.</summary>
        internal readonly List<Event> events = new List<Event>();

        public Animation(string name, float duration)
        {
            this.Name = name;
            this.Duration = duration;
        }

        public string Name { get; }

        public float Duration { get; set; }

        /// <summary>The animations of the placeholder skeleton data, by name.</summary>
        private static Dictionary<string, (float Duration, List<Event> Events)> described;

        /// <summary>The animation of that name: as the placeholder data describes it, else of the default length.</summary>
        internal static Animation Named(string name)
        {
            if (described == null)
            {
                described = new Dictionary<string, (float, List<Event>)>();
                string path = Path.Combine(UnityEngine.Application.dataPath, "SpineAnimations.txt");
                foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
                {
                    if (line.Trim().Length > 0)
                    {
                        using (JsonDocument row = JsonDocument.Parse(line))
                        {
                            List<Event> events = new List<Event>();
                            foreach (JsonProperty e in row.RootElement.GetProperty("events").EnumerateObject())
                            {
                                events.Add(new Event((float)e.Value.GetDouble(), new EventData(e.Name)));
                            }
                            described[row.RootElement.GetProperty("name").GetString()] = ((float)row.RootElement.GetProperty("duration").GetDouble(), events);
                        }
                    }
                }
            }
            if (!described.TryGetValue(name, out (float Duration, List<Event> Events) data))
            {
                return new Animation(name, DefaultDuration);
            }
            Animation animation = new Animation(name, data.Duration);
            animation.events.AddRange(data.Events);
            return animation;
        }
    }

    public class TrackEntry
    {
        internal bool started;
        internal bool completedOnce;

        internal TrackEntry(int trackIndex, Animation animation, bool loop)
        {
            this.TrackIndex = trackIndex;
            this.Animation = animation;
            this.Loop = loop;
            this.AnimationEnd = animation.Duration;
        }

        internal int TrackIndex { get; }

        internal bool Loop { get; }

        /// <summary>Seconds since the entry started, times the state's time scale.</summary>
        internal float TrackTime { get; set; }

        public Animation Animation { get; }

        public float AnimationStart { get; set; }

        public float AnimationEnd { get; set; }

        public override string ToString()
        {
            return this.Animation.Name;
        }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        private readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public event TrackEntryDelegate Complete;

        public event TrackEntryEventDelegate Event;

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < this.tracks.Count ? this.tracks[trackIndex] : null;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return this.SetAnimation(trackIndex, Animation.Named(animationName), loop);
        }

        private TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            while (this.tracks.Count <= trackIndex)
            {
                this.tracks.Add(null);
            }
            TrackEntry entry = new TrackEntry(trackIndex, animation, loop);
            this.tracks[trackIndex] = entry;
            return entry;
        }

        /// <summary>An animation with nothing in it: the track holds the setup pose.</summary>
        public TrackEntry SetEmptyAnimation(int trackIndex, float mixDuration)
        {
            return this.SetAnimation(trackIndex, new Animation("<empty>", 0f), false);
        }

        /// <summary>Advances every track by delta seconds.</summary>
        public void Update(float delta)
        {
            foreach (TrackEntry entry in this.tracks.ToArray())
            {
                if (entry != null)
                {
                    float from = entry.TrackTime;
                    entry.TrackTime += delta;
                    this.Advance(entry, from, entry.TrackTime);
                }
            }
        }

        /// <summary>Fires the events passed between two track times, and Complete at each end reached.</summary>
        private void Advance(TrackEntry entry, float from, float to)
        {
            bool first = !entry.started;
            entry.started = true;
            float length = entry.AnimationEnd - entry.AnimationStart;
            if (length <= 0f)
            {
                this.Completed(entry);
                return;
            }
            int lastLoop = entry.Loop ? (int)Math.Floor(to / length) : 0;
            for (int loop = (int)Math.Floor(from / length); loop <= lastLoop; ++loop)
            {
                float loopStart = loop * length;
                foreach (Event e in entry.Animation.events.ToArray())
                {
                    float at = loopStart + e.Time - entry.AnimationStart;
                    bool passed = (at > from || (first && at == from)) && at <= to;
                    if (passed && e.Time >= entry.AnimationStart && e.Time <= entry.AnimationEnd && this.GetCurrent(entry.TrackIndex) == entry)
                    {
                        this.Event?.Invoke(entry, e);
                    }
                }
                float loopEnd = loopStart + length;
                if (loopEnd <= to && loopEnd > from && this.GetCurrent(entry.TrackIndex) == entry)
                {
                    this.Completed(entry);
                }
            }
        }

        private void Completed(TrackEntry entry)
        {
            if (entry.Loop || !entry.completedOnce)
            {
                entry.completedOnce = true;
                this.Complete?.Invoke(entry);
            }
        }
    }
}
