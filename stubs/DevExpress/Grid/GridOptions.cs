// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid / Views.Base): the option bags and the
// appearance sets of a grid view (OptionsView, OptionsBehavior, OptionsFind, Appearance ...).
// Defaults follow DevExpress. A change raises Changed, and the view re-applies what is visible
// (headers, indicator, auto width, row height, filter row, caption, editability).
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Base of the option bags: Changed tells the owning view to re-apply the options.</summary>
    public class ViewBaseOptions
    {
        internal event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        protected void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            OnChanged();
        }
    }

    public class ColumnViewOptionsFind : ViewBaseOptions
    {
        string findFilterColumns = "*";
        FindMode findMode = FindMode.Default;

        /// <summary>"*" (all visible columns) or field names separated by ';'.</summary>
        public string FindFilterColumns { get { return findFilterColumns; } set { Set(ref findFilterColumns, value ?? "*"); } }
        /// <summary>FindClick: the filter applies on the Find button / Enter; otherwise while typing.</summary>
        public FindMode FindMode { get { return findMode; } set { Set(ref findMode, value); } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridOptionsView : ViewBaseOptions
    {
        bool showGroupPanel = true, columnAutoWidth = true, rowAutoHeight, showAutoFilterRow, showColumnHeaders = true,
            showIndicator = true, showViewCaption, enableAppearanceEvenRow, enableAppearanceOddRow, showDetailButtons = true;

        public bool ShowGroupPanel { get { return showGroupPanel; } set { Set(ref showGroupPanel, value); } }
        /// <summary>True: columns share the grid's width (no horizontal scrolling); false: columns keep their Width.</summary>
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { Set(ref columnAutoWidth, value); } }
        /// <summary>Rows grow to show wrapped cell text.</summary>
        public bool RowAutoHeight { get { return rowAutoHeight; } set { Set(ref rowAutoHeight, value); } }
        /// <summary>A row of filter editors under the column headers.</summary>
        public bool ShowAutoFilterRow { get { return showAutoFilterRow; } set { Set(ref showAutoFilterRow, value); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { Set(ref showColumnHeaders, value); } }
        public bool ShowIndicator { get { return showIndicator; } set { Set(ref showIndicator, value); } }
        /// <summary>Shows ViewCaption in a bar above the grid.</summary>
        public bool ShowViewCaption { get { return showViewCaption; } set { Set(ref showViewCaption, value); } }
        public bool EnableAppearanceEvenRow { get { return enableAppearanceEvenRow; } set { Set(ref enableAppearanceEvenRow, value); } }
        public bool EnableAppearanceOddRow { get { return enableAppearanceOddRow; } set { Set(ref enableAppearanceOddRow, value); } }
        public bool ShowDetailButtons { get { return showDetailButtons; } set { Set(ref showDetailButtons, value); } }
    }

    public class GridOptionsBehavior : ViewBaseOptions
    {
        bool editable = true, readOnly, autoExpandAllGroups;
        DefaultBoolean allowAddRows = DefaultBoolean.Default, allowDeleteRows = DefaultBoolean.Default;
        EditorShowMode editorShowMode = EditorShowMode.Default;

        /// <summary>False: cells cannot be edited in place.</summary>
        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
        /// <summary>True: cells open no editors and values cannot be changed from the grid.</summary>
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public DefaultBoolean AllowAddRows { get { return allowAddRows; } set { Set(ref allowAddRows, value); } }
        public DefaultBoolean AllowDeleteRows { get { return allowDeleteRows; } set { Set(ref allowDeleteRows, value); } }
        public bool AutoExpandAllGroups { get { return autoExpandAllGroups; } set { Set(ref autoExpandAllGroups, value); } }
        /// <summary>Click / MouseDownFocused: when a click opens the cell editor.</summary>
        public EditorShowMode EditorShowMode { get { return editorShowMode; } set { Set(ref editorShowMode, value); } }
    }

    public class GridOptionsCustomization : ViewBaseOptions
    {
        bool allowSort = true, allowFilter = true, allowGroup = true;
        /// <summary>False: clicking a header does not sort.</summary>
        public bool AllowSort { get { return allowSort; } set { Set(ref allowSort, value); } }
        public bool AllowFilter { get { return allowFilter; } set { Set(ref allowFilter, value); } }
        public bool AllowGroup { get { return allowGroup; } set { Set(ref allowGroup, value); } }
    }

    /// <summary>Master-detail options; the stand-in shows no detail views, so they are only kept.</summary>
    public class GridOptionsDetail : ViewBaseOptions
    {
        bool allowZoomDetail = true, enableMasterViewMode = true, showDetailTabs = true;
        public bool AllowZoomDetail { get { return allowZoomDetail; } set { Set(ref allowZoomDetail, value); } }
        public bool EnableMasterViewMode { get { return enableMasterViewMode; } set { Set(ref enableMasterViewMode, value); } }
        public bool ShowDetailTabs { get { return showDetailTabs; } set { Set(ref showDetailTabs, value); } }
    }

    public class GridOptionsSelection : ViewBaseOptions
    {
        bool enableAppearanceFocusedCell = true, multiSelect;
        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { Set(ref enableAppearanceFocusedCell, value); } }
        /// <summary>True: several rows can be selected (Ctrl/Shift+click, SelectRow).</summary>
        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
    }

    public class GridOptionsNavigation : ViewBaseOptions
    {
        bool enterMoveNextColumn;
        /// <summary>Enter moves the focus to the next column.</summary>
        public bool EnterMoveNextColumn { get { return enterMoveNextColumn; } set { Set(ref enterMoveNextColumn, value); } }
    }

    /// <summary>Options of the grid's built-in menus (the stand-in builds no built-in menus; kept).</summary>
    public class GridOptionsMenu : ViewBaseOptions
    {
        bool showGroupSummaryEditorItem;
        public bool ShowGroupSummaryEditorItem { get { return showGroupSummaryEditorItem; } set { Set(ref showGroupSummaryEditorItem, value); } }
    }

    /// <summary>The appearances of a grid view's elements.</summary>
    public class GridViewAppearances
    {
        internal event EventHandler Changed;

        public GridViewAppearances()
        {
            foreach (AppearanceObject a in new[] { HeaderPanel, Row, ViewCaption, EvenRow, OddRow })
                a.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    /// <summary>The appearances used when the view is printed.</summary>
    public class GridViewPrintAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }
}
