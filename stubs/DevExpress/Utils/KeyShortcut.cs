// Stand-in for DevExpress (DevExpress.Utils): KeyShortcut, the shortcut key of an editor button.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut() : this(Keys.None) { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public override string ToString() { return Key == Keys.None ? "" : Key.ToString(); }
    }
}
