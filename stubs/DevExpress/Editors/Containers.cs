// Stand-in for DevExpress (DevExpress.XtraEditors): forms and containers — XtraForm, XtraUserControl,
// PanelControl, GroupControl, XtraScrollableControl, SplitContainerControl, SplitterControl and
// PopupContainerControl — each on the System.Windows.Forms control it resembles; Appearance colours
// and borders are painted, LookAndFeel is kept without effect.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Only Appearance is offered here; the DevExpress XtraForm also has a LookAndFeel property
    /// that skins the form and its title bar, which this stub lacks.
    /// </summary>
    public class XtraForm : Form
    {
        readonly AppearanceObject appearance = new AppearanceObject();

        public XtraForm()
        {
            appearance.Changed += (s, e) => ApplyAppearance();
        }

        /// <summary>The form's appearance: BackColor (with Options.UseBackColor), ForeColor and Font.</summary>
        public AppearanceObject Appearance { get { return appearance; } }

        void ApplyAppearance()
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (appearance.FontOrNull != null) Font = appearance.FontOrNull;
        }
    }

    /// <summary>
    /// This stub adds nothing to UserControl, whereas the DevExpress XtraUserControl also carries a
    /// LookAndFeel property for skinning its content.
    /// </summary>
    public class XtraUserControl : UserControl
    {
    }

    /// <summary>Painting shared by PanelControl and GroupControl: background (BackColor/BackColor2 gradient) and border.</summary>
    internal static class PanelPainter
    {
        internal static void PaintBackground(Control c, AppearanceObject a, Graphics g)
        {
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty && !a.BackColor2.IsEmpty && c.Width > 0 && c.Height > 0)
            {
                using (var br = new LinearGradientBrush(c.ClientRectangle, a.BackColor, a.BackColor2, LinearGradientMode.Vertical))
                    g.FillRectangle(br, c.ClientRectangle);
            }
        }

        internal static void PaintBorder(Control c, BorderStyles style, AppearanceObject a, Graphics g, Rectangle r)
        {
            if (style == BorderStyles.NoBorder || r.Width <= 0 || r.Height <= 0) return;
            Color color = a.Options.UseBorderColor && !a.BorderColor.IsEmpty ? a.BorderColor : SystemColors.ControlDark;
            if (style == BorderStyles.Style3D)
            {
                ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
                return;
            }
            using (var pen = new Pen(color))
                g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            appearance.Changed += (s, e) => { ApplyAppearance(); Invalidate(); };
        }

        /// <summary>Docked children stay inside the border (2 px unless NoBorder) and the Padding.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int b = borderStyle == BorderStyles.NoBorder ? 0 : 2;
                return new Rectangle(r.X + b + Padding.Left, r.Y + b + Padding.Top,
                    Math.Max(0, r.Width - 2 * b - Padding.Horizontal), Math.Max(0, r.Height - 2 * b - Padding.Vertical));
            }
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The DevExpress border: NoBorder draws none, the others a thin frame (2 px inner padding).</summary>
        [DefaultValue(BorderStyles.Default)]
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; PerformLayout(); Invalidate(); }
        }

        void ApplyAppearance()
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (appearance.FontOrNull != null) Font = appearance.FontOrNull;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            PanelPainter.PaintBackground(this, appearance, e.Graphics);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelPainter.PaintBorder(this, borderStyle, appearance, e.Graphics, ClientRectangle);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly AppearanceObject appearanceCaption = new AppearanceObject();
        BorderStyles borderStyle = BorderStyles.Default;
        bool showCaption = true;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            appearance.Changed += (s, e) =>
            {
                if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
                if (appearance.FontOrNull != null) Font = appearance.FontOrNull;
                Invalidate();
            };
            appearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }

        [DefaultValue(BorderStyles.Default)]
        public new BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; PerformLayout(); Invalidate(); } }

        /// <summary>Whether the caption bar (Text) is shown above the content.</summary>
        [DefaultValue(true)]
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; PerformLayout(); Invalidate(); } }

        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        int CaptionHeight
        {
            get
            {
                if (!showCaption) return 0;
                Font f = appearanceCaption.FontOrNull ?? Font;
                return Math.Max(19, f.Height + 6);
            }
        }

        /// <summary>Docked children stay below the caption bar.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int b = borderStyle == BorderStyles.NoBorder ? 0 : 2;
                int top = Math.Max(CaptionHeight, b);
                return new Rectangle(r.X + b + Padding.Left, r.Y + top + Padding.Top,
                    Math.Max(0, r.Width - 2 * b - Padding.Horizontal), Math.Max(0, r.Height - top - b - Padding.Vertical));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            PanelPainter.PaintBackground(this, appearance, e.Graphics);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int ch = CaptionHeight;
            if (ch > 0)
            {
                var cap = new Rectangle(0, 0, Width, ch);
                // The caption bar always gets a fixed ControlLight fill, and its text uses the
                // control's ForeColor (GrayText when disabled). AppearanceCaption therefore
                // changes only the font and horizontal alignment here, whereas in DevExpress its
                // BackColor and ForeColor also paint the caption.
                using (var br = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(br, cap);
                Font f = appearanceCaption.FontOrNull ?? Font;
                HorzAlignment h = appearanceCaption.TextOptions.HAlignment;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                    (h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, Text, f, new Rectangle(4, 0, Width - 8, ch), Enabled ? ForeColor : SystemColors.GrayText, flags);
                if (borderStyle != BorderStyles.NoBorder)
                    using (var pen = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(pen, 0, ch - 1, Width, ch - 1);
            }
            PanelPainter.PaintBorder(this, borderStyle, appearance, e.Graphics, ClientRectangle);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }

        /// <summary>Scroll with the mouse wheel even when the wheel is over a child (DevExpress option).</summary>
        public bool FireScrollEventOnMouseWheel { get; set; }
    }

    public class SplitContainerControl : SplitContainer
    {
        /// <summary>The width (height) of the first panel: SplitterDistance.</summary>
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set
            {
                int max = (Orientation == Orientation.Vertical ? Width : Height) - Panel2MinSize - SplitterWidth;
                if (value < Panel1MinSize) value = Panel1MinSize;
                if (max > Panel1MinSize && value > max) value = max;
                try { SplitterDistance = value; }
                catch (ArgumentException) { }
                catch (InvalidOperationException) { }
            }
        }


    }

    public class SplitterControl : Splitter
    {
        readonly AppearanceObject appearance = new AppearanceObject();

        public SplitterControl()
        {
            appearance.Changed += (s, e) => { if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor; };
        }

        public AppearanceObject Appearance { get { return appearance; } }
    }

    /// <summary>The panel that a PopupContainerEdit shows as its drop-down. It is hidden until shown in a
    /// drop-down or by code (Show()).</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl()
        {
            BorderStyle = BorderStyles.NoBorder;
            Visible = false;
        }

        /// <summary>The editor whose drop-down currently shows this panel.</summary>
        [Browsable(false)]
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }
}
