// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid.GridView): the tabular view. Its rows and
// columns are shown by a DataGridView inside the owning GridControl (see GridViewPresenter): cells show
// the column's repository-item text, are coloured by FormatConditions and the RowStyle / CustomDrawCell
// events, and are edited in place by an editor created from the cell's repository item
// (CustomRowCellEditForEditing may replace it for one cell).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The view paints nothing itself: GridViewPresenter shows it in a standard WinForms
    /// DataGridView. When no presenter is attached, the display hooks do nothing, and the scroll
    /// properties return 0 and drop the values set on them.
    /// </summary>
    public class GridView : ColumnView
    {
        internal GridViewPresenter presenter;
        int columnPanelRowHeight = -1;

        public GridView() { }

        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        // ---------- display options ----------

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        /// <summary>Height of the column header panel; -1: as the captions need.</summary>
        public int ColumnPanelRowHeight
        {
            get { return columnPanelRowHeight; }
            set { columnPanelRowHeight = value; OnOptionsChanged(); }
        }

        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;

        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>True: DoubleClick is raised even when the click opened a cell editor.</summary>
        public bool ForceDoubleClick { get; set; }

        /// <summary>The horizontal scroll position in pixels.</summary>
        [Browsable(false)]
        public int LeftCoord
        {
            get { return presenter != null ? presenter.LeftCoord : 0; }
            set { if (presenter != null) presenter.LeftCoord = value; }
        }

        /// <summary>The handle of the first row scrolled into view.</summary>
        [Browsable(false)]
        public int TopRowIndex
        {
            get { return presenter != null ? presenter.TopRowIndex : 0; }
            set { if (presenter != null) presenter.TopRowIndex = value; }
        }

        internal int VisibleRowCountCore { get { return presenter != null ? presenter.DisplayedRowCount : 10; } }

        public void MakeRowVisible(int rowHandle)
        {
            EnsureRows();
            if (presenter != null) presenter.MakeRowVisible(rowHandle);
        }

        // ---------- editors ----------

        public override BaseEdit ActiveEditor { get { return presenter != null ? presenter.ActiveEditor : null; } }

        /// <summary>Opens the editor of the focused cell.</summary>
        internal override void ShowEditor() { if (presenter != null) presenter.ShowEditor(null); }

        internal override bool CloseEditorCore(bool post) { return presenter == null || presenter.CloseEditor(post); }

        readonly System.Collections.Generic.Dictionary<Type, RepositoryItem> defaultItems = new System.Collections.Generic.Dictionary<Type, RepositoryItem>();

        /// <summary>The item a column uses when it has no ColumnEdit: a check box for bool, a date editor for dates, else text.</summary>
        internal RepositoryItem GetDefaultItem(GridColumn column)
        {
            Type t = GetColumnType(column);
            // Only bool and DateTime get their own editor here; every other type, images and byte
            // arrays included, gets a text editor. The real grid shows image columns with a
            // picture editor by default.
            Type key = t == typeof(bool) ? typeof(bool) : t == typeof(DateTime) ? typeof(DateTime) : typeof(string);
            RepositoryItem item;
            if (!defaultItems.TryGetValue(key, out item))
            {
                if (key == typeof(bool)) item = new RepositoryItemCheckEdit();
                else if (key == typeof(DateTime)) item = new RepositoryItemDateEdit();
                else item = new RepositoryItemTextEdit();
                defaultItems[key] = item;
            }
            return item;
        }

        /// <summary>The item that edits a cell: CustomRowCellEditForEditing may replace ColumnEdit.</summary>
        internal RepositoryItem GetEditItem(int rowHandle, GridColumn column)
        {
            RepositoryItem item = GetDisplayItem(rowHandle, column);
            var h = (CustomRowCellEditEventHandler)Events[customRowCellEditForEditingKey];
            if (h != null)
            {
                var e = new CustomRowCellEditEventArgs(column, item);
                h(this, e);
                item = e.RepositoryItem;
            }
            return item ?? GetDefaultItem(column);
        }

        /// <summary>True when the cell may open an editor.</summary>
        internal bool CanEditCell(int rowHandle, GridColumn column)
        {
            if (column == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return false;
            if (!column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowFocus) return false;
            if (column.IsUnbound && !string.IsNullOrEmpty(column.UnboundExpression)) return false;
            if (rowHandle == GridControl.NewItemRowHandle) return controller.NewRow != null;
            return rowHandle >= 0 && rowHandle < controller.Count;
        }

        // ---------- find panel ----------

        public override void ShowFindPanel() { if (presenter != null) presenter.SetFindPanelVisible(true); else findPanelWanted = true; }

        internal override void HideFindPanel()
        {
            findPanelWanted = false;
            if (presenter != null) presenter.SetFindPanelVisible(false);
            ApplyFindFilter("");
        }

        internal bool findPanelWanted;

        internal override void OnFindTextApplied(string text) { if (presenter != null) presenter.OnFindTextApplied(text); }

        // ---------- display hooks ----------

        internal override void AttachToGrid(GridControl grid)
        {
            if (presenter != null) presenter.Dispose();
            presenter = new GridViewPresenter(this, grid);
        }

        internal override void DetachFromGrid(GridControl grid)
        {
            if (presenter != null && presenter.Grid == grid)
            {
                presenter.Dispose();
                presenter = null;
            }
        }

        internal override Control FocusTarget { get { return presenter != null ? presenter.FocusTarget : null; } }

        internal override void ScheduleRefresh() { if (presenter != null) presenter.ScheduleSync(); }
        internal override void OnRowsChanged() { if (presenter != null) presenter.SyncRows(); }
        internal override void OnRowValuesChanged(object row)
        {
            ClearConditionCache(row);
            if (presenter != null) presenter.InvalidateRowObject(row);
        }
        internal override void OnFocusedRowMoved() { if (presenter != null) presenter.SyncFocus(); }
        internal override void OnFocusedColumnMoved() { if (presenter != null) presenter.SyncFocus(); }
        internal override void OnSelectionChanged() { if (presenter != null) presenter.SyncSelection(); }
        internal override void OnColumnsLayoutChanged() { ClearConditionCache(null); if (presenter != null) presenter.ScheduleColumns(); }
        internal override void OnOptionsChanged() { if (presenter != null) presenter.ScheduleColumns(); }
        internal override void OnAppearanceChanged() { ClearConditionCache(null); if (presenter != null) presenter.Invalidate(); }
        internal override void OnAutoFilterTextsChanged() { if (presenter != null) presenter.SyncAutoFilterTexts(); }
        internal override void OnDataSourceChanged() { ClearConditionCache(null); }

        public override void InvalidateRow(int rowHandle)
        {
            object r = GetRow(rowHandle);
            if (r != null) OnRowValuesChanged(r);
        }

        internal override void ShowPrintPreviewCore(IWin32Window owner) { GridPrinter.ShowPreview(this, owner); }

        // ---------- events ----------

        static readonly object customRowCellEditForEditingKey = new object(),
            rowStyleKey = new object(), customDrawCellKey = new object(),
            popupMenuShowingKey = new object(), leftCoordChangedKey = new object();

        /// <summary>Chooses the repository item that edits one cell.</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing { add { Events.AddHandler(customRowCellEditForEditingKey, value); } remove { Events.RemoveHandler(customRowCellEditForEditingKey, value); } }
        public event RowStyleEventHandler RowStyle { add { Events.AddHandler(rowStyleKey, value); } remove { Events.RemoveHandler(rowStyleKey, value); } }
        public event RowCellCustomDrawEventHandler CustomDrawCell { add { Events.AddHandler(customDrawCellKey, value); } remove { Events.RemoveHandler(customDrawCellKey, value); } }
        public event PopupMenuShowingEventHandler PopupMenuShowing { add { Events.AddHandler(popupMenuShowingKey, value); } remove { Events.RemoveHandler(popupMenuShowingKey, value); } }
        public event EventHandler LeftCoordChanged { add { Events.AddHandler(leftCoordChangedKey, value); } remove { Events.RemoveHandler(leftCoordChangedKey, value); } }

        internal void RaiseRowStyle(RowStyleEventArgs e) { ((RowStyleEventHandler)Events[rowStyleKey])?.Invoke(this, e); }
        internal bool HasCustomDrawCell { get { return Events[customDrawCellKey] != null; } }
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { ((RowCellCustomDrawEventHandler)Events[customDrawCellKey])?.Invoke(this, e); }
        internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) { ((PopupMenuShowingEventHandler)Events[popupMenuShowingKey])?.Invoke(this, e); }
        internal void RaiseLeftCoordChanged() { ((EventHandler)Events[leftCoordChangedKey])?.Invoke(this, EventArgs.Empty); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && presenter != null) { presenter.Dispose(); presenter = null; }
            base.Dispose(disposing);
        }
    }
}
