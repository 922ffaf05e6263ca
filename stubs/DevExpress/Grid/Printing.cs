// Stand-in for DevExpress (DevExpress.XtraPrinting): the printing system a grid is printed with; a
// PrintInitialize handler sets PageSettings.Landscape.
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    /// <summary>Page settings of a printed document.</summary>
    public class XtraPageSettingsBase
    {
        public bool Landscape { get; set; }
        /// <summary>Margins in hundredths of an inch.</summary>
        internal Margins Margins { get; } = new Margins(50, 50, 50, 50);
    }

    public class PrintingSystemBase : System.ComponentModel.Component
    {
        public XtraPageSettingsBase PageSettings { get; } = new XtraPageSettingsBase();
    }

    public class PrintingSystem : PrintingSystemBase
    {
    }
}
