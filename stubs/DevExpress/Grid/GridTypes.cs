// Stand-in for DevExpress (DevExpress.XtraGrid and its Columns / Views.Base / Views.Grid namespaces):
// the grid's enumerations, event arguments and delegates.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum
    {
        None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression
    }

    public enum ColumnGroupInterval
    {
        Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        internal FocusedColumnChangedEventArgs(GridColumn focusedColumn)
        {
            FocusedColumn = focusedColumn;
        }
        public GridColumn FocusedColumn { get; private set; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        internal RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }
        public int RowHandle { get; private set; }
        /// <summary>The row object (a DataRowView for tables).</summary>
        public object Row { get; private set; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        string errorText = "";
        internal ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { Valid = true; }
        /// <summary>False keeps the row in edit and reports ErrorText.</summary>
        public bool Valid { get; set; }
        public string ErrorText { get { return errorText; } set { errorText = value ?? ""; } }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        internal InvalidRowExceptionEventArgs(string errorText) { ErrorText = errorText; }
        /// <summary>The text of the "correct the value?" prompt.</summary>
        public string ErrorText { get; set; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, object row, object value)
        {
            Column = column; Row = row; Value = value;
        }
        public GridColumn Column { get; private set; }
        /// <summary>The row object (a DataRowView for tables).</summary>
        public object Row { get; private set; }
        /// <summary>Get: the handler sets the cell's value; set: the value posted to the cell.</summary>
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; Appearance = appearance;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        /// <summary>The cell's appearance; changes (font, colours) are used to paint the cell.</summary>
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class PrintInitializeEventArgs : EventArgs
    {
        internal PrintInitializeEventArgs(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; }
        /// <summary>The printing system of the report about to be built (PageSettings.Landscape ...).</summary>
        public PrintingSystemBase PrintingSystem { get; private set; }
    }
    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum GridMenuType { User, Summary, Column, Group, Row }

    public class InitNewRowEventArgs : EventArgs
    {
        internal InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        internal CustomRowCellEditEventArgs(GridColumn column, RepositoryItem repositoryItem)
        {
            Column = column; RepositoryItem = repositoryItem;
        }
        public GridColumn Column { get; private set; }
        /// <summary>The item that shows/edits this cell; assign another to replace it for this cell only.</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Appearance = appearance;
        }
        public int RowHandle { get; private set; }
        /// <summary>The row's appearance; changes apply to every cell of the row.</summary>
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType; Menu = menu; HitInfo = hitInfo; Point = point; Allow = true;
        }
        public GridMenuType MenuType { get; private set; }
        internal GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; private set; }
        /// <summary>Where the menu is invoked, in the grid control's client coordinates.</summary>
        public Point Point { get; private set; }
        /// <summary>False cancels the grid's own menu.</summary>
        public bool Allow { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Validation of a value typed into a grid's in-place editor before it is posted (GridView.ValidatingEditor).</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        string errorText = "";
        internal BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        /// <summary>The value to post; a handler may replace it.</summary>
        public object Value { get; set; }
        /// <summary>False keeps the editor open and shows ErrorText.</summary>
        public bool Valid { get; set; }
        public string ErrorText { get { return errorText; } set { errorText = value ?? ""; } }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
