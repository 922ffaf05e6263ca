// Stand-in for DevExpress (DevExpress.XtraLayout, DevExpress.XtraLayout.Utils): LayoutControl and its
// items. The controls keep the positions and sizes the designer gave them (a plain absolute layout);
// the LayoutControl paints what the items add around them: the caption of a LayoutControlItem left of
// its control, SimpleLabelItem texts, the frames and captions of bordered groups and the tab headers
// of a TabbedControlGroup (whose unselected pages' controls are hidden). Items hide, disable and resize
// their controls (Visibility, Enabled, Size).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always = 0, Never = 1, OnlyInCustomization = 2, OnlyInRuntime = 3 }

    public class LayoutGroupEventArgs : EventArgs
    {
    }

    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default = 0, SupportHorzAlignment = 1, Custom = 2 }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
    }

    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        Size size;
        LayoutVisibility visibility = LayoutVisibility.Always;
        bool textVisible = true;

        public string Name { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public Point Location { get; set; }
        /// <summary>
        /// Stored only: this stub never limits an item's size by MinSize or MaxSize, while
        /// DevExpress applies them when SizeConstraintsType is Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public bool AllowHotTrack { get; set; } = true;

        /// <summary>The group that holds the item.</summary>
        [Browsable(false)]
        public LayoutGroup Parent { get; internal set; }

        /// <summary>The LayoutControl the item belongs to (through its groups).</summary>
        [Browsable(false)]
        public virtual LayoutControl Owner
        {
            get { return Parent != null ? Parent.Owner : ownerCore; }
            internal set { ownerCore = value; }
        }
        LayoutControl ownerCore;

        public virtual string Text { get { return text; } set { text = value ?? ""; Invalidate(); } }
        public virtual bool TextVisible { get { return textVisible; } set { textVisible = value; Invalidate(); } }

        public virtual Size Size { get { return size; } set { size = value; Invalidate(); } }

        /// <summary>Never hides the item (its control too).</summary>
        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnVisibilityChanged(); Invalidate(); }
        }

        /// <summary>True when the item and the groups/tab pages above it are shown.</summary>
        [Browsable(false)]
        public bool Visible
        {
            get
            {
                if (visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization) return false;
                return Parent == null || Parent.ChildrenShown;
            }
        }

        internal virtual void OnVisibilityChanged() { }

        protected void Invalidate() { LayoutControl o = Owner; if (o != null) o.Invalidate(); }

        public void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        bool enabled = true;


        /// <summary>The control the item holds.</summary>
        public Control Control
        {
            get { return control; }
            set { control = value; ApplyState(); Invalidate(); }
        }

        /// <summary>False disables the control and greys the caption.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (control != null) control.Enabled = value; Invalidate(); }
        }

        /// <summary>Resizing the item resizes its control by the same amount.</summary>
        public override Size Size
        {
            get { return base.Size; }
            // This stub changes the control only by the difference, and only outside
            // BeginInit/EndInit when the old size was set: an item going from 100×24 to 150×24
            // widens a 70 px control to 120 px. DevExpress instead sizes the control itself to
            // fill the item's area.
            set
            {
                Size old = base.Size;
                base.Size = value;
                if (control != null && !old.IsEmpty && Owner != null && !Owner.IsInitializing)
                {
                    int w = Math.Max(0, control.Width + value.Width - old.Width);
                    int h = Math.Max(0, control.Height + value.Height - old.Height);
                    control.Size = new Size(w, h);
                }
            }
        }

        internal override void OnVisibilityChanged() { ApplyState(); }

        internal void ApplyState()
        {
            if (control == null) return;
            if (Owner != null && Owner.IsInitializing) return;
            control.Visible = Visible;
            if (!enabled) control.Enabled = false;
        }

        /// <summary>Caption rectangle: left of the control, TextSize wide (or the measured text).</summary>
        internal Rectangle CaptionBounds(Graphics g, Font font)
        {
            int w = TextSize.Width > 0 ? TextSize.Width : (int)Math.Ceiling(g.MeasureString(Text, font).Width);
            return new Rectangle(control.Left - 3 - w, control.Top, w, Math.Max(control.Height, font.Height));
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class SimpleLabelItem : BaseLayoutItem
    {
        public SimpleLabelItem() { }
    }

    /// <summary>The items of a group.</summary>
    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>, IEnumerable
    {
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        readonly LayoutGroup owner;
        internal LayoutGroupItemCollection(LayoutGroup owner) { this.owner = owner; }

        public void Add(BaseLayoutItem item)
        {
            if (item == null || items.Contains(item)) return;
            if (item.Parent != null && item.Parent != owner) item.Parent.Items.Remove(item);
            items.Add(item);
            item.Parent = owner;
            owner.OnItemsChanged();
        }
        public void AddRange(BaseLayoutItem[] range) { foreach (BaseLayoutItem i in range) Add(i); }
        public void Remove(BaseLayoutItem item) { if (items.Remove(item)) { item.Parent = null; owner.OnItemsChanged(); } }
        public IEnumerator<BaseLayoutItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public abstract class LayoutGroup : BaseLayoutItem
    {
        readonly LayoutGroupItemCollection items;
        bool groupBordersVisible = true;

        protected LayoutGroup() { items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get { return items; } }

        public bool GroupBordersVisible { get { return groupBordersVisible; } set { groupBordersVisible = value; Invalidate(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;

        /// <summary>Whether the group's items are shown (group visible, selected tab).</summary>
        internal virtual bool ChildrenShown
        {
            get
            {
                if (!Visible) return false;
                var tabs = Parent as TabbedControlGroup;
                return tabs == null || tabs.SelectedTabPage == this;
            }
        }

        internal void OnItemsChanged() { ApplyChildStates(); Invalidate(); }

        internal override void OnVisibilityChanged() { ApplyChildStates(); }

        /// <summary>Shows/hides the controls of every item below this group.</summary>
        internal void ApplyChildStates()
        {
            foreach (BaseLayoutItem i in items)
            {
                var ci = i as LayoutControlItem;
                if (ci != null) ci.ApplyState();
                var g = i as LayoutGroup;
                if (g != null) g.ApplyChildStates();
            }
        }

        /// <summary>This group and every item below it.</summary>
        internal IEnumerable<BaseLayoutItem> Flatten()
        {
            yield return this;
            foreach (BaseLayoutItem i in items)
            {
                var g = i as LayoutGroup;
                if (g != null) { foreach (BaseLayoutItem x in g.Flatten()) yield return x; }
                else yield return i;
            }
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
    }

    /// <summary>Layout groups shown as tab pages: only the selected page's controls are visible.</summary>
    public class TabbedControlGroup : LayoutGroup
    {
        readonly TabbedGroupPages pages;
        LayoutGroup selected;

        public TabbedControlGroup() { pages = new TabbedGroupPages(this); }

        public TabbedGroupPages TabPages { get { return pages; } }

        public event LayoutTabPageChangedEventHandler SelectedPageChanged;

        public LayoutGroup SelectedTabPage
        {
            get { return selected ?? (pages.Count > 0 ? pages[0] : null); }
            set
            {
                LayoutGroup prev = SelectedTabPage;
                if (value == prev || value != null && !pages.Contains(value)) return;
                selected = value;
                ApplyChildStates();
                Invalidate();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs());
            }
        }

        public int SelectedTabPageIndex
        {
            get { return pages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < pages.Count) SelectedTabPage = pages[value]; }
        }

        internal override bool ChildrenShown { get { return Visible; } }

        /// <summary>Header rectangles, one per visible page, at the top of the group.</summary>
        internal List<KeyValuePair<LayoutGroup, Rectangle>> HeaderRects(Graphics g, Font font, Rectangle bounds)
        {
            var list = new List<KeyValuePair<LayoutGroup, Rectangle>>();
            int x = bounds.X;
            foreach (LayoutGroup p in pages)
            {
                if (p.Visibility == LayoutVisibility.Never) continue;
                int w = (int)Math.Ceiling(g.MeasureString(p.Text, font).Width) + 16;
                list.Add(new KeyValuePair<LayoutGroup, Rectangle>(p, new Rectangle(x, bounds.Y, w, 22)));
                x += w;
            }
            return list;
        }
    }

    public class TabbedGroupPages : IEnumerable<LayoutGroup>, IEnumerable
    {
        readonly List<LayoutGroup> pages = new List<LayoutGroup>();
        readonly TabbedControlGroup owner;
        internal TabbedGroupPages(TabbedControlGroup owner) { this.owner = owner; }

        public int Count { get { return pages.Count; } }
        public LayoutGroup this[int index] { get { return pages[index]; } }
        public void Add(LayoutGroup page) { if (pages.Contains(page)) return; pages.Add(page); owner.Items.Add(page); }
        public void AddRange(LayoutGroup[] range) { foreach (LayoutGroup p in range) Add(p); }
        public bool Contains(LayoutGroup page) { return pages.Contains(page); }
        public int IndexOf(LayoutGroup page) { return pages.IndexOf(page); }
        public IEnumerator<LayoutGroup> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    /// <summary>All items of a LayoutControl (the root group and everything below it).</summary>
    public class ReadOnlyItemCollection : IEnumerable<BaseLayoutItem>, IEnumerable
    {
        readonly LayoutControl owner;
        internal ReadOnlyItemCollection(LayoutControl owner) { this.owner = owner; }
        List<BaseLayoutItem> All { get { return owner.Root == null ? new List<BaseLayoutItem>() : new List<BaseLayoutItem>(owner.Root.Flatten()); } }
        internal BaseLayoutItem FindByName(string name) { return All.Find(i => i.Name == name); }
        public IEnumerator<BaseLayoutItem> GetEnumerator() { return All.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return All.GetEnumerator(); }
    }

    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        LayoutControlGroup root;
        readonly ReadOnlyItemCollection items;
        int initCount;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            items = new ReadOnlyItemCollection(this);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        /// <summary>The top group of the layout.</summary>
        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.Owner = null;
                root = value;
                if (root != null) { root.Owner = this; root.ApplyChildStates(); }
                Invalidate();
            }
        }

        /// <summary>Every layout item (groups included), flattened.</summary>
        public ReadOnlyItemCollection Items { get { return items; } }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        /// <summary>
        /// Nothing in this stub raises this event, as its groups have no expanded or collapsed
        /// state; DevExpress raises it when a group is expanded or collapsed.
        /// </summary>
        public event LayoutGroupEventHandler GroupExpandChanged;

        internal bool IsInitializing { get { return initCount > 0; } }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && root != null) root.ApplyChildStates();
            Invalidate();
        }

        /// <summary>Reads a layout saved by DevExpress: for each item named in the file, its Location, Size,
        /// Text, TextVisible and Visibility are applied.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            var doc = new System.Xml.XmlDocument();
            doc.Load(xmlFile);
            foreach (System.Xml.XmlElement el in doc.GetElementsByTagName("*"))
            {
                string name = Attr(el, "Name") ?? Child(el, "Name");
                if (name == null) continue;
                // A name that matches no existing item is skipped, and no item is moved to another
                // group or created here, while DevExpress also restores which group holds each
                // item.
                BaseLayoutItem item = items.FindByName(name);
                if (item == null) continue;
                string v;
                if ((v = Prop(el, "Location")) != null) { Point p; if (TryPoint(v, out p)) item.Location = p; }
                if ((v = Prop(el, "Size")) != null) { Point p; if (TryPoint(v, out p)) item.Size = new Size(p.X, p.Y); }
                if ((v = Prop(el, "Text")) != null) item.Text = v;
                if ((v = Prop(el, "TextVisible")) != null) item.TextVisible = string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
                if ((v = Prop(el, "Visibility")) != null) { LayoutVisibility lv; if (Enum.TryParse(v, out lv)) item.Visibility = lv; }
            }
            Invalidate();
        }

        static string Attr(System.Xml.XmlElement el, string n) { return el.HasAttribute(n) ? el.GetAttribute(n) : null; }

        static string Child(System.Xml.XmlElement el, string n)
        {
            foreach (System.Xml.XmlNode c in el.ChildNodes)
                if (c is System.Xml.XmlElement && (c.Name == n || ((System.Xml.XmlElement)c).GetAttribute("name") == n)) return c.InnerText;
            return null;
        }

        static string Prop(System.Xml.XmlElement el, string n) { return Attr(el, n) ?? Child(el, n); }

        static bool TryPoint(string v, out Point p)
        {
            p = Point.Empty;
            string[] parts = v.Replace("@", "").Replace("{", "").Replace("}", "").Replace("X=", "").Replace("Y=", "")
                .Replace("Width=", "").Replace("Height=", "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int x, y;
            if (parts.Length < 2 || !int.TryParse(parts[parts.Length - 2], out x) || !int.TryParse(parts[parts.Length - 1], out y)) return false;
            p = new Point(x, y);
            return true;
        }

        // ---------- painting ----------

        /// <summary>Client-area origin of a group's items: worked out from a child control's position, else
        /// from the parent group (root: 10 px indent).</summary>
        Point ContentOrigin(LayoutGroup g)
        {
            foreach (BaseLayoutItem i in g.Items)
            {
                var ci = i as LayoutControlItem;
                if (ci == null || ci.Control == null || ci.Control.Parent != this) continue;
                int textW = ci.TextVisible && ci.Text.Length > 0 ? ci.TextSize.Width + 3 : 0;
                return new Point(ci.Control.Left - ci.Location.X - 2 - textW, ci.Control.Top - ci.Location.Y - 2);
            }
            if (g.Parent == null) return g.GroupBordersVisible ? new Point(7, 26) : new Point(10, 10);
            Point po = ContentOrigin(g.Parent);
            int top = g.Parent is TabbedControlGroup ? 24 : 0;
            Point self = new Point(po.X + g.Location.X, po.Y + g.Location.Y);
            return g.GroupBordersVisible ? new Point(self.X + 7, self.Y + 26 + top) : new Point(self.X, self.Y + top);
        }

        Rectangle Bounds(BaseLayoutItem i)
        {
            Point o = i.Parent != null ? ContentOrigin(i.Parent) : Point.Empty;
            return new Rectangle(o.X + i.Location.X, o.Y + i.Location.Y, i.Size.Width, i.Size.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            foreach (BaseLayoutItem i in root.Flatten())
            {
                if (!i.Visible || i == root) continue;
                try { PaintItem(e.Graphics, i); }
                catch (ArgumentException) { }
            }
        }

        void PaintItem(Graphics g, BaseLayoutItem i)
        {
            Font font = Font;
            Color fore = ForeColor;
            var ci = i as LayoutControlItem;
            if (ci != null)
            {
                if (ci.Control == null || !ci.TextVisible || ci.Text.Length == 0 || ci.Control.Parent != this) return;
                Rectangle r = ci.CaptionBounds(g, font);
                TextRenderer.DrawText(g, ci.Text, font, r, ci.Enabled ? fore : SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            if (i is SimpleLabelItem)
            {
                Rectangle r = Bounds(i);
                r.Inflate(-2, -2);
                TextRenderer.DrawText(g, i.Text, font, r, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            var tabs = i as TabbedControlGroup;
            if (tabs != null)
            {
                Rectangle r = Bounds(i);
                foreach (var kv in tabs.HeaderRects(g, font, r))
                {
                    bool sel = kv.Key == tabs.SelectedTabPage;
                    using (var br = new SolidBrush(sel ? SystemColors.Window : SystemColors.Control)) g.FillRectangle(br, kv.Value);
                    g.DrawRectangle(SystemPens.ControlDark, kv.Value);
                    TextRenderer.DrawText(g, kv.Key.Text, font, kv.Value, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y + 22, Math.Max(0, r.Width - 1), Math.Max(0, r.Height - 23));
                return;
            }
            var grp = i as LayoutGroup;
            if (grp != null && grp.GroupBordersVisible && !(grp.Parent is TabbedControlGroup))
            {
                Rectangle r = Bounds(i);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, Math.Max(0, r.Width - 1), Math.Max(0, r.Height - 1));
                if (grp.TextVisible)
                {
                    var cap = new Rectangle(r.X + 1, r.Y + 1, Math.Max(0, r.Width - 2), 20);
                    using (var br = new SolidBrush(SystemColors.ControlLight)) g.FillRectangle(br, cap);
                    TextRenderer.DrawText(g, grp.Text, font, cap, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (root == null) return;
            using (Graphics g = CreateGraphics())
            {
                foreach (BaseLayoutItem i in root.Flatten())
                {
                    if (!i.Visible) continue;
                    var tabs = i as TabbedControlGroup;
                    if (tabs != null)
                    {
                        foreach (var kv in tabs.HeaderRects(g, Font, Bounds(i)))
                            if (kv.Value.Contains(e.Location)) { tabs.SelectedTabPage = kv.Key; return; }
                    }
                }
            }
        }
    }
}
