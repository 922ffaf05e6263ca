// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid.ViewInfo): GridHitInfo, what lies under a
// point of a grid view (a row and cell, the column header panel), and GridViewInfo.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        internal GridHitInfo(GridView view) : this() { View = view; }

        public GridView View { get; internal set; }
        /// <summary>The row under the point; GridControl.InvalidRowHandle when none.</summary>
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
        /// <summary>True over the column headers.</summary>
        public bool InColumnPanel { get; internal set; }
        public bool InColumn { get { return InColumnPanel && Column != null; } }
        public bool IsValid { get { return InRow || InColumnPanel; } }
    }

    /// <summary>The layout information of a grid view (the stand-in keeps only the view).</summary>
    public class GridViewInfo
    {
        public GridViewInfo(GridView view) { View = view; }
        public GridView View { get; private set; }
    }
}
