// Stand-in for DevExpress (DevExpress.XtraGrid.Views.BandedGrid, .Views.Layout, .Views.Printing): the
// banded and card-layout views. The stand-in shows them as plain grid views (bands are header groups
// that are kept but not drawn; cards are shown as rows).
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(); }
        public GridBandCollection Bands { get; private set; }
    }

    public class AdvBandedGridView : BandedGridView
    {
    }

    public class BandedGridColumn : GridColumn
    {
        /// <summary>The band the column is shown under (kept).</summary>
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
    }

    public class GridBand
    {
        public GridBand() { Children = new GridBandCollection(); Columns = new List<BandedGridColumn>(); }
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public GridBandCollection Children { get; private set; }
        public List<BandedGridColumn> Columns { get; private set; }
        public DevExpress.Utils.AppearanceObject AppearanceHeader { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public class GridBandCollection : IEnumerable<GridBand>
    {
        readonly List<GridBand> list = new List<GridBand>();
        public int Count { get { return list.Count; } }
        public GridBand this[int index] { get { return list[index]; } }
        public GridBand Add(GridBand band) { list.Add(band); return band; }
        public void AddRange(GridBand[] bands) { if (bands != null) list.AddRange(bands); }
        public void Remove(GridBand band) { list.Remove(band); }
        public void Clear() { list.Clear(); }
        public IEnumerator<GridBand> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : GridView
    {
    }

    public class LayoutViewColumn : GridColumn
    {
    }
}

namespace DevExpress.XtraGrid.Views.Printing
{
    // The namespace is imported by the code; no type of it is used.
    internal static class NamespacePlaceholder { }
}
