// Stand-in for DevExpress (DevExpress.XtraEditors): TextEdit, MemoEdit, ButtonEdit and SpinEdit.
// TextEdit hosts a TextBox: while focused it shows the value in EditFormat, otherwise in DisplayFormat
// (and CustomDisplayText); typing updates EditValue at once (a string, or a number under a numeric mask).
// ButtonEdit adds the editor buttons at the right; SpinEdit keeps a decimal value with spin buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        readonly TextBox textBox;
        bool lockText;
        string boxText = "";

        public TextEdit()
        {
            textBox = CreateTextBox();
            textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox.TextChanged += TextBoxTextChanged;
            textBox.Enter += (s, e) => ShowEditText();
            textBox.Leave += (s, e) => OnTextBoxLeave();
            InnerControl = CreateInnerHost(textBox);
            OnPropertiesChanged();
        }

        protected virtual TextBox CreateTextBox() { return new TextBox(); }

        /// <summary>Leaving the text box shows the display text of the value (lookups first take the typed text).</summary>
        internal virtual void OnTextBoxLeave() { ShowDisplayText(); }

        /// <summary>The control placed in the editor: the text box itself, or a panel holding it and buttons.</summary>
        protected virtual Control CreateInnerHost(TextBox box) { return box; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string EditorTypeName { get { return "TextEdit"; } }

        /// <summary>The inner text box.</summary>
        protected internal TextBox MaskBox { get { return textBox; } }

        protected override Size DefaultSize { get { return new Size(100, 20); } }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemTextEdit p = Properties;
            textBox.ReadOnly = p.ReadOnly || !AllowTyping;
            textBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            textBox.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (p.Appearance.Options.UseTextOptions || p.Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                textBox.TextAlign = p.Appearance.TextOptions.ToHorizontalAlignment(DefaultHAlignment);
            else textBox.TextAlign = DefaultHAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            base.OnPropertiesChanged();
        }

        protected virtual HorzAlignment DefaultHAlignment { get { return HorzAlignment.Near; } }

        /// <summary>A drop-down editor whose text cannot be typed still looks editable (white) while enabled.</summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        /// <summary>False when the text part only shows the value (e.g. TextEditStyle.DisableTextEditor).</summary>
        protected virtual bool AllowTyping { get { return true; } }

        protected override void ApplyAppearance()
        {
            AppearanceObject a = Properties.Appearance;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty && a.BackColor.A == 255) textBox.BackColor = a.BackColor;
            else if (!AllowTyping && !Properties.ReadOnly && Enabled) textBox.BackColor = SystemColors.Window;
            else textBox.ResetBackColor();
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) textBox.ForeColor = a.ForeColor;
            Font f = a.FontOrNull;
            if (f != null) textBox.Font = f;
        }

        // ---------- text <-> value ----------

        void TextBoxTextChanged(object sender, EventArgs e)
        {
            if (lockText) return;
            OnTextChanged(EventArgs.Empty);
            OnUserTextChanged(textBox.Text);
        }

        bool userTyping;

        /// <summary>The user typed: the value follows the text at once (lookups override this and match the
        /// text when the editor is left).</summary>
        protected virtual void OnUserTextChanged(string text)
        {
            object value = ParseEditText(text);
            userTyping = true;
            try
            {
                if (!SetEditValueCore(value, true)) ShowEditText();
            }
            finally { userTyping = false; }
        }

        /// <summary>The value typed text stands for (ParseEditValue sees the text first): numeric masks give numbers
        /// (of the previous value's type, else decimal), empty text gives null where null is allowed.</summary>
        protected virtual object ParseEditText(string text)
        {
            Properties.RaiseParseEditValue(this, new ConvertEditValueEventArgs(text));
            return ParseTextCore(text);
        }

        protected virtual object ParseTextCore(string text)
        {
            if (Properties.IsNumericMask || IsNumericValue(EditValue))
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                decimal d;
                if (TryParseNumber(text, out d)) return ConvertNumber(d, EditValue);
                return EditValue;
            }
            return text;
        }

        internal static bool IsNumericValue(object v)
        {
            return v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal;
        }

        /// <summary>Parses typed numbers: the current culture's decimal separator, and also '.' or ',' for it
        /// ("12,5" and "12.5" are both 12.5); spaces as digit group separators are dropped.</summary>
        internal static bool TryParseNumber(string text, out decimal d)
        {
            string t = (text ?? "").Trim().Replace(" ", "").Replace("\u00A0", "");
            const NumberStyles st = NumberStyles.Float;
            CultureInfo cc = CultureInfo.CurrentCulture;
            if (decimal.TryParse(t, st, cc, out d)) return true;
            string sep = cc.NumberFormat.NumberDecimalSeparator;
            string alt = t.Replace(",", sep).Replace(".", sep);
            if (decimal.TryParse(alt, st, cc, out d)) return true;
            return decimal.TryParse(t.Replace(",", "."), st, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>d converted to the numeric type of like (decimal when like is not a number).</summary>
        internal static object ConvertNumber(decimal d, object like)
        {
            try
            {
                if (like is int) return (int)d;
                if (like is short) return (short)d;
                if (like is byte) return (byte)d;
                if (like is long) return (long)d;
                if (like is double) return (double)d;
                if (like is float) return (float)d;
            }
            catch (OverflowException) { }
            return d;
        }

        protected internal override void UpdateDisplay()
        {
            if (userTyping) return;
            if (textBox.Focused) ShowEditText(); else ShowDisplayText();
        }

        /// <summary>Sets the box text without treating it as typing. A one-line box shows line breaks as spaces
        /// (Mono's one-line TextBox would show them as boxes); Text still gives them.</summary>
        protected void SetBoxText(string text)
        {
            boxText = text;
            if (!textBox.Multiline) text = OneLine(text);
            if (textBox.Text == text) return;
            lockText = true;
            try { textBox.Text = text; }
            finally { lockText = false; }
        }

        static string OneLine(string text) { return text.Replace("\r\n", " ").Replace('\n', ' '); }

        /// <summary>Puts the value into the box in its edit form (while focused).</summary>
        protected void ShowEditText() { SetBoxText(GetEditTextForBox()); }

        /// <summary>Puts the value into the box in its display form (not focused).</summary>
        protected void ShowDisplayText() { SetBoxText(GetDisplayText()); }

        protected virtual string GetEditTextForBox()
        {
            object v = EditValue;
            if (ValueMatch.IsNull(v)) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.GetEditText(v);
            if (IsNumericValue(v) && (Properties.IsNumericMask || !Properties.DisplayFormat.IsEmpty))
                return GetDisplayText();
            return Properties.GetEditText(v);
        }

        protected override string GetTextCore() { return textBox.Text == OneLine(boxText) ? boxText : textBox.Text; }

        protected override void SetTextCore(string value)
        {
            EditValue = ParseEditText(value ?? "");
            UpdateDisplay();
        }
    }

    public class MemoEdit : TextEdit
    {
        protected override TextBox CreateTextBox()
        {
            return new TextBox { Multiline = true, AutoSize = false, AcceptsReturn = true, WordWrap = true, ScrollBars = ScrollBars.Vertical };
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        public override string EditorTypeName { get { return "MemoEdit"; } }

        protected override Size DefaultSize { get { return new Size(100, 96); } }

        protected override void OnPropertiesChanged()
        {
            if (MaskBox != null)
            {
                MaskBox.ScrollBars = Properties.ScrollBars;
            }
            base.OnPropertiesChanged();
        }

        /// <summary>Enter makes a new line in a memo.</summary>
        protected override bool AllowEnterMove() { return false; }

        protected override object ParseTextCore(string text) { return text; }
    }

    public class ButtonEdit : TextEdit
    {
        Panel host;
        Panel buttonPanel;

        protected override Control CreateInnerHost(TextBox box)
        {
            host = new Panel();
            buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            box.Dock = DockStyle.Fill;
            host.Controls.Add(box);
            host.Controls.Add(buttonPanel);
            box.BringToFront();
            return host;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        protected override bool AllowTyping { get { return Properties.TextEditStyle == TextEditStyles.Standard; } }

        protected override void OnPropertiesChanged()
        {
            if (buttonPanel != null)
            {
                RebuildButtons();
                MaskBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            }
            base.OnPropertiesChanged();
        }

        /// <summary>Builds one small button per visible EditorButton (right to left as in DevExpress).</summary>
        void RebuildButtons()
        {
            foreach (Control c in buttonPanel.Controls) c.Dispose();
            buttonPanel.Controls.Clear();
            int width = 0;
            EditorButtonCollection buttons = Properties.ButtonsCore;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                EditorButton eb = buttons[i];
                if (!eb.Visible) continue;
                Control b = CreateButtonControl(eb);
                b.Dock = DockStyle.Left;
                b.Width = eb.Width > 0 ? eb.Width : 18;
                width += b.Width;
                buttonPanel.Controls.Add(b);
            }
            buttonPanel.Width = width;
        }

        /// <summary>The control for one editor button; a click calls OnEditorButtonClick.</summary>
        protected virtual Control CreateButtonControl(EditorButton eb)
        {
            var b = new Button
            {
                Text = eb.Image == null ? eb.Glyph : "",
                Image = eb.Image,
                Enabled = eb.Enabled,
                TabStop = false,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(FontFamily.GenericSansSerif, 6.5f),
                Tag = eb,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                UseVisualStyleBackColor = true
            };
            b.FlatAppearance.BorderColor = SystemColors.ControlDark;
            if (!string.IsNullOrEmpty(eb.ToolTip)) SharedToolTip.SetToolTip(b, eb.ToolTip);
            b.Click += (s, e) => OnEditorButtonClick(eb);
            return b;
        }

        /// <summary>A button was clicked: ButtonClick (sender: this editor).</summary>
        protected virtual void OnEditorButtonClick(EditorButton button)
        {
            if (!Enabled || !button.Enabled) return;
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }

    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            base.EditValue = 0m;
            MaskBox.KeyDown += SpinKeyDown;
            MaskBox.MouseWheel += (s, e) => { if (MaskBox.Focused) Spin(e.Delta > 0 ? 1 : -1); };
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public override string EditorTypeName { get { return "SpinEdit"; } }

        protected override HorzAlignment DefaultHAlignment { get { return HorzAlignment.Far; } }

        /// <summary>The value as decimal (0 when empty). Setting it stores the value limited to the range.</summary>
        public decimal Value
        {
            get
            {
                object v = EditValue;
                if (ValueMatch.IsNull(v)) return 0m;
                try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); }
                catch (FormatException) { return 0m; }
                catch (InvalidCastException) { return 0m; }
            }
            set { EditValue = value; }
        }

        /// <summary>A SpinEdit keeps decimal values (null allowed), limited to MinValue..MaxValue.</summary>
        protected override object NormalizeEditValue(object value)
        {
            if (value == null || value is DBNull) return Properties.NullAllowed(false) || value == null ? null : (object)Properties.Clamp(0m);
            decimal d;
            if (value is string)
            {
                if (string.IsNullOrWhiteSpace((string)value)) return Properties.NullAllowed(false) ? null : (object)Properties.Clamp(0m);
                if (!TryParseNumber((string)value, out d)) return EditValue;
            }
            else
            {
                try { d = Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
                catch (FormatException) { return EditValue; }
                catch (InvalidCastException) { return EditValue; }
            }
            return Properties.Clamp(d);
        }

        protected override object ParseTextCore(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            decimal d;
            return TryParseNumber(text, out d) ? (object)d : EditValue;
        }

        protected override string GetEditTextForBox()
        {
            object v = EditValue;
            if (ValueMatch.IsNull(v)) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.GetEditText(v);
            return GetDisplayText();
        }

        void SpinKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up) { Spin(1); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Spin(-1); e.Handled = true; }
        }

        /// <summary>Adds (or subtracts) Increment.</summary>
        internal void Spin(int direction)
        {
            if (ReadOnly || !Enabled) return;
            decimal v = Value + direction * Properties.Increment;
            SetEditValueCore(Properties.Clamp(v), true);
            ShowEditTextIfFocused();
        }

        void ShowEditTextIfFocused() { UpdateDisplay(); }

        protected override Control CreateButtonControl(EditorButton eb)
        {
            // the first button of a SpinEdit is its spin button, whatever its Kind (as in DevExpress)
            bool isSpin = Properties.ButtonsCore.Count > 0 && Properties.ButtonsCore[0] == eb;
            if (!isSpin && eb.Kind != ButtonPredefines.SpinUp && eb.Kind != ButtonPredefines.SpinDown) return base.CreateButtonControl(eb);
            var spin = new SpinButtons { Enabled = eb.Enabled };
            spin.Spin += (s, d) => Spin(d);
            return spin;
        }
    }

    /// <summary>The ▲/▼ buttons of a SpinEdit, painted in one small control.</summary>
    internal sealed class SpinButtons : Control
    {
        public event Action<object, int> Spin;

        public SpinButtons()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int half = Height / 2;
            var up = new Rectangle(0, 0, Width, half);
            var down = new Rectangle(0, half, Width, Height - half);
            ButtonRenderer.DrawButton(g, up, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            ButtonRenderer.DrawButton(g, down, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            Brush b = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            int cx = Width / 2;
            int uy = half / 2, dy = half + (Height - half) / 2;
            g.FillPolygon(b, new[] { new Point(cx - 3, uy + 2), new Point(cx + 4, uy + 2), new Point(cx, uy - 2) });
            g.FillPolygon(b, new[] { new Point(cx - 3, dy - 1), new Point(cx + 4, dy - 1), new Point(cx, dy + 3) });
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && Enabled) Spin?.Invoke(this, e.Y < Height / 2 ? 1 : -1);
        }
    }
}
