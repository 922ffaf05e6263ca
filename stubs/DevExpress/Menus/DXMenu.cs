// Stand-in for DevExpress (DevExpress.Utils.Menu): DXMenuItem, DXSubMenuItem, DXPopupMenu and the
// menu-manager interface that BarManager implements. A popup menu is shown as a System.Windows.Forms
// ContextMenuStrip built from its items: BeginGroup puts a separator before the item; Caption, Image,
// Enabled, Visible and Click carry over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>Shows DevExpress popup menus (BarManager implements it; grids and editors expose it as MenuManager).</summary>
    public interface IDXMenuManager
    {
        void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos);
    }

    public class DXMenuItem
    {
        string caption = "";

        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }

        public string Caption { get { return caption; } set { caption = value ?? ""; } }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        /// <summary>Runs the item's Click handlers, as choosing it in the menu does.</summary>
        public void GenerateClickEvent() { OnClick(); }

        protected virtual void OnClick() { Click?.Invoke(this, EventArgs.Empty); }

        /// <summary>The WinForms item that shows this menu item.</summary>
        internal virtual ToolStripMenuItem CreateToolStripItem()
        {
            var mi = new ToolStripMenuItem(Caption, Image);
            mi.Enabled = Enabled;
            mi.Tag = this;
            mi.Click += (s, e) => OnClick();
            return mi;
        }
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>, IEnumerable
    {
        readonly List<DXMenuItem> items = new List<DXMenuItem>();

        public int Count { get { return items.Count; } }
        public DXMenuItem this[int index] { get { return items[index]; } }

        public int Add(DXMenuItem item) { items.Add(item); return items.Count - 1; }

        public IEnumerator<DXMenuItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        readonly DXMenuItemCollection items = new DXMenuItemCollection();

        public DXSubMenuItem() { }

        public DXMenuItemCollection Items { get { return items; } }

        internal override ToolStripMenuItem CreateToolStripItem()
        {
            var mi = base.CreateToolStripItem();
            DXPopupMenu.Fill(mi.DropDownItems, items);
            return mi;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        IDXMenuManager menuManager;

        public DXPopupMenu() { }

        /// <summary>The manager that shows this menu; without one, the stand-in's plain ContextMenuStrip manager.</summary>
        public IDXMenuManager MenuManager
        {
            get { return menuManager ?? DefaultManager; }
            set { menuManager = value; }
        }

        /// <summary>Shows menus as plain ContextMenuStrips (used when no BarManager is given).</summary>
        internal static readonly IDXMenuManager DefaultManager = new StripMenuManager();

        /// <summary>Fills a WinForms item list from DevExpress menu items (hidden items skipped, BeginGroup → separator).</summary>
        internal static void Fill(ToolStripItemCollection target, DXMenuItemCollection source)
        {
            foreach (DXMenuItem item in source)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.CreateToolStripItem());
            }
        }

        /// <summary>Builds the ContextMenuStrip for this menu; it disposes itself once closed.</summary>
        internal ContextMenuStrip CreateContextMenuStrip()
        {
            var strip = new ContextMenuStrip();
            Fill(strip.Items, Items);
            strip.Closed += (s, e) => strip.BeginInvoke(new Action(strip.Dispose));
            return strip;
        }

        /// <summary>Opens the menu at pos (client coordinates of control).</summary>
        internal void ShowAsContextMenu(Control control, Point pos)
        {
            ContextMenuStrip strip = CreateContextMenuStrip();
            if (strip.Items.Count == 0) { strip.Dispose(); return; }
            if (control != null) strip.Show(control, pos);
            else strip.Show(pos);
        }

        sealed class StripMenuManager : IDXMenuManager
        {
            public void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos)
            {
                if (menu != null) menu.ShowAsContextMenu(control, pos);
            }
        }
    }
}
