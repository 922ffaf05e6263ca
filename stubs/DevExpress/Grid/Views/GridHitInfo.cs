// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo): what lies under a
// point of a grid view — the row (RowHandle; GridControl.InvalidRowHandle when none) or the column
// header panel.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }

        /// <summary>The row under the point; GridControl.InvalidRowHandle when none.</summary>
        public int RowHandle { get; internal set; }
        /// <summary>True over the column headers.</summary>
        internal bool InColumnPanel { get; set; }
    }
}
