// Stand-in for FairyGUI.Controller and FairyGUI.Transition (FairyGUI UI library). A controller has
// named pages and tells onChanged when its page changes; its display gears show an object on some
// pages only, and a child's controller may follow its page. A transition plays for its duration from
// the player loop and then calls its completion callback; it animates nothing.
using System;
using System.Collections.Generic;

namespace FairyGUI
{
    public delegate void PlayCompleteCallback();

    public delegate void TransitionHook();

    public class Controller : EventDispatcher
    {
        private readonly List<string> pages = new List<string>();
        private int _selectedIndex = -1;
        private int _previousIndex = -1;

        public string name;

        public GComponent parent { get; internal set; }

        public bool changing { get; private set; }

        public Controller(string name, IEnumerable<string> pageNames)
        {
            this.name = name;
            this.pages.AddRange(pageNames);
            if (this.pages.Count > 0)
            {
                this._selectedIndex = 0;
            }
        }

        public int pageCount => this.pages.Count;

        public EventListener onChanged => this.GetListener("onChanged");

        public int previsousIndex => this._previousIndex;

        public string previousPage => this._previousIndex < 0 ? null : this.pages[this._previousIndex];

        /// <summary>Setting another page tells onChanged; an index outside the pages throws.</summary>
        public int selectedIndex
        {
            get => this._selectedIndex;
            set
            {
                if (this._selectedIndex == value)
                {
                    return;
                }
                this.Select(value);
                this.changing = true;
                try
                {
                    this.onChanged.Call();
                }
                finally
                {
                    this.changing = false;
                }
            }
        }

        /// <summary>Changes the page without telling onChanged.</summary>
        public void SetSelectedIndex(int value)
        {
            if (this._selectedIndex != value)
            {
                this.Select(value);
            }
        }

        private void Select(int value)
        {
            if (value < -1 || value >= this.pages.Count)
            {
                throw new Exception("Invalid selected index");
            }
            this._previousIndex = this._selectedIndex;
            this._selectedIndex = value;
            foreach (KeyValuePair<GObject, int[]> gear in this.gears)
            {
                gear.Key.gearShown = Array.IndexOf(gear.Value, value) >= 0;
            }
            foreach (Controller follower in this.followers)
            {
                if (value < follower.pageCount)
                {
                    follower.selectedIndex = value;
                }
            }
        }

        private readonly Dictionary<GObject, int[]> gears = new Dictionary<GObject, int[]>();

        private readonly List<Controller> followers = new List<Controller>();

        /// <summary>A child's controller turned to this one's page with it (FairyGUI's change-page action to the same page).</summary>
        internal void AddFollower(Controller follower)
        {
            this.followers.Add(follower);
        }

        /// <summary>A display gear: the object is shown on these pages only (FairyGUI's GearDisplay).</summary>
        internal void AddDisplayGear(GObject obj, int[] pages)
        {
            this.gears[obj] = pages;
            obj.gearShown = Array.IndexOf(pages, this._selectedIndex) >= 0;
        }

        public string selectedPage
        {
            get => this._selectedIndex < 0 ? null : this.pages[this._selectedIndex];
            set => this.selectedIndex = Math.Max(0, this.pages.IndexOf(value));
        }

        public void SetSelectedPage(string value)
        {
            this.SetSelectedIndex(Math.Max(0, this.pages.IndexOf(value)));
        }

        public string GetPageName(int index)
        {
            return this.pages[index];
        }

        public bool HasPage(string aName)
        {
            return this.pages.Contains(aName);
        }
    }

    public class Transition : ITicker
    {
        private readonly Dictionary<string, object[]> values = new Dictionary<string, object[]>();
        private readonly Dictionary<string, float> labelDurations = new Dictionary<string, float>();
        private PlayCompleteCallback onComplete;
        private int times;
        private float delay;
        private float endTime;
        private float elapsed;
        private bool paused;

        public string name;

        /// <summary>How long one play takes, from the package description.</summary>
        public float duration;

        public float timeScale = 1;

        public bool ignoreEngineTimeScale;

        public GComponent owner { get; internal set; }

        public bool playing { get; private set; }

        public bool reversed { get; private set; }

        public bool autoPlay { get; private set; }

        public Transition(string name, float duration)
        {
            this.name = name;
            this.duration = duration;
        }

        public float totalDuration
        {
            get
            {
                float total = this.duration;
                foreach (float d in this.labelDurations.Values)
                {
                    total = Math.Max(total, d);
                }
                return total;
            }
        }

        public void Play()
        {
            this.Play(1, 0, 0, -1, null, false);
        }

        public void Play(PlayCompleteCallback onComplete)
        {
            this.Play(1, 0, 0, -1, onComplete, false);
        }

        public void Play(int times, float delay, PlayCompleteCallback onComplete)
        {
            this.Play(times, delay, 0, -1, onComplete, false);
        }

        public void Play(int times, float delay, float startTime, float endTime, PlayCompleteCallback onComplete)
        {
            this.Play(times, delay, startTime, endTime, onComplete, false);
        }

        public void PlayReverse()
        {
            this.Play(1, 0, 0, -1, null, true);
        }

        public void PlayReverse(PlayCompleteCallback onComplete)
        {
            this.Play(1, 0, 0, -1, onComplete, true);
        }

        public void PlayReverse(int times, float delay, PlayCompleteCallback onComplete)
        {
            this.Play(times, delay, 0, -1, onComplete, true);
        }

        /// <summary>Starts over: a play still running is completed first, with its callback.</summary>
        private void Play(int times, float delay, float startTime, float endTime, PlayCompleteCallback onComplete, bool reverse)
        {
            this.Stop(true, true);
            this.times = times == 0 ? 1 : times;
            this.delay = delay;
            this.elapsed = startTime;
            this.endTime = endTime < 0 ? this.totalDuration : endTime;
            this.onComplete = onComplete;
            this.reversed = reverse;
            this.paused = false;
            this.playing = true;
            Timers.Add(this);
        }

        public void Stop()
        {
            this.Stop(true, false);
        }

        public void Stop(bool setToComplete, bool processCallback)
        {
            if (!this.playing)
            {
                return;
            }
            // The setToComplete argument is ignored here, as nothing is animated; FairyGUI moves
            // the transition's items to their end values for it.
            this.playing = false;
            PlayCompleteCallback callback = this.onComplete;
            this.onComplete = null;
            if (processCallback)
            {
                callback?.Invoke();
            }
        }

        public void SetPaused(bool value)
        {
            this.paused = value;
        }

        public void ChangePlayTimes(int value)
        {
            this.times = value;
        }

        public void SetAutoPlay()
        {
            this.SetAutoPlay(true, -1, 0);
        }

        public void SetAutoPlay(bool value)
        {
            this.SetAutoPlay(value, -1, 0);
        }

        public void SetAutoPlay(bool value, int times)
        {
            this.SetAutoPlay(value, times, 0);
        }

        /// <summary>An auto-play transition plays on its own (here: at once).</summary>
        public void SetAutoPlay(bool value, int times, float delay)
        {
            this.autoPlay = value;
            if (value)
            {
                this.Play(times, delay, null);
            }
            else if (this.playing)
            {
                this.Stop();
            }
        }

        /// <summary>Sets the values of the item at the label (start or end points); kept, not animated.</summary>
        public void SetValue(string label, params object[] aParams)
        {
            this.values[label] = aParams;
        }

        public object[] GetValue(string label)
        {
            this.values.TryGetValue(label, out object[] value);
            return value;
        }

        public void SetDuration(string label, float value)
        {
            this.labelDurations[label] = value;
        }

        public float GetLabelTime(string label)
        {
            // Always 0 in this stub; FairyGUI gives the time at which the label sits in the
            // transition, or NaN for a label it does not have.
            return 0;
        }

        bool ITicker.Tick(float deltaTime, float unscaledDeltaTime)
        {
            if (!this.playing)
            {
                return false;
            }
            if (this.paused)
            {
                return true;
            }
            float dt = Timers.AfterDelay(ref this.delay, (this.ignoreEngineTimeScale ? unscaledDeltaTime : deltaTime) * this.timeScale);
            if (this.delay > 0)
            {
                return true;
            }
            this.elapsed += dt;
            if (this.elapsed < this.endTime)
            {
                return true;
            }
            if (this.times > 0)
            {
                --this.times;
            }
            if (this.times != 0)
            {
                this.elapsed = 0;
                return true;
            }
            this.Stop(true, true);
            return this.playing;
        }
    }
}
