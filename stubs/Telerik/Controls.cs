// Stand-in for Telerik UI for WinForms: the simple Rad controls (button, label, text boxes, check
// box, group box, collapsible panel, masked box, spin editor, date picker, browse editor, progress
// and waiting bars, clock), each a WinForms control with the members the program's forms use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Defines WinForms controls that copy the members of Telerik's Rad controls, either by
    /// deriving from the nearest standard control (Button, TextBox, CheckBox, GroupBox,
    /// MaskedTextBox, NumericUpDown, DateTimePicker) or by painting their own, as the label,
    /// progress bar, waiting bar and clock do. Several controls build a RootElement tree on first
    /// access with fixed child positions, so code that indexes into it with GetChildAt finds an
    /// element where it expects one. Most Telerik-only properties are plain stored values with no
    /// effect. ThemeName is only kept, whereas Telerik applies the theme it names, and BeginInit
    /// and EndInit do nothing.
    /// </summary>
    public enum TextOrientation { Horizontal }
    public enum RadVerticalTextAlignment { Middle }
    public enum RadGroupBoxStyle { Office }
    public enum HeaderAlignment { Left }
    public enum ScrollState { AutoHide, AlwaysHide, AlwaysShow }
    public enum MaskType { None, DateTime, Standard }
    public enum RadDirection { Left, Right, Up, Down }
    public enum ClockDisplayMode { ClockHandsAndMarks, ClockHandsOnly, ClockMarksOnly }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs { }

    /// <summary>Builds element trees whose nodes reach the host control.</summary>
    internal static class ElementTree
    {
        public static RadElement With(this RadElement parent, params RadElement[] children)
        {
            foreach (var c in children) parent.AddChild(c);
            return parent;
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        private RootRadElement _root;

        [Browsable(false)]
        public RootRadElement RootElement { get { return _root ?? (_root = new RootRadElement(this)); } }
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public GradientStyles GradientStyle { get; set; }
        public float GradientAngle { get; set; }
    }

    /// <summary>
    /// A label. Text that starts with &lt;html&gt; is shown without its tags (bold when it holds &lt;b&gt;);
    /// the Text property keeps what was set.
    /// </summary>
    public class RadLabel : Control, ISupportInitialize
    {
        private RootRadElement _root;
        private ContentAlignment _textAlignment = ContentAlignment.TopLeft;
        private bool _autoSize = true;

        public RadLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        [Browsable(false)]
        public RootRadElement RootElement
        {
            get
            {
                if (_root == null)
                {
                    _root = new RootRadElement(this);
                    _root.AddChild(new TextPrimitive());
                }
                return _root;
            }
        }
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public RadAutoSizeMode AutoSizeMode { get; set; }
        public bool TextWrap { get; set; } = true;

        public ContentAlignment TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; Invalidate(); }
        }

        public override bool AutoSize
        {
            get { return _autoSize; }
            set { _autoSize = value; FitSize(); }
        }

        /// <summary>The text as shown: html tags removed, &lt;br&gt; as a line break.</summary>
        public string DisplayText { get { return StripHtml(Text); } }

        private bool IsBoldHtml
        {
            get { return IsHtml(Text) && Text.IndexOf("<b>", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        internal static bool IsHtml(string text)
        {
            return text != null && text.TrimStart().StartsWith("<html>", StringComparison.OrdinalIgnoreCase);
        }

        internal static string StripHtml(string text)
        {
            if (!IsHtml(text)) return text ?? string.Empty;
            string s = Regex.Replace(text, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", string.Empty);
            return s.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }

        /// <summary>
        /// Any &lt;b&gt; anywhere in html text makes the whole label bold, and every other tag is
        /// dropped. Telerik's html-like text formats only the tagged span and also honours tags
        /// such as italic, underline and color.
        /// </summary>
        private Font PaintFont { get { return IsBoldHtml ? new Font(Font, Font.Style | FontStyle.Bold) : Font; } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitSize(); Invalidate(); }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = TextRenderer.MeasureText(DisplayText.Length == 0 ? " " : DisplayText, PaintFont);
            return new Size(size.Width + Padding.Horizontal + 2, size.Height + Padding.Vertical + 2);
        }

        private void FitSize()
        {
            if (_autoSize) Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rect = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            var font = PaintFont;
            TextRenderer.DrawText(e.Graphics, DisplayText, font, rect, Enabled ? ForeColor : SystemColors.GrayText,
                HostAlignment.ToFlags(_textAlignment, TextWrap && !_autoSize) | TextFormatFlags.NoPrefix);
            if (!ReferenceEquals(font, Font)) font.Dispose();
        }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        private RootRadElement _root;

        [Browsable(false)]
        public RootRadElement RootElement
        {
            get
            {
                if (_root == null)
                {
                    // [0] text box element: [0] the text item, [1] fill, text, fill and border parts.
                    _root = new RootRadElement(this);
                    _root.AddChild(new RadElement()).With(
                        new RadElement(),
                        new RadElement().With(
                            new FillPrimitive(),
                            new RadElement().With(new TextPrimitive()),
                            new FillPrimitive(),
                            new RadElement().With(new RadElement())));
                }
                return _root;
            }
        }
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>Hint for an empty box (kept; Mono's TextBox draws no hint).</summary>
        public string NullText { get; set; }
    }

    public class RadTextBoxControl : TextBox, ISupportInitialize
    {
        private ScrollState _h = ScrollState.AutoHide, _v = ScrollState.AutoHide;

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public ScrollState HorizontalScrollBarState { get { return _h; } set { _h = value; ApplyScrollBars(); } }
        public ScrollState VerticalScrollBarState { get { return _v; } set { _v = value; ApplyScrollBars(); } }

        /// <summary>
        /// AutoHide gives no scroll bar at all here, and only AlwaysShow turns a bar on, whereas in
        /// Telerik AutoHide shows the bar once the text overflows.
        /// </summary>
        private void ApplyScrollBars()
        {
            bool h = _h == ScrollState.AlwaysShow, v = _v == ScrollState.AlwaysShow;
            ScrollBars = h && v ? ScrollBars.Both : h ? ScrollBars.Horizontal : v ? ScrollBars.Vertical : ScrollBars.None;
        }
    }

    /// <summary>
    /// A check box whose Click is raised before the state flips, so click handlers read the old
    /// state; ToggleStateChanged follows the change.
    /// </summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private RootRadElement _root;

        public RadCheckBox()
        {
            AutoCheck = false;
        }

        [Browsable(false)]
        public RootRadElement RootElement
        {
            get
            {
                if (_root == null)
                {
                    // [0] check box element: [0] the check mark, [1] layout with [0] image and [1] text.
                    _root = new RootRadElement(this);
                    _root.AddChild(new RadCheckBoxElement()).With(
                        new RadElement(),
                        new RadElement().With(new RadElement(), new TextPrimitive()));
                }
                return _root;
            }
        }
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public event StateChangedEventHandler ToggleStateChanged;

        public bool IsChecked { get { return Checked; } set { Checked = value; } }

        public ToggleState ToggleState
        {
            get { return CheckState == CheckState.Checked ? ToggleState.On : CheckState == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off; }
            set { CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);            // raises Click while the old state still holds
            Checked = !Checked;         // then the toggle, which raises ToggleStateChanged
        }

        private ToggleState _lastState = ToggleState.Off;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            RaiseToggleStateChanged();
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            RaiseToggleStateChanged();
        }

        private void RaiseToggleStateChanged()
        {
            var state = ToggleState;
            if (state == _lastState) return;
            _lastState = state;
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }
    }

    public class RadCheckBoxElement : RadItem { }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        private RootRadElement _root;
        private GroupBoxVisualElement _groupBoxElement;

        [Browsable(false)]
        public RootRadElement RootElement { get { return _root ?? (_root = new RootRadElement(this)); } }
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        [Browsable(false)]
        public GroupBoxVisualElement GroupBoxElement
        {
            get
            {
                if (_groupBoxElement == null)
                {
                    _groupBoxElement = new GroupBoxVisualElement();
                    RootElement.AddChild(_groupBoxElement);
                }
                return _groupBoxElement;
            }
        }

        public string HeaderText { get { return Text; } set { Text = value; } }
        public RadGroupBoxStyle GroupBoxStyle { get; set; }
        public HeaderAlignment HeaderAlignment { get; set; }
        public Padding HeaderMargin { get; set; }
        public ContentAlignment HeaderTextAlignment { get; set; }
        public TextOrientation HeaderTextOrientation { get; set; }
        public TextOrientation HeaderValuesOrientation { get; set; }
        public RadVerticalTextAlignment HeaderVerticalTextAlignment { get; set; }
        public int FooterImageIndex { get; set; } = -1;
        public ContentAlignment FooterTextAlignment { get; set; }
    }

    public class GroupBoxVisualElement : RadElement
    {
        public GroupBoxVisualElement()
        {
            HeaderElement = (GroupBoxHeader)AddChild(new GroupBoxHeader());
        }
        public GroupBoxHeader HeaderElement { get; private set; }
    }

    public class GroupBoxHeader : RadElement { }

    /// <summary>A panel with a header button that collapses or expands its PanelContainer.</summary>
    public class RadCollapsiblePanel : Control, ISupportInitialize
    {
        private readonly Button _header = new Button();
        private RadDirection _direction = RadDirection.Down;
        private bool _expanded = true;
        private Size _expandedSize;

        public RadCollapsiblePanel()
        {
            PanelContainer = new Panel { Dock = DockStyle.Fill };
            _header.FlatStyle = FlatStyle.Flat;
            _header.TabStop = false;
            _header.Click += (s, e) => { if (IsExpanded) Collapse(); else Expand(); };
            Controls.Add(PanelContainer);
            Controls.Add(_header);
            LayoutHeader();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public Panel PanelContainer { get; private set; }
        public Rectangle OwnerBoundsCache { get; set; }
        public bool IsExpanded { get { return _expanded; } }

        public string HeaderText { get { return _header.Text; } set { _header.Text = value; LayoutHeader(); } }

        public RadDirection ExpandDirection
        {
            get { return _direction; }
            set { _direction = value; LayoutHeader(); }
        }

        private bool Vertical { get { return _direction == RadDirection.Left || _direction == RadDirection.Right; } }

        private void LayoutHeader()
        {
            switch (_direction)
            {
                case RadDirection.Left: _header.Dock = DockStyle.Right; break;
                case RadDirection.Right: _header.Dock = DockStyle.Left; break;
                case RadDirection.Up: _header.Dock = DockStyle.Bottom; break;
                default: _header.Dock = DockStyle.Top; break;
            }
            if (Vertical) _header.Width = 28; else _header.Height = 28;
            _header.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Vertical && Width > 0)
                _header.Width = Math.Max(20, Math.Min(35, Width - PanelContainer.Width > 0 && _expanded ? Width - PanelContainer.Width : 28));
        }

        /// <summary>
        /// The size changes at once, with no animation and no collapsing or expanding events,
        /// unlike Telerik's panel, which animates by default and raises those events.
        /// </summary>
        public void Collapse()
        {
            if (!_expanded) return;
            _expandedSize = Size;
            PanelContainer.Visible = false;
            _expanded = false;
            switch (_direction)
            {
                case RadDirection.Left: Left += Width - _header.Width; Width = _header.Width; break;
                case RadDirection.Right: Width = _header.Width; break;
                case RadDirection.Up: Top += Height - _header.Height; Height = _header.Height; break;
                default: Height = _header.Height; break;
            }
        }

        public void Expand()
        {
            if (_expanded) return;
            switch (_direction)
            {
                case RadDirection.Left: Left -= _expandedSize.Width - Width; break;
                case RadDirection.Up: Top -= _expandedSize.Height - Height; break;
            }
            Size = _expandedSize;
            PanelContainer.Visible = true;
            _expanded = true;
        }
    }

    /// <summary>
    /// A masked text box. MaskType None shows no mask, Standard uses Mask as a MaskedTextBox mask,
    /// DateTime builds a digit mask from the culture's short date pattern. Text keeps prompt chars.
    /// </summary>
    public class RadMaskedEditBox : MaskedTextBox, ISupportInitialize
    {
        private string _mask = string.Empty;
        private MaskType _maskType = MaskType.None;

        public RadMaskedEditBox()
        {
            TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public new string Mask
        {
            get { return _mask; }
            set { _mask = value ?? string.Empty; ApplyMask(); }
        }

        public MaskType MaskType
        {
            get { return _maskType; }
            set { _maskType = value; ApplyMask(); }
        }

        private void ApplyMask()
        {
            switch (_maskType)
            {
                case MaskType.Standard:
                    base.Mask = _mask;
                    break;
                // Mask is ignored in this mode and the current culture's short date pattern is
                // used instead, while Telerik takes Mask as the date format string for a DateTime
                // mask.
                case MaskType.DateTime:
                    var pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    var sb = new StringBuilder();
                    foreach (var ch in pattern)
                    {
                        if (ch == 'd' || ch == 'M' || ch == 'y') sb.Append('0');
                        else sb.Append(ch == '/' ? '/' : ch);
                    }
                    // two digits for each day and month part, four for the year
                    var m = Regex.Replace(sb.ToString(), "0+", x => x.Value.Length >= 3 ? "0000" : "00");
                    base.Mask = m;
                    break;
                default:
                    base.Mask = string.Empty;
                    break;
            }
        }
    }

    public class RadSpinEditor : NumericUpDown, ISupportInitialize
    {
        private RootRadElement _root;

        [Browsable(false)]
        public RootRadElement RootElement { get { return _root ?? (_root = new RootRadElement(this)); } }
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>A date text written in another culture (as designers save it) is ignored; Value keeps the date.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { try { base.Text = value; } catch (FormatException) { } }
        }
    }

    /// <summary>A read-only path box with a button that opens a file dialog; Value is the picked file.</summary>
    public class RadBrowseEditor : Control, ISupportInitialize
    {
        private readonly TextBox _box = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button _button = new Button { Text = "...", Dock = DockStyle.Right, Width = 28 };

        public RadBrowseEditor()
        {
            _button.Click += (s, e) => Browse();
            Controls.Add(_box);
            Controls.Add(_button);
            Height = 20;
        }

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public event EventHandler ValueChanged;

        public string Value
        {
            get { return _box.Text; }
            set
            {
                if (_box.Text == (value ?? string.Empty)) return;
                _box.Text = value ?? string.Empty;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Browse()
        {
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Value = dialog.FileName;
            }
        }
    }

    /// <summary>A progress bar that also shows a text; Value1 is the progress, 0 to 100.</summary>
    public class RadProgressBar : Control, ISupportInitialize
    {
        private int _value1;
        private ContentAlignment _textAlignment = ContentAlignment.MiddleCenter;

        public RadProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(130, 24);
        }

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public int Value1 { get { return _value1; } set { _value1 = Math.Max(0, Math.Min(100, value)); Invalidate(); } }
        public ContentAlignment TextAlignment { get { return _textAlignment; } set { _textAlignment = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(SystemColors.Window);
            using (var b = new SolidBrush(Color.FromArgb(39, 134, 218)))
                g.FillRectangle(b, 1, 1, (Width - 2) * _value1 / 100, Height - 2);
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, HostAlignment.ToFlags(_textAlignment, false));
        }
    }

    /// <summary>An indeterminate progress indicator: a block that runs across while waiting.</summary>
    public class RadWaitingBar : Control, ISupportInitialize
    {
        private readonly Timer _timer = new Timer { Interval = 40 };
        private int _offset;

        public RadWaitingBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            _timer.Tick += (s, e) => { _offset = (_offset + WaitingStep) % Math.Max(1, Width + IndicatorWidth); Invalidate(); };
            Size = new Size(130, 24);
        }

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public int WaitingStep { get; set; } = 4;
        public bool IsWaiting { get { return _timer.Enabled; } }
        private int IndicatorWidth { get { return Math.Max(20, Width / 4); } }

        public void StartWaiting() { _timer.Start(); }
        public void StopWaiting() { _timer.Stop(); _offset = 0; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(SystemColors.Window);
            if (IsWaiting)
                using (var b = new SolidBrush(Color.FromArgb(39, 134, 218)))
                    g.FillRectangle(b, _offset - IndicatorWidth, 1, IndicatorWidth, Height - 2);
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, HostAlignment.ToFlags(ContentAlignment.MiddleCenter, false));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ClockDisplayOptions
    {
        public ClockDisplayMode DisplayMode { get; set; }
        public bool SnapToTime { get; set; }
    }

    public class ClockTextEffectsOptions
    {
        public int TextVerticalOffset { get; set; }
    }

    /// <summary>An analog clock showing the system time, redrawn every second.</summary>
    public class RadClock : Control
    {
        private readonly Timer _timer = new Timer { Interval = 1000 };

        public RadClock()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            _timer.Tick += (s, e) => Invalidate();
            _timer.Start();
        }

        public ClockDisplayOptions ClockDisplayOptions { get; } = new ClockDisplayOptions();
        public ClockTextEffectsOptions TextEffectsOptions { get; } = new ClockTextEffectsOptions();
        public bool AntiAlias { get; set; } = true;
        public bool MonoChrome { get; set; }
        public bool OrderHandsByGraphicsZOrder { get; set; }
        public float SecondsHandThickness { get; set; } = 1f;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (AntiAlias) g.SmoothingMode = SmoothingMode.AntiAlias;
            int d = Math.Min(Width, Height) - 4;
            if (d <= 0) return;
            var center = new PointF(Width / 2f, Height / 2f);
            float r = d / 2f;
            Color face = MonoChrome ? Color.White : Color.WhiteSmoke;
            Color ink = MonoChrome ? Color.Black : Color.FromArgb(40, 40, 40);
            using (var b = new SolidBrush(face)) g.FillEllipse(b, center.X - r, center.Y - r, d, d);
            using (var p = new Pen(ink, 2f)) g.DrawEllipse(p, center.X - r, center.Y - r, d, d);
            if (ClockDisplayOptions.DisplayMode != ClockDisplayMode.ClockHandsOnly)
                using (var p = new Pen(ink, 1.5f))
                    for (int i = 0; i < 12; i++)
                    {
                        double a = i * Math.PI / 6;
                        float inner = i % 3 == 0 ? r * 0.80f : r * 0.88f;
                        g.DrawLine(p, center.X + (float)(Math.Sin(a) * inner), center.Y - (float)(Math.Cos(a) * inner),
                                      center.X + (float)(Math.Sin(a) * r * 0.95f), center.Y - (float)(Math.Cos(a) * r * 0.95f));
                    }
            if (ClockDisplayOptions.DisplayMode == ClockDisplayMode.ClockMarksOnly) return;
            var now = DateTime.Now;
            double sec = now.Second, min = now.Minute + sec / 60.0, hour = now.Hour % 12 + min / 60.0;
            DrawHand(g, center, hour * Math.PI / 6, r * 0.5f, 3.5f, ink);
            DrawHand(g, center, min * Math.PI / 30, r * 0.75f, 2.5f, ink);
            DrawHand(g, center, sec * Math.PI / 30, r * 0.85f, SecondsHandThickness, MonoChrome ? ink : Color.Red);
        }

        private static void DrawHand(Graphics g, PointF c, double angle, float length, float width, Color color)
        {
            using (var p = new Pen(color, width) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                g.DrawLine(p, c, new PointF(c.X + (float)(Math.Sin(angle) * length), c.Y - (float)(Math.Cos(angle) * length)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
