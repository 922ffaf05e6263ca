// Stand-in for DevExpress (DevExpress.XtraPrinting): the printing system a grid is printed with
// (PrintingSystemBase.PageSettings.Landscape ...), and the export option types.
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    /// <summary>Page settings of a printed document.</summary>
    public class XtraPageSettingsBase
    {
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        /// <summary>Margins in hundredths of an inch.</summary>
        public Margins Margins { get; set; } = new Margins(50, 50, 50, 50);
        public int LeftMargin { get { return Margins.Left; } set { Margins.Left = value; } }
        public int RightMargin { get { return Margins.Right; } set { Margins.Right = value; } }
        public int TopMargin { get { return Margins.Top; } set { Margins.Top = value; } }
        public int BottomMargin { get { return Margins.Bottom; } set { Margins.Bottom = value; } }
    }

    public class PrintingSystemBase : System.ComponentModel.Component
    {
        public XtraPageSettingsBase PageSettings { get; } = new XtraPageSettingsBase();
    }

    public class PrintingSystem : PrintingSystemBase
    {
    }

    public enum TextExportMode { Value, Text }

    public class XlsExportOptions
    {
        public XlsExportOptions() { }
        public XlsExportOptions(TextExportMode textExportMode) { TextExportMode = textExportMode; }
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;
        public string SheetName { get; set; } = "Sheet";
        public bool ShowGridLines { get; set; }
    }

    public class XlsxExportOptions
    {
        public XlsxExportOptions() { }
        public XlsxExportOptions(TextExportMode textExportMode) { TextExportMode = textExportMode; }
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;
        public string SheetName { get; set; } = "Sheet";
        public bool ShowGridLines { get; set; }
    }
}
