// Stand-in for DevExpress (DevExpress.XtraTab): XtraTabControl on TabControl, XtraTabPage on TabPage.
// XtraTabControl.TabPages lists every page, shown or hidden; a page with PageVisible = false is taken
// out of the underlying TabControl and put back at its own position when shown again. A page with
// PageEnabled = false cannot be selected and its content is disabled. SelectedPageChanging and
// SelectedPageChanged report the page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    [Flags]
    public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }

    public enum TabOrientation { Default = 0, Horizontal = 1, Vertical = 2 }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page) : base(page) { }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>Appearance of the tab headers and page area.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true, pageEnabled = true;

        public XtraTabPage() { UseVisualStyleBackColor = true; }

        /// <summary>The control the page belongs to (also while the page is hidden).</summary>
        [Browsable(false)]
        public XtraTabControl TabControl { get; internal set; }

        /// <summary>False takes the page (header and content) out of the tab control; true puts it back.</summary>
        [DefaultValue(true)]
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (TabControl != null) TabControl.SyncPages();
            }
        }

        /// <summary>False: the page cannot be selected and its content is disabled.</summary>
        [DefaultValue(true)]
        public bool PageEnabled
        {
            get { return pageEnabled; }
            set
            {
                if (pageEnabled == value) return;
                pageEnabled = value;
                Enabled = value;
                if (!value && TabControl != null && TabControl.SelectedTabPage == this) TabControl.SelectFirstAvailable(this);
                if (TabControl != null) TabControl.Invalidate();
            }
        }

    }

    /// <summary>All pages of an XtraTabControl in order, shown or hidden.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, IEnumerable
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count { get { return pages.Count; } }
        public XtraTabPage this[int index] { get { return pages[index]; } }

        public void Add(XtraTabPage page) { Insert(pages.Count, page); }
        public void AddRange(XtraTabPage[] range) { foreach (XtraTabPage p in range) Add(p); }

        public void Insert(int index, XtraTabPage page)
        {
            if (page == null || pages.Contains(page)) return;
            if (page.TabControl != null && page.TabControl != owner) page.TabControl.TabPages.Remove(page);
            pages.Insert(Math.Max(0, Math.Min(index, pages.Count)), page);
            page.TabControl = owner;
            owner.SyncPages();
        }

        public void Remove(XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            owner.SyncPages();
            page.TabControl = null;
        }

        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly XtraTabPageCollection pages;
        int updateCount, initCount;
        bool syncing;
        XtraTabPage pendingSelected;
        XtraTabPage lastSelected;
        DefaultBoolean multiLine = DefaultBoolean.Default;
        int tabPageWidth;

        public XtraTabControl()
        {
            pages = new XtraTabPageCollection(this);
        }

        /// <summary>Every page (hidden ones included), in order.</summary>
        public new XtraTabPageCollection TabPages { get { return pages; } }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        [Browsable(false)]
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value == null) return;
                if (!base.TabPages.Contains(value)) { pendingSelected = value; return; }
                if (!value.PageVisible) return;
                SelectedTab = value;
            }
        }

        /// <summary>The index of the selected page in TabPages (hidden pages counted).</summary>
        [Browsable(false)]
        public int SelectedTabPageIndex
        {
            get { return pages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < pages.Count) SelectedTabPage = pages[value]; }
        }

        /// <summary>The control's padding (System.Windows.Forms.Padding, as in DevExpress; TabControl's own
        /// Padding is the header text padding, a Point).</summary>
        public new Padding Padding
        {
            get { return ((Control)this).Padding; }
            set { ((Control)this).Padding = value; }
        }

        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public DefaultBoolean HeaderAutoFill { get; set; } = DefaultBoolean.Default;
        public TabButtons HeaderButtons { get; set; } = TabButtons.Default;
        public TabOrientation HeaderOrientation { get; set; } = TabOrientation.Default;

        /// <summary>True: headers wrap into several rows; otherwise one row with scroll buttons.</summary>
        public DefaultBoolean MultiLine
        {
            get { return multiLine; }
            set { multiLine = value; Multiline = value == DefaultBoolean.True; }
        }

        /// <summary>A fixed width for every header (0: headers fit their text).</summary>
        public int TabPageWidth
        {
            get { return tabPageWidth; }
            set
            {
                tabPageWidth = value;
                if (value > 0) { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(value, Math.Max(ItemSize.Height, 20)); }
                else SizeMode = TabSizeMode.Normal;
            }
        }

        /// <summary>The fixed header width scales with the form, as the Designer's sizes do (its caption
        /// would be clipped in the unscaled width).</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (tabPageWidth > 0 && (specified & BoundsSpecified.Width) != 0)
                ItemSize = new Size((int)Math.Round(ItemSize.Width * factor.Width), ItemSize.Height);
        }

        public void BeginUpdate() { updateCount++; SuspendLayout(); }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            ResumeLayout();
            if (updateCount == 0) SyncPages();
        }

        /// <summary>Designer initialisation: page changes made inside it raise no page events.</summary>
        public void BeginInit() { initCount++; BeginUpdate(); }

        public void EndInit()
        {
            EndUpdate();
            if (initCount > 0 && --initCount == 0) lastSelected = SelectedTabPage;
        }

        /// <summary>Makes the TabControl hold exactly the visible pages, in TabPages order.</summary>
        internal void SyncPages()
        {
            if (updateCount > 0 || syncing) return;
            syncing = true;
            try
            {
                XtraTabPage selected = SelectedTabPage;
                var wanted = new List<TabPage>();
                foreach (XtraTabPage p in pages) if (p.PageVisible) wanted.Add(p);
                TabPageCollection shown = base.TabPages;
                for (int i = shown.Count - 1; i >= 0; i--)
                    if (!wanted.Contains(shown[i])) shown.RemoveAt(i);
                for (int i = 0; i < wanted.Count; i++)
                {
                    if (i < shown.Count && shown[i] == wanted[i]) continue;
                    if (shown.Contains(wanted[i])) shown.Remove(wanted[i]);
                    shown.Insert(i, wanted[i]);
                }
                if (pendingSelected != null && shown.Contains(pendingSelected)) { selected = pendingSelected; pendingSelected = null; }
                if (selected != null && selected.PageVisible && shown.Contains(selected) && SelectedTab != selected) SelectedTab = selected;
                if (SelectedTabPage != null && !SelectedTabPage.PageEnabled) SelectFirstAvailable(SelectedTabPage);
                // Mono shows a page only when the selected index changes: the page that takes the
                // index of a removed selected page stays hidden, so the index is set again.
                if (selected != null && SelectedTab != null && SelectedTab != selected)
                {
                    int index = SelectedIndex;
                    SelectedIndex = -1;
                    SelectedIndex = index;
                }
            }
            finally { syncing = false; }
            if (initCount > 0) lastSelected = SelectedTabPage; else RaiseChangedIfNeeded();
        }

        internal void SelectFirstAvailable(XtraTabPage except)
        {
            foreach (TabPage tp in base.TabPages)
            {
                var p = tp as XtraTabPage;
                if (p != null && p != except && p.PageEnabled) { SelectedTab = p; return; }
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel || syncing && e.TabPage == null) return;
            var page = e.TabPage as XtraTabPage;
            if (page != null && !page.PageEnabled) { e.Cancel = true; return; }
            if (syncing || initCount > 0) return;
            SelectedPageChanging?.Invoke(this, new TabPageChangingEventArgs(page));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing) return;
            if (initCount > 0) lastSelected = SelectedTabPage; else RaiseChangedIfNeeded();
        }

        void RaiseChangedIfNeeded()
        {
            XtraTabPage now = SelectedTabPage;
            if (now == lastSelected) return;
            lastSelected = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(now));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            lastSelected = SelectedTabPage;
        }
    }
}
