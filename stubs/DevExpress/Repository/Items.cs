// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): the repository items of the editors
// that GarveVel uses, and RepositoryItemCollection. Each item keeps its editor's settings, names the
// editor class that CreateEditor builds, and gives the display text of a value (GetDisplayText).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A list of repository items (GridControl.RepositoryItems, RepositoryItemGridLookUpEdit.RepositoryItems).</summary>
    public class RepositoryItemCollection : IEnumerable<RepositoryItem>, IEnumerable
    {
        readonly List<RepositoryItem> items = new List<RepositoryItem>();
        public int Add(RepositoryItem item) { if (!items.Contains(item)) items.Add(item); return items.IndexOf(item); }
        public void AddRange(RepositoryItem[] range) { foreach (RepositoryItem i in range) Add(i); }
        public IEnumerator<RepositoryItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    // ---------------------------------------------------------------- text family

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly MaskProperties mask = new MaskProperties();
        int maxLength;

        protected override BaseEdit CreateEditorInstance() { return new TextEdit(); }

        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get { return mask; } }
        /// <summary>The input mask's string (the same as Mask.EditMask).</summary>
        public string EditMask { get { return mask.EditMask; } set { mask.EditMask = value ?? ""; OnPropertiesChanged(); } }

        /// <summary>Display text: DisplayFormat, or the mask when Mask.UseMaskAsDisplayFormat (numeric masks such as "f2", "N00", "##0.00").</summary>
        protected override string GetDisplayTextCore(object editValue)
        {
            if (ValueMatch.IsNull(editValue)) return NullText;
            if (mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(mask.EditMask) && DisplayFormat.IsEmpty)
                return FormatWith(editValue, mask.MaskType == MaskType.DateTime ? FormatType.DateTime : FormatType.Numeric, mask.EditMask);
            return base.GetDisplayTextCore(editValue);
        }

        internal static string FormatWith(object value, FormatType type, string format)
        {
            var fi = new FormatInfo { FormatType = type, FormatString = format };
            return fi.GetDisplayText(value);
        }

        /// <summary>True when typed text is a number (numeric mask).</summary>
        internal bool IsNumericMask { get { return mask.MaskType == MaskType.Numeric; } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;

        protected override BaseEdit CreateEditorInstance() { return new MemoEdit(); }

        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection buttons = new EditorButtonCollection();
        TextEditStyles textEditStyle = TextEditStyles.Standard;
        bool onlyDefaultButtons;
        static readonly object buttonClickKey = new object();

        public RepositoryItemButtonEdit()
        {
            CreateDefaultButtons();
            onlyDefaultButtons = buttons.Count > 0;
            buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        protected override BaseEdit CreateEditorInstance() { return new ButtonEdit(); }

        /// <summary>Adds the button(s) an editor of this kind has from the start.</summary>
        protected virtual void CreateDefaultButtons() { buttons.Add(new EditorButton(ButtonPredefines.Ellipsis)); }

        /// <summary>The editor buttons. A designer's first AddRange (inside BeginInit/EndInit) replaces the default button.</summary>
        public EditorButtonCollection Buttons
        {
            get
            {
                if (onlyDefaultButtons && IsLoading) { onlyDefaultButtons = false; buttons.Clear(); }
                return buttons;
            }
        }

        internal EditorButtonCollection ButtonsCore { get { return buttons; } }

        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        public event ButtonPressedEventHandler ButtonClick { add { Events.AddHandler(buttonClickKey, value); } remove { Events.RemoveHandler(buttonClickKey, value); } }

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ((ButtonPressedEventHandler)Events[buttonClickKey])?.Invoke(sender, e); }

        public override void EndInit()
        {
            onlyDefaultButtons = false;
            base.EndInit();
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue, increment = 1;
        bool isFloatValue = true;

        public RepositoryItemSpinEdit()
        {
            Mask.MaskType = MaskType.Numeric;
        }

        protected override BaseEdit CreateEditorInstance() { return new SpinEdit(); }
        protected override void CreateDefaultButtons() { ButtonsCore.Add(new EditorButton(ButtonPredefines.SpinUp)); }

        /// <summary>Lower limit; MinValue == MaxValue means no limits.</summary>
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }

        /// <summary>The value limited to MinValue..MaxValue (when a range is set) and to whole numbers unless IsFloatValue.</summary>
        internal decimal Clamp(decimal v)
        {
            if (!isFloatValue) v = decimal.Round(v, 0);
            if (minValue != maxValue)
            {
                if (v < minValue) v = minValue;
                if (v > maxValue) v = maxValue;
            }
            return v;
        }

        /// <summary>Decimals shown while no format is set: from an "f2"/"n3"/"##0.00" mask, else 0 for integers.</summary>
        internal string DefaultFormat
        {
            get
            {
                if (!string.IsNullOrEmpty(Mask.EditMask)) return Mask.EditMask;
                return null;
            }
        }

        protected override string GetDisplayTextCore(object editValue)
        {
            if (ValueMatch.IsNull(editValue)) return NullText;
            if (DisplayFormat.IsEmpty && DefaultFormat != null)
                return FormatWith(editValue, FormatType.Numeric, DefaultFormat);
            return base.GetDisplayTextCore(editValue);
        }
    }

    // ---------------------------------------------------------------- popup family

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        static readonly object queryPopUpKey = new object(), popupKey = new object(), closeUpKey = new object();

        protected override void CreateDefaultButtons() { ButtonsCore.Add(new EditorButton(ButtonPredefines.Combo)); }

        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ImmediatePopup { get; set; }
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;

        public event CancelEventHandler QueryPopUp { add { Events.AddHandler(queryPopUpKey, value); } remove { Events.RemoveHandler(queryPopUpKey, value); } }
        public event EventHandler Popup { add { Events.AddHandler(popupKey, value); } remove { Events.RemoveHandler(popupKey, value); } }
        public event CloseUpEventHandler CloseUp { add { Events.AddHandler(closeUpKey, value); } remove { Events.RemoveHandler(closeUpKey, value); } }

        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { ((CancelEventHandler)Events[queryPopUpKey])?.Invoke(sender, e); }
        internal void RaisePopup(object sender, EventArgs e) { ((EventHandler)Events[popupKey])?.Invoke(sender, e); }
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { ((CloseUpEventHandler)Events[closeUpKey])?.Invoke(sender, e); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        readonly ComboBoxItemCollection items;
        static readonly object selectedIndexChangedKey = new object();

        public RepositoryItemComboBox()
        {
            items = CreateItemCollection();
            items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }

        protected override BaseEdit CreateEditorInstance() { return new ComboBoxEdit(); }

        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; } = 7;

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(selectedIndexChangedKey, value); } remove { Events.RemoveHandler(selectedIndexChangedKey, value); } }
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { ((EventHandler)Events[selectedIndexChangedKey])?.Invoke(sender, e); }

        public override void BeginUpdate() { base.BeginUpdate(); items.BeginUpdate(); }
        public override void EndUpdate() { items.EndUpdate(); base.EndUpdate(); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override BaseEdit CreateEditorInstance() { return new ImageComboBoxEdit(); }
        protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(); }

        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public ImageList SmallImages { get; set; }
        public ImageList LargeImages { get; set; }
        /// <summary>The Description of the item whose Value matches editValue (int/short/byte/string alike);
        /// NullText for null when no item has a null value; the value's text when nothing matches.</summary>
        protected override string GetDisplayTextCore(object editValue)
        {
            ImageComboBoxItem item = Items.GetItem(editValue);
            if (item != null) return item.Description;
            return base.GetDisplayTextCore(editValue);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        readonly RepositoryItemTimeEdit calendarTimeProperties = new RepositoryItemTimeEdit();
        readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();

        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "d";
        }

        protected override BaseEdit CreateEditorInstance() { return new DateEdit(); }

        public RepositoryItemTimeEdit CalendarTimeProperties { get { return calendarTimeProperties; } }
        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }
        public bool ShowToday { get; set; } = true;

        /// <summary>The format text is typed and shown in: Mask.EditMask ("dd.MM.yyyy"), else EditFormat, else DisplayFormat.</summary>
        internal string EditPattern
        {
            get
            {
                if (!string.IsNullOrEmpty(Mask.EditMask)) return Mask.EditMask;
                if (!string.IsNullOrEmpty(EditFormat.FormatString)) return EditFormat.FormatString;
                return string.IsNullOrEmpty(DisplayFormat.FormatString) ? "d" : DisplayFormat.FormatString;
            }
        }

        /// <summary>A date value as DateTime (DateTime itself or a parsable string), else null.</summary>
        internal static DateTime? ToDate(object v)
        {
            if (v is DateTime) return (DateTime)v;
            string s = v as string;
            DateTime d;
            if (s != null && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        protected override string GetDisplayTextCore(object editValue)
        {
            if (ValueMatch.IsNull(editValue)) return NullText;
            DateTime? d = ToDate(editValue);
            if (d == null) return Convert.ToString(editValue, CultureInfo.CurrentCulture);
            string f = string.IsNullOrEmpty(DisplayFormat.FormatString) ? "d" : DisplayFormat.FormatString;
            return FormatWith(d.Value, FormatType.DateTime, f);
        }

        protected internal override string GetEditText(object editValue)
        {
            DateTime? d = ToDate(editValue);
            if (d == null) return "";
            return FormatWith(d.Value, FormatType.DateTime, EditPattern);
        }
    }

    /// <summary>The time part settings of a DateEdit (CalendarTimeProperties / VistaTimeProperties); kept, no effect.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        protected override void CreateDefaultButtons() { ButtonsCore.Add(new EditorButton(ButtonPredefines.SpinUp)); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;
        static readonly object queryResultValueKey = new object();

        protected override BaseEdit CreateEditorInstance() { return new PopupContainerEdit(); }

        /// <summary>The panel shown in the drop-down.</summary>
        public PopupContainerControl PopupControl { get { return popupControl; } set { popupControl = value; } }

        public event QueryResultValueEventHandler QueryResultValue { add { Events.AddHandler(queryResultValueKey, value); } remove { Events.RemoveHandler(queryResultValueKey, value); } }
        internal bool HasQueryResultValue { get { return Events[queryResultValueKey] != null; } }
        internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) { ((QueryResultValueEventHandler)Events[queryResultValueKey])?.Invoke(sender, e); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
        char separatorChar = ',';

        public RepositoryItemCheckedComboBoxEdit()
        {
            items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        protected override BaseEdit CreateEditorInstance() { return new CheckedComboBoxEdit(); }

        public CheckedListBoxItemCollection Items { get { return items; } }
        public char SeparatorChar { get { return separatorChar; } set { separatorChar = value; OnPropertiesChanged(); } }
        public bool SelectAllItemVisible { get; set; } = true;
        public bool IncrementalSearch { get; set; }
        public int DropDownRows { get; set; } = 7;

        /// <summary>
        /// Stored only: this stub has no DataSource, so its items come from Items alone; in
        /// DevExpress these name the fields of the bound DataSource that give each item's text and
        /// value.
        /// </summary>
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";

        public override void BeginUpdate() { base.BeginUpdate(); items.BeginUpdate(); }
        public override void EndUpdate() { items.EndUpdate(); base.EndUpdate(); }

        /// <summary>The items in effect: a copy of Items.</summary>
        internal List<CheckedListBoxItem> EffectiveItems() { return new List<CheckedListBoxItem>(items); }

        /// <summary>The checked values of editValue (a string joined by SeparatorChar).</summary>
        internal List<string> SplitValue(object editValue)
        {
            var list = new List<string>();
            if (ValueMatch.IsNull(editValue)) return list;
            foreach (string part in editValue.ToString().Split(separatorChar))
            {
                string p = part.Trim();
                if (p.Length > 0) list.Add(p);
            }
            return list;
        }

        /// <summary>The descriptions of the checked items, joined by SeparatorChar and a space.</summary>
        protected override string GetDisplayTextCore(object editValue)
        {
            List<string> vals = SplitValue(editValue);
            if (vals.Count == 0) return NullText;
            List<CheckedListBoxItem> all = EffectiveItems();
            var texts = new List<string>();
            foreach (string v in vals)
            {
                CheckedListBoxItem it = all.Find(i => ValueMatch.Same(i.Value, v));
                texts.Add(it != null ? it.ToString() : v);
            }
            return string.Join(separatorChar + " ", texts);
        }
    }

    // ---------------------------------------------------------------- lookups

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        static readonly object processNewValueKey = new object();

        /// <summary>The rows to choose from (DataTable, DataView, BindingSource, list).</summary>
        public object DataSource { get { return dataSource; } set { dataSource = value; OnDataSourceChanged(); OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnDataSourceChanged(); OnPropertiesChanged(); } }

        /// <summary>DataSource or ValueMember changed.</summary>
        protected virtual void OnDataSourceChanged() { }

        public event ProcessNewValueEventHandler ProcessNewValue { add { Events.AddHandler(processNewValueKey, value); } remove { Events.RemoveHandler(processNewValueKey, value); } }
        internal void RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e) { ((ProcessNewValueEventHandler)Events[processNewValueKey])?.Invoke(sender, e); }

        /// <summary>The row (DataRowView for tables) whose ValueMember equals keyValue, or null.</summary>
        public object GetRowByKeyValue(object keyValue)
        {
            if (ValueMatch.IsNull(keyValue) && !ContainsNullKey()) return null;
            foreach (object row in LookUpHelper.Rows(dataSource))
                if (ValueMatch.Same(LookUpHelper.Field(row, ValueMemberOrDisplay), keyValue)) return row;
            return null;
        }

        bool ContainsNullKey()
        {
            foreach (object row in LookUpHelper.Rows(dataSource))
                if (ValueMatch.IsNull(LookUpHelper.Field(row, ValueMemberOrDisplay))) return true;
            return false;
        }

        /// <summary>The DisplayMember value of the row whose key is keyValue, or null.</summary>
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            object row = GetRowByKeyValue(keyValue);
            if (row == null) return null;
            return LookUpHelper.Field(row, DisplayMemberOrValue);
        }

        /// <summary>The key of the first row whose display text is displayText, or null.</summary>
        internal object GetKeyValueByDisplayText(string displayText)
        {
            foreach (object row in LookUpHelper.Rows(dataSource))
            {
                object d = LookUpHelper.Field(row, DisplayMemberOrValue);
                if (string.Equals(d == null ? "" : d.ToString(), displayText, StringComparison.CurrentCultureIgnoreCase))
                    return LookUpHelper.Field(row, ValueMemberOrDisplay);
            }
            return null;
        }

        internal string ValueMemberOrDisplay { get { return string.IsNullOrEmpty(valueMember) ? displayMember : valueMember; } }
        internal string DisplayMemberOrValue { get { return string.IsNullOrEmpty(displayMember) ? valueMember : displayMember; } }

        /// <summary>A lookup shows the DisplayMember of the row whose ValueMember matches; NullText for null;
        /// "" when no row matches.</summary>
        protected override string GetDisplayTextCore(object editValue)
        {
            object d = GetDisplayValueByKeyValue(editValue);
            if (d == null || d is DBNull)
                return ValueMatch.IsNull(editValue) ? NullText : "";
            return DisplayFormat.IsEmpty ? Convert.ToString(d, CultureInfo.CurrentCulture) : DisplayFormat.GetDisplayText(d);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

        public RepositoryItemLookUpEdit()
        {
            NullText = "[EditValue is null]";
            columns.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        protected override BaseEdit CreateEditorInstance() { return new LookUpEdit(); }

        public LookUpColumnInfoCollection Columns { get { return columns; } }
    }

    // ---------------------------------------------------------------- other editors

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        object valueChecked = true, valueUnchecked = false;
        string caption = "";

        protected override BaseEdit CreateEditorInstance() { return new CheckEdit(); }

        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public object ValueChecked { get { return valueChecked; } set { valueChecked = value; OnPropertiesChanged(); } }
        public object ValueUnchecked { get { return valueUnchecked; } set { valueUnchecked = value; OnPropertiesChanged(); } }

        /// <summary>The check state a value stands for (ValueChecked/ValueUnchecked matched type-tolerantly; other
        /// values: true/non-zero checked).</summary>
        internal CheckState GetCheckState(object value)
        {
            if (ValueMatch.Same(value, valueChecked)) return CheckState.Checked;
            if (ValueMatch.Same(value, valueUnchecked)) return CheckState.Unchecked;
            if (ValueMatch.IsNull(value)) return CheckState.Unchecked;
            if (ValueMatch.Same(value, true)) return CheckState.Checked;
            return CheckState.Unchecked;
        }

        /// <summary>The value stored for a check state.</summary>
        internal object GetValue(CheckState state)
        {
            return state == CheckState.Checked ? valueChecked : valueUnchecked;
        }

        /// <summary>A check box shows no text in a cell.</summary>
        protected override string GetDisplayTextCore(object editValue) { return ""; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        protected override BaseEdit CreateEditorInstance() { return new PictureEdit(); }

        public PictureSizeMode SizeMode { get; set; } = PictureSizeMode.Clip;
        public bool ShowMenu { get; set; } = true;
        public Padding Padding { get; set; }

        /// <summary>An image cell shows no text.</summary>
        protected override string GetDisplayTextCore(object editValue) { return ValueMatch.IsNull(editValue) ? NullText : ""; }

        /// <summary>The image a value stands for (Image, or bytes of an image file), or null.</summary>
        internal static Image ToImage(object value)
        {
            Image img = value as Image;
            if (img != null) return img;
            byte[] bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            try
            {
                using (var ms = new System.IO.MemoryStream(bytes))
                using (var tmp = Image.FromStream(ms))
                    return new Bitmap(tmp);
            }
            catch (ArgumentException) { return null; }
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        protected override BaseEdit CreateEditorInstance() { return new ColorEdit(); }

        /// <summary>When true the editor's value is the colour's ARGB int, else a Color.</summary>
        public bool StoreColorAsInteger { get; set; }

        /// <summary>The colour a value stands for (Color, or an ARGB int).</summary>
        internal static Color ToColor(object value)
        {
            if (value is Color) return (Color)value;
            if (ValueMatch.IsNull(value)) return Color.Empty;
            try { return Color.FromArgb(Convert.ToInt32(value, CultureInfo.InvariantCulture)); }
            catch (FormatException) { return Color.Empty; }
            catch (InvalidCastException) { return Color.Empty; }
            catch (OverflowException) { return Color.Empty; }
        }

        internal object FromColor(Color c) { return StoreColorAsInteger ? (object)c.ToArgb() : c; }

        /// <summary>A colour cell is painted with the colour and shows no text.</summary>
        protected override string GetDisplayTextCore(object editValue) { return ""; }
    }

    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        protected override BaseEdit CreateEditorInstance() { return new RichTextEdit(); }

        public DevExpress.XtraRichEdit.DocumentFormat DocumentFormat { get; set; } = DevExpress.XtraRichEdit.DocumentFormat.Rtf;
        public bool ShowCaretInReadOnly { get; set; } = true;

        /// <summary>An RTF cell shows its plain text.</summary>
        protected override string GetDisplayTextCore(object editValue)
        {
            if (ValueMatch.IsNull(editValue)) return NullText;
            // The value is always read as RTF here, whatever DocumentFormat is set to; DevExpress
            // reads the edit value in the format DocumentFormat names.
            return RtfText.ToPlainText(editValue.ToString());
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        static readonly object selectedIndexChangedKey = new object();

        public RepositoryItemRadioGroup() { items.CollectionChanged += (s, e) => OnPropertiesChanged(); }

        protected override BaseEdit CreateEditorInstance() { return new RadioGroup(); }

        public RadioGroupItemCollection Items { get { return items; } }

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(selectedIndexChangedKey, value); } remove { Events.RemoveHandler(selectedIndexChangedKey, value); } }
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { ((EventHandler)Events[selectedIndexChangedKey])?.Invoke(sender, e); }

        protected override string GetDisplayTextCore(object editValue)
        {
            int i = items.IndexOfValue(editValue);
            return i >= 0 ? items[i].Description ?? "" : base.GetDisplayTextCore(editValue);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int maximum = 100, step = 10;

        protected override BaseEdit CreateEditorInstance() { return new ProgressBarControl(); }

        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get { return step; } set { step = value; } }
    }
}
