// Stand-in for DevExpress (DevExpress.XtraBars): BarManager, bar items and PopupMenu. In GarveVel the
// bars only host menus: BarManager is the MenuManager of grids and editors (it shows DXPopupMenus as
// ContextMenuStrips), BarDockControls are the empty dock strips of a form, and a PopupMenu lists
// bar items (BarSubItem) whose ItemClick fires when chosen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always = 0, Never = 1, OnlyInCustomizing = 2, OnlyInRuntime = 3 }

    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A place where a bar item is shown (a link of a menu).</summary>
    public class BarItemLink
    {
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        string caption = "";

        public string Caption { get { return caption; } set { caption = value ?? ""; } }
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public BarItemVisibility Visibility { get; set; } = BarItemVisibility.Always;

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick (as choosing the item in a menu does).</summary>
        internal void PerformClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        internal bool IsShown { get { return Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime; } }

        /// <summary>The menu entry for this item.</summary>
        internal ToolStripMenuItem CreateMenuItem()
        {
            var mi = new ToolStripMenuItem(caption) { Tag = this };
            mi.Click += (s, e) => PerformClick(null);
            return mi;
        }
    }

    public class BarSubItem : BarItem
    {
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; set; }
    }

    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        readonly List<LinkPersistInfo> list = new List<LinkPersistInfo>();
        public void AddRange(LinkPersistInfo[] infos) { list.AddRange(infos); }
        public IEnumerator<LinkPersistInfo> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class BarItems : IEnumerable<BarItem>
    {
        readonly List<BarItem> list = new List<BarItem>();
        public void Add(BarItem item) { if (list.Contains(item)) return; list.Add(item); }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        public IEnumerator<BarItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class BarDockControls : IEnumerable<BarDockControl>
    {
        readonly List<BarDockControl> list = new List<BarDockControl>();
        public void Add(BarDockControl c) { list.Add(c); }
        public IEnumerator<BarDockControl> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A dock strip of a form where bars would sit; GarveVel's forms have no bars, so it stays empty (zero size).</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Control
    {
        public BarDockControl() { TabStop = false; SetStyle(ControlStyles.Selectable, false); }
    }

    /// <summary>The bar manager of a form: holds bar items and dock controls, and shows DevExpress popup menus.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        readonly BarItems items = new BarItems();
        readonly BarDockControls dockControls = new BarDockControls();

        public BarManager() { }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

        /// <summary>The form (or user control) whose bars this manager keeps.</summary>
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public BarItems Items { get { return items; } }
        public BarDockControls DockControls { get { return dockControls; } }

        /// <summary>Shows menu as a context menu at pos (client coordinates of control).</summary>
        public void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos)
        {
            if (menu == null) return;
            menu.ShowAsContextMenu(control, pos);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A popup menu of bar items (LinksPersistInfo), shown by a DropDownButton.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        readonly LinksInfo linksPersistInfo = new LinksInfo();

        public PopupMenu() { }
        public PopupMenu(IContainer container) : this() { if (container != null) container.Add(this); }

        public BarManager Manager { get; set; }
        public string Name { get; set; } = "";
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }


        internal static void FillItems(ToolStripItemCollection target, LinksInfo links)
        {
            foreach (LinkPersistInfo info in links)
            {
                if (info.Item == null || !info.Item.IsShown) continue;
                target.Add(info.Item.CreateMenuItem());
            }
        }

        /// <summary>Opens the menu at pos (client coordinates of control).</summary>
        internal void ShowPopup(Control control, Point pos) { Show(strip => strip.Show(control, pos)); }

        void Show(Action<ContextMenuStrip> show)
        {
            var strip = new ContextMenuStrip();
            FillItems(strip.Items, linksPersistInfo);
            if (strip.Items.Count == 0) { strip.Dispose(); return; }
            strip.Closed += (s, a) => strip.BeginInvoke(new Action(strip.Dispose));
            show(strip);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
