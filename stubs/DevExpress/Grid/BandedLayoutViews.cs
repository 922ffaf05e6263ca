// Stand-in for DevExpress (DevExpress.XtraGrid.Views.BandedGrid, .Views.Layout, .Views.Printing): the
// code imports these namespaces but uses no type of them.

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Views.Printing
{
    internal static class NamespacePlaceholder { }
}
