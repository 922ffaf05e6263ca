// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base.ColumnView): a view with columns over a data
// source. It owns the row model that the code relies on:
//  * row handles: 0..RowCount-1 in the current filtered and sorted order; GridControl.NewItemRowHandle
//    while a row added by AddNewRow is being edited; GridControl.AutoFilterRowHandle while the auto-filter
//    row is focused; GridControl.InvalidRowHandle when nothing is focused;
//  * data access by handle (GetDataRow, GetRowCellValue, SetRowCellValue ...), unbound columns;
//  * the editing cycle: AddNewRow → InitNewRow; leaving the row or UpdateCurrentRow → ValidateRow
//    (Valid = false keeps the row in edit) → EndEdit → RowUpdated; CancelUpdateCurrentRow;
//  * filtering (auto-filter row / find panel) and sorting (SortInfo).
// The visible part (cells, editors, headers) is GridView's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Grouping columns only sort the rows here, so every handle from 0 up is a data row and no
    /// handle ever points at a group row, unlike DevExpress, where group rows get negative handles.
    /// </summary>
    public abstract class ColumnView : BaseView
    {
        internal readonly GridDataController controller = new GridDataController();
        readonly GridColumnCollection columns;
        readonly List<GridColumn> shownOrder = new List<GridColumn>();
        readonly GridColumnReadOnlyCollection visibleColumns;
        readonly GridColumnSortInfoCollection sortInfo;
        readonly StyleFormatConditionCollection formatConditions = new StyleFormatConditionCollection();

        int focusedHandle = GridControl.InvalidRowHandle;
        object focusedRow;
        GridColumn focusedColumn;
        readonly HashSet<object> selected = new HashSet<object>();

        object editingRow;
        bool rowModified;
        bool rowsDirty;
        int suppressListChanged, columnsChangeLock;
        int lastRowCount;

        readonly Dictionary<GridColumn, CriteriaOperator> columnFilters = new Dictionary<GridColumn, CriteriaOperator>();
        readonly Dictionary<GridColumn, string> autoFilterTexts = new Dictionary<GridColumn, string>();
        string findText = "";

        readonly Dictionary<object, Dictionary<GridColumn, object>> unboundStore = new Dictionary<object, Dictionary<GridColumn, object>>();
        readonly HashSet<GridColumn> unboundEvaluating = new HashSet<GridColumn>();

        protected ColumnView()
        {
            columns = new GridColumnCollection(this);
            visibleColumns = new GridColumnReadOnlyCollection(() => shownOrder);
            sortInfo = new GridColumnSortInfoCollection(this);
            controller.ListChanged += OnControllerListChanged;
            formatConditions.Changed += (s, e) => OnAppearanceChanged();
            OptionsView.Changed += (s, e) => OnOptionsChanged();
            OptionsBehavior.Changed += (s, e) => OnOptionsChanged();
            OptionsCustomization.Changed += (s, e) => OnOptionsChanged();
            OptionsSelection.Changed += (s, e) => OnOptionsChanged();
            OptionsNavigation.Changed += (s, e) => OnOptionsChanged();
            OptionsFind.Changed += (s, e) => OnOptionsChanged();
            Appearance.Changed += (s, e) => OnAppearanceChanged();
        }

        // =====================================================================================
        // Options and appearance
        // =====================================================================================

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();

        /// <summary>The conditional-formatting rules of the view.</summary>
        public StyleFormatConditionCollection FormatConditions { get { return formatConditions; } }

        string viewCaption = "";
        /// <summary>Text of the caption bar shown above the rows when OptionsView.ShowViewCaption.</summary>
        public string ViewCaption { get { return viewCaption; } set { viewCaption = value ?? ""; OnOptionsChanged(); } }

        internal virtual void OnOptionsChanged() { }
        internal virtual void OnAppearanceChanged() { }

        // =====================================================================================
        // Data source
        // =====================================================================================

        /// <summary>The data the view shows (the grid control's DataSource).</summary>
        internal object DataSource { get { return controller.DataSource; } }

        internal override void SetDataSourceCore(object dataSource)
        {
            bool changed = !ReferenceEquals(dataSource, controller.DataSource);
            if (!changed && controller.IsBound) { RefreshData(); return; }
            CloseEditorCore(false);
            editingRow = null;
            rowModified = false;
            unboundStore.Clear();
            selected.Clear();
            suppressListChanged++;
            try { controller.SetDataSource(dataSource); }
            finally { suppressListChanged--; }
            if (Columns.Count == 0 && controller.IsBound && !IsInitializing)
                PopulateColumnsCore();
            OnDataSourceChanged();
            int prev = focusedHandle;
            object prevRow = focusedRow;
            RebuildRows();
            focusedRow = null;
            focusedHandle = controller.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            focusedRow = controller.GetRow(focusedHandle);
            if (focusedColumn == null || !shownOrder.Contains(focusedColumn)) focusedColumn = FirstFocusableColumn();
            OnRowsChanged();
            OnFocusedRowMoved();
            if (prev != focusedHandle || !GridDataController.SameRow(prevRow, focusedRow) || prevRow == null)
                RaiseFocusedRowChanged(prev, focusedHandle);
            CheckRowCountChanged();
        }

        /// <summary>Binds a view that has no grid control of its own (a lookup editor's popup view);
        /// keyField is the lookup's ValueMember, which SetFocusedValue searches.</summary>
        internal void SetLookUpDataSource(object dataSource, string keyField)
        {
            LookupKeyField = keyField;
            SetDataSourceCore(dataSource);
        }

        /// <summary>For a lookup's popup view: the key field SetFocusedValue searches.</summary>
        internal string LookupKeyField { get; set; }

        internal virtual void OnDataSourceChanged() { }

        void OnControllerListChanged(object sender, ListChangedEventArgs e)
        {
            if (suppressListChanged > 0) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && !NeedsReorderOnChange())
            {
                object row = e.NewIndex >= 0 && controller.List != null && e.NewIndex < controller.List.Count ? controller.List[e.NewIndex] : null;
                if (row != null && controller.GetHandle(row) >= 0) { OnRowValuesChanged(row); return; }
            }
            rowsDirty = true;
            ScheduleRefresh();
        }

        bool NeedsReorderOnChange()
        {
            return HasSorting || !ReferenceEquals(ActiveFilterCriteria, null) || findText.Length > 0;
        }

        /// <summary>Asks the display to refresh soon (the rows are rebuilt at the latest when next read).</summary>
        internal virtual void ScheduleRefresh() { }

        /// <summary>Rebuilds the rows now if the source changed, restoring the focus and raising the events.</summary>
        internal void EnsureRows()
        {
            if (!rowsDirty) return;
            rowsDirty = false;
            RebuildAndRestoreFocus(true);
        }

        internal void RebuildAndRestoreFocus(bool raise)
        {
            int prevHandle = focusedHandle;
            object prevRow = focusedRow;
            RebuildRows();
            RestoreFocus(prevHandle, prevRow);
            OnRowsChanged();
            OnFocusedRowMoved();
            if (raise)
            {
                if (prevHandle != focusedHandle || !GridDataController.SameRow(prevRow, focusedRow))
                    RaiseFocusedRowChanged(prevHandle, focusedHandle);
                CheckRowCountChanged();
            }
        }

        void RestoreFocus(int prevHandle, object prevRow)
        {
            if (prevHandle == GridControl.NewItemRowHandle && controller.NewRow != null)
            {
                focusedHandle = prevHandle; focusedRow = controller.NewRow; return;
            }
            if (prevHandle == GridControl.AutoFilterRowHandle && OptionsView.ShowAutoFilterRow)
            {
                focusedHandle = prevHandle; focusedRow = null; return;
            }
            int h = prevRow != null ? controller.GetHandle(prevRow) : -1;
            if (h < 0)
            {
                if (controller.Count == 0) h = GridControl.InvalidRowHandle;
                else h = Math.Max(0, Math.Min(prevHandle < 0 ? 0 : prevHandle, controller.Count - 1));
            }
            focusedHandle = h;
            focusedRow = controller.GetRow(h);
            if (editingRow != null && controller.NewRow == null && controller.GetHandle(editingRow) < 0)
            {
                // the edited row disappeared from the source
                editingRow = null; rowModified = false;
            }
        }

        void RebuildRows()
        {
            CriteriaOperator filter = ActiveFilterCriteria;
            string[] words = findText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Func<object, bool> pass = null;
            if (!ReferenceEquals(filter, null) || words.Length > 0)
            {
                List<GridColumn> findColumns = words.Length > 0 ? FindColumns() : null;
                pass = row =>
                {
                    if (!ReferenceEquals(filter, null))
                    {
                        try { if (!CreateEvaluator(row).Fit(filter)) return false; }
                        catch (Exception) { return false; }
                    }
                    if (words.Length > 0)
                    {
                        foreach (string w in words)
                        {
                            bool any = false;
                            foreach (GridColumn c in findColumns)
                            {
                                string text = GetDisplayTextCore(row, GridControl.InvalidRowHandle, c);
                                if (text != null && text.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0) { any = true; break; }
                            }
                            if (!any) return false;
                        }
                    }
                    return true;
                };
            }
            controller.Rebuild(pass, HasSorting ? (Comparison<object>)CompareRows : null);
            selected.RemoveWhere(k => controller.GetHandle(k) < 0);
        }

        List<GridColumn> FindColumns()
        {
            string spec = OptionsFind.FindFilterColumns ?? "*";
            if (spec.Trim() == "*" || spec.Trim().Length == 0) return shownOrder.ToList();
            var names = spec.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
            var list = new List<GridColumn>();
            foreach (string n in names)
            {
                GridColumn c = Columns[n];
                if (c == null && controller.HasField(n)) c = new GridColumn { FieldName = n };
                if (c != null) list.Add(c);
            }
            return list;
        }

        void CheckRowCountChanged()
        {
            int n = RowCountCore;
            if (n == lastRowCount) return;
            lastRowCount = n;
            RaiseRowCountChanged();
        }

        int RowCountCore { get { return controller.Count; } }

        // ---- hooks for the display ----

        /// <summary>The number or order of rows changed.</summary>
        internal virtual void OnRowsChanged() { }
        /// <summary>Values of one row changed.</summary>
        internal virtual void OnRowValuesChanged(object row) { }
        internal virtual void OnFocusedRowMoved() { }
        internal virtual void OnFocusedColumnMoved() { }
        internal virtual void OnSelectionChanged() { }
        internal virtual void OnColumnsLayoutChanged() { }

        // =====================================================================================
        // Columns
        // =====================================================================================

        public GridColumnCollection Columns { get { return columns; } }

        /// <summary>The shown columns in VisibleIndex order.</summary>
        public GridColumnReadOnlyCollection VisibleColumns { get { return visibleColumns; } }

        public GridColumnSortInfoCollection SortInfo { get { return sortInfo; } }

        public GridColumn GetVisibleColumn(int visibleIndex)
        {
            return visibleIndex >= 0 && visibleIndex < shownOrder.Count ? shownOrder[visibleIndex] : null;
        }

        internal IList<GridColumn> ShownColumns { get { return shownOrder; } }

        internal void BeginColumnsChange() { columnsChangeLock++; }

        internal void EndColumnsChange()
        {
            if (columnsChangeLock > 0 && --columnsChangeLock == 0) OnColumnsLayoutChangedCore();
        }

        void OnColumnsLayoutChangedCore()
        {
            if (columnsChangeLock > 0 || IsInitializing) return;
            if (focusedColumn != null && !shownOrder.Contains(focusedColumn)) SetFocusedColumnCore(FirstFocusableColumn(), true);
            OnColumnsLayoutChanged();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            if (IsInitializing) return;
            if (column.StoredVisible)
            {
                int idx = column.RequestedVisibleIndex;
                shownOrder.Remove(column);
                shownOrder.Insert(idx < 0 ? shownOrder.Count : Math.Min(idx, shownOrder.Count), column);
            }
            OnColumnsLayoutChangedCore();
        }

        internal void OnColumnRemoved(GridColumn column)
        {
            shownOrder.Remove(column);
            columnFilters.Remove(column);
            autoFilterTexts.Remove(column);
            column.StoredVisible = false;
            if (focusedColumn == column) focusedColumn = null;
            OnColumnsLayoutChangedCore();
        }

        internal bool IsColumnShown(GridColumn c)
        {
            return IsInitializing ? c.StoredVisible : shownOrder.Contains(c);
        }

        internal int GetColumnVisibleIndex(GridColumn c)
        {
            if (IsInitializing) return c.StoredVisible ? c.RequestedVisibleIndex : -1;
            return shownOrder.IndexOf(c);
        }

        internal void SetColumnVisible(GridColumn c, bool value)
        {
            if (IsInitializing)
            {
                c.StoredVisible = value;
                if (value && c.RequestedVisibleIndex < 0) c.RequestedVisibleIndex = int.MaxValue;
                return;
            }
            if (value == shownOrder.Contains(c)) return;
            if (value) shownOrder.Add(c); else shownOrder.Remove(c);
            c.StoredVisible = value;
            OnColumnsLayoutChangedCore();
        }

        internal void SetColumnVisibleIndex(GridColumn c, int index)
        {
            if (IsInitializing)
            {
                c.RequestedVisibleIndex = index;
                c.StoredVisible = index >= 0;
                return;
            }
            shownOrder.Remove(c);
            if (index >= 0) shownOrder.Insert(Math.Min(index, shownOrder.Count), c);
            c.StoredVisible = index >= 0;
            c.RequestedVisibleIndex = index;
            OnColumnsLayoutChangedCore();
        }

        /// <summary>After initialization: the shown columns ordered by the VisibleIndex values the designer set.</summary>
        void ApplyRequestedColumnOrder()
        {
            var list = columns.Select((c, i) => new { c, i }).Where(x => x.c.StoredVisible)
                .OrderBy(x => x.c.RequestedVisibleIndex < 0 ? int.MaxValue : x.c.RequestedVisibleIndex).ThenBy(x => x.i)
                .Select(x => x.c).ToList();
            shownOrder.Clear();
            shownOrder.AddRange(list);
        }

        internal void OnColumnChanged(GridColumn c, bool data)
        {
            if (IsInitializing || columnsChangeLock > 0) return;
            if (data && c.IsUnbound) { rowsDirty = rowsDirty || HasSorting; }
            OnColumnsLayoutChanged();
        }

        internal Type GetColumnType(GridColumn c)
        {
            if (c.IsUnbound)
            {
                switch (c.UnboundType)
                {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    default: return typeof(object);
                }
            }
            return controller.GetFieldType(c.FieldName) ?? typeof(object);
        }

        /// <summary>Creates one shown column per field of the data source (replacing the columns).</summary>
        public void PopulateColumns() { PopulateColumnsCore(); }

        /// <summary>Creates one shown column per field of dataSource.</summary>
        public void PopulateColumns(object dataSource)
        {
            var tmp = new GridDataController();
            tmp.SetDataSource(dataSource);
            PopulateFrom(tmp.Properties);
        }

        void PopulateColumnsCore() { PopulateFrom(controller.Properties); }

        void PopulateFrom(PropertyDescriptorCollection props)
        {
            BeginColumnsChange();
            try
            {
                columns.Clear();
                foreach (PropertyDescriptor pd in props)
                {
                    if (typeof(System.Collections.IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                    var c = new GridColumn { FieldName = pd.Name, Name = "col" + pd.Name, Caption = pd.DisplayName ?? pd.Name };
                    columns.Add(c);
                    c.Visible = true;
                }
            }
            finally { EndColumnsChange(); }
        }

        protected internal override void OnEndInit()
        {
            if (IsInitializing) return;
            ApplyRequestedColumnOrder();
            if (Columns.Count == 0 && controller.IsBound) PopulateColumnsCore();
            if (focusedColumn == null || !shownOrder.Contains(focusedColumn)) focusedColumn = FirstFocusableColumn();
            rowsDirty = true;
            OnColumnsLayoutChanged();
            if (GridControl != null && GridControl.MainView == this
                && (!ReferenceEquals(controller.DataSource, GridControl.DataSource) || (!controller.IsBound && GridControl.DataSource != null)))
            {
                SetDataSourceCore(GridControl.DataSource);
                return;
            }
            EnsureRows();
            OnRowsChanged();
        }

        protected internal override void OnEndUpdate()
        {
            OnColumnsLayoutChanged();
            rowsDirty = true;
            EnsureRows();
            OnRowsChanged();
        }

        internal GridColumn FirstFocusableColumn()
        {
            return shownOrder.FirstOrDefault(c => c.OptionsColumn.AllowFocus) ?? shownOrder.FirstOrDefault();
        }

        /// <summary>The focused column (the cell the keyboard works on). Setting it closes the open editor.</summary>
        [Browsable(false)]
        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { SetFocusedColumnCore(value, true); }
        }

        internal bool SetFocusedColumnCore(GridColumn value, bool raise)
        {
            if (value != null && value.View != this) value = null;
            if (focusedColumn == value) return true;
            if (!CloseEditorCore(true)) return false;
            GridColumn prev = focusedColumn;
            focusedColumn = value;
            OnFocusedColumnMoved();
            if (raise) RaiseFocusedColumnChanged(prev, value);
            return true;
        }

        // =====================================================================================
        // Sorting
        // =====================================================================================

        internal bool HasSorting
        {
            get { return columns.Any(c => c.SortOrder != ColumnSortOrder.None || c.GroupIndex >= 0); }
        }

        internal void OnColumnSortOrderSet(GridColumn c)
        {
            if (c.SortOrder != ColumnSortOrder.None && c.RawSortIndex < 0)
                c.RawSortIndex = columns.Where(x => x != c && x.SortOrder != ColumnSortOrder.None).Select(x => x.RawSortIndex).DefaultIfEmpty(-1).Max() + 1;
            if (c.SortOrder == ColumnSortOrder.None) c.RawSortIndex = -1;
            OnColumnSortChanged();
        }

        internal void OnColumnSortChanged()
        {
            if (IsInitializing) return;
            rowsDirty = true;
            EnsureRows();
            OnColumnsLayoutChanged();
        }

        /// <summary>GroupCount: the number of grouping columns (the stand-in shows groups as a sort).</summary>
        public int GroupCount
        {
            get { return columns.Count(c => c.GroupIndex >= 0); }
            set { }
        }

        /// <summary>Groups are shown flat (sorted by the grouping columns); nothing to expand.</summary>
        public void ExpandAllGroups() { }

        int CompareRows(object a, object b)
        {
            var keys = columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
                .Select(c => new KeyValuePair<GridColumn, ColumnSortOrder>(c, c.SortOrder == ColumnSortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending))
                .Concat(columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.RawSortIndex)
                    .Select(c => new KeyValuePair<GridColumn, ColumnSortOrder>(c, c.SortOrder)));
            foreach (var k in keys)
            {
                object va = GetRowCellValueCore(a, k.Key), vb = GetRowCellValueCore(b, k.Key);
                // The handler gets empty args built with no column and no values, and whatever it
                // sets is ignored because CompareValues always decides the order. In DevExpress
                // the args carry the column and both values, and a handler that sets Handled and
                // Result replaces the comparison.
                var h = (CustomColumnSortEventHandler)Events[customColumnSortKey];
                if (h != null) h(this, new CustomColumnSortEventArgs());
                int r = CompareValues(va, vb);
                if (k.Value == ColumnSortOrder.Descending) r = -r;
                if (r != 0) return r;
            }
            return 0;
        }

        static int CompareValues(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an == bn ? 0 : (an ? -1 : 1);
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
            if (CriteriaEvaluator.IsNumeric(a) && CriteriaEvaluator.IsNumeric(b))
                return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
        }

        // =====================================================================================
        // Rows and handles
        // =====================================================================================

        /// <summary>The number of rows shown (after filtering).</summary>
        [Browsable(false)]
        public int RowCount { get { EnsureRows(); return controller.Count; } }

        /// <summary>The number of data rows shown.</summary>
        [Browsable(false)]
        public int DataRowCount { get { EnsureRows(); return controller.Count; } }

        /// <summary>The row object (DataRowView for tables) of a handle; the new row for NewItemRowHandle.</summary>
        internal object GetRow(int rowHandle)
        {
            EnsureRows();
            return GetRowCore(rowHandle);
        }

        internal object GetRowCore(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle) return controller.NewRow;
            return controller.GetRow(rowHandle);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return ToDataRow(GetRow(rowHandle));
        }

        static DataRow ToDataRow(object row)
        {
            var drv = row as DataRowView;
            if (drv != null) return drv.Row;
            return row as DataRow;
        }

        public object GetFocusedRow() { EnsureRows(); return GetRowCore(focusedHandle); }

        /// <summary>The focused row's DataRow (writable; inside InitNewRow it is the new row).</summary>
        public DataRow GetFocusedDataRow() { return ToDataRow(GetFocusedRow()); }

        /// <summary>The handle of the row at dataSourceIndex of the source list; InvalidRowHandle when not shown.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            EnsureRows();
            int h = controller.GetHandleBySourceIndex(dataSourceIndex);
            return h >= 0 ? h : GridControl.InvalidRowHandle;
        }

        internal int GetHandleOfRow(object row)
        {
            if (row == null) return GridControl.InvalidRowHandle;
            if (controller.NewRow != null && GridDataController.SameRow(row, controller.NewRow)) return GridControl.NewItemRowHandle;
            int h = controller.GetHandle(row);
            return h >= 0 ? h : GridControl.InvalidRowHandle;
        }

        internal bool IsValidRowHandle(int rowHandle)
        {
            EnsureRows();
            return (rowHandle >= 0 && rowHandle < controller.Count)
                || (rowHandle == GridControl.NewItemRowHandle && controller.NewRow != null);
        }

        // =====================================================================================
        // Cell values
        // =====================================================================================

        GridColumn ColumnOf(string fieldName) { return columns[fieldName]; }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            GridColumn c = ColumnOf(fieldName);
            if (c != null && c.IsUnbound) return GetUnboundValue(row, c);
            return controller.GetValue(row, fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            object row = GetRow(rowHandle);
            if (row == null) return null;
            return GetRowCellValueCore(row, column);
        }

        internal object GetRowCellValueCore(object row, GridColumn column)
        {
            if (row == null || column == null) return null;
            if (column.IsUnbound) return GetUnboundValue(row, column);
            return controller.GetValue(row, column.FieldName);
        }

        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }

        /// <summary>Sets the focused cell's value; in a lookup's popup view it focuses the row whose key is value.</summary>
        public void SetFocusedValue(object value)
        {
            if (!string.IsNullOrEmpty(LookupKeyField))
            {
                EnsureRows();
                for (int h = 0; h < controller.Count; h++)
                    if (ValueMatch.Same(controller.GetValue(controller.GetRow(h), LookupKeyField), value))
                    {
                        FocusedRowHandle = h;
                        return;
                    }
                return;
            }
            if (focusedColumn != null) SetFocusedRowCellValue(focusedColumn, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn c = ColumnOf(fieldName);
            if (c != null) { SetRowCellValue(rowHandle, c, value); return; }
            object row = GetRow(rowHandle);
            if (row == null || !controller.HasField(fieldName)) return;
            SetFieldValue(rowHandle, row, fieldName, value, null);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            object row = GetRow(rowHandle);
            if (row == null) return;
            if (column.IsUnbound)
            {
                SetUnboundValue(row, column, value);
                OnRowValuesChanged(row);
                return;
            }
            if (!controller.HasField(column.FieldName)) return;
            SetFieldValue(rowHandle, row, column.FieldName, value, column);
        }

        void SetFieldValue(int rowHandle, object row, string field, object value, GridColumn column)
        {
            object converted = ConvertToField(value, controller.GetFieldType(field));
            bool isFocused = rowHandle == focusedHandle || GridDataController.SameRow(row, focusedRow);
            if (isFocused) BeginRowEdit(row);
            suppressListChanged++;
            try { controller.SetValue(row, field, converted); }
            finally { suppressListChanged--; }
            if (!isFocused && NeedsReorderOnChange()) { rowsDirty = true; ScheduleRefresh(); }
            OnRowValuesChanged(row);
        }

        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }

        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }

        /// <summary>Converts a value given by code or an editor to the field's type (null/empty → DBNull).</summary>
        internal static object ConvertToField(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (type == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
            string s = value as string;
            if (s != null && type != typeof(string))
            {
                s = s.Trim();
                if (s.Length == 0) return DBNull.Value;
                if (IsNumericType(type))
                {
                    decimal d;
                    string norm = s.Replace(" ", "").Replace("\u00a0", "");
                    if (decimal.TryParse(norm, NumberStyles.Any, CultureInfo.CurrentCulture, out d)
                        || decimal.TryParse(norm.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                        return Convert.ChangeType(d, type, CultureInfo.InvariantCulture);
                    throw new FormatException("Неверное значение: " + s);
                }
                if (type == typeof(DateTime))
                {
                    DateTime dt;
                    if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)) return dt;
                    return DateTime.Parse(s, CultureInfo.InvariantCulture);
                }
                if (type == typeof(bool))
                {
                    if (s == "1") return true;
                    if (s == "0") return false;
                    return bool.Parse(s);
                }
                if (type == typeof(Guid)) return new Guid(s);
            }
            if (type == typeof(bool) && CriteriaEvaluator.IsNumeric(value)) return Convert.ToDouble(value) != 0;
            if (value is bool && IsNumericType(type)) return Convert.ChangeType((bool)value ? 1 : 0, type, CultureInfo.InvariantCulture);
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (type.IsEnum) return Enum.ToObject(type, value);
            try { return Convert.ChangeType(value, type, CultureInfo.CurrentCulture); }
            catch (InvalidCastException) { return value; }
        }

        static bool IsNumericType(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte)
                || t == typeof(uint) || t == typeof(ulong) || t == typeof(ushort) || t == typeof(double) || t == typeof(float) || t == typeof(decimal);
        }

        // ---- unbound columns ----

        object GetUnboundValue(object row, GridColumn c)
        {
            object value = null;
            object key = GridDataController.Key(row);
            if (!string.IsNullOrEmpty(c.UnboundExpression))
            {
                if (unboundEvaluating.Contains(c)) return null;
                unboundEvaluating.Add(c);
                try
                {
                    CriteriaOperator op = ParseCached(c.UnboundExpression);
                    value = ReferenceEquals(op, null) ? null : CreateEvaluator(row).Evaluate(op);
                }
                catch (Exception) { value = null; }
                finally { unboundEvaluating.Remove(c); }
            }
            else
            {
                Dictionary<GridColumn, object> stored;
                if (unboundStore.TryGetValue(key, out stored)) stored.TryGetValue(c, out value);
                var h = (CustomColumnDataEventHandler)Events[customUnboundColumnDataKey];
                if (h != null)
                {
                    var e = new CustomColumnDataEventArgs(c, row, value);
                    h(this, e);
                    value = e.Value;
                }
            }
            if (value == null || value is DBNull) return null;
            try
            {
                switch (c.UnboundType)
                {
                    case UnboundColumnType.Integer: return Convert.ToInt32(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.Decimal: return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.DateTime: return Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.String: return Convert.ToString(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.Boolean: return Convert.ToBoolean(value, CultureInfo.CurrentCulture);
                }
            }
            catch (Exception) { return null; }
            return value;
        }

        void SetUnboundValue(object row, GridColumn c, object value)
        {
            object key = GridDataController.Key(row);
            Dictionary<GridColumn, object> stored;
            if (!unboundStore.TryGetValue(key, out stored)) unboundStore[key] = stored = new Dictionary<GridColumn, object>();
            stored[c] = value;
            var h = (CustomColumnDataEventHandler)Events[customUnboundColumnDataKey];
            if (h != null) h(this, new CustomColumnDataEventArgs(c, row, value));
        }

        readonly Dictionary<string, CriteriaOperator> parseCache = new Dictionary<string, CriteriaOperator>();

        internal CriteriaOperator ParseCached(string text)
        {
            CriteriaOperator op;
            if (parseCache.TryGetValue(text, out op)) return op;
            try { op = CriteriaOperator.Parse(text); } catch (Exception) { op = null; }
            parseCache[text] = op;
            return op;
        }

        /// <summary>An evaluator whose field values are this row's (unbound columns computed).</summary>
        internal CriteriaEvaluator CreateEvaluator(object row)
        {
            return new CriteriaEvaluator(name =>
            {
                GridColumn c = ColumnOf(name);
                if (c != null && c.IsUnbound) return GetUnboundValue(row, c);
                return controller.GetValue(row, name);
            });
        }

        // =====================================================================================
        // Display text
        // =====================================================================================

        /// <summary>The repository item that shows a column's cells (ColumnEdit, or CustomRowCellEdit's choice).</summary>
        internal virtual RepositoryItem GetDisplayItem(int rowHandle, GridColumn column) { return column.ColumnEdit; }

        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return "";
            return GetDisplayTextCore(row, rowHandle, column);
        }

        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }


        /// <summary>A cell's text: the column's repository item (lookup text, combo description, formats), else
        /// DisplayFormat.</summary>
        internal string GetDisplayTextCore(object row, int rowHandle, GridColumn column)
        {
            object value = GetRowCellValueCore(row, column);
            string text;
            if (rowHandle == GridControl.InvalidRowHandle) rowHandle = GetHandleOfRow(row);
            RepositoryItem item = GetDisplayItem(rowHandle, column);
            try
            {
                if (item != null)
                {
                    text = item.GetDisplayText(value);
                    // a plain text item without a format of its own takes the column's DisplayFormat
                    if (!column.DisplayFormat.IsEmpty && item.DisplayFormat.IsEmpty && item.GetType() == typeof(RepositoryItemTextEdit) && !(value == null || value is DBNull))
                        text = column.DisplayFormat.GetDisplayText(value);
                }
                else if (value == null || value is DBNull) text = "";
                else if (!column.DisplayFormat.IsEmpty) text = column.DisplayFormat.GetDisplayText(value);
                else text = DefaultText(value);
            }
            catch (Exception)
            {
                text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            return text ?? "";
        }

        static string DefaultText(object value)
        {
            if (value is DateTime)
            {
                var d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString("g", CultureInfo.CurrentCulture);
            }
            if (value is byte[]) return "";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        // =====================================================================================
        // Focus
        // =====================================================================================

        /// <summary>The focused row's handle. Setting it first validates and posts the row being edited.</summary>
        [Browsable(false)]
        public int FocusedRowHandle
        {
            get { EnsureRows(); return focusedHandle; }
            set { EnsureRows(); MoveFocus(value); }
        }

        internal int FocusedHandleCore { get { return focusedHandle; } }

        int NormalizeHandle(int h)
        {
            if (h == GridControl.NewItemRowHandle) return controller.NewRow != null ? h : focusedHandle;
            if (h == GridControl.AutoFilterRowHandle) return OptionsView.ShowAutoFilterRow ? h : focusedHandle;
            if (h == GridControl.InvalidRowHandle) return h;
            if (controller.Count == 0) return GridControl.InvalidRowHandle;
            if (h < 0) return focusedHandle >= 0 ? focusedHandle : 0;
            return Math.Min(h, controller.Count - 1);
        }

        /// <summary>Moves the focus; false when the row being edited failed validation and keeps the focus.</summary>
        internal bool MoveFocus(int newHandle)
        {
            newHandle = NormalizeHandle(newHandle);
            if (newHandle == focusedHandle) { OnFocusedRowMoved(); return true; }
            object target = GetRowCore(newHandle);
            bool leavingEdited = rowModified && !(newHandle == GridControl.NewItemRowHandle);
            if (leavingEdited || activeEditorOpen)
            {
                if (!CommitCurrentRow()) { OnFocusedRowMoved(); return false; }
                if (target != null) newHandle = GetHandleOfRow(target);
                if (newHandle == focusedHandle) { OnFocusedRowMoved(); return true; }
            }
            int prev = focusedHandle;
            focusedHandle = newHandle;
            focusedRow = GetRowCore(newHandle);
            if (!OptionsSelection.MultiSelect) selected.Clear();
            OnFocusedRowMoved();
            RaiseFocusedRowChanged(prev, focusedHandle);
            return true;
        }

        internal bool activeEditorOpen;

        // =====================================================================================
        // Editing cycle
        // =====================================================================================

        internal bool IsRowModified { get { return rowModified; } }

        void BeginRowEdit(object row)
        {
            if (rowModified && GridDataController.SameRow(editingRow, row)) return;
            var eo = row as IEditableObject;
            if (eo != null && !(row is DataRowView && ((DataRowView)row).IsNew)) eo.BeginEdit();
            editingRow = row;
            rowModified = true;
        }

        /// <summary>Adds a row to the data source, focuses it (NewItemRowHandle) and raises InitNewRow.</summary>
        public virtual void AddNewRow()
        {
            EnsureRows();
            if (!controller.IsBound || !controller.CanAddNew) return;
            if (!CommitCurrentRow()) return;
            int prev = focusedHandle;
            object row;
            suppressListChanged++;
            try { row = controller.AddNew(); }
            finally { suppressListChanged--; }
            editingRow = row;
            rowModified = true;
            RebuildRows();
            // The count changes while the previous row still has the focus: the code's RowCountChanged
            // handlers read the focused row's key (ucBorehollChains: OSB_ID), which a new row lacks.
            RaiseRowCountChanged();
            focusedHandle = GridControl.NewItemRowHandle;
            focusedRow = row;
            OnRowsChanged();
            OnFocusedRowMoved();
            RaiseInitNewRow(GridControl.NewItemRowHandle);
            RaiseFocusedRowChanged(prev, focusedHandle);
        }

        /// <summary>Validates and posts the focused row (ValidateRow, EndEdit, RowUpdated). False when invalid.</summary>
        public virtual bool UpdateCurrentRow()
        {
            EnsureRows();
            int before = focusedHandle;
            bool ok = CommitCurrentRow();
            if (ok && before != focusedHandle) RaiseFocusedRowChanged(before, focusedHandle);
            return ok;
        }

        /// <summary>Posts the open editor and the row being edited; false when validation failed.</summary>
        internal bool CommitCurrentRow()
        {
            if (!CloseEditorCore(true)) return false;
            if (!rowModified || editingRow == null) return true;
            object row = editingRow;
            int handle = GetHandleOfRow(row);
            var e = new ValidateRowEventArgs(handle, row);
            RaiseValidateRow(e);
            if (!e.Valid) return HandleInvalidRow(e.ErrorText);
            bool wasNew = controller.NewRow != null && GridDataController.SameRow(row, controller.NewRow);
            suppressListChanged++;
            try
            {
                var eo = row as IEditableObject;
                if (eo != null) eo.EndEdit();
            }
            catch (Exception ex)
            {
                suppressListChanged--;
                return HandleInvalidRow(ex.Message);
            }
            suppressListChanged--;
            rowModified = false;
            editingRow = null;
            if (wasNew) controller.NewRow = null;
            RebuildRows();
            int newHandle = controller.GetHandle(row);
            if (newHandle < 0) newHandle = controller.Count > 0 ? Math.Max(0, Math.Min(focusedHandle < 0 ? controller.Count - 1 : focusedHandle, controller.Count - 1)) : GridControl.InvalidRowHandle;
            if (GridDataController.SameRow(focusedRow, row) || focusedHandle == GridControl.NewItemRowHandle)
            {
                focusedHandle = newHandle;
                focusedRow = controller.GetRow(newHandle);
            }
            OnRowsChanged();
            OnFocusedRowMoved();
            RaiseRowUpdated(new RowObjectEventArgs(controller.GetHandle(row) >= 0 ? controller.GetHandle(row) : newHandle, row));
            CheckRowCountChanged();
            return true;
        }

        bool HandleInvalidRow(string errorText)
        {
            // Only ErrorText is read back from the args. DevExpress also follows the handler's
            // ExceptionMode, so there NoAction or Ignore suppresses the message box; here the
            // Yes/No box shows whenever the grid is visible.
            var a = new InvalidRowExceptionEventArgs(errorText);
            RaiseInvalidRowException(a);
            Control ui = GridControl;
            if (ui != null && ui.IsHandleCreated && ui.Visible)
            {
                string text = string.IsNullOrEmpty(a.ErrorText) ? "Строка содержит ошибки." : a.ErrorText;
                DialogResult r = MessageBox.Show(ui.FindForm(), text + "\r\n\r\nИсправить значение?", "Ошибка",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (r == DialogResult.No)
                {
                    CancelUpdateCurrentRow();
                    return true;
                }
            }
            return false;
        }

        /// <summary>Discards the changes of the focused row (a new row is removed).</summary>
        public virtual void CancelUpdateCurrentRow()
        {
            CloseEditorCore(false);
            if (!rowModified || editingRow == null) return;
            object row = editingRow;
            bool wasNew = controller.NewRow != null && GridDataController.SameRow(row, controller.NewRow);
            rowModified = false;
            editingRow = null;
            int prev = focusedHandle;
            suppressListChanged++;
            try
            {
                var eo = row as IEditableObject;
                if (eo != null) eo.CancelEdit();
            }
            catch (Exception) { }
            finally { suppressListChanged--; }
            if (wasNew) controller.NewRow = null;
            RebuildRows();
            if (wasNew)
            {
                focusedHandle = controller.Count > 0 ? controller.Count - 1 : GridControl.InvalidRowHandle;
                focusedRow = controller.GetRow(focusedHandle);
            }
            OnRowsChanged();
            OnFocusedRowMoved();
            if (prev != focusedHandle) RaiseFocusedRowChanged(prev, focusedHandle);
            CheckRowCountChanged();
            if (!wasNew) OnRowValuesChanged(row);
        }

        /// <summary>Deletes the row with this handle from the data source.</summary>
        internal virtual void DeleteRow(int rowHandle)
        {
            EnsureRows();
            object row = GetRowCore(rowHandle);
            if (row == null) return;
            if (controller.NewRow != null && GridDataController.SameRow(row, controller.NewRow)) { CancelUpdateCurrentRow(); return; }
            if (rowModified && GridDataController.SameRow(row, editingRow))
            {
                CloseEditorCore(false);
                rowModified = false;
                editingRow = null;
                var eo = row as IEditableObject;
                if (eo != null) { try { eo.CancelEdit(); } catch (Exception) { } }
            }
            suppressListChanged++;
            try { controller.Delete(row); }
            finally { suppressListChanged--; }
            unboundStore.Remove(GridDataController.Key(row));
            RebuildAndRestoreFocus(true);
        }

        // ---- in-place editor (GridView hosts it) ----

        /// <summary>The open in-place editor, or null.</summary>
        [Browsable(false)]
        public virtual BaseEdit ActiveEditor { get { return null; } }

        internal virtual bool CloseEditorCore(bool post) { return true; }

        /// <summary>Posts and closes the open editor.</summary>
        internal void CloseEditor() { CloseEditorCore(true); }

        internal virtual void ShowEditor() { }

        /// <summary>Posts a value from the in-place editor (ValidatingEditor, conversion, SetRowCellValue).</summary>
        internal bool PostEditorValue(int rowHandle, GridColumn column, object value, out string error)
        {
            error = null;
            var e = new BaseContainerValidateEditorEventArgs(value);
            RaiseValidatingEditor(e);
            if (!e.Valid) { error = string.IsNullOrEmpty(e.ErrorText) ? "Неверное значение" : e.ErrorText; return false; }
            try
            {
                if (!column.IsUnbound) ConvertToField(e.Value, controller.GetFieldType(column.FieldName));
            }
            catch (Exception)
            {
                error = "Неверное значение";
                return false;
            }
            try { SetRowCellValue(rowHandle, column, e.Value); }
            catch (Exception ex) { error = ex.Message; return false; }
            return true;
        }

        // =====================================================================================
        // Selection
        // =====================================================================================

        public void SelectRow(int rowHandle)
        {
            object r = GetRow(rowHandle);
            if (r == null) return;
            if (!OptionsSelection.MultiSelect) selected.Clear();
            selected.Add(GridDataController.Key(r));
            OnSelectionChanged();
        }

        public void ClearSelection()
        {
            selected.Clear();
            OnSelectionChanged();
        }

        /// <summary>Handles of the selected rows (the focused row when nothing else is selected).</summary>
        public int[] GetSelectedRows()
        {
            EnsureRows();
            if (!OptionsSelection.MultiSelect || selected.Count == 0)
                return focusedHandle >= 0 || (focusedHandle == GridControl.NewItemRowHandle && controller.NewRow != null) ? new[] { focusedHandle } : new int[0];
            return selected.Select(k => controller.GetHandle(k)).Where(h => h >= 0).OrderBy(h => h).ToArray();
        }

        [Browsable(false)]
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        internal void SetSelectionFromUI(IEnumerable<int> handles)
        {
            selected.Clear();
            foreach (int h in handles)
            {
                object r = controller.GetRow(h);
                if (r != null) selected.Add(GridDataController.Key(r));
            }
        }

        // =====================================================================================
        // Filtering
        // =====================================================================================

        /// <summary>The whole filter in effect: the auto-filter row's conditions.</summary>
        [Browsable(false)]
        public CriteriaOperator ActiveFilterCriteria
        {
            get
            {
                var parts = new List<CriteriaOperator>();
                foreach (GridColumn c in columns)
                {
                    CriteriaOperator op;
                    if (columnFilters.TryGetValue(c, out op) && !ReferenceEquals(op, null)) parts.Add(op);
                }
                return GroupOperator.Combine(GroupOperatorType.And, parts);
            }
        }

        /// <summary>Removes every column filter (the auto-filter row included).</summary>
        public void ClearColumnsFilter()
        {
            if (columnFilters.Count == 0 && autoFilterTexts.Count == 0) return;
            columnFilters.Clear();
            autoFilterTexts.Clear();
            OnFilterChanged();
        }

        internal string GetAutoFilterText(GridColumn c)
        {
            string t;
            return autoFilterTexts.TryGetValue(c, out t) ? t : "";
        }

        /// <summary>The auto-filter row's text for a column changed: builds the column's condition.</summary>
        internal void SetAutoFilterText(GridColumn c, string text)
        {
            text = text ?? "";
            if (GetAutoFilterText(c) == text) return;
            if (text.Length == 0) { autoFilterTexts.Remove(c); columnFilters.Remove(c); }
            else
            {
                autoFilterTexts[c] = text;
                columnFilters[c] = BuildAutoFilter(c, text);
            }
            OnFilterChanged();
        }

        /// <summary>The condition the auto-filter row makes of typed text: text columns begin with it (or contain it,
        /// per OptionsFilter.AutoFilterCondition); other columns equal the typed value; combo and lookup columns
        /// match the typed text against their shown descriptions.</summary>
        CriteriaOperator BuildAutoFilter(GridColumn c, string text)
        {
            var prop = new OperandProperty(c.FieldName);
            Type t = GetColumnType(c);
            AutoFilterCondition cond = c.OptionsFilter.AutoFilterCondition;
            List<object> matched = MatchDisplayValues(c.ColumnEdit, text, cond);
            if (matched != null)
                return new InOperator(prop, matched.Select(v => (CriteriaOperator)new OperandValue(v)));
            if (t == typeof(string) || t == typeof(object))
            {
                if (cond == AutoFilterCondition.Default) cond = AutoFilterCondition.Like;
            }
            else if (cond == AutoFilterCondition.Default || cond == AutoFilterCondition.Equals)
            {
                try
                {
                    object v = ConvertToField(text, t);
                    if (!(v is DBNull)) return new BinaryOperator(prop, new OperandValue(v), BinaryOperatorType.Equal);
                }
                catch (Exception) { }
                cond = AutoFilterCondition.Contains;
            }
            switch (cond)
            {
                case AutoFilterCondition.Equals: return new BinaryOperator(prop, new OperandValue(text), BinaryOperatorType.Equal);
                case AutoFilterCondition.Like:
                case AutoFilterCondition.BeginsWith: return new FunctionOperator("StartsWith", new CriteriaOperator[] { prop, new OperandValue(text) });
                case AutoFilterCondition.EndsWith: return new FunctionOperator("EndsWith", new CriteriaOperator[] { prop, new OperandValue(text) });
                default: return new FunctionOperator("Contains", new CriteriaOperator[] { prop, new OperandValue(text) });
            }
        }

        /// <summary>For combo and lookup columns: the values whose shown text matches the typed text; else null.</summary>
        static List<object> MatchDisplayValues(RepositoryItem item, string text, AutoFilterCondition cond)
        {
            var pairs = new List<KeyValuePair<object, string>>();
            var icb = item as RepositoryItemImageComboBox;
            var lk = item as RepositoryItemLookUpEditBase;
            if (icb != null)
            {
                for (int i = 0; i < icb.Items.Count; i++) pairs.Add(new KeyValuePair<object, string>(icb.Items[i].Value, icb.Items[i].Description));
            }
            else if (lk != null && lk.DataSource != null)
            {
                string vm = string.IsNullOrEmpty(lk.ValueMember) ? lk.DisplayMember : lk.ValueMember;
                string dm = string.IsNullOrEmpty(lk.DisplayMember) ? vm : lk.DisplayMember;
                foreach (object row in LookUpHelper.Rows(lk.DataSource))
                    pairs.Add(new KeyValuePair<object, string>(LookUpHelper.Field(row, vm), Convert.ToString(LookUpHelper.Field(row, dm))));
            }
            else return null;
            var cmp = StringComparison.CurrentCultureIgnoreCase;
            return pairs.Where(p => p.Key != null && !(p.Key is DBNull) && p.Value != null &&
                (cond == AutoFilterCondition.Contains ? p.Value.IndexOf(text, cmp) >= 0
                : cond == AutoFilterCondition.Equals ? string.Equals(p.Value, text, cmp)
                : cond == AutoFilterCondition.EndsWith ? p.Value.EndsWith(text, cmp)
                : p.Value.StartsWith(text, cmp))).Select(p => p.Key).Distinct().ToList();
        }

        void OnFilterChanged()
        {
            if (!CloseEditorCore(true)) CloseEditorCore(false);
            if (IsInitializing) { rowsDirty = true; return; }
            RebuildAndRestoreFocus(true);
            OnAutoFilterTextsChanged();
            RaiseColumnFilterChanged();
        }

        internal virtual void OnAutoFilterTextsChanged() { }

        // ---- find panel ----

        /// <summary>Shows only the rows where every word of text occurs in one of OptionsFind.FindFilterColumns.</summary>
        public void ApplyFindFilter(string text)
        {
            text = (text ?? "").Trim();
            OnFindTextApplied(text);
            if (text == findText) return;
            findText = text;
            if (IsInitializing) { rowsDirty = true; return; }
            RebuildAndRestoreFocus(true);
        }

        internal virtual void OnFindTextApplied(string text) { }

        public virtual void ShowFindPanel() { }

        internal virtual void HideFindPanel() { }

        // =====================================================================================
        // Refresh
        // =====================================================================================

        public override void RefreshData()
        {
            rowsDirty = true;
            EnsureRows();
            OnRowsChanged();
        }

        public void RefreshRow(int rowHandle)
        {
            object r = GetRow(rowHandle);
            if (r != null) OnRowValuesChanged(r);
        }

        public virtual void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }


        // =====================================================================================
        // Events
        // =====================================================================================

        static readonly object focusedRowChangedKey = new object(), focusedColumnChangedKey = new object(),
            rowCountChangedKey = new object(), initNewRowKey = new object(),
            validateRowKey = new object(), rowUpdatedKey = new object(), invalidRowExceptionKey = new object(),
            validatingEditorKey = new object(), shownEditorKey = new object(),
            customUnboundColumnDataKey = new object(), customColumnSortKey = new object(),
            columnFilterChangedKey = new object();

        public event FocusedRowChangedEventHandler FocusedRowChanged { add { Events.AddHandler(focusedRowChangedKey, value); } remove { Events.RemoveHandler(focusedRowChangedKey, value); } }
        public event FocusedColumnChangedEventHandler FocusedColumnChanged { add { Events.AddHandler(focusedColumnChangedKey, value); } remove { Events.RemoveHandler(focusedColumnChangedKey, value); } }
        public event EventHandler RowCountChanged { add { Events.AddHandler(rowCountChangedKey, value); } remove { Events.RemoveHandler(rowCountChangedKey, value); } }
        public event InitNewRowEventHandler InitNewRow { add { Events.AddHandler(initNewRowKey, value); } remove { Events.RemoveHandler(initNewRowKey, value); } }
        public event ValidateRowEventHandler ValidateRow { add { Events.AddHandler(validateRowKey, value); } remove { Events.RemoveHandler(validateRowKey, value); } }
        public event RowObjectEventHandler RowUpdated { add { Events.AddHandler(rowUpdatedKey, value); } remove { Events.RemoveHandler(rowUpdatedKey, value); } }
        public event InvalidRowExceptionEventHandler InvalidRowException { add { Events.AddHandler(invalidRowExceptionKey, value); } remove { Events.RemoveHandler(invalidRowExceptionKey, value); } }
        public event BaseContainerValidateEditorEventHandler ValidatingEditor { add { Events.AddHandler(validatingEditorKey, value); } remove { Events.RemoveHandler(validatingEditorKey, value); } }
        public event EventHandler ShownEditor { add { Events.AddHandler(shownEditorKey, value); } remove { Events.RemoveHandler(shownEditorKey, value); } }
        public event CustomColumnDataEventHandler CustomUnboundColumnData { add { Events.AddHandler(customUnboundColumnDataKey, value); } remove { Events.RemoveHandler(customUnboundColumnDataKey, value); } }
        public event CustomColumnSortEventHandler CustomColumnSort { add { Events.AddHandler(customColumnSortKey, value); } remove { Events.RemoveHandler(customColumnSortKey, value); } }
        public event EventHandler ColumnFilterChanged { add { Events.AddHandler(columnFilterChangedKey, value); } remove { Events.RemoveHandler(columnFilterChangedKey, value); } }

        internal void RaiseFocusedRowChanged(int prev, int focused)
        {
            ((FocusedRowChangedEventHandler)Events[focusedRowChangedKey])?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }
        /// <summary>
        /// The prev argument is dropped and the args get only the new column, while DevExpress's
        /// FocusedColumnChangedEventArgs also report the previously focused column.
        /// </summary>
        void RaiseFocusedColumnChanged(GridColumn prev, GridColumn focused)
        {
            ((FocusedColumnChangedEventHandler)Events[focusedColumnChangedKey])?.Invoke(this, new FocusedColumnChangedEventArgs(focused));
        }
        void RaiseRowCountChanged()
        {
            lastRowCount = RowCountCore;
            ((EventHandler)Events[rowCountChangedKey])?.Invoke(this, EventArgs.Empty);
        }
        void RaiseInitNewRow(int rowHandle) { ((InitNewRowEventHandler)Events[initNewRowKey])?.Invoke(this, new InitNewRowEventArgs(rowHandle)); }
        void RaiseValidateRow(ValidateRowEventArgs e) { ((ValidateRowEventHandler)Events[validateRowKey])?.Invoke(this, e); }
        void RaiseRowUpdated(RowObjectEventArgs e) { ((RowObjectEventHandler)Events[rowUpdatedKey])?.Invoke(this, e); }
        void RaiseInvalidRowException(InvalidRowExceptionEventArgs e) { ((InvalidRowExceptionEventHandler)Events[invalidRowExceptionKey])?.Invoke(this, e); }
        void RaiseValidatingEditor(BaseContainerValidateEditorEventArgs e) { ((BaseContainerValidateEditorEventHandler)Events[validatingEditorKey])?.Invoke(this, e); }
        internal void RaiseShownEditor() { ((EventHandler)Events[shownEditorKey])?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// This does nothing and the view has no HiddenEditor event, while DevExpress raises
        /// HiddenEditor when the in-place editor closes.
        /// </summary>
        internal void RaiseHiddenEditor() { }
        void RaiseColumnFilterChanged() { ((EventHandler)Events[columnFilterChangedKey])?.Invoke(this, EventArgs.Empty); }

        // =====================================================================================
        // Format conditions (used by the display)
        // =====================================================================================

        readonly Dictionary<object, bool[]> conditionCache = new Dictionary<object, bool[]>();

        internal void ClearConditionCache(object row)
        {
            if (row == null) conditionCache.Clear();
            else conditionCache.Remove(GridDataController.Key(row));
        }

        /// <summary>The combined appearance of the matching format rules for a cell (first rule wins per attribute);
        /// null when no rule matches. highPriority tells that a rule asked to paint over the selection.</summary>
        internal AppearanceObject GetConditionAppearance(object row, GridColumn column, out bool highPriority)
        {
            highPriority = false;
            if (formatConditions.Count == 0 || row == null) return null;
            object key = GridDataController.Key(row);
            bool[] exprFits;
            if (!conditionCache.TryGetValue(key, out exprFits))
            {
                exprFits = new bool[formatConditions.Count];
                CriteriaEvaluator ev = null;
                for (int i = 0; i < formatConditions.Count; i++)
                {
                    StyleFormatCondition f = formatConditions[i];
                    if (!f.IsExpression) continue;
                    if (ev == null) ev = CreateEvaluator(row);
                    exprFits[i] = f.FitsRow(ev);
                }
                conditionCache[key] = exprFits;
            }
            AppearanceObject result = null;
            for (int i = formatConditions.Count - 1; i >= 0; i--)
            {
                StyleFormatCondition f = formatConditions[i];
                if (i >= exprFits.Length) continue;
                bool fits = f.IsExpression ? exprFits[i] : f.FitsValue(GetRowCellValueCore(row, column));
                if (!fits) continue;
                if (result == null) result = new AppearanceObject();
                Overlay(result, f.Appearance);
                if (f.Appearance.Options.HighPriority) highPriority = true;
            }
            return result;
        }

        /// <summary>Copies the used attributes of src over dst.</summary>
        internal static void Overlay(AppearanceObject dst, AppearanceObject src)
        {
            if (src.Options.UseBackColor && !src.BackColor.IsEmpty) dst.BackColor = src.BackColor;
            if (src.Options.UseForeColor && !src.ForeColor.IsEmpty) dst.ForeColor = src.ForeColor;
            if (src.Options.UseBorderColor && !src.BorderColor.IsEmpty) dst.BorderColor = src.BorderColor;
            if (!src.BackColor2.IsEmpty) dst.BackColor2 = src.BackColor2;
            if (src.Options.UseFont && src.FontOrNull != null) dst.Font = src.FontOrNull;
            if (src.Options.UseTextOptions)
            {
                dst.Options.UseTextOptions = true;
                if (src.TextOptions.HAlignment != HorzAlignment.Default) dst.TextOptions.HAlignment = src.TextOptions.HAlignment;
                if (src.TextOptions.VAlignment != VertAlignment.Default) dst.TextOptions.VAlignment = src.TextOptions.VAlignment;
                if (src.TextOptions.WordWrap != WordWrap.Default) dst.TextOptions.WordWrap = src.TextOptions.WordWrap;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseEditorCore(false);
                controller.SetDataSource(null);
            }
            base.Dispose(disposing);
        }
    }
}
