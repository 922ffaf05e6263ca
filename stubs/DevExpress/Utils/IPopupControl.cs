// Stand-in for DevExpress (DevExpress.Utils.Win): IPopupControl, implemented by the drop-down editors;
// PopupWindow is the window of the open drop-down.
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Control PopupWindow { get; }
    }
}
