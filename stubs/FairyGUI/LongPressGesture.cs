// Stand-in for FairyGUI.LongPressGesture (FairyGUI UI library): a touch held on the host for
// `trigger` seconds tells onAction, then again every `interval` seconds unless `once`; lifting the
// touch ends it.
namespace FairyGUI
{
    /// <summary>
    /// holdRangeRadius is never read here, so moving the touch does not cancel the press as it does
    /// in FairyGUI, and Enable(false) only stops the current press and keeps the touch listeners,
    /// which FairyGUI removes.
    /// </summary>
    public class LongPressGesture : EventDispatcher, ITicker
    {
        private float held;
        private bool pressing;
        private bool fired;

        public GObject host { get; private set; }

        public float trigger = 1.5f;

        public float interval = 1f;

        public bool once;

        public int holdRangeRadius = 50;

        public LongPressGesture(GObject host)
        {
            this.host = host;
            host.onTouchBegin.Add(this.TouchBegin);
            host.onTouchEnd.Add(this.TouchEnd);
        }

        public EventListener onBegin => this.GetListener("onLongPressBegin");

        public EventListener onAction => this.GetListener("onLongPressAction");

        public EventListener onEnd => this.GetListener("onLongPressEnd");

        public void Enable(bool value)
        {
            if (!value)
            {
                this.pressing = false;
            }
        }

        public void Dispose()
        {
            this.pressing = false;
            this.host.onTouchBegin.Remove(this.TouchBegin);
            this.host.onTouchEnd.Remove(this.TouchEnd);
            this.host = null;
        }

        private void TouchBegin()
        {
            this.pressing = true;
            this.fired = false;
            this.held = 0;
            Timers.Add(this);
        }

        private void TouchEnd()
        {
            if (this.pressing && this.fired)
            {
                this.onEnd.Call();
            }
            this.pressing = false;
        }

        bool ITicker.Tick(float deltaTime, float unscaledDeltaTime)
        {
            if (!this.pressing)
            {
                return false;
            }
            this.held += unscaledDeltaTime;
            if (!this.fired)
            {
                if (this.held < this.trigger)
                {
                    return true;
                }
                this.fired = true;
                this.held = 0;
                this.onBegin.Call();
                this.onAction.Call();
                return this.pressing && !this.once;
            }
            if (this.held >= this.interval)
            {
                this.held = 0;
                this.onAction.Call();
            }
            return this.pressing;
        }
    }
}
