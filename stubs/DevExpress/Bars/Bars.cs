// Stand-in for DevExpress (DevExpress.XtraBars): BarManager, bar items and PopupMenu. In GarveVel the
// bars only host menus: BarManager is the MenuManager of grids and editors (it shows DXPopupMenus as
// ContextMenuStrips), BarDockControls are the empty dock strips of a form, and a PopupMenu lists
// bar items (BarSubItem/BarButtonItem) whose ItemClick fires when chosen.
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
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A place where a bar item is shown (a link of a menu).</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        string caption = "";

        public string Caption { get { return caption; } set { caption = value ?? ""; } }
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public BarItemVisibility Visibility { get; set; } = BarItemVisibility.Always;
        public BarManager Manager { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick (as choosing the item in a menu does).</summary>
        internal void PerformClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal bool IsShown { get { return Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime; } }

        /// <summary>The menu entry for this item.</summary>
        internal virtual ToolStripMenuItem CreateMenuItem(BarItemLink link)
        {
            var mi = new ToolStripMenuItem(caption) { Tag = this };
            mi.Click += (s, e) => PerformClick(link);
            return mi;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarSubItem : BarItem
    {
        readonly LinksInfo linksPersistInfo = new LinksInfo();


        /// <summary>The items of the sub-menu (empty: the sub item acts as a command and raises ItemClick).</summary>
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }

        internal override ToolStripMenuItem CreateMenuItem(BarItemLink link)
        {
            ToolStripMenuItem mi = base.CreateMenuItem(link);
            if (linksPersistInfo.Count > 0)
            {
                PopupMenu.FillItems(mi.DropDownItems, linksPersistInfo);
            }
            return mi;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo() { }
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        readonly List<LinkPersistInfo> list = new List<LinkPersistInfo>();
        public int Count { get { return list.Count; } }
        public LinkPersistInfo this[int index] { get { return list[index]; } }
        public void Add(LinkPersistInfo info) { list.Add(info); }
        public void AddRange(LinkPersistInfo[] infos) { list.AddRange(infos); }
        public void Clear() { list.Clear(); }
        public IEnumerator<LinkPersistInfo> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class BarItems : IEnumerable<BarItem>
    {
        readonly List<BarItem> list = new List<BarItem>();
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public int Count { get { return list.Count; } }
        public BarItem this[int index] { get { return list[index]; } }
        public BarItem this[string name] { get { return list.Find(i => i.Name == name); } }
        public void Add(BarItem item) { if (list.Contains(item)) return; list.Add(item); item.Manager = manager; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        public void Remove(BarItem item) { list.Remove(item); }
        public IEnumerator<BarItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class BarDockControls : IEnumerable<BarDockControl>
    {
        readonly List<BarDockControl> list = new List<BarDockControl>();
        public int Count { get { return list.Count; } }
        public BarDockControl this[int index] { get { return list[index]; } }
        public void Add(BarDockControl c) { list.Add(c); }
        public IEnumerator<BarDockControl> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A dock strip of a form where bars would sit; GarveVel's forms have no bars, so it stays empty (zero size).</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Control
    {
        public BarDockControl() { TabStop = false; SetStyle(ControlStyles.Selectable, false); }
        public BarManager Manager { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    /// <summary>The bar manager of a form: holds bar items and dock controls, and shows DevExpress popup menus.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        readonly BarItems items;
        readonly BarDockControls dockControls = new BarDockControls();

        public BarManager() { items = new BarItems(this); }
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

    /// <summary>A popup menu of bar items (LinksPersistInfo), shown by a DropDownButton or ShowPopup.</summary>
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
                if (info.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(info.Item.CreateMenuItem(new BarItemLink(info.Item) { BeginGroup = info.BeginGroup }));
            }
        }

        /// <summary>Opens the menu at pos (client coordinates of control).</summary>
        internal void ShowPopup(Control control, Point pos) { Show(strip => strip.Show(control, pos)); }

        /// <summary>Opens the menu at a screen point.</summary>
        public void ShowPopup(Point screenPos) { Show(strip => strip.Show(screenPos)); }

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
