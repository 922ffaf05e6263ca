// Stand-in for DevExpress (DevExpress.XtraGrid.Menu): the popup menus of a grid view. GridViewMenu is a
// DXPopupMenu that knows its view; the code fills Items and shows it through the grid's MenuManager.
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            View = view;
            if (view != null && view.GridControl != null) MenuManager = view.GridControl.MenuManager;
        }

        public GridView View { get; private set; }
    }

    /// <summary>The menu of a column header.</summary>
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view) : base(view) { }
        public GridViewColumnMenu(GridView view, GridColumn column) : base(view) { Column = column; }

        public GridColumn Column { get; private set; }
    }
}
