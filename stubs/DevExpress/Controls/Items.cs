// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): the item objects of editors — editor
// buttons, combo/image-combo items, checked-list items, radio items and lookup columns — and their
// collections. Collections tell their owner when they change so that the editor refreshes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Base of the stand-in's item collections: a list that reports changes.</summary>
    public class EditorItemCollection<T> : IList, IEnumerable<T>
    {
        protected readonly List<T> list = new List<T>();
        int updateCount;
        bool changedWhileLocked;

        public event EventHandler CollectionChanged;

        protected void OnChanged()
        {
            if (updateCount > 0) { changedWhileLocked = true; return; }
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && changedWhileLocked) { changedWhileLocked = false; OnChanged(); }
        }

        public int Count { get { return list.Count; } }
        public T this[int index] { get { return list[index]; } set { list[index] = value; OnChanged(); } }
        public virtual int Add(T item) { list.Add(item); OnChanged(); return list.Count - 1; }
        public void AddRange(T[] items) { list.AddRange(items); OnChanged(); }
        public void Insert(int index, T item) { list.Insert(index, item); OnChanged(); }
        public void Remove(T item) { if (list.Remove(item)) OnChanged(); }
        public void RemoveAt(int index) { list.RemoveAt(index); OnChanged(); }
        public void Clear() { if (list.Count == 0) return; list.Clear(); OnChanged(); }
        public IEnumerator<T> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        object IList.this[int index] { get { return list[index]; } set { this[index] = (T)value; } }
        int IList.Add(object value) { return Add((T)value); }
        bool IList.Contains(object value) { return value is T && list.Contains((T)value); }
        int IList.IndexOf(object value) { return value is T ? list.IndexOf((T)value) : -1; }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        void IList.Remove(object value) { if (value is T) Remove((T)value); }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }

    public class EditorButton
    {
        bool enabled = true, visible = true;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Caption = ""; Width = -1; ToolTip = ""; Appearance = new SerializableAppearanceObject(); }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency) : this(kind)
        {
            // The isLeft, imageLocation, shortcut, tag, superTip and enableImageTransparency
            // arguments are ignored here, while the DevExpress button keeps them (for example as
            // IsLeft, Shortcut, Tag and SuperTip).
            Caption = caption ?? ""; Width = width; this.enabled = enabled; this.visible = visible; Image = image;
            if (appearance != null) Appearance.Assign(appearance);
            ToolTip = toolTip ?? "";
        }

        internal event EventHandler Changed;

        /// <summary>
        /// Only Enabled and Visible raise Changed, so an owning EditorButtonCollection reports only
        /// those two; setting Kind, Caption, Width or Image here notifies nobody, whereas a
        /// DevExpress button also refreshes its editor on such changes.
        /// </summary>
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public string ToolTip { get; set; }

        /// <summary>The glyph a button of this kind shows.</summary>
        internal string Glyph
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "▼";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "✕";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "−";
                    case ButtonPredefines.OK: return "✓";
                    case ButtonPredefines.Up: return "▲";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "◄";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "►";
                    case ButtonPredefines.Search: return "?";
                    default: return "…";
                }
            }
        }
    }

    public class EditorButtonCollection : EditorItemCollection<EditorButton>
    {
        public override int Add(EditorButton item)
        {
            item.Changed += (s, e) => OnChanged();
            return base.Add(item);
        }
        public new void AddRange(EditorButton[] items)
        {
            foreach (EditorButton b in items) b.Changed += (s, e) => OnChanged();
            base.AddRange(items);
        }
    }

    public class ComboBoxItem
    {
        public ComboBoxItem(object value) { Value = value; }
        public virtual object Value { get; set; }
        public override string ToString() { return Value == null ? "" : Value.ToString(); }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        string description;
        public ImageComboBoxItem() : this("", null, -1) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value)
        {
            // The imageIndex argument is dropped in this stub, unlike DevExpress, whose item keeps
            // it as ImageIndex.
            this.description = description;
        }

        /// <summary>The text shown for the item; its Value's text when none was given.</summary>
        public string Description
        {
            get { return description ?? (Value == null ? "" : Value.ToString()); }
            set { description = value; }
        }
        public override string ToString() { return Description; }
    }

    /// <summary>Items of a combo box; the indexer returns object (code casts it to ComboBoxItem).</summary>
    public class ComboBoxItemCollection : EditorItemCollection<object>
    {
        public new object this[int index] { get { return list[index]; } }

        /// <summary>The index of the item whose value matches value (type-tolerant), or -1.</summary>
        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ComboBoxItem ci = list[i] as ComboBoxItem;
                object v = ci != null ? ci.Value : list[i];
                if (ValueMatch.Same(v, value)) return i;
            }
            return -1;
        }

        internal static object ItemValue(object item) { ComboBoxItem ci = item as ComboBoxItem; return ci != null ? ci.Value : item; }

        internal static string ItemText(object item)
        {
            if (item == null) return "";
            ImageComboBoxItem ii = item as ImageComboBoxItem;
            if (ii != null) return ii.Description;
            return item.ToString();
        }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)list[index]; } }
        public int Add(ImageComboBoxItem item) { return base.Add(item); }
        public void AddRange(ImageComboBoxItem[] items) { base.AddRange(items); }
        public void Insert(int index, ImageComboBoxItem item) { base.Insert(index, item); }
        public ImageComboBoxItem GetItem(object value) { int i = IndexOfValue(value); return i < 0 ? null : list[i] as ImageComboBoxItem; }
    }

    public class CheckedListBoxItem
    {
        CheckState checkState;
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        /// <summary>
        /// The enabled argument is ignored here, unlike DevExpress, whose checked item stores it in
        /// an Enabled property.
        /// </summary>
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description) { this.checkState = checkState; }

        internal event EventHandler Changed;

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get { return checkState; } set { checkState = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public override string ToString() { return Description ?? (Value == null ? "" : Value.ToString()); }
    }

    public class CheckedListBoxItemCollection : EditorItemCollection<CheckedListBoxItem>
    {
        public override int Add(CheckedListBoxItem item)
        {
            item.Changed += (s, e) => OnChanged();
            return base.Add(item);
        }
        public int Add(object value, string description, CheckState checkState, bool enabled) { return Add(new CheckedListBoxItem(value, description, checkState, enabled)); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description ?? ""; }
    }

    public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
    {
        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < list.Count; i++) if (ValueMatch.Same(list[i].Value, value)) return i;
            return -1;
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) :
            this(fieldName, caption, 20, FormatType.None, "", true, HorzAlignment.Default) { }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            // The alignment argument is not stored in this stub, unlike DevExpress, whose column
            // keeps it as its Alignment.
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
            FormatType = formatType; FormatString = formatString ?? "";
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : EditorItemCollection<LookUpColumnInfo>
    {
    }
}
