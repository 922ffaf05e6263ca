// Stand-in for DevExpress (DevExpress.XtraGrid.Columns): GridColumn, its option bags and the column
// collections of a view. A column is bound to a field (FieldName) of the view's data, or is unbound
// (UnboundType + UnboundExpression / CustomUnboundColumnData). Its position among the shown columns is
// VisibleIndex (-1 = hidden); ColumnEdit is the repository item that shows and edits its cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnOptions
    {
        bool allowEdit = true, readOnly, allowFocus = true, allowSize = true, fixedWidth, showInCustomizationForm = true;
        DefaultBoolean allowSort = DefaultBoolean.Default;
        internal event EventHandler Changed;
        void Set<T>(ref T f, T v) { if (Equals(f, v)) return; f = v; Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>False: the cells open no editor.</summary>
        public bool AllowEdit { get { return allowEdit; } set { Set(ref allowEdit, value); } }
        /// <summary>True: the editor opens read-only and values are not posted.</summary>
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        /// <summary>False: the column's cells are skipped by keyboard focus.</summary>
        public bool AllowFocus { get { return allowFocus; } set { Set(ref allowFocus, value); } }
        public bool AllowSize { get { return allowSize; } set { Set(ref allowSize, value); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { Set(ref allowSort, value); } }
        public bool FixedWidth { get { return fixedWidth; } set { Set(ref fixedWidth, value); } }
        public bool ShowInCustomizationForm { get { return showInCustomizationForm; } set { Set(ref showInCustomizationForm, value); } }
    }

    public class OptionsColumnFilter
    {
        bool allowFilter = true, allowAutoFilter = true;
        AutoFilterCondition autoFilterCondition = AutoFilterCondition.Default;
        internal event EventHandler Changed;
        void Set<T>(ref T f, T v) { if (Equals(f, v)) return; f = v; Changed?.Invoke(this, EventArgs.Empty); }

        public bool AllowFilter { get { return allowFilter; } set { Set(ref allowFilter, value); } }
        /// <summary>False: the column has no editor in the auto-filter row.</summary>
        public bool AllowAutoFilter { get { return allowAutoFilter; } set { Set(ref allowAutoFilter, value); } }
        /// <summary>How text typed into the auto-filter row matches (Default: text columns begin with, others equal).</summary>
        public AutoFilterCondition AutoFilterCondition { get { return autoFilterCondition; } set { Set(ref autoFilterCondition, value); } }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridColumn : Component
    {
        string fieldName = "", caption = "", name = "", toolTip = "", unboundExpression = "";
        int width = 75, minWidth = 20, requestedVisibleIndex = -1, groupIndex = -1, sortIndex = -1;
        bool visible;
        RepositoryItem columnEdit;
        FixedStyle fixedStyle = FixedStyle.None;
        UnboundColumnType unboundType = UnboundColumnType.Bound;
        ColumnSortOrder sortOrder = ColumnSortOrder.None;
        internal ColumnView view;

        public GridColumn()
        {
            DisplayFormat.Changed += (s, e) => Changed(true);
            OptionsColumn.Changed += (s, e) => Changed(false);
            OptionsFilter.Changed += (s, e) => Changed(false);
            AppearanceHeader.Changed += (s, e) => Changed(false);
            AppearanceCell.Changed += (s, e) => Changed(true);
        }

        void Changed(bool data) { if (view != null) view.OnColumnChanged(this, data); }

        internal ColumnView View { get { return view; } }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(true); }
        }

        /// <summary>Header text; when empty, the field name.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(false); }
        }

        internal string HeaderText { get { return string.IsNullOrEmpty(caption) ? fieldName : caption; } }

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? ""; Changed(false); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, 1); Changed(false); }
        }

        /// <summary>Keeps a width the user dragged, without re-laying out the view.</summary>
        internal void SetWidthSilently(int value) { width = Math.Max(value, 1); }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = Math.Max(value, 0); Changed(false); }
        }

        /// <summary>True when the column is shown (VisibleIndex ≥ 0).</summary>
        public bool Visible
        {
            get { return view != null ? view.IsColumnShown(this) : visible; }
            set
            {
                if (view != null) view.SetColumnVisible(this, value);
                else
                {
                    visible = value;
                    if (!value) requestedVisibleIndex = -1;
                }
            }
        }

        /// <summary>The column's position among the shown columns; -1 hides it.</summary>
        public int VisibleIndex
        {
            get { return view != null ? view.GetColumnVisibleIndex(this) : (visible ? requestedVisibleIndex : -1); }
            set
            {
                if (view != null) view.SetColumnVisibleIndex(this, value);
                else
                {
                    requestedVisibleIndex = value;
                    visible = value >= 0;
                }
            }
        }

        // Visibility kept on the column itself while it belongs to no view, or while the view initializes.
        internal bool StoredVisible { get { return visible; } set { visible = value; } }
        internal int RequestedVisibleIndex { get { return requestedVisibleIndex; } set { requestedVisibleIndex = value; } }

        /// <summary>The repository item that shows and edits the column's cells (null: a plain text editor).</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                if (columnEdit == value) return;
                if (columnEdit != null) columnEdit.PropertiesChanged -= ColumnEditChanged;
                columnEdit = value;
                if (columnEdit != null) columnEdit.PropertiesChanged += ColumnEditChanged;
                Changed(true);
            }
        }

        void ColumnEditChanged(object sender, EventArgs e) { Changed(true); }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public ColumnOptions OptionsColumn { get; } = new ColumnOptions();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>Left: the column stays at the left edge while the grid scrolls horizontally.</summary>
        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; Changed(false); }
        }

        /// <summary>Bound: the values come from the data field; otherwise from UnboundExpression or CustomUnboundColumnData.</summary>
        public UnboundColumnType UnboundType
        {
            get { return unboundType; }
            set { unboundType = value; Changed(true); }
        }

        /// <summary>A criteria-language expression over the row's fields that computes an unbound column.</summary>
        public string UnboundExpression
        {
            get { return unboundExpression; }
            set
            {
                unboundExpression = value ?? "";
                if (unboundExpression.Length > 0 && unboundType == UnboundColumnType.Bound) unboundType = UnboundColumnType.Object;
                Changed(true);
            }
        }

        /// <summary>Unbound; a column without an expression whose FieldName is a field of the view's data
        /// shows that field, as a bound column does.</summary>
        internal bool IsUnbound
        {
            get
            {
                return unboundType != UnboundColumnType.Bound
                    && (unboundExpression.Length > 0 || view == null || !view.controller.HasField(fieldName));
            }
        }

        public bool ShowUnboundExpressionMenu { get; set; }

        public ColumnGroupInterval GroupInterval { get; set; }

        /// <summary>The column's grouping level (-1: not grouped). The stand-in shows groups as a sort by the column.</summary>
        public int GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; if (view != null) view.OnColumnSortChanged(); }
        }

        public void Group() { GroupIndex = 0; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value) return;
                sortOrder = value;
                if (view != null) view.OnColumnSortOrderSet(this);
            }
        }

        /// <summary>The column's position among the sort keys (-1 when the column does not sort).</summary>
        public int SortIndex
        {
            get { return sortOrder == ColumnSortOrder.None ? -1 : sortIndex; }
        }

        internal int RawSortIndex { get { return sortIndex; } set { sortIndex = value; } }
        internal void SetSortOrderSilently(ColumnSortOrder order) { sortOrder = order; }

        /// <summary>True when the column's cells cannot be changed (OptionsColumn.ReadOnly).</summary>
        [Browsable(false)]
        public bool ReadOnly { get { return OptionsColumn.ReadOnly; } }

        public override string ToString() { return HeaderText; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && view != null) view.Columns.Remove(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>The columns of a view. The string indexer finds a column by FieldName.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count { get { return list.Count; } }

        public GridColumn this[int index] { get { return list[index]; } }

        /// <summary>The column bound to fieldName, or null.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            if (fieldName == null) return null;
            return list.FirstOrDefault(c => c.FieldName == fieldName)
                ?? list.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public void Add(GridColumn column) { Insert(list.Count, column); }

        public void AddRange(GridColumn[] columns)
        {
            if (columns == null) return;
            view.BeginColumnsChange();
            try { foreach (GridColumn c in columns) Add(c); }
            finally { view.EndColumnsChange(); }
        }

        internal void Insert(int index, GridColumn column)
        {
            if (column == null || list.Contains(column)) return;
            if (column.view != null && column.view != view) column.view.Columns.Remove(column);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), column);
            column.view = view;
            view.OnColumnAdded(column);
        }

        /// <summary>Creates a column bound to fieldName (hidden until VisibleIndex or Visible is set) and adds it.</summary>
        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        internal void Remove(GridColumn column)
        {
            if (column == null || !list.Remove(column)) return;
            column.view = null;
            view.OnColumnRemoved(column);
        }

        public void Clear()
        {
            view.BeginColumnsChange();
            try { foreach (GridColumn c in list.ToArray()) Remove(c); }
            finally { view.EndColumnsChange(); }
        }

        public IEnumerator<GridColumn> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The shown columns of a view, in VisibleIndex order.</summary>
    public class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
    {
        readonly Func<IList<GridColumn>> source;
        internal GridColumnReadOnlyCollection(Func<IList<GridColumn>> source) { this.source = source; }

        public int Count { get { return source().Count; } }
        public GridColumn this[int index] { get { return source()[index]; } }

        public IEnumerator<GridColumn> GetEnumerator() { return source().ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>One sort key of a view: a column and its direction.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The sort keys of a view, first key first; changing it re-sorts the rows.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        IEnumerable<GridColumn> Sorted()
        {
            return view.Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.RawSortIndex);
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            if (infos == null) return;
            int next = Sorted().Select(c => c.RawSortIndex).DefaultIfEmpty(-1).Max() + 1;
            foreach (var i in infos)
            {
                if (i == null || i.Column == null) continue;
                if (i.Column.view == null) view.Columns.Add(i.Column);
                i.Column.RawSortIndex = next++;
                i.Column.SetSortOrderSilently(i.SortOrder);
            }
            view.OnColumnSortChanged();
        }

        public IEnumerator<GridColumnSortInfo> GetEnumerator()
        {
            return Sorted().Select(c => new GridColumnSortInfo(c, c.SortOrder)).ToList().GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Columns.Registrator
{
    // The namespace is imported by the code; no type of it is used.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Columns.Helpers
{
    // The namespace is imported by the code; no type of it is used.
    internal static class NamespacePlaceholder { }
}
