// Stand-in for DevExpress (DevExpress.XtraEditors): LabelControl (a Label), SimpleButton (a ButtonBase
// and IButtonControl: like DevExpress's, it is not a System.Windows.Forms.Button) and DropDownButton (a SimpleButton that opens its DropDownControl,
// a PopupMenu or DXPopupMenu, under itself).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            appearance.Changed += (s, e) => ApplyAppearance();
        }

        /// <summary>Font, colours and text options (HAlignment/VAlignment, WordWrap) of the label.</summary>
        public AppearanceObject Appearance { get { return appearance; } }

        /// <summary>A LayoutControl whose style the label would share; kept, no effect.</summary>
        public object StyleController { get; set; }

        /// <summary>Default/Horizontal: the label widens to its text; Vertical: fixed width, the height follows
        /// the wrapped text; None: fixed size.</summary>
        [DefaultValue(LabelAutoSizeMode.Default)]
        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        void ApplyAppearance()
        {
            if (appearance.FontOrNull != null) Font = appearance.FontOrNull;
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            TextAlign = appearance.TextOptions.ToContentAlignment(HorzAlignment.Near, VertAlignment.Top);
            FitHeight();
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (autoSizeMode == LabelAutoSizeMode.Vertical && !fitting) FitHeight();
        }

        bool fitting;

        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            fitting = true;
            try
            {
                Size s = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
                Height = s.Height + Padding.Vertical;
            }
            finally { fitting = false; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (appearance.TextOptions.WordWrap == WordWrap.NoWrap)
            {
                TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
                ContentAlignment a = TextAlign;
                if (a == ContentAlignment.TopCenter || a == ContentAlignment.MiddleCenter || a == ContentAlignment.BottomCenter) flags |= TextFormatFlags.HorizontalCenter;
                if (a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight) flags |= TextFormatFlags.Right;
                if (a == ContentAlignment.MiddleLeft || a == ContentAlignment.MiddleCenter || a == ContentAlignment.MiddleRight) flags |= TextFormatFlags.VerticalCenter;
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
                return;
            }
            base.OnPaint(e);
        }
    }

    public class SimpleButton : ButtonBase, IButtonControl
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        ImageLocation imageLocation = ImageLocation.Default;
        string toolTip = "";

        public SimpleButton()
        {
            appearance.Changed += (s, e) =>
            {
                if (appearance.FontOrNull != null) Font = appearance.FontOrNull;
                if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
                if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            };
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public object StyleController { get; set; }

        /// <summary>Where the image sits: MiddleCenter centres it (under the text), MiddleRight after the text,
        /// Default/MiddleLeft before it.</summary>
        [DefaultValue(ImageLocation.Default)]
        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set { imageLocation = value; ApplyImageLocation(); }
        }

        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; ApplyImageLocation(); }
        }

        void ApplyImageLocation()
        {
            switch (imageLocation)
            {
                case ImageLocation.MiddleCenter:
                    ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                case ImageLocation.MiddleRight:
                    ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                case ImageLocation.TopCenter:
                    ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.BottomCenter:
                    ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
                default:
                    ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = base.Image != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; break;
            }
        }

        /// <summary>Text shown in a tooltip while the mouse rests on the button.</summary>
        [DefaultValue("")]
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? ""; BaseEdit.SharedToolTip.SetToolTip(this, toolTip); }
        }

        public string ToolTipTitle { get; set; }

        /// <summary>The result the button gives its form (IButtonControl), as Button.DialogResult.</summary>
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
            IsDefault = value;
        }

        public void PerformClick()
        {
            if (CanSelect) OnClick(EventArgs.Empty);
        }

        /// <summary>Mono's button lays its caption out 4 px inside its border: a button lower than that (the
        /// Designer's 15–18 px buttons) would show no caption, so the caption is drawn over the whole button.</summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (base.Image != null || string.IsNullOrEmpty(Text) || TextRenderer.MeasureText(Text, Font).Height <= Height - 8) return;
            TextRenderer.DrawText(pevent.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        /// <summary>
        /// As on .NET, a button with a DialogResult closes its modal form only after the Click
        /// handlers, which see the form's DialogResult set and may set it back to None to keep the
        /// form open. Mono's Form.DialogResult closes a modal form at once, before the handlers, so
        /// the result is kept in the form's field (Mono's dialog_result) while they run.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            DialogResult result = DialogResult;
            System.Reflection.FieldInfo pending = typeof(Form).GetField("dialog_result",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (result == DialogResult.None || form == null)
            {
                base.OnClick(e);
                return;
            }
            if (!form.Modal || pending == null)
            {
                form.DialogResult = result;
                base.OnClick(e);
                return;
            }
            pending.SetValue(form, result);
            base.OnClick(e);
            if (form.DialogResult != DialogResult.None)
                form.DialogResult = form.DialogResult;
        }
    }

    public class DropDownButton : SimpleButton
    {
        DropDownArrowStyle arrowStyle = DropDownArrowStyle.Default;

        /// <summary>The menu shown under the button: a PopupMenu (XtraBars) or a DXPopupMenu.</summary>
        public object DropDownControl { get; set; }

        public DropDownArrowStyle DropDownArrowStyle { get { return arrowStyle; } set { arrowStyle = value; Invalidate(); } }

        public IDXMenuManager MenuManager { get; set; }

        const int ArrowWidth = 16;

        /// <summary>SplitButton/Default: the arrow part opens the menu, the rest clicks; Show: the whole button
        /// opens the menu.</summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            bool onArrow = mevent.X >= Width - ArrowWidth;
            if (mevent.Button == MouseButtons.Left && DropDownControl != null && (arrowStyle == DropDownArrowStyle.Show || onArrow) && arrowStyle != DropDownArrowStyle.Hide)
            {
                base.OnMouseUp(new MouseEventArgs(MouseButtons.None, 0, mevent.X, mevent.Y, 0));
                ShowDropDown();
                return;
            }
            base.OnMouseUp(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            if (DropDownControl != null && arrowStyle == DropDownArrowStyle.Show) return;
            base.OnClick(e);
        }

        /// <summary>Opens the drop-down menu under the button.</summary>
        public void ShowDropDown()
        {
            Point p = new Point(0, Height);
            var pm = DropDownControl as DevExpress.XtraBars.PopupMenu;
            if (pm != null) { pm.ShowPopup(this, p); return; }
            var dx = DropDownControl as DXPopupMenu;
            if (dx != null) (MenuManager ?? dx.MenuManager).ShowPopupMenu(dx, this, p);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (arrowStyle == DropDownArrowStyle.Hide || DropDownControl == null) return;
            int x = Width - ArrowWidth / 2 - 4, y = Height / 2;
            using (var br = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                pevent.Graphics.FillPolygon(br, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) });
            if (arrowStyle != DropDownArrowStyle.Show)
                using (var pen = new Pen(SystemColors.ControlDark))
                    pevent.Graphics.DrawLine(pen, Width - ArrowWidth - 2, 4, Width - ArrowWidth - 2, Height - 5);
        }
    }
}
