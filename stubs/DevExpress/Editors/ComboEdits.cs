// Stand-in for DevExpress (DevExpress.XtraEditors): ComboBoxEdit, ImageComboBoxEdit, DateEdit,
// PopupContainerEdit, CheckedComboBoxEdit and ColorEdit — the drop-down editors built on PopupBaseEdit.
// ImageComboBoxEdit's EditValue is the selected item's Value, matched type-tolerantly
// (int/short/byte/string alike); DateEdit keeps a DateTime or null.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : PopupBaseEdit
    {
        ListBox list;

        public ComboBoxEdit()
        {
            MaskBox.KeyDown += ComboKeyDown;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }

        /// <summary>The index of the item whose value is EditValue (-1 when none). Setting it selects that item.</summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOfValue(EditValue); }
            set
            {
                if (value < 0 || value >= Properties.Items.Count) EditValue = null;
                else EditValue = ComboBoxItemCollection.ItemValue(Properties.Items[value]);
            }
        }

        /// <summary>The selected item object (null when none).</summary>
        [Browsable(false)]
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; }
        }

        int lastIndex = -1;

        internal override void OnEditValueLoaded() { lastIndex = SelectedIndex; }

        protected override void OnEditValueChanged(EventArgs e)
        {
            if (IsPopupOpen && list != null && list.SelectedIndex != SelectedIndex) list.SelectedIndex = SelectedIndex;
            base.OnEditValueChanged(e);
            int i = SelectedIndex;
            if (i != lastIndex)
            {
                lastIndex = i;
                Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        protected override Control CreatePopupContent()
        {
            list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            foreach (object item in Properties.Items) list.Items.Add(ComboBoxItemCollection.ItemText(item));
            list.SelectedIndex = SelectedIndex;
            list.Click += (s, e) => ClosePopup();
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows, Math.Max(1, Properties.Items.Count)));
            list.Height = rows * list.ItemHeight + 4;
            return list;
        }

        protected override void OnPopupShown() { list.Focus(); }

        protected override object GetPopupValue()
        {
            int i = list != null ? list.SelectedIndex : -1;
            return i < 0 ? EditValue : ComboBoxItemCollection.ItemValue(Properties.Items[i]);
        }

        /// <summary>Choosing the item that is already selected changes nothing.</summary>
        protected override void AcceptPopupValue(object value)
        {
            if (SelectedIndex >= 0 && ValueMatch.Same(value, EditValue)) return;
            base.AcceptPopupValue(value);
        }

        void ComboKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt || IsPopupOpen || ReadOnly || Properties.Items.Count == 0) return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                i = Math.Max(0, Math.Min(Properties.Items.Count - 1, i));
                SetEditValueCore(ComboBoxItemCollection.ItemValue(Properties.Items[i]), true);
                e.Handled = true;
            }
        }

        /// <summary>Typed text selects the item with that text, else it is the value itself.</summary>
        protected override object ParseTextCore(string text)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (ComboBoxItemCollection.ItemText(Properties.Items[i]) == text) return ComboBoxItemCollection.ItemValue(Properties.Items[i]);
            return text;
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }

        /// <summary>The selected item (null when none).</summary>
        [Browsable(false)]
        public new ImageComboBoxItem SelectedItem
        {
            get { return base.SelectedItem as ImageComboBoxItem; }
            set { EditValue = value == null ? null : value.Value; }
        }

        /// <summary>Only items can be chosen: the text part shows the description.</summary>
        protected override bool AllowTyping { get { return false; } }
    }

    public class DateEdit : PopupBaseEdit
    {
        CalendarView calendar;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public override string EditorTypeName { get { return "DateEdit"; } }

        /// <summary>The date (DateTime.MinValue when empty). Setting it sets EditValue.</summary>
        [Browsable(false)]
        public DateTime DateTime
        {
            get { DateTime? d = RepositoryItemDateEdit.ToDate(EditValue); return d ?? DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>A DateEdit keeps a DateTime or null (DBNull, empty or unparsable text give null).</summary>
        protected override object NormalizeEditValue(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is DateTime) return value;
            string s = value as string;
            if (s != null)
            {
                if (string.IsNullOrWhiteSpace(s)) return null;
                DateTime d;
                if (TryParseDate(s, out d)) return d;
                return EditValue;
            }
            try { return Convert.ToDateTime(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return EditValue; }
            catch (InvalidCastException) { return EditValue; }
        }

        bool TryParseDate(string s, out DateTime d)
        {
            s = s.Trim();
            string pattern = Properties.EditPattern;
            if (pattern.Length > 1 && DateTime.TryParseExact(s, pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return true;
            return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d);
        }

        /// <summary>Typed text becomes a date when it is a complete date; cleared text gives null.</summary>
        protected override object ParseTextCore(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            return TryParseDate(text, out d) ? (object)d : EditValue;
        }

        protected override Control CreatePopupContent()
        {
            calendar = new CalendarView(RepositoryItemDateEdit.ToDate(EditValue), Properties.ShowToday, true);
            calendar.DateChosen += (s, e) => ClosePopup();
            calendar.Cleared += (s, e) => ClosePopup();
            return calendar;
        }

        protected override Size GetPopupSize(Control content) { return new Size(content.Width + 2, content.Height + 2); }

        protected override void OnPopupShown() { calendar.Focus(); }

        /// <summary>The chosen day, keeping the time of the previous value; null after "Очистить".</summary>
        protected override object GetPopupValue()
        {
            if (calendar == null) return EditValue;
            DateTime? picked = calendar.Value;
            if (picked == null) return null;
            DateTime? old = RepositoryItemDateEdit.ToDate(EditValue);
            return old != null ? picked.Value.Date + old.Value.TimeOfDay : picked.Value.Date;
        }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        public override string EditorTypeName { get { return "PopupContainerEdit"; } }

        /// <summary>The PopupContainerControl is moved into the drop-down while it is open.</summary>
        protected override Control CreatePopupContent()
        {
            PopupContainerControl pc = Properties.PopupControl;
            if (pc == null) return null;
            pc.OwnerEdit = this;
            return pc;
        }

        protected override Size GetPopupSize(Control content)
        {
            Size s = Properties.PopupFormSize;
            if (s.Width <= 0 || s.Height <= 0) s = content.Size;
            Size min = Properties.PopupFormMinSize;
            return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
        }

        protected override void OnPopupClosed(Control content)
        {
            PopupContainerControl pc = content as PopupContainerControl;
            if (pc != null && pc.OwnerEdit == this) pc.OwnerEdit = null;
        }

        /// <summary>The value on closing: QueryResultValue supplies it (else the value stays).</summary>
        protected override object GetPopupValue()
        {
            if (!Properties.HasQueryResultValue) return EditValue;
            var e = new QueryResultValueEventArgs(EditValue);
            Properties.RaiseQueryResultValue(this, e);
            return e.Value;
        }

        internal override bool AcceptOnLostFocus { get { return true; } }
    }

    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        internal override void OnEditValueLoaded() { SyncItemsFromValue(); }

        CheckedListBoxControl checkList;
        List<CheckedListBoxItem> shownItems;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }

        protected override bool AllowTyping { get { return false; } }

        protected override void OnEditValueChanged(EventArgs e)
        {
            SyncItemsFromValue();
            base.OnEditValueChanged(e);
        }

        void SyncItemsFromValue()
        {
            List<string> vals = Properties.SplitValue(EditValue);
            Properties.Items.BeginUpdate();
            foreach (CheckedListBoxItem it in Properties.Items)
                it.CheckState = vals.Exists(v => ValueMatch.Same(it.Value, v)) ? CheckState.Checked : CheckState.Unchecked;
            Properties.Items.EndUpdate();
        }

        /// <summary>The values of the checked items joined by SeparatorChar and a space (null when none).</summary>
        internal object BuildValue(IEnumerable<CheckedListBoxItem> items)
        {
            var parts = new List<string>();
            foreach (CheckedListBoxItem it in items)
                if (it.CheckState == CheckState.Checked && it.Value != null) parts.Add(it.Value.ToString());
            return parts.Count == 0 ? null : string.Join(Properties.SeparatorChar + " ", parts);
        }

        protected override Control CreatePopupContent()
        {
            shownItems = Properties.EffectiveItems();
            List<string> vals = Properties.SplitValue(EditValue);
            var panel = new Panel();
            checkList = new CheckedListBoxControl { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.None };
            // DevExpress by default puts a "(Select All)" entry at the top of this list
            // (SelectAllItemVisible), but this stub shows only the items themselves, so there is
            // no such entry to check.
            foreach (CheckedListBoxItem it in shownItems)
            {
                bool on = vals.Count > 0 ? vals.Exists(v => ValueMatch.Same(it.Value, v)) : it.CheckState == CheckState.Checked;
                checkList.Items.Add(it.ToString(), on);
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Отмена", Width = 75 };
            var ok = new Button { Text = "OK", Width = 75 };
            cancel.Click += (s, e) => CancelPopup();
            ok.Click += (s, e) => ClosePopup();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            panel.Controls.Add(checkList);
            panel.Controls.Add(buttons);
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows, Math.Max(1, shownItems.Count)));
            panel.Size = new Size(Math.Max(Width, 150), rows * checkList.ItemHeight + 8 + buttons.Height);
            return panel;
        }

        protected override Size GetPopupSize(Control content)
        {
            Size s = Properties.PopupFormSize;
            return new Size(s.Width > 0 ? s.Width : content.Width, s.Height > 0 ? s.Height : content.Height);
        }

        protected override void OnPopupShown() { checkList.Focus(); }

        protected override object GetPopupValue()
        {
            if (checkList == null) return EditValue;
            for (int i = 0; i < shownItems.Count && i < checkList.Items.Count; i++)
                shownItems[i].CheckState = checkList.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
            return BuildValue(shownItems);
        }

        internal override bool ProcessPopupKey(Keys key)
        {
            if (key == Keys.Enter) { ClosePopup(); return true; }
            return base.ProcessPopupKey(key);
        }
    }

    public class ColorEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        public override string EditorTypeName { get { return "ColorEdit"; } }

        protected override bool AllowTyping { get { return false; } }

        Color Color { get { return RepositoryItemColorEdit.ToColor(EditValue); } }

        protected internal override void UpdateDisplay()
        {
            base.UpdateDisplay();
            Color c = Color;
            MaskBox.BackColor = c.IsEmpty ? SystemColors.Window : Color.FromArgb(255, c);
        }

        /// <summary>The colour is chosen in the standard colour dialog.</summary>
        public override void ShowPopup()
        {
            // DevExpress's ColorEdit drops down its own palette with Custom, Web and System tabs,
            // but this stub opens the Windows colour dialog modally instead. CloseUp receives the
            // dialog's colour only when the dialog ends with OK; otherwise it receives the current
            // EditValue with AcceptValue false.
            if (ReadOnly || !Enabled) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            using (var dlg = new ColorDialog { Color = Color.IsEmpty ? Color.White : Color, FullOpen = true })
            {
                bool ok = dlg.ShowDialog(FindForm()) == DialogResult.OK;
                var e = new CloseUpEventArgs(ok ? Properties.FromColor(dlg.Color) : EditValue, ok);
                Properties.RaiseCloseUp(this, e);
                if (e.AcceptValue) SetEditValueCore(e.Value, true);
            }
        }
    }
}
