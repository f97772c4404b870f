// Stand-in for Telerik UI for WinForms: the element tree (RadElement, RadItem, primitives), shapes,
// theming and the enumerations the program's designers use. Element setters apply to the hosting
// WinForms control where the setting has a visible meaning (colours, text, alignment, font).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// Imitates Telerik's element tree. An element finds its WinForms host through its parents, and
    /// setters with a visible meaning push their value onto that host, ignoring an
    /// ArgumentException the host throws. A RadItem also mirrors its state into a ToolStripItem it
    /// creates on first use and reports each change through AppearanceChanged. Several enumerations
    /// here hold fewer members than Telerik's; for example, ElementVisibility has no Hidden. Most
    /// other settings are only stored.
    /// </summary>
    public enum ElementVisibility { Visible, Collapsed }
    public enum RadAutoSizeMode { WrapAroundChildren }
    /// <summary>
    /// Telerik's GradientStyles has more kinds, such as Solid and Radial; only Linear exists here,
    /// and nothing draws it.
    /// </summary>
    public enum GradientStyles { Linear }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum ToggleState { Off, On, Indeterminate }

    /// <summary>A node of a control's element tree; setters reach the host control.</summary>
    public class RadElement : ISupportInitialize
    {
        private readonly List<RadElement> _children = new List<RadElement>();
        private RadElement _parent;
        private Control _host;
        private Color _backColor = Color.Empty, _foreColor = Color.Empty;
        private string _text = string.Empty;
        private ElementVisibility _visibility;
        private bool _enabled = true;
        private string _customFont;
        private float _customFontSize;

        public RadElement() { }

        /// <summary>The WinForms control that shows this element, found through the parents.</summary>
        protected internal Control Host
        {
            get { return _host ?? _parent?.Host; }
            set { _host = value; }
        }

        public RadElement AddChild(RadElement child)
        {
            child._parent = this;
            _children.Add(child);
            return child;
        }

        /// <summary>Child at index; missing children are created empty so designer chains always land.</summary>
        public RadElement GetChildAt(int index)
        {
            while (_children.Count <= index) AddChild(new RadElement());
            return _children[index];
        }

        public virtual Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; ApplyToHost(c => c.BackColor = value); }
        }
        /// <summary>
        /// The three extra gradient colours are only stored, and nothing here paints a gradient,
        /// unlike Telerik, which blends them into the fill.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }

        public virtual Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; ApplyToHost(c => c.ForeColor = value); }
        }

        public virtual string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; ApplyToHost(c => c.Text = _text); }
        }

        public string CustomFont
        {
            get { return _customFont; }
            set { _customFont = value; ApplyCustomFont(); }
        }

        public float CustomFontSize
        {
            get { return _customFontSize; }
            set { _customFontSize = value; ApplyCustomFont(); }
        }

        private void ApplyCustomFont()
        {
            if (string.IsNullOrEmpty(_customFont) && _customFontSize <= 0) return;
            ApplyToHost(c => c.Font = new Font(string.IsNullOrEmpty(_customFont) ? c.Font.FontFamily.Name : _customFont,
                _customFontSize > 0 ? _customFontSize : c.Font.Size, c.Font.Style));
        }

        public ContentAlignment TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; ApplyToHost(c => HostAlignment.Apply(c, value)); }
        }
        private ContentAlignment _textAlignment = ContentAlignment.MiddleLeft;

        public StringAlignment StringAlignment { get; set; }
        public string ToolTipText { get; set; }
        /// <summary>
        /// Shape is only stored on an element, while Telerik clips and outlines the element with
        /// it.
        /// </summary>
        public ElementShape Shape { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public bool CanFocus { get; set; }
        public bool StretchVertically { get; set; }
        public bool ShouldHandleMouseInput { get; set; } = true;
        public string Name { get; set; }
        public bool UseCompatibleTextRendering { get; set; }

        public virtual ElementVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; OnVisibilityChanged(); }
        }

        public virtual bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnEnabledChanged(); }
        }

        protected virtual void OnVisibilityChanged() { }
        protected virtual void OnEnabledChanged() { }

        /// <summary>Runs the action on the host control when there is one.</summary>
        protected void ApplyToHost(Action<Control> action)
        {
            var host = Host;
            if (host == null) return;
            try { action(host); }
            catch (ArgumentException) { /* e.g. a transparent colour the host cannot show */ }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>Root of a control's element tree (RadControl.RootElement).</summary>
    public class RootRadElement : RadElement
    {
        public RootRadElement(Control host) { Host = host; }

        /// <summary>Accepted; a form's outline is set through ShapedForm.Shape.</summary>
        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>
    /// An element that can sit in an item collection (menus, strips, tiles). In a menu or strip it
    /// is shown by a ToolStripItem that follows its text, image, colours, visibility and state.
    /// </summary>
    public class RadItem : RadElement
    {
        private ToolStripItem _stripItem;
        private Image _image;
        private TextImageRelation _textImageRelation = TextImageRelation.ImageBeforeText;

        public RadItem() { }

        public event EventHandler Click;

        /// <summary>Raised when something shown changes, so an owner can redraw or lay out.</summary>
        internal event EventHandler AppearanceChanged;

        internal ToolStripItem ToolStripItem
        {
            get
            {
                if (_stripItem == null)
                {
                    _stripItem = CreateToolStripItem();
                    _stripItem.Click += (s, e) => PerformClick();
                    SyncToolStripItem();
                }
                return _stripItem;
            }
        }

        protected virtual ToolStripItem CreateToolStripItem() { return new ToolStripLabel(); }

        protected virtual void SyncToolStripItem()
        {
            if (_stripItem == null) return;
            _stripItem.Text = Text;
            _stripItem.Image = _image;
            _stripItem.TextImageRelation = _textImageRelation;
            _stripItem.Enabled = Enabled;
            _stripItem.Visible = Visibility == ElementVisibility.Visible;
            _stripItem.ToolTipText = ToolTipText;
            if (!BackColor.IsEmpty) _stripItem.BackColor = BackColor;
            if (!ForeColor.IsEmpty) _stripItem.ForeColor = ForeColor;
            if (_customStripFont != null) _stripItem.Font = _customStripFont;
        }

        private Font _customStripFont;
        public Font Font
        {
            get { return _customStripFont ?? _stripItem?.Font; }
            set { _customStripFont = value; Changed(); }
        }

        public Image Image { get { return _image; } set { _image = value; Changed(); } }
        public TextImageRelation TextImageRelation { get { return _textImageRelation; } set { _textImageRelation = value; Changed(); } }
        /// <summary>
        /// ImageAlignment is never passed to the ToolStripItem, so unlike in Telerik it changes
        /// nothing shown.
        /// </summary>
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; Changed(); } }
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; Changed(); } }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Changed();
            }
        }

        protected override void OnVisibilityChanged() { Changed(); }
        protected override void OnEnabledChanged() { Changed(); }

        protected void Changed()
        {
            SyncToolStripItem();
            AppearanceChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raises Click when the item is enabled.</summary>
        public virtual void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }
    }

    /// <summary>An ordered collection of items that tells its owner about additions and removals.</summary>
    public class RadItemCollection : Collection<RadItem>
    {
        internal Action<int, RadItem> Inserted;
        internal Action<RadItem> Removed;
        internal Action Cleared;

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            Inserted?.Invoke(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Cleared?.Invoke();
        }
    }

    /// <summary>Base of the shapes a shaped form or element can take.</summary>
    public abstract class ElementShape : Component
    {
        protected ElementShape(IContainer container) { container?.Add(this); }
        public bool IsRightToLeft { get; set; }
        public abstract GraphicsPath CreatePath(Rectangle bounds);
    }

    /// <summary>A rectangle with rounded corners.</summary>
    public class RoundRectShape : ElementShape
    {
        public RoundRectShape(IContainer container) : base(container) { }

        public int Radius { get; set; } = 5;
        public bool TopLeftRounded { get; set; } = true;
        public bool TopRightRounded { get; set; } = true;
        public bool BottomLeftRounded { get; set; } = true;
        public bool BottomRightRounded { get; set; } = true;

        public override GraphicsPath CreatePath(Rectangle bounds)
        {
            var path = new GraphicsPath();
            int d = Math.Max(1, Math.Min(Radius * 2, Math.Min(bounds.Width, bounds.Height)));
            if (TopLeftRounded) path.AddArc(bounds.X, bounds.Y, d, d, 180, 90);
            else path.AddLine(bounds.X, bounds.Y, bounds.X, bounds.Y);
            if (TopRightRounded) path.AddArc(bounds.Right - d, bounds.Y, d, d, 270, 90);
            else path.AddLine(bounds.Right, bounds.Y, bounds.Right, bounds.Y);
            if (BottomRightRounded) path.AddArc(bounds.Right - d, bounds.Bottom - d, d, d, 0, 90);
            else path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Bottom);
            if (BottomLeftRounded) path.AddArc(bounds.X, bounds.Bottom - d, d, d, 90, 90);
            else path.AddLine(bounds.X, bounds.Bottom, bounds.X, bounds.Bottom);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>Theme registry: theme names are accepted and remembered, nothing is restyled.</summary>
    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }
    }

    /// <summary>Maps a content alignment onto the host control's own text alignment.</summary>
    internal static class HostAlignment
    {
        public static void Apply(Control c, ContentAlignment a)
        {
            switch (c)
            {
                case ButtonBase b: b.TextAlign = a; break;
                case Label l: l.TextAlign = a; break;
                case UI.RadLabel rl: rl.TextAlignment = a; break;
                case UI.RadProgressBar pb: pb.TextAlignment = a; break;
                case TextBox t: t.TextAlign = ToHorizontal(a); break;
            }
        }

        public static HorizontalAlignment ToHorizontal(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter: return HorizontalAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight: return HorizontalAlignment.Right;
                default: return HorizontalAlignment.Left;
            }
        }

        public static TextFormatFlags ToFlags(ContentAlignment a, bool wrap)
        {
            TextFormatFlags f = wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            switch (a)
            {
                case ContentAlignment.TopLeft: f |= TextFormatFlags.Top | TextFormatFlags.Left; break;
                case ContentAlignment.TopCenter: f |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: f |= TextFormatFlags.Top | TextFormatFlags.Right; break;
                case ContentAlignment.MiddleLeft: f |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
                case ContentAlignment.MiddleCenter: f |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.MiddleRight: f |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case ContentAlignment.BottomLeft: f |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
                case ContentAlignment.BottomCenter: f |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                default: f |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
            }
            return f;
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>Background fill of an element; its colours apply to the host control.</summary>
    public class FillPrimitive : RadElement { }

    /// <summary>Text of an element; colours, text and alignment apply to the host control.</summary>
    public class TextPrimitive : RadElement
    {
        public ContentAlignment Alignment
        {
            get { return TextAlignment; }
            set { TextAlignment = value; }
        }
    }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>Theme component: accepted by the designers, draws nothing special.</summary>
    public class TelerikMetroTheme : Component
    {
        public TelerikMetroTheme() { }
    }
}

namespace Telerik.WinControls.Data
{
    /// <summary>How a filter compares a cell's text with the typed value (the grid's filter row uses Contains).</summary>
    public enum FilterOperator { None, Contains }
}
