// Stand-in for DevExpress (DevExpress.XtraEditors): the month calendar of DateEdit's drop-down, painted
// by the stand-in itself (month header with ◄ ►, weekday names of the current culture, six weeks of days,
// "Сегодня" and "Очистить" buttons). A click on a day chooses it.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A month calendar that paints itself: a header with previous/next arrows, abbreviated weekday
    /// names starting at the current culture's first day of week, a fixed grid of six weeks of
    /// days, and optional footer buttons. FirstShown steps back from the 1st to that weekday, a
    /// whole week when the month starts on it (Monday first, month starting Monday: offset 0
    /// becomes 7), so the first cell always belongs to the previous month. Clicks map to cells by
    /// dividing the offset from the grid's corner by the 26 px cell size. A day click or the today
    /// button sets the selection and raises DateChosen, and the clear button nulls it and raises
    /// Cleared. Arrow keys move the selection by a day or a week and switch the shown month,
    /// without raising either event.
    /// </summary>
    internal sealed class CalendarView : Control
    {
        DateTime month;
        DateTime? selected;
        const int Cell = 26, Header = 24, Names = 18, Footer = 26;

        public event EventHandler DateChosen;
        public event EventHandler Cleared;

        public CalendarView(DateTime? value, bool showToday, bool showClear)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            selected = value;
            DateTime m = value ?? DateTime.Today;
            month = new DateTime(m.Year, m.Month, 1);
            BackColor = SystemColors.Window;
            Size = new Size(Cell * 7 + 4, Header + Names + Cell * 6 + Footer + 4);
            ShowToday = showToday;
            ShowClear = showClear;
        }

        public bool ShowToday { get; set; }
        public bool ShowClear { get; set; }

        /// <summary>The chosen date (null after "Очистить").</summary>
        public DateTime? Value { get { return selected; } }

        DateTime FirstShown
        {
            get
            {
                int first = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                int offset = ((int)month.DayOfWeek - first + 7) % 7;
                if (offset == 0) offset = 7;
                return month.AddDays(-offset);
            }
        }

        Rectangle PrevRect { get { return new Rectangle(2, 2, 22, Header - 4); } }
        Rectangle NextRect { get { return new Rectangle(Width - 24, 2, 22, Header - 4); } }
        Rectangle TodayRect { get { return new Rectangle(2, Height - Footer + 2, (Width - 6) / 2, Footer - 4); } }
        Rectangle ClearRect { get { return new Rectangle(4 + (Width - 6) / 2, Height - Footer + 2, (Width - 6) / 2, Footer - 4); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            DateTimeFormatInfo dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            using (var hb = new SolidBrush(SystemColors.ActiveCaption)) g.FillRectangle(hb, 0, 0, Width, Header);
            string title = dtf.GetMonthName(month.Month) + " " + month.Year;
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, title, bold, new Rectangle(0, 0, Width, Header), SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(g, "◄", Font, PrevRect, SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(g, "►", Font, NextRect, SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            int first = (int)dtf.FirstDayOfWeek;
            for (int i = 0; i < 7; i++)
            {
                string n = dtf.AbbreviatedDayNames[(first + i) % 7];
                TextRenderer.DrawText(g, n, Font, new Rectangle(2 + i * Cell, Header, Cell, Names), SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            g.DrawLine(SystemPens.ControlDark, 2, Header + Names - 1, Width - 2, Header + Names - 1);
            DateTime d = FirstShown;
            for (int r = 0; r < 6; r++)
                for (int c = 0; c < 7; c++, d = d.AddDays(1))
                {
                    var rect = new Rectangle(2 + c * Cell, Header + Names + r * Cell, Cell, Cell);
                    bool isSel = selected.HasValue && selected.Value.Date == d;
                    if (isSel) using (var sb = new SolidBrush(SystemColors.Highlight)) g.FillRectangle(sb, rect);
                    if (d == DateTime.Today) g.DrawRectangle(Pens.Red, rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3);
                    Color fc = isSel ? SystemColors.HighlightText : d.Month == month.Month ? ForeColor : SystemColors.GrayText;
                    TextRenderer.DrawText(g, d.Day.ToString(CultureInfo.CurrentCulture), Font, rect, fc, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            if (ShowToday) ButtonRenderer.DrawButton(g, TodayRect, "Сегодня", Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            if (ShowClear) ButtonRenderer.DrawButton(g, ClearRect, "Очистить", Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (PrevRect.Contains(e.Location)) { month = month.AddMonths(-1); Invalidate(); return; }
            if (NextRect.Contains(e.Location)) { month = month.AddMonths(1); Invalidate(); return; }
            if (ShowToday && TodayRect.Contains(e.Location)) { Choose(DateTime.Today); return; }
            if (ShowClear && ClearRect.Contains(e.Location)) { selected = null; Cleared?.Invoke(this, EventArgs.Empty); return; }
            int top = Header + Names;
            if (e.Y < top || e.Y >= top + 6 * Cell || e.X < 2 || e.X >= 2 + 7 * Cell) return;
            int r = (e.Y - top) / Cell, c = (e.X - 2) / Cell;
            Choose(FirstShown.AddDays(r * 7 + c));
        }

        void Choose(DateTime d)
        {
            selected = d;
            Invalidate();
            DateChosen?.Invoke(this, EventArgs.Empty);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Left || k == Keys.Right || k == Keys.Up || k == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int delta = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up ? -7 : e.KeyCode == Keys.Down ? 7 : 0;
            if (delta == 0) return;
            DateTime d = (selected ?? DateTime.Today).AddDays(delta);
            selected = d;
            month = new DateTime(d.Year, d.Month, 1);
            Invalidate();
            e.Handled = true;
        }
    }
}
