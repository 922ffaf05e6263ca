// Stand-in for DevExpress (DevExpress.XtraGrid.Menu.GridViewMenu): a popup menu of a grid view. It is a
// DXPopupMenu; the code fills Items and shows it through the grid's MenuManager.
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            if (view != null && view.GridControl != null) MenuManager = view.GridControl.MenuManager;
        }
    }
}
