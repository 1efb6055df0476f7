// Stand-in for FairyGUI's controls (FairyGUI UI library): buttons, labels, text fields, images,
// graphs, groups, loaders, movie clips and progress bars. They keep plain state; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public enum ButtonMode
    {
        Common,
        Check,
        Radio,
    }

    public enum FillType
    {
        None,
        Scale,
        ScaleMatchHeight,
        ScaleMatchWidth,
        ScaleFree,
        ScaleNoBorder,
    }

    public enum AlignType
    {
        Left,
        Center,
        Right,
    }

    public enum VertAlignType
    {
        Top,
        Middle,
        Bottom,
    }

    public enum AutoSizeType
    {
        None,
        Both,
        Height,
        Shrink,
    }

    public enum RelationType
    {
        Height,
    }

    public enum ProgressTitleType
    {
        Percent,
        ValueAndMax,
        Value,
        Max,
    }

    public class GButton : GComponent
    {
        private bool _selected;

        public ButtonMode mode;

        public string title;

        public bool changeStateOnClick = true;

        /// <summary>The parent's controller a click turns to relatedPage (FairyGUI's related controller); a check button turns it back to page 0 from there.</summary>
        public Controller relatedController;

        public int relatedPage;

        public Color titleColor = Color.black;

        public GButton()
        {
            this.onClick.Add(this.Clicked);
        }

        public override string text { get => this.title; set => this.title = value; }

        public override string icon { get; set; }

        /// <summary>Kept whatever the mode: the placeholder packages cannot always tell a button's mode.</summary>
        public bool selected
        {
            get => this._selected;
            set => this._selected = value;
        }

        public EventListener onChanged => this.GetListener("onChanged");

        /// <summary>
        /// A check button flips, a radio button turns on; either tells onChanged. The radio buttons related to one
        /// controller are a group (tabs): one turned on turns the others off, and one whose page the controller has left is off.
        /// </summary>
        private void Clicked()
        {
            if (this.relatedController != null)
            {
                if (this.mode == ButtonMode.Radio && this.relatedController.selectedIndex != this.relatedPage)
                {
                    this._selected = false;
                }
                this.relatedController.selectedIndex = this.mode == ButtonMode.Check && this.relatedController.selectedIndex == this.relatedPage ? 0 : this.relatedPage;
            }
            if (!this.changeStateOnClick || this.mode == ButtonMode.Common || (this.mode == ButtonMode.Radio && this._selected))
            {
                return;
            }
            this._selected = this.mode == ButtonMode.Radio || !this._selected;
            for (int i = 0; this.mode == ButtonMode.Radio && this.relatedController != null && i < this.parent.numChildren; i++)
            {
                if (this.parent.GetChildAt(i) is GButton other && other != this && other.relatedController == this.relatedController)
                {
                    other._selected = false;
                }
            }
            this.onChanged.Call();
        }

        public void FireClick(bool downEffect)
        {
            this.FireClick(downEffect, false);
        }

        /// <summary>
        /// downEffect is ignored here, where FairyGUI briefly shows the pressed look. With
        /// clickCall the click bubbles to onClick at once; without it, nothing happens.
        /// </summary>
        public void FireClick(bool downEffect, bool clickCall)
        {
            if (clickCall)
            {
                this.onClick.BubbleCall();
            }
        }
    }

    public class GLabel : GComponent
    {
        public string title;

        public Color titleColor = Color.black;

        public override string text { get => this.title; set => this.title = value; }

        public override string icon { get; set; }
    }

    public class GTextField : GObject
    {
        protected string _text = string.Empty;

        public Color color = Color.black;

        public int fontSize = 12;

        public AlignType align;

        public VertAlignType verticalAlign;

        public AutoSizeType autoSize = AutoSizeType.Both;

        public bool UBBEnabled;

        public bool singleLine;

        /// <summary>A field that sizes its height (autoSize Height) takes its text's height, its width kept.</summary>
        public override string text
        {
            get => this._text;
            set
            {
                this._text = value ?? string.Empty;
                if (this.autoSize == AutoSizeType.Height)
                {
                    this.height = this.textHeight;
                }
            }
        }

        /// <summary>
        /// This is an estimate, unlike FairyGUI, which measures the laid-out glyphs: each character
        /// counts as 0.6 of fontSize, so 10 characters at size 12 give 72. In a 50-wide field
        /// sizing its height, textHeight is then ceil(72/50) = 2 lines, which is 24.
        /// </summary>
        public float textWidth => this._text.Length * this.fontSize * 0.6f;

        /// <summary>One line of fontSize for each width of text; a field that sizes its width keeps one line.</summary>
        public float textHeight => this.autoSize == AutoSizeType.Height ? Math.Max(1, (float)Math.Ceiling(this.textWidth / Math.Max(1, this.width))) * this.fontSize : this.fontSize;

        /// <summary>
        /// Replaces "{name}" in the current text at once and takes no default form. FairyGUI
        /// instead keeps the variable until FlushVars applies it to the template.
        /// </summary>
        public void SetVar(string name, string value)
        {
            this._text = this._text.Replace("{" + name + "}", value);
        }
    }

    public class GRichTextField : GTextField
    {
        public RichTextField richTextField { get; } = new RichTextField();

        public override string text
        {
            get => base.text;
            set
            {
                base.text = value;
                this.richTextField.Parse(this._text);
            }
        }
    }

    public class GTextInput : GTextField
    {
        public string promptText;

        public int maxLength;

        public bool editable = true;

        public bool displayAsPassword;

        public string restrict;

        public int keyboardType;

        public EventListener onChanged => this.GetListener("onChanged");

        public EventListener onSubmit => this.GetListener("onSubmit");

        /// <summary>Puts the value in as if typed: the text changes and onChanged is told.</summary>
        public void ReplaceSelection(string value)
        {
            // Appends at the end of the text, unlike FairyGUI, which replaces the selected text at
            // the caret. maxLength trims the value: with 8 of 10 used, 2 characters stay.
            if (this.maxLength > 0 && (this._text + value).Length > this.maxLength)
            {
                value = value.Substring(0, Math.Max(0, this.maxLength - this._text.Length));
            }
            this._text += value;
            this.onChanged.Call();
        }
    }

    public class GImage : GObject
    {
        public Color color = Color.white;

        public float fillAmount = 1;

        public bool fillClockwise = true;

        public NTexture texture;
    }

    public class GGraph : GObject
    {
        public Color color = Color.white;

        /// <summary>The object shown in place of the graph, such as a wrapped game object.</summary>
        public DisplayObject nativeObject { get; private set; }

        public void SetNativeObject(DisplayObject obj)
        {
            this.nativeObject = obj;
            this.displayObject = obj;
        }

        /// <summary>
        /// lineSize and lineColor are ignored, unlike FairyGUI, which draws the outline.
        /// </summary>
        public void DrawRect(float aWidth, float aHeight, int lineSize, Color lineColor, Color fillColor)
        {
            this.SetSize(aWidth, aHeight);
            this.color = fillColor;
        }
    }

    /// <summary>Children name it as their group; hiding the group hides them.</summary>
    public class GGroup : GObject
    {
    }

    public class GLoader : GObject
    {
        private string _url;

        public FillType fill;

        public AlignType align;

        public VertAlignType verticalAlign;

        public bool autoSize;

        public bool showErrorSign;

        public Color color = Color.white;

        public NTexture texture;

        /// <summary>Set when the url names a component of a loaded package.</summary>
        public GComponent component { get; private set; }

        /// <summary>The loader's content, as in FairyGUI always there; it plays when the url names a movie clip.</summary>
        public MovieClip movieClip { get; } = new MovieClip();

        public bool ignoreEngineTimeScale
        {
            get => this.movieClip != null && this.movieClip.ignoreEngineTimeScale;
            set
            {
                if (this.movieClip != null)
                {
                    this.movieClip.ignoreEngineTimeScale = value;
                }
            }
        }

        public bool playing
        {
            get => this.movieClip != null && this.movieClip.playing;
            set
            {
                if (this.movieClip != null)
                {
                    this.movieClip.playing = value;
                }
            }
        }

        public int frame
        {
            get => this.movieClip?.frame ?? 0;
            set
            {
                if (this.movieClip != null)
                {
                    this.movieClip.frame = value;
                }
            }
        }

        public string url
        {
            get => this._url;
            set
            {
                if (this._url == value)
                {
                    return;
                }
                this._url = value;
                this.component?.Dispose();
                this.component = null;
                PackageItem item = UIPackage.GetItemByURL(value);
                // An image or movie clip url loads no texture here, and an unknown url shows no
                // error sign, unlike FairyGUI.
                if (item == null)
                {
                    return;
                }
                if (item.type == PackageItemType.Component)
                {
                    this.component = item.owner.CreateObject(item) as GComponent;
                }
            }
        }

        public override string icon { get => this.url; set => this.url = value; }

        public override void Dispose()
        {
            this.component?.Dispose();
            base.Dispose();
        }
    }

    public partial class GLoader3D : GObject
    {
        public string url;

        public string animationName;

        public string skinName;

        public bool loop;

        public bool playing = true;

        public bool ignoreEngineTimeScale;

        public float timeScale = 1;

        public Color color = Color.white;

        public FillType fill;

        public override string icon { get => this.url; set => this.url = value; }
    }

    public class GMovieClip : GObject
    {
        private readonly MovieClip content = new MovieClip();

        public bool playing { get => this.content.playing; set => this.content.playing = value; }

        public int frame { get => this.content.frame; set => this.content.frame = value; }

        public float timeScale { get => this.content.timeScale; set => this.content.timeScale = value; }

        public bool ignoreEngineTimeScale { get => this.content.ignoreEngineTimeScale; set => this.content.ignoreEngineTimeScale = value; }

        public Color color = Color.white;

        public void SetPlaySettings(int start, int end, int times, int endAt)
        {
            this.content.SetPlaySettings(start, end, times, endAt);
        }

        public void Rewind()
        {
            this.content.Rewind();
        }
    }

    public class GProgressBar : GComponent
    {
        public double min;

        public double max = 100;

        public double value;

        public ProgressTitleType titleType;

        /// <summary>
        /// value is not set to newValue here, unlike FairyGUI, which sets it at once and tweens
        /// only the drawing.
        /// </summary>
        public GTweener TweenValue(double newValue, float duration)
        {
            return GTween.ToDouble(this.value, newValue, duration).SetTarget(this, TweenPropType.Progress);
        }

        /// <summary>
        /// Stores the value, unlike FairyGUI, whose Update only redraws the bar for it.
        /// </summary>
        public void Update(double newValue)
        {
            this.value = newValue;
        }
    }

    /// <summary>A frame animation. The packages carry no frames, so it holds its settings only.</summary>
    public class MovieClip : DisplayObject
    {
        public bool playing = true;

        public int frame;

        public float timeScale = 1;

        public bool ignoreEngineTimeScale;

        public int start;

        public int end = -1;

        public int times;

        public int endAt = -1;

        public void SetPlaySettings(int start, int end, int times, int endAt)
        {
            this.start = start;
            this.end = end;
            this.times = times;
            this.endAt = endAt;
            this.frame = start;
        }

        public void Rewind()
        {
            this.frame = 0;
        }
    }

    public class NTexture
    {
        public Texture nativeTexture { get; }

        public NTexture(Texture texture)
        {
            this.nativeTexture = texture;
        }

        public int width => this.nativeTexture?.width ?? 0;

        public int height => this.nativeTexture?.height ?? 0;
    }

    /// <summary>What a UI object puts on screen; here only a game object to hang things on.</summary>
    public class DisplayObject
    {
        private GameObject _gameObject;

        public string name;

        public Vector3 position;

        public bool visible = true;

        /// <summary>Made when first asked for; it is part of the UI, which outlives the scenes (as under FairyGUI's stage).</summary>
        public GameObject gameObject
        {
            get
            {
                if (this._gameObject == null)
                {
                    this._gameObject = new GameObject(this.GetType().Name);
                    UnityEngine.Object.DontDestroyOnLoad(this._gameObject);
                }
                return this._gameObject;
            }
        }

        public Transform cachedTransform => this.gameObject.transform;
    }

    /// <summary>Shows a game object (an effect, a model) inside the UI.</summary>
    public class GoWrapper : DisplayObject
    {
        private GameObject target;

        /// <summary>The object shown; it becomes part of the UI, which outlives the scenes.</summary>
        public GameObject wrapTarget
        {
            get { return this.target; }
            set
            {
                this.target = value;
                if (value != null)
                {
                    UnityEngine.Object.DontDestroyOnLoad(value);
                }
            }
        }

        public GoWrapper()
        {
        }

        public GoWrapper(GameObject go)
        {
            this.wrapTarget = go;
        }

        /// <summary>
        /// cloneMaterial is ignored; FairyGUI would give the target's renderers copies of their
        /// materials.
        /// </summary>
        public void SetWrapTarget(GameObject target, bool cloneMaterial)
        {
            this.wrapTarget = target;
        }
    }

    public class TextField : DisplayObject
    {
        public float x;

        public float y;

        public void SetXY(float xv, float yv)
        {
            this.x = xv;
            this.y = yv;
        }
    }

    /// <summary>The text of a rich text field, with the html elements its text holds.</summary>
    public class RichTextField : DisplayObject
    {
        private static readonly Regex imageTag = new Regex("<img\\s+src\\s*=\\s*['\"]([^'\"]*)['\"][^>]*>", RegexOptions.IgnoreCase);

        private readonly List<HtmlElement> elements = new List<HtmlElement>();

        public TextField textField { get; } = new TextField();

        public int htmlElementCount => this.elements.Count;

        public HtmlElement GetHtmlElementAt(int index)
        {
            return this.elements[index];
        }

        /// <summary>
        /// Only img tags with a quoted src become elements, each an image whose loader takes that
        /// url. FairyGUI also makes elements for links, inputs and other html tags.
        /// </summary>
        internal void Parse(string text)
        {
            this.elements.Clear();
            foreach (Match match in imageTag.Matches(text))
            {
                HtmlImage image = new HtmlImage();
                image.loader.url = match.Groups[1].Value;
                this.elements.Add(new HtmlElement { type = HtmlElementType.Image, htmlObject = image });
            }
        }
    }

    public class BaseFont
    {
        public string name;
    }

    public class DynamicFont : BaseFont
    {
        public Font nativeFont;

        public DynamicFont()
        {
        }

        public DynamicFont(string name, Font font)
        {
            this.name = name;
            this.nativeFont = font;
        }
    }

    public static class FontManager
    {
        private static readonly Dictionary<string, BaseFont> fonts = new Dictionary<string, BaseFont>();

        public static void RegisterFont(BaseFont font)
        {
            RegisterFont(font, null);
        }

        public static void RegisterFont(BaseFont font, string alias)
        {
            fonts[alias ?? font.name] = font;
        }

        /// <summary>
        /// An unregistered name gives null here; FairyGUI instead makes a dynamic font for it.
        /// </summary>
        public static BaseFont GetFont(string name)
        {
            fonts.TryGetValue(name, out BaseFont font);
            return font;
        }
    }
}

namespace FairyGUI.Utils
{
    public enum HtmlElementType
    {
        Text,
        Link,
        Image,
        Input,
        Select,
        Object,
        LinkEnd,
    }

    public class HtmlElement
    {
        public HtmlElementType type;

        public string name;

        public object htmlObject;
    }

    public class HtmlImage
    {
        public GLoader loader { get; } = new GLoader();
    }
}
