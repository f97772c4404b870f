// Stand-in for Telerik UI for WinForms: RadDropDownList (a ComboBox wrapper with data binding,
// unbound items kept across rebinding, settable SelectedValue and placeholder Text) and its items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    /// <summary>
    /// Imitates a Telerik drop-down list on top of a WinForms ComboBox. Binding builds one item per
    /// data row, and ReplaceBound keeps hand-added items after the bound ones. Each change made
    /// through the item collection, and each rebinding, rebuilds the combo through RefreshCombo.
    /// RefreshCombo holds back the combo's own index events with _refreshing while it works. It
    /// then raises SelectedIndexChanged and SelectedValueChanged, each only when the index or value
    /// differs from the last one reported.
    /// </summary>
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs { }
}

namespace Telerik.WinControls.UI
{
    /// <summary>One entry of a drop-down list; the list shows its Text.</summary>
    public class RadListDataItem
    {
        private object _value;
        private bool _valueSet;

        public RadListDataItem() { }

        public string Text { get; set; } = string.Empty;
        public object DataBoundItem { get; internal set; }
        internal bool IsBound { get; set; }

        /// <summary>The value set, or the text when none was set.</summary>
        public object Value
        {
            get { return _valueSet ? _value : Text; }
            set { _value = value; _valueSet = true; }
        }

        public override string ToString() { return Text ?? string.Empty; }
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        internal Action Changed;

        protected override void InsertItem(int index, RadListDataItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, RadListDataItem item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }

        internal void ReplaceBound(IList<RadListDataItem> bound)
        {
            var extras = Items.Where(i => !i.IsBound).ToList();
            Items.Clear();
            foreach (var b in bound) Items.Add(b);
            foreach (var e in extras) Items.Add(e);
        }
    }

    /// <summary>
    /// A drop-down list. Binding makes one item per data row (Text from DisplayMember, Value from
    /// ValueMember, DataBoundItem the row); items added by hand stay after the bound ones and
    /// survive rebinding. Setting Text to something that is no item clears the selection and shows
    /// that text.
    /// </summary>
    public class RadDropDownList : UserControl, ISupportInitialize
    {
        private readonly ComboBox _combo = new ComboBox();
        private readonly RadListDataItemCollection _items = new RadListDataItemCollection();
        private object _dataSource;
        private string _displayMember = string.Empty, _valueMember = string.Empty, _dataMember = string.Empty;
        /// <summary>
        /// Only the key-press handler reads this style. DropDownList style swallows printable
        /// characters, but the inner ComboBox stays in DropDown style. In Telerik, DropDownList
        /// style makes the text part uneditable.
        /// </summary>
        private RadDropDownStyle _style = RadDropDownStyle.DropDown;
        private bool _refreshing;
        private int _lastIndex = -1;
        private object _lastValue;

        public RadDropDownList()
        {
            _combo.Dock = DockStyle.Fill;
            _combo.DropDownStyle = ComboBoxStyle.DropDown;
            _combo.SelectedIndexChanged += (s, e) => OnComboIndexChanged();
            _combo.TextChanged += (s, e) => OnTextChanged(EventArgs.Empty);
            _combo.Click += (s, e) => OnClick(e);
            _combo.KeyDown += (s, e) => OnKeyDown(e);
            _combo.KeyUp += (s, e) => OnKeyUp(e);
            _combo.KeyPress += (s, e) =>
            {
                if (_style == RadDropDownStyle.DropDownList && !char.IsControl(e.KeyChar)) e.Handled = true;
                if (!e.Handled) OnKeyPress(e);
            };
            // A bound list keeps a current item, as a CurrencyManager does: the first item added to a
            // bound list that has none becomes current.
            _items.Changed = () =>
            {
                RefreshCombo();
                if (_dataSource != null && _combo.SelectedIndex == -1 && _items.Count > 0 && string.IsNullOrEmpty(_combo.Text))
                    SelectedIndex = 0;
            };
            Controls.Add(_combo);
            Size = new Size(125, _combo.PreferredHeight);
        }

        /// <summary>
        /// ThemeName is only stored here, while Telerik applies the named theme to the control.
        /// </summary>
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public event PositionChangedEventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public RadListDataItemCollection Items { get { return _items; } }
        /// <summary>
        /// NullText is stored but never shown, while Telerik displays it when no item is selected.
        /// </summary>
        public string NullText { get; set; }
        /// <summary>
        /// Both auto-complete members are only stored, and nothing in this stub reads them.
        /// </summary>
        public string AutoCompleteDisplayMember { get; set; }
        public string AutoCompleteValueMember { get; set; }

        public RadDropDownStyle DropDownStyle
        {
            get { return _style; }
            set { _style = value; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Rebind(true); }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value ?? string.Empty; Rebind(false); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value ?? string.Empty; Rebind(false); }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value ?? string.Empty; Rebind(false); }
        }

        public int SelectedIndex
        {
            get { return _combo.SelectedIndex; }
            set
            {
                int index = value >= 0 && value < _items.Count ? value : -1;
                if (index == -1 && _combo.SelectedIndex == -1) return;   // keeps a placeholder text
                _combo.SelectedIndex = index;
            }
        }

        public RadListDataItem SelectedItem
        {
            get { int i = _combo.SelectedIndex; return i >= 0 && i < _items.Count ? _items[i] : null; }
            set { SelectedIndex = value == null ? -1 : _items.IndexOf(value); }
        }

        public IReadOnlyList<RadListDataItem> SelectedItems
        {
            get { var item = SelectedItem; return item == null ? new RadListDataItem[0] : new[] { item }; }
        }

        public object SelectedValue
        {
            get { return SelectedItem?.Value; }
            set
            {
                int found = -1;
                for (int i = 0; i < _items.Count && found < 0; i++)
                    if (ValuesEqual(_items[i].Value, value)) found = i;
                SelectedIndex = found;
            }
        }

        public override string Text
        {
            get { return _combo.Text; }
            set
            {
                value = value ?? string.Empty;
                for (int i = 0; i < _items.Count; i++)
                    if (_items[i].Text == value) { SelectedIndex = i; return; }
                if (_combo.SelectedIndex != -1) _combo.SelectedIndex = -1;
                _combo.Text = value;
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); _combo.Focus(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Height != _combo.Height && _combo.Height > 0) Height = _combo.Height;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            return Convert.ToString(a) == Convert.ToString(b);
        }

        private IEnumerable ResolveList()
        {
            if (_dataSource == null) return null;
            if (!string.IsNullOrEmpty(_dataMember))
            {
                try
                {
                    if (ListBindingHelper.GetList(_dataSource, _dataMember) is IEnumerable inner && !(inner is string))
                        return inner;
                }
                catch (ArgumentException) { }
            }
            return ListBindingHelper.GetList(_dataSource) as IEnumerable;
        }

        private static object ReadMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var prop = TypeDescriptor.GetProperties(row).Find(member, true);
            return prop == null ? row : prop.GetValue(row);
        }

        private void Rebind(bool sourceChanged)
        {
            var list = ResolveList();
            var bound = new List<RadListDataItem>();
            if (list != null)
                foreach (var row in list)
                {
                    var text = ReadMember(row, _displayMember);
                    var item = new RadListDataItem { IsBound = true, DataBoundItem = row, Text = Convert.ToString(text) ?? string.Empty };
                    item.Value = ReadMember(row, _valueMember);
                    bound.Add(item);
                }
            int keep = _combo.SelectedIndex;
            _items.ReplaceBound(bound);
            RefreshCombo();
            if (sourceChanged) SelectedIndex = bound.Count > 0 ? 0 : -1;
            else if (keep >= 0 && keep < _items.Count) SelectedIndex = keep;
        }

        private void RefreshCombo()
        {
            int keep = _combo.SelectedIndex;
            string text = _combo.Text;
            _refreshing = true;
            try
            {
                _combo.BeginUpdate();
                _combo.Items.Clear();
                _combo.Items.AddRange(_items.Cast<object>().ToArray());
                if (keep >= 0 && keep < _items.Count) _combo.SelectedIndex = keep;
                else _combo.Text = text;
                _combo.EndUpdate();
            }
            finally { _refreshing = false; }
            OnComboIndexChanged();
        }

        private void OnComboIndexChanged()
        {
            if (_refreshing) return;
            int index = _combo.SelectedIndex;
            if (index != _lastIndex)
            {
                _lastIndex = index;
                SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs());
            }
            var value = SelectedValue;
            if (!ValuesEqual(value, _lastValue))
            {
                _lastValue = value;
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
