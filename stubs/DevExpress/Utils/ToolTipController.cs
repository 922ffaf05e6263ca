// Stand-in for DevExpress (DevExpress.Utils): the event data of ToolTipController.GetActiveObjectInfo,
// the type of a handler in the program; the program has no ToolTipController.
using System;

namespace DevExpress.Utils
{
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
    }
}
