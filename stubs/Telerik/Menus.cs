// Stand-in for Telerik UI for WinForms: menus and menu items, the drop-down button, the status
// strip with its label elements and separators, and the panorama with tile groups and live tiles.
// Items are RadItems shown through WinForms tool strip items or buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Keeps a tool strip item collection in step with a RadItemCollection.</summary>
    internal static class StripSync
    {
        public static void Attach(RadItemCollection items, ToolStripItemCollection target)
        {
            items.Inserted = (index, item) => target.Insert(Math.Min(index, target.Count), item.ToolStripItem);
            items.Removed = item => target.Remove(item.ToolStripItem);
            items.Cleared = () => target.Clear();
        }
    }

    public class RadMenuItem : RadItem
    {
        protected override ToolStripItem CreateToolStripItem() { return new ToolStripMenuItem(); }
    }

    public class RadMenu : MenuStrip, ISupportInitialize
    {
        public RadMenu()
        {
            Items = new RadItemCollection();
            StripSync.Attach(Items, base.Items);
        }

        /// <summary>
        /// ThemeName, here and on the other controls below, only stores the name and changes
        /// nothing on screen, whereas Telerik applies the named theme to the control.
        /// </summary>
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public new RadItemCollection Items { get; private set; }
    }

    /// <summary>A button that opens its Items as a drop-down menu.</summary>
    public class RadDropDownButton : Button, ISupportInitialize
    {
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();

        public RadDropDownButton()
        {
            Items = new RadItemCollection();
            StripSync.Attach(Items, _menu.Items);
        }

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public RadItemCollection Items { get; private set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_menu.Items.Count > 0) _menu.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - 12, y = Height / 2 - 1;
            using (var b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                pevent.Graphics.FillPolygon(b, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _menu.Dispose();
            base.Dispose(disposing);
        }
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public RadStatusStrip()
        {
            Items = new RadItemCollection();
            StripSync.Attach(Items, base.Items);
        }

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public new RadItemCollection Items { get; private set; }
    }

    /// <summary>A text (and image) item of a status strip.</summary>
    public class RadLabelElement : RadItem
    {
        public RadLabelElement() { }
        protected override ToolStripItem CreateToolStripItem() { return new ToolStripStatusLabel(); }
    }

    public class CommandBarSeparator : RadItem
    {
        public bool VisibleInOverflowMenu { get; set; }
        protected override ToolStripItem CreateToolStripItem() { return new ToolStripSeparator(); }
    }

    /// <summary>
    /// A live tile: placed on its group's grid by Row, Column, RowSpan and ColSpan; shows its text
    /// and image and raises Click when enabled.
    /// </summary>
    public class RadLiveTileElement : RadItem
    {
        private int _row, _column, _rowSpan = 1, _colSpan = 1;

        public int Row { get { return _row; } set { _row = value; Changed(); } }
        public int Column { get { return _column; } set { _column = value; Changed(); } }
        public int RowSpan { get { return _rowSpan; } set { _rowSpan = Math.Max(1, value); Changed(); } }
        public int ColSpan { get { return _colSpan; } set { _colSpan = Math.Max(1, value); Changed(); } }
    }

    /// <summary>A titled group of tiles in a panorama.</summary>
    public class TileGroupElement : RadItem
    {
        private int _rowsCount;
        private Size _cellSize = Size.Empty;

        public TileGroupElement()
        {
            Items = new RadItemCollection();
            Items.Inserted = (i, item) => { item.AppearanceChanged += ItemChanged; Changed(); };
            Items.Removed = item => { item.AppearanceChanged -= ItemChanged; Changed(); };
            Items.Cleared = Changed;
        }

        private void ItemChanged(object sender, EventArgs e) { Changed(); }

        public RadItemCollection Items { get; private set; }
        public int RowsCount { get { return _rowsCount; } set { _rowsCount = value; Changed(); } }
        public Size CellSize { get { return _cellSize; } set { _cellSize = value; Changed(); } }
    }

    /// <summary>
    /// A scrolling surface of tile groups laid out left to right; each tile is a flat button that
    /// shows the tile's text, image and colours.
    /// </summary>
    public class RadPanorama : Panel, ISupportInitialize
    {
        private readonly Dictionary<RadItem, Control> _shown = new Dictionary<RadItem, Control>();
        private Size _cellSize = new Size(200, 200);
        private int _rowsCount = 1;
        private bool _showGroups;

        public RadPanorama()
        {
            AutoScroll = true;
            Groups = new RadItemCollection();
            Groups.Inserted = (i, item) => { item.AppearanceChanged += ItemChanged; LayoutTiles(); };
            Groups.Removed = item => { item.AppearanceChanged -= ItemChanged; LayoutTiles(); };
            Groups.Cleared = LayoutTiles;
        }

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { LayoutTiles(); }

        public RadItemCollection Groups { get; private set; }
        public bool ShowGroups { get { return _showGroups; } set { _showGroups = value; LayoutTiles(); } }
        public int RowsCount { get { return _rowsCount; } set { _rowsCount = Math.Max(1, value); LayoutTiles(); } }
        public Size CellSize { get { return _cellSize; } set { _cellSize = value; LayoutTiles(); } }

        private void ItemChanged(object sender, EventArgs e) { LayoutTiles(); }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutTiles(); }

        private void LayoutTiles()
        {
            SuspendLayout();
            var keep = new HashSet<RadItem>();
            const int margin = 5, groupGap = 40;
            int headerHeight = _showGroups ? 32 : 0;
            int x = 20 - HorizontalScroll.Value, top = 20 - VerticalScroll.Value;

            foreach (var g in Groups.OfType<TileGroupElement>())
            {
                if (g.Visibility == ElementVisibility.Collapsed) continue;
                var cell = g.CellSize.IsEmpty ? _cellSize : g.CellSize;
                int width = 0;
                if (_showGroups)
                {
                    var header = (Label)Show(g, () => new Label { AutoSize = true });
                    header.Text = g.Text;
                    header.Font = g.Font ?? new Font(Font.FontFamily, 14f);
                    header.ForeColor = g.ForeColor.IsEmpty ? ForeColor : g.ForeColor;
                    header.BackColor = Color.Transparent;
                    header.Location = new Point(x, top);
                    keep.Add(g);
                    width = header.PreferredWidth;
                }
                foreach (var tile in g.Items.OfType<RadLiveTileElement>())
                {
                    if (tile.Visibility == ElementVisibility.Collapsed) continue;
                    var button = (Button)Show(tile, () => CreateTileButton(tile));
                    keep.Add(tile);
                    button.Bounds = new Rectangle(x + tile.Column * cell.Width + margin, top + headerHeight + tile.Row * cell.Height + margin,
                                                  tile.ColSpan * cell.Width - 2 * margin, tile.RowSpan * cell.Height - 2 * margin);
                    button.Text = tile.Text;
                    button.Image = tile.Image;
                    button.TextAlign = tile.TextAlignment;
                    button.ImageAlign = tile.ImageAlignment;
                    button.TextImageRelation = tile.Image == null ? TextImageRelation.Overlay : tile.TextImageRelation;
                    button.BackColor = tile.BackColor.IsEmpty ? Color.FromArgb(0, 114, 198) : tile.BackColor;
                    button.ForeColor = tile.ForeColor.IsEmpty ? Color.White : tile.ForeColor;
                    if (tile.Font != null) button.Font = tile.Font;
                    button.Enabled = tile.Enabled;
                    button.Visible = tile.Visibility == ElementVisibility.Visible;
                    width = Math.Max(width, (tile.Column + tile.ColSpan) * cell.Width);
                }
                x += width + groupGap;
            }

            foreach (var gone in _shown.Keys.Where(k => !keep.Contains(k)).ToList())
            {
                Controls.Remove(_shown[gone]);
                _shown[gone].Dispose();
                _shown.Remove(gone);
            }
            ResumeLayout();
        }

        private Control Show(RadItem item, Func<Control> create)
        {
            if (!_shown.TryGetValue(item, out var control))
            {
                control = create();
                _shown[item] = control;
                Controls.Add(control);
            }
            return control;
        }

        private static Button CreateTileButton(RadLiveTileElement tile)
        {
            var button = new Button { FlatStyle = FlatStyle.Flat, TabStop = true, Cursor = Cursors.Hand };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (s, e) => tile.PerformClick();
            return button;
        }
    }
}
