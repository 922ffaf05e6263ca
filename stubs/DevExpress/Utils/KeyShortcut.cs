// Stand-in for DevExpress (DevExpress.Utils): KeyShortcut, the shortcut key of an editor button.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }
}
