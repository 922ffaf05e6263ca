// Stand-in for DevExpress (DevExpress.XtraEditors): LookUpEditBase and LookUpEdit. A lookup shows the
// DisplayMember of the DataSource row whose ValueMember equals EditValue and returns that key. Its
// drop-down is a grid of the rows (the Columns, else DisplayMember); typed text is matched against
// display texts when the editor is left or Enter is pressed (ProcessNewValue for unknown text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseEdit
    {
        bool textDirty;
        internal LookUpPopupGrid popupGrid;

        public LookUpEditBase()
        {
            MaskBox.KeyDown += LookUpKeyDown;
        }

        /// <summary>The typed text is matched (or given to ProcessNewValue) before the box shows the value's text.</summary>
        internal override void OnTextBoxLeave()
        {
            CommitTypedText();
            ShowDisplayText();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        public override string EditorTypeName { get { return "LookUpEditBase"; } }

        public event ProcessNewValueEventHandler ProcessNewValue { add { Properties.ProcessNewValue += value; } remove { Properties.ProcessNewValue -= value; } }

        protected override void OnUserTextChanged(string text)
        {
            textDirty = true;
            if (Properties.ImmediatePopup && !IsPopupOpen && text.Length > 0)
            {
                ShowPopup();
                if (popupGrid != null) popupGrid.FilterText = text;
            }
            else if (IsPopupOpen && popupGrid != null) popupGrid.FilterText = text;
        }

        /// <summary>Typed text becomes the key of the row with that display text; unknown text goes to
        /// ProcessNewValue, and is dropped unless a handler marks it handled.</summary>
        internal void CommitTypedText()
        {
            if (!textDirty) return;
            textDirty = false;
            string text = MaskBox.Text;
            if (text.Length == 0)
            {
                SetEditValueCore(Properties.NullAllowed(true) ? null : EditValue, true);
                UpdateDisplay();
                return;
            }
            if (text == GetDisplayText()) return;
            object key = Properties.GetKeyValueByDisplayText(text);
            if (key != null) { SetEditValueCore(key, true); UpdateDisplay(); return; }
            var e = new ProcessNewValueEventArgs(text);
            Properties.RaiseProcessNewValue(this, e);
            if (e.Handled)
            {
                object k2 = Properties.GetKeyValueByDisplayText(e.DisplayValue == null ? "" : e.DisplayValue.ToString());
                if (k2 != null) SetEditValueCore(k2, true);
            }
            textDirty = false;
            UpdateDisplay();
        }

        /// <summary>Setting the text selects the row with that display text (the text itself when there is none).</summary>
        protected override void SetTextCore(string value)
        {
            textDirty = false;
            object key = Properties.GetKeyValueByDisplayText(value ?? "");
            if (key != null) EditValue = key;
            else if (string.IsNullOrEmpty(value)) EditValue = null;
            else SetBoxText(value);
            UpdateDisplay();
        }

        protected internal override void UpdateDisplay()
        {
            if (textDirty && MaskBox.Focused) return;
            ShowDisplayText();
        }

        protected override string GetEditTextForBox() { return GetDisplayText(); }

        void LookUpKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && textDirty && !IsPopupOpen) { CommitTypedText(); }
            else if (!IsPopupOpen && !e.Alt && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && !ReadOnly)
            {
                MoveValue(e.KeyCode == Keys.Down ? 1 : -1);
                e.Handled = true;
            }
        }

        /// <summary>Selects the next / previous row of the DataSource.</summary>
        void MoveValue(int delta)
        {
            var rows = new List<object>();
            foreach (object r in LookUpHelper.Rows(Properties.DataSource)) rows.Add(r);
            if (rows.Count == 0) return;
            object cur = Properties.GetRowByKeyValue(EditValue);
            int i = cur == null ? (delta > 0 ? -1 : rows.Count) : rows.IndexOf(cur);
            i = Math.Max(0, Math.Min(rows.Count - 1, i + delta));
            SetEditValueCore(LookUpHelper.Field(rows[i], Properties.ValueMemberOrDisplay), true);
        }

        /// <summary>The popup's columns: (field, caption, width) of the visible ones.</summary>
        internal virtual List<LookUpPopupGrid.Column> GetPopupColumns()
        {
            var cols = new List<LookUpPopupGrid.Column>();
            cols.Add(new LookUpPopupGrid.Column(Properties.DisplayMemberOrValue, Properties.DisplayMemberOrValue, 0, null));
            return cols;
        }

        internal virtual bool PopupShowHeaders { get { return false; } }
        internal virtual bool PopupShowFilter { get { return false; } }
        internal virtual List<string> PopupGroupFields { get { return null; } }

        protected override Control CreatePopupContent()
        {
            popupGrid = new LookUpPopupGrid(GetPopupColumns(), PopupShowHeaders, PopupShowFilter);
            popupGrid.Bind(Properties.DataSource, Properties.ValueMemberOrDisplay, PopupGroupFields);
            popupGrid.SelectKey(EditValue);
            popupGrid.RowChosen += (s, e) => ClosePopup();
            if (textDirty && MaskBox.Text.Length > 0) popupGrid.FilterText = MaskBox.Text;
            return popupGrid;
        }

        protected override Size GetPopupSize(Control content)
        {
            Size s = Properties.PopupFormSize;
            if (s.Width <= 0) s.Width = Math.Max(Width, 200);
            if (s.Height <= 0) s.Height = popupGrid != null ? popupGrid.PreferredPopupHeight : 220;
            Size min = Properties.PopupFormMinSize;
            return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
        }

        protected override void OnPopupShown()
        {
            if (!(textDirty && MaskBox.Text.Length > 0)) popupGrid.SelectKey(EditValue);
            popupGrid.FocusGrid();
        }

        protected override object GetPopupValue()
        {
            if (popupGrid == null) return EditValue;
            object row = popupGrid.CurrentRow;
            return row == null ? EditValue : LookUpHelper.Field(row, Properties.ValueMemberOrDisplay);
        }

        protected override void AcceptPopupValue(object value)
        {
            textDirty = false;
            SetEditValueCore(value, true);
            UpdateDisplay();
        }

        protected override void OnPopupClosed(Control content)
        {
            popupGrid = null;
            if (content != null) content.Dispose();
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            if (IsPopupOpen && popupGrid != null) popupGrid.SelectKey(EditValue);
            base.OnEditValueChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!IsPopupOpen) CommitTypedText();
            base.OnLeave(e);
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        public override string EditorTypeName { get { return "LookUpEdit"; } }

        internal override List<LookUpPopupGrid.Column> GetPopupColumns()
        {
            var cols = new List<LookUpPopupGrid.Column>();
            foreach (LookUpColumnInfo c in Properties.Columns)
                if (c.Visible) cols.Add(new LookUpPopupGrid.Column(c.FieldName, c.Caption, c.Width,
                    c.FormatType == FormatType.None ? null : new FormatInfo { FormatType = c.FormatType, FormatString = c.FormatString }));
            // If no column is visible, the popup falls back to one column for the display member.
            // DevExpress instead fills an empty Columns collection with a column for each field of
            // the data source.
            if (cols.Count == 0) return base.GetPopupColumns();
            return cols;
        }

        /// <summary>
        /// Headers depend only on whether Columns has entries, so they appear even when the
        /// fallback single column is used. The DevExpress ShowHeader property, which hides them
        /// there, has no counterpart in this stub.
        /// </summary>
        internal override bool PopupShowHeaders { get { return Properties.Columns.Count > 0; } }
    }

    /// <summary>The drop-down of the lookups: an optional filter box above a read-only DataGridView of the rows.
    /// A click or Enter on a row chooses it (RowChosen).</summary>
    internal sealed class LookUpPopupGrid : Panel
    {
        internal sealed class Column
        {
            public Column(string field, string caption, int width, FormatInfo format) : this(field, caption, width, format, null) { }
            public Column(string field, string caption, int width, FormatInfo format, RepositoryItem edit) { Field = field; Caption = caption; Width = width; Format = format; Edit = edit; }
            public string Field, Caption;
            public int Width;
            public FormatInfo Format;
            public RepositoryItem Edit;
        }

        readonly DataGridView grid;
        readonly TextBox filterBox;
        readonly List<Column> columns;
        readonly List<object> allRows = new List<object>();
        readonly List<object> shownRows = new List<object>();
        string keyField;

        public event EventHandler RowChosen;

        public LookUpPopupGrid(List<Column> columns, bool showHeaders, bool showFilter)
        {
            this.columns = columns;
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                ColumnHeadersVisible = showHeaders,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                VirtualMode = true,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                BackgroundColor = SystemColors.Window,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None,
                ScrollBars = ScrollBars.Vertical,
                StandardTab = true
            };
            grid.RowTemplate.Height = 20;
            foreach (Column c in columns)
            {
                // Column headers never sort the rows in this stub. In a DevExpress lookup
                // drop-down, clicking a column header sorts the list by that column.
                var col = new DataGridViewTextBoxColumn { HeaderText = c.Caption, SortMode = DataGridViewColumnSortMode.NotSortable };
                grid.Columns.Add(col);
            }
            grid.Resize += (s, e) => FitColumns();
            grid.CellValueNeeded += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= shownRows.Count) return;
                e.Value = CellText(shownRows[e.RowIndex], this.columns[e.ColumnIndex]);
            };
            grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0 && e.Button == MouseButtons.Left) RowChosen?.Invoke(this, EventArgs.Empty); };
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.Handled = true; RowChosen?.Invoke(this, EventArgs.Empty); }
            };
            Controls.Add(grid);
            if (showFilter)
            {
                filterBox = new TextBox { Dock = DockStyle.Top };
                var label = new Label { Text = "Поиск:", Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
                var top = new Panel { Dock = DockStyle.Top, Height = filterBox.Height + 6, Padding = new Padding(3) };
                filterBox.Dock = DockStyle.Fill;
                top.Controls.Add(filterBox);
                top.Controls.Add(label);
                Controls.Add(top);
                filterBox.TextChanged += (s, e) => ApplyFilter(filterBox.Text);
                filterBox.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Down) { grid.Focus(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Enter) { e.Handled = true; RowChosen?.Invoke(this, EventArgs.Empty); }
                };
            }
        }

        /// <summary>Shares the width among the columns (by their Width weights), leaving room for the
        /// vertical scroll bar, so that no horizontal scroll bar is ever needed.</summary>
        void FitColumns()
        {
            int n = grid.Columns.Count;
            if (n == 0) return;
            int avail = Math.Max(n * 20, grid.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 3);
            int total = 0;
            foreach (Column c in columns) total += c.Width > 0 ? c.Width : 75;
            int used = 0;
            for (int i = 0; i < n; i++)
            {
                int w = i == n - 1 ? avail - used : Math.Max(20, avail * (columns[i].Width > 0 ? columns[i].Width : 75) / total);
                grid.Columns[i].Width = Math.Max(20, w);
                used += grid.Columns[i].Width;
            }
        }

        static string CellText(object row, Column c)
        {
            object v = LookUpHelper.Field(row, c.Field);
            if (c.Edit != null) return c.Edit.GetDisplayText(v);
            if (ValueMatch.IsNull(v)) return "";
            if (c.Format != null && !c.Format.IsEmpty) return c.Format.GetDisplayText(v);
            if (v is DateTime) return ((DateTime)v).ToString("d", CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        public void Bind(object dataSource, string keyField, List<string> groupFields)
        {
            this.keyField = keyField;
            allRows.Clear();
            foreach (object r in LookUpHelper.Rows(dataSource)) allRows.Add(r);
            if (groupFields != null && groupFields.Count > 0)
            {
                // grouped rows stay together (a stable sort by the group fields' text)
                var keyed = new List<KeyValuePair<string, int>>();
                for (int i = 0; i < allRows.Count; i++)
                {
                    keyed.Add(new KeyValuePair<string, int>(null, i));
                }
                var copy = new List<object>(allRows);
                keyed.Sort((a, b) =>
                {
                    foreach (string g in groupFields)
                    {
                        int c = CompareValues(LookUpHelper.Field(copy[a.Value], g), LookUpHelper.Field(copy[b.Value], g));
                        if (c != 0) return c;
                    }
                    return a.Value.CompareTo(b.Value);
                });
                allRows.Clear();
                foreach (var kv in keyed) allRows.Add(copy[kv.Value]);
            }
            ApplyFilter(filterBox != null ? filterBox.Text : "");
        }

        /// <summary>Text typed in the editor or the filter box: rows containing it in any shown column.</summary>
        public string FilterText
        {
            set
            {
                if (filterBox != null) { filterBox.Text = value; filterBox.SelectionStart = filterBox.Text.Length; }
                else ApplyFilter(value);
            }
        }

        string currentFilter = "";

        void ApplyFilter(string text)
        {
            currentFilter = text ?? "";
            object current = CurrentRow;
            shownRows.Clear();
            foreach (object r in allRows)
            {
                if (currentFilter.Length == 0) { shownRows.Add(r); continue; }
                foreach (Column c in columns)
                    if (CellText(r, c).IndexOf(currentFilter, StringComparison.CurrentCultureIgnoreCase) >= 0) { shownRows.Add(r); break; }
            }
            grid.RowCount = 0;
            grid.RowCount = shownRows.Count;
            if (shownRows.Count > 0) grid.FirstDisplayedScrollingRowIndex = 0;
            int i = current != null ? shownRows.IndexOf(current) : -1;
            if (i < 0 && shownRows.Count > 0 && currentFilter.Length > 0) i = 0;
            SelectIndex(i);
        }

        void SelectIndex(int i)
        {
            grid.ClearSelection();
            if (i < 0 || i >= shownRows.Count) return;
            grid.CurrentCell = grid.Rows[i].Cells[0];
            grid.Rows[i].Selected = true;
        }

        static int CompareValues(object a, object b)
        {
            bool an = ValueMatch.IsNull(a), bn = ValueMatch.IsNull(b);
            if (an || bn) return an == bn ? 0 : an ? -1 : 1;
            var ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        public void SelectKey(object key)
        {
            for (int i = 0; i < shownRows.Count; i++)
                if (ValueMatch.Same(LookUpHelper.Field(shownRows[i], keyField), key)) { SelectIndex(i); return; }
            grid.CurrentCell = null;
            grid.ClearSelection();
        }

        public object CurrentRow
        {
            get
            {
                if (grid.CurrentRow == null || !grid.CurrentRow.Selected) return null;
                int i = grid.CurrentRow.Index;
                return i >= 0 && i < shownRows.Count ? shownRows[i] : null;
            }
        }

        /// <summary>Height for up to 10 rows (and the header / filter box).</summary>
        public int PreferredPopupHeight
        {
            get
            {
                // The number of rows the height allows for is fixed here: at least 3, at most 10,
                // otherwise the row count. For example, 25 rows give 10 × 20 + 4 = 204 px before
                // headers, filter and the 8 px margin. DevExpress takes the row count from
                // Properties.DropDownRows (7 by default).
                int rows = Math.Max(3, Math.Min(10, allRows.Count));
                int h = rows * grid.RowTemplate.Height + 4;
                if (grid.ColumnHeadersVisible) h += grid.ColumnHeadersHeight;
                if (filterBox != null) h += filterBox.Height + 6;
                return h + 8;
            }
        }

        public void FocusGrid()
        {
            if (filterBox != null) { filterBox.Focus(); filterBox.SelectionStart = filterBox.Text.Length; }
            else grid.Focus();
        }
    }
}
