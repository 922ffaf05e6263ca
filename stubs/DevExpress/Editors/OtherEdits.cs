// Stand-in for DevExpress (DevExpress.XtraEditors): CheckEdit, PictureEdit, RadioGroup,
// ProgressBarControl and RichTextEdit (the in-place RTF viewer) on the BaseEdit model, and the list
// controls ListBoxControl / CheckedListBoxControl built directly on ListBox / CheckedListBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box;
        bool lockBox;

        public CheckEdit()
        {
            box = new CheckBox { AutoSize = false, UseVisualStyleBackColor = true };
            box.CheckStateChanged += BoxCheckStateChanged;
            InnerControl = box;
            base.EditValue = Properties.GetValue(CheckState.Unchecked);
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public override string EditorTypeName { get { return "CheckEdit"; } }

        protected override Size DefaultSize { get { return new Size(75, 19); } }

        /// <summary>Raised when Checked changes (after EditValueChanged).</summary>
        public event EventHandler CheckedChanged;

        [Bindable(true)]
        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return Properties.GetCheckState(EditValue); }
            set { EditValue = Properties.GetValue(value); }
        }

        void BoxCheckStateChanged(object sender, EventArgs e)
        {
            if (lockBox) return;
            if (ReadOnly) { UpdateDisplay(); return; }
            SetEditValueCore(Properties.GetValue(box.CheckState), true);
        }

        CheckState lastState = CheckState.Unchecked;

        internal override void OnEditValueLoaded() { lastState = CheckState; }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            CheckState st = CheckState;
            if (st != lastState)
            {
                lastState = st;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected internal override void UpdateDisplay()
        {
            lockBox = true;
            try { box.CheckState = CheckState; }
            finally { lockBox = false; }
        }

        protected override void OnPropertiesChanged()
        {
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
            bool far = Properties.GlyphAlignment == HorzAlignment.Far;
            box.CheckAlign = far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            box.TextAlign = far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            box.RightToLeft = RightToLeft.No;
            base.OnPropertiesChanged();
        }

        protected override string GetTextCore() { return Properties.Caption; }
        protected override void SetTextCore(string value) { Properties.Caption = value; }
    }

    public class PictureEdit : BaseEdit
    {
        readonly PictureBox picture;

        public PictureEdit()
        {
            // No context menu is attached to the picture here. DevExpress's PictureEdit offers one
            // by default for loading, saving, cutting, copying and pasting the image.
            picture = new PictureBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            picture.Paint += PicturePaint;
            InnerControl = picture;
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public override string EditorTypeName { get { return "PictureEdit"; } }

        /// <summary>The picture (EditValue holds the Image).</summary>
        public Image Image
        {
            get { return RepositoryItemPictureEdit.ToImage(EditValue); }
            set
            {
                // With WinForms up, Mono's GDI+ makes a Bitmap of bytes that are no picture and fails
                // (ArgumentException) only on first use, where Windows fails in the constructor; use it
                // here so that the caller's handler for a file that is no picture runs as there.
                if (value != null && value.Width < 0) return;
                EditValue = value;
            }
        }

        protected internal override void UpdateDisplay()
        {
            picture.Image = RepositoryItemPictureEdit.ToImage(EditValue);
            picture.Invalidate();
        }

        protected override void OnPropertiesChanged()
        {
            picture.Padding = Properties.Padding;
            picture.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: picture.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom: picture.SizeMode = PictureBoxSizeMode.Zoom; break;
                case PictureSizeMode.Squeeze: picture.SizeMode = PictureBoxSizeMode.Normal; break;
                default: picture.SizeMode = PictureBoxSizeMode.Normal; break;
            }
            base.OnPropertiesChanged();
        }

        /// <summary>Squeeze: shrinks a larger image to fit, keeps a smaller one at its size, centred; no image:
        /// NullText in the middle.</summary>
        void PicturePaint(object sender, PaintEventArgs e)
        {
            Image img = picture.Image;
            Rectangle area = picture.ClientRectangle;
            area = new Rectangle(area.X + picture.Padding.Left, area.Y + picture.Padding.Top,
                area.Width - picture.Padding.Horizontal, area.Height - picture.Padding.Vertical);
            if (img == null)
            {
                TextRenderer.DrawText(e.Graphics, Properties.NullText, Font, area, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                return;
            }
            if (Properties.SizeMode != PictureSizeMode.Squeeze) return;
            e.Graphics.Clear(picture.BackColor);
            float scale = Math.Min(1f, Math.Min(area.Width / (float)img.Width, area.Height / (float)img.Height));
            int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
            e.Graphics.DrawImage(img, area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h);
        }
    }

    public class RadioGroup : BaseEdit
    {
        readonly Panel panel;
        bool lockRadios;

        public RadioGroup()
        {
            panel = new Panel { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            panel.Resize += (s, e) => LayoutRadios();
            InnerControl = panel;
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }

        /// <summary>
        /// The index of the chosen item, or of the first item whose Value is EditValue (-1 when none).
        /// Items may share a value: the chosen one is kept.
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return selIndex >= 0 && selIndex < Properties.Items.Count && Equals(Properties.Items[selIndex].Value, EditValue)
                    ? selIndex : Properties.Items.IndexOfValue(EditValue);
            }
            set { Select(value, false); }
        }

        int lastIndex = -1, selIndex = -1;

        /// <summary>Chooses an item; SelectedIndexChanged follows a new index even when the value stays.</summary>
        void Select(int i, bool byUser)
        {
            selIndex = i;
            object v = i >= 0 && i < Properties.Items.Count ? Properties.Items[i].Value : null;
            if (byUser) SetEditValueCore(v, true); else EditValue = v;
            RaiseIfIndexChanged();
            UpdateDisplay();
        }

        void RaiseIfIndexChanged()
        {
            int i = SelectedIndex;
            if (i != lastIndex) { lastIndex = i; Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty); }
        }

        internal override void OnEditValueLoaded() { lastIndex = SelectedIndex; }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            RaiseIfIndexChanged();
        }

        protected override void OnPropertiesChanged()
        {
            lockRadios = true;
            try
            {
                foreach (Control c in panel.Controls) c.Dispose();
                panel.Controls.Clear();
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    RadioGroupItem item = Properties.Items[i];
                    var rb = new RadioButton { Text = item.Description ?? "", Tag = i, AutoSize = false, AutoCheck = !Properties.ReadOnly };
                    rb.CheckedChanged += RadioCheckedChanged;
                    panel.Controls.Add(rb);
                }
            }
            finally { lockRadios = false; }
            LayoutRadios();
            base.OnPropertiesChanged();
        }

        /// <summary>Items stacked one under the other when the group is taller than wide, else side by side.</summary>
        void LayoutRadios()
        {
            int n = panel.Controls.Count;
            if (n == 0) return;
            Size cs = panel.ClientSize;
            // The layout here is chosen only from the height: one column when every item gets 22
            // pixels, else all items in one row. In DevExpress, RepositoryItemRadioGroup.Columns
            // sets the number of columns.
            int cols = cs.Height >= n * 22 ? 1 : n;
            int rows = (n + cols - 1) / cols;
            int w = Math.Max(20, (cs.Width - 8) / cols), h = Math.Max(18, (cs.Height - 4) / rows);
            for (int i = 0; i < n; i++)
            {
                Control c = panel.Controls[i];
                c.SetBounds(4 + (i % cols) * w, 2 + (i / cols) * h, w, Math.Min(h, 24));
            }
        }

        void RadioCheckedChanged(object sender, EventArgs e)
        {
            if (lockRadios) return;
            var rb = (RadioButton)sender;
            if (!rb.Checked) return;
            Select((int)rb.Tag, true);
        }

        protected internal override void UpdateDisplay()
        {
            int sel = SelectedIndex;
            lockRadios = true;
            try
            {
                foreach (Control c in panel.Controls)
                {
                    var rb = c as RadioButton;
                    if (rb != null) rb.Checked = (int)rb.Tag == sel;
                }
            }
            finally { lockRadios = false; }
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar;

        public ProgressBarControl()
        {
            bar = new ProgressBar();
            InnerControl = bar;
            base.EditValue = 0;
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        public override string EditorTypeName { get { return "ProgressBarControl"; } }

        int Position { get { return ValueMatch.IsNull(EditValue) ? 0 : Convert.ToInt32(EditValue); } }

        /// <summary>The position is an int kept within 0..Maximum.</summary>
        protected override object NormalizeEditValue(object value)
        {
            int v;
            if (ValueMatch.IsNull(value)) v = 0;
            else
            {
                try { v = Convert.ToInt32(value); }
                catch (FormatException) { v = 0; }
                catch (InvalidCastException) { v = 0; }
            }
            // The lower bound is always 0 here, so a negative value becomes 0. DevExpress's
            // RepositoryItemProgressBar has a Minimum property that sets this bound.
            return Math.Max(0, Math.Min(Properties.Maximum, v));
        }

        /// <summary>Advances the position by Properties.Step.</summary>
        public void PerformStep() { EditValue = Position + Properties.Step; }

        protected override void OnPropertiesChanged()
        {
            // The bar's minimum is always 0 in this stub. DevExpress takes it from
            // Properties.Minimum.
            bar.Minimum = 0;
            bar.Maximum = Math.Max(0, Properties.Maximum);
            bar.Step = Properties.Step;
            base.OnPropertiesChanged();
        }

        protected internal override void UpdateDisplay()
        {
            int p = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
            bar.Value = p;
        }
    }

    /// <summary>Shows an RTF value as formatted read-only text (the grid's in-place editor for RTF columns).</summary>
    public class RichTextEdit : BaseEdit
    {
        readonly RichTextBox box;

        public RichTextEdit()
        {
            box = new RichTextBox { ReadOnly = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
            InnerControl = box;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRichTextEdit(); }

        public override string EditorTypeName { get { return "RichTextEdit"; } }

        protected internal override void UpdateDisplay()
        {
            string s = ValueMatch.IsNull(EditValue) ? "" : EditValue.ToString();
            try
            {
                if (s.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal)) box.Rtf = s; else box.Text = s;
            }
            catch (ArgumentException) { box.Text = RtfText.ToPlainText(s); }
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; }

        /// <summary>The selected item's ValueMember value; without a data source, the selected item itself.</summary>
        [Browsable(false)]
        public new object SelectedValue
        {
            get { return DataSource == null || string.IsNullOrEmpty(ValueMember) ? SelectedItem : base.SelectedValue; }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so changes made between them take effect
        /// at once. DevExpress list controls hold back updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl() { IntegralHeight = false; CheckOnClick = true; }

        /// <summary>
        /// BeginInit and EndInit are empty here as well, so nothing is deferred between them,
        /// unlike the DevExpress control.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
