// Stand-in for FairyGUI.GRoot, Window, Stage and StageCamera (FairyGUI UI library): the root of the
// UI tree, sized to the screen by the content scale factor, with windows and popups as its children.
// Stage's engine object ticks tweens, transitions and gestures from the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class UIContentScaler
    {
        public enum ScreenMatchMode
        {
            MatchWidthOrHeight,
            MatchWidth,
            MatchHeight,
        }
    }

    public class GRoot : GComponent
    {
        private static GRoot _inst;
        private readonly List<GObject> popups = new List<GObject>();

        public static GRoot inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new GRoot();
                    _inst.name = "GRoot";
                    _inst.SetSize(Screen.width, Screen.height);
                    Stage.inst.Touch();
                }
                return _inst;
            }
        }

        public static float contentScaleFactor { get; private set; } = 1;

        public bool soundEnabled { get; private set; } = true;

        public void SetContentScaleFactor(int designResolutionX, int designResolutionY, UIContentScaler.ScreenMatchMode screenMatchMode)
        {
            float sx = (float)Screen.width / designResolutionX;
            float sy = (float)Screen.height / designResolutionY;
            switch (screenMatchMode)
            {
                case UIContentScaler.ScreenMatchMode.MatchWidth:
                    contentScaleFactor = sx;
                    break;
                case UIContentScaler.ScreenMatchMode.MatchHeight:
                    contentScaleFactor = sy;
                    break;
                default:
                    contentScaleFactor = Math.Min(sx, sy);
                    break;
            }
            this.SetScale(contentScaleFactor, contentScaleFactor);
            this.SetSize((float)Math.Ceiling(Screen.width / contentScaleFactor), (float)Math.Ceiling(Screen.height / contentScaleFactor));
        }

        public void ShowWindow(Window win)
        {
            this.AddChild(win);
            win.Showing();
        }

        public void HideWindow(Window win)
        {
            win.Hide();
        }

        public void HideWindowImmediately(Window win)
        {
            this.HideWindowImmediately(win, false);
        }

        public void HideWindowImmediately(Window win, bool dispose)
        {
            if (win.parent == this)
            {
                this.RemoveChild(win, dispose);
                win.Hidden();
            }
            else if (dispose)
            {
                win.Dispose();
            }
        }

        public void CloseAllWindows()
        {
            foreach (GObject child in this.GetChildren())
            {
                if (child is Window win)
                {
                    this.HideWindowImmediately(win);
                }
            }
        }

        public void ShowPopup(GObject popup)
        {
            this.ShowPopup(popup, null);
        }

        public void ShowPopup(GObject popup, GObject target)
        {
            if (!this.popups.Contains(popup))
            {
                this.popups.Add(popup);
            }
            this.AddChild(popup);
            if (popup is Window win)
            {
                win.Showing();
            }
            // Places the popup at the target's bottom-left only. FairyGUI's ShowPopup also moves
            // the popup above or to the left of the target when it would run off the root. It also
            // closes popups on a touch outside them, which this stub never does.
            if (target != null)
            {
                Vector2 pos = target.LocalToGlobal(new Vector2(0, target.height));
                popup.xy = this.GlobalToLocal(pos);
            }
        }

        public void HidePopup()
        {
            foreach (GObject popup in this.popups.ToArray())
            {
                this.HidePopup(popup);
            }
        }

        public void HidePopup(GObject popup)
        {
            if (!this.popups.Remove(popup))
            {
                return;
            }
            if (popup is Window win)
            {
                this.HideWindowImmediately(win);
            }
            else if (popup.parent == this)
            {
                this.RemoveChild(popup);
            }
        }

        public bool hasAnyPopup => this.popups.Count > 0;

        public void EnableSound()
        {
            this.soundEnabled = true;
        }

        public void DisableSound()
        {
            this.soundEnabled = false;
        }
    }

    /// <summary>A component shown on GRoot with its content pane inside.</summary>
    public class Window : GComponent
    {
        private GComponent _contentPane;

        /// <summary>
        /// Stored only. In FairyGUI, a modal window gets GRoot's modal layer behind it, which
        /// blocks touches to what lies under it.
        /// </summary>
        public bool modal;

        public GComponent contentPane
        {
            get => this._contentPane;
            set
            {
                if (this._contentPane == value)
                {
                    return;
                }
                if (this._contentPane != null)
                {
                    this.RemoveChild(this._contentPane);
                }
                this._contentPane = value;
                if (value != null)
                {
                    this.AddChild(value);
                    this.SetSize(value.width, value.height);
                }
            }
        }

        public bool isShowing => this.parent != null;

        public bool isTop => this.parent != null && this.parent.GetChildIndex(this) == this.parent.numChildren - 1;

        public void Show()
        {
            GRoot.inst.ShowWindow(this);
        }

        public void ShowOn(GRoot root)
        {
            root.ShowWindow(this);
        }

        public void Hide()
        {
            if (this.isShowing)
            {
                this.DoHideAnimation();
            }
        }

        public void HideImmediately()
        {
            GRoot.inst.HideWindowImmediately(this);
        }

        protected virtual void DoHideAnimation()
        {
            this.HideImmediately();
        }

        internal void Showing()
        {
            this.OnShown();
        }

        internal void Hidden()
        {
            this.OnHide();
        }

        protected virtual void OnShown()
        {
        }

        protected virtual void OnHide()
        {
        }

        public override void Dispose()
        {
            if (this.parent != null)
            {
                this.HideImmediately();
            }
            base.Dispose();
        }
    }

    public class Stage : GComponent
    {
        private static Stage _inst;

        private GameObject engine;

        public static Stage inst => _inst ?? (_inst = new Stage());

        /// <summary>
        /// Always false in this stub. FairyGUI's is true while the pointer or a touch is over a UI
        /// object.
        /// </summary>
        public static bool isTouchOnUI => false;

        /// <summary>The stage has no screen of its own; this is the last touch the terminal made.</summary>
        public Vector2 touchPosition { get; internal set; }

        /// <summary>
        /// Always 0 here. FairyGUI's counts the touches now down.
        /// </summary>
        public int touchCount => 0;

        /// <summary>Makes sure the engine object that ticks the UI is in the player loop.</summary>
        internal void Touch()
        {
            if (this.engine == null)
            {
                this.engine = new GameObject("Stage");
                UnityEngine.Object.DontDestroyOnLoad(this.engine);
                this.engine.AddComponent<StageEngine>();
            }
        }

        /// <summary>Set by CancelClick: the touch now held raises no click when it ends (the terminal's hold reads it).</summary>
        internal bool clickCancelled;

        /// <summary>The touch held (there is one, id 0) raises no click when it ends.</summary>
        public void CancelClick(int touchId)
        {
            this.clickCancelled = true;
        }
    }

    /// <summary>The MonoBehaviour that runs the UI's timers each frame.</summary>
    public class StageEngine : MonoBehaviour
    {
        private void Update()
        {
            Timers.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }
    }

    /// <summary>Something that runs every frame while it returns true.</summary>
    internal interface ITicker
    {
        bool Tick(float deltaTime, float unscaledDeltaTime);
    }

    /// <summary>What runs every frame: tweens, transitions, movie clips and gestures.</summary>
    internal static class Timers
    {
        private static readonly List<ITicker> tickers = new List<ITicker>();

        internal static void Add(ITicker ticker)
        {
            Stage.inst.Touch();
            if (!tickers.Contains(ticker))
            {
                tickers.Add(ticker);
            }
        }

        /// <summary>Takes the frame time off a delay; returns what is left of the frame after it.</summary>
        internal static float AfterDelay(ref float delay, float dt)
        {
            if (delay <= 0)
            {
                return dt;
            }
            delay -= dt;
            if (delay > 0)
            {
                return 0;
            }
            dt = -delay;
            delay = 0;
            return dt;
        }

        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            foreach (ITicker ticker in tickers.ToArray())
            {
                if (!ticker.Tick(deltaTime, unscaledDeltaTime))
                {
                    tickers.Remove(ticker);
                }
            }
        }
    }

    public class StageCamera : MonoBehaviour
    {
        private static Camera _main;

        public static Camera main
        {
            get
            {
                if (_main == null)
                {
                    // A plain default camera here. FairyGUI's stage camera is set up as an
                    // orthographic camera for drawing the UI.
                    _main = new GameObject("Stage Camera").AddComponent<Camera>();
                    UnityEngine.Object.DontDestroyOnLoad(_main.gameObject);
                }
                return _main;
            }
        }
    }
}
