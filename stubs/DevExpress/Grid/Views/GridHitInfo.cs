// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo): what lies under a
// point of a grid view — the row (RowHandle; GridControl.InvalidRowHandle when none), the cell's
// column, or the column header panel.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(GridView view) { View = view; RowHandle = GridControl.InvalidRowHandle; }

        internal GridView View { get; private set; }
        /// <summary>The row under the point; GridControl.InvalidRowHandle when none.</summary>
        public int RowHandle { get; internal set; }
        internal GridColumn Column { get; set; }
        internal Point HitPoint { get; set; }
        internal bool InRow { get; set; }
        internal bool InRowCell { get; set; }
        /// <summary>True over the column headers.</summary>
        internal bool InColumnPanel { get; set; }
    }
}
