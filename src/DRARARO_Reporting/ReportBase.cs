/*
 * Abstract printable report that holds a title, header lines and string-only section tables, lays
 * them out into pages and draws those pages for both preview and printing. Subclasses call Begin,
 * then AddSection once per table. Each of these calls drops the cached pages, and the Pages
 * property rebuilds them lazily through Paginate and ColumnWidths. DrawPage renders one page from
 * that cache and is also what OnPrintPage uses, so preview and paper share one layout. All
 * coordinates are hundredths of an inch on an A4 sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;

namespace DRARARO_Reporting
{
    /// <summary>
    /// Отчет для предварительного просмотра и печати: заголовок, строки шапки и таблицы, которые
    /// BindData наследника подготовил из полученных данных (Data). Страницы рисует DrawPage
    /// (окно просмотра CommonUtils.ShowPreview и печать через PrintDocument).
    /// </summary>
    public abstract class ReportBase : PrintDocument
    {
        /// <summary>
        /// Margin, RowHeight and TitleHeight use the same hundredths-of-an-inch units as PageSize.
        /// The amount DrawPage advances y for each line kind must stay equal to Line.Height, or
        /// pages will overflow or leave gaps.
        /// </summary>
        private const int Margin = 40;          // 1/100 дюйма
        private const int RowHeight = 17;
        private const int TitleHeight = 26;
        private readonly List<string> _headerLines = new List<string>();
        private readonly DataSet _data = new DataSet("Report");
        /// <summary>
        /// Cached page layout. Null means stale; Begin and AddSection set it back to null.
        /// </summary>
        private List<List<Line>> _pages;
        /// <summary>
        /// Index of the next page to print; OnBeginPrint resets it.
        /// </summary>
        private int _printPage;

        protected ReportBase(string title, bool landscape)
        {
            ReportTitle = title;
            Landscape = landscape;
            DocumentName = title;
            DefaultPageSettings.Landscape = landscape;
        }

        /// <summary>Заголовок отчета (и окна просмотра).</summary>
        public string ReportTitle { get; protected set; }

        /// <summary>Строки шапки под заголовком: уведомление, исполнитель и т.п.</summary>
        public IList<string> HeaderLines
        {
            get { return _headerLines; }
        }

        /// <summary>Подготовленные таблицы отчета: по таблице на раздел, подписи столбцов — Caption.</summary>
        public DataSet Data
        {
            get { return _data; }
        }

        public bool Landscape { get; private set; }

        /// <summary>Размер страницы (A4) в сотых долях дюйма.</summary>
        public Size PageSize
        {
            // A4 is 8.27 × 11.69 in; landscape swaps the two sides.
            get { return Landscape ? new Size(1169, 827) : new Size(827, 1169); }
        }

        public int PageCount
        {
            // This is always at least 1, because Paginate always places the title line on a first
            // page.
            get { return Pages.Count; }
        }

        /// <summary>
        /// Рисует страницу pageIndex в прямоугольник page (страница масштабируется целиком).
        /// </summary>
        public void DrawPage(Graphics g, Rectangle page, int pageIndex)
        {
            if (pageIndex < 0 || pageIndex >= Pages.Count)
                return;
            // The transform maps the page's hundredths-of-an-inch layout onto the target
            // rectangle. For example, a 413 × 584 preview box for a portrait page scales by 0.5 on
            // both axes. Saving and restoring leaves the caller's Graphics unchanged.
            var state = g.Save();
            g.TranslateTransform(page.X, page.Y);
            g.ScaleTransform(page.Width / (float)PageSize.Width, page.Height / (float)PageSize.Height);
            using (var title = new Font("DejaVu Sans", 11f, FontStyle.Bold, GraphicsUnit.Point))
            using (var bold = new Font("DejaVu Sans", 7.5f, FontStyle.Bold, GraphicsUnit.Point))
            using (var text = new Font("DejaVu Sans", 7.5f, FontStyle.Regular, GraphicsUnit.Point))
            using (var pen = new Pen(Color.Black, 1f))
            {
                // Cell text is centred and may wrap inside the double-height header cells.
                // Single-line text uses NoWrap and ends with an ellipsis when it is too long.
                var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                var left = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                int width = PageSize.Width - 2 * Margin;
                int y = Margin;
                foreach (Line line in Pages[pageIndex])
                {
                    switch (line.Kind)
                    {
                        case LineKind.Title:
                            g.DrawString(line.Text, title, Brushes.Black, new RectangleF(Margin, y, width, TitleHeight), center);
                            y += TitleHeight;
                            break;
                        case LineKind.Text:
                            g.DrawString(line.Text, text, Brushes.Black, new RectangleF(Margin, y, width, RowHeight), left);
                            y += RowHeight;
                            break;
                        case LineKind.Section:
                            // Section captions get 4 units of space above them; Line.Height for
                            // Section includes the same 4.
                            g.DrawString(line.Text, bold, Brushes.Black, new RectangleF(Margin, y + 4, width, RowHeight), left);
                            y += RowHeight + 4;
                            break;
                        case LineKind.Header:
                        case LineKind.Row:
                            // Cells are laid out left to right using the widths from ColumnWidths,
                            // which add up to the printable width.
                            int h = line.Kind == LineKind.Header ? RowHeight * 2 : RowHeight;
                            float x = Margin;
                            for (int i = 0; i < line.Cells.Length; i++)
                            {
                                float w = line.Widths[i];
                                var rect = new RectangleF(x, y, w, h);
                                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                                // Text is inset by 1 unit on each side so it does not touch the
                                // cell border.
                                g.DrawString(line.Cells[i], line.Kind == LineKind.Header ? bold : text, Brushes.Black,
                                    new RectangleF(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2), center);
                                x += w;
                            }
                            y += h;
                            break;
                    }
                }
                // The sheet number is drawn right-aligned below the content area, starting at the
                // bottom margin line.
                g.DrawString("Лист " + (pageIndex + 1) + " из " + Pages.Count, text, Brushes.Black,
                    new RectangleF(Margin, PageSize.Height - Margin, width, RowHeight), new StringFormat { Alignment = StringAlignment.Far });
            }
            g.Restore(state);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Resetting here lets the same document be printed more than once, starting from the
            // first page each time.
            _printPage = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // PageBounds is the whole sheet, so the full page layout, margins included, is scaled
            // onto the paper.
            DrawPage(e.Graphics, e.PageBounds, _printPage);
            _printPage++;
            // Printing continues until every cached page has been drawn.
            e.HasMorePages = _printPage < PageCount;
        }

        #region Подготовка данных наследниками

        /// <summary>
        /// Начинает отчет заново: шапка — номер уведомления и исполнитель.
        /// </summary>
        protected void Begin(string orderPermNum, string orgName)
        {
            // Clearing the tables and pages lets one report object be bound again with new data,
            // without leftovers from the previous run.
            _headerLines.Clear();
            _data.Tables.Clear();
            _pages = null;
            _headerLines.Add("Номер уведомления/шифр заказа: " + orderPermNum);
            _headerLines.Add("Исполнитель: " + orgName);
        }

        /// <summary>
        /// Добавляет раздел: таблицу из строк source со столбцами, которые выбрал include, и
        /// подписями из captions (иначе Caption столбца). Значения — текстом, числа — не более
        /// чем с тремя знаками, кроме столбцов asEntered (как введены).
        /// </summary>
        protected DataTable AddSection(string caption, DataTable source, Func<DataColumn, bool> include,
                                       IDictionary<string, string> captions, string filter = null, string sort = null,
                                       ICollection<string> asEntered = null)
        {
            // The names Section0, Section1, … stay unique because Begin clears the set. The
            // caption is stored in ExtendedProperties for Paginate to read.
            var table = new DataTable("Section" + _data.Tables.Count);
            table.ExtendedProperties["caption"] = caption;
            var columns = new List<DataColumn>();
            if (source != null)
            {
                foreach (DataColumn c in source.Columns)
                {
                    // && binds tighter than ||. A column named in captions is always taken, a null
                    // include takes every column, and otherwise include decides.
                    bool take = captions != null && captions.ContainsKey(c.ColumnName) || include == null || include(c);
                    if (!take)
                        continue;
                    string header;
                    // Heading priority is the captions entry, then the column's Caption, then its
                    // name.
                    if (captions == null || !captions.TryGetValue(c.ColumnName, out header))
                        header = string.IsNullOrEmpty(c.Caption) ? c.ColumnName : c.Caption;
                    // Every section column is a string, so all formatting happens here once;
                    // paging and drawing only measure and print text.
                    var col = table.Columns.Add(c.ColumnName, typeof(string));
                    col.Caption = header;
                    columns.Add(c);
                }
                // A null filter and a null sort select all rows in the table's own order.
                IEnumerable<DataRow> rows = source.Select(filter, sort);
                foreach (DataRow src in rows)
                {
                    DataRow r = table.NewRow();
                    // asEntered columns keep the full value text in the current culture instead of
                    // being rounded by Format.
                    foreach (DataColumn c in columns)
                        r[c.ColumnName] = asEntered != null && asEntered.Contains(c.ColumnName)
                            ? Convert.ToString(src[c], CultureInfo.CurrentCulture) : Format(src[c]);
                    table.Rows.Add(r);
                }
            }
            _data.Tables.Add(table);
            // Invalidates the cached layout so the next PageCount or DrawPage call sees the new
            // section.
            _pages = null;
            return table;
        }

        /// <summary>Столбцы показателей ("colNNN") и столбцы с подписью.</summary>
        protected static bool IsValueColumn(DataColumn c)
        {
            // For example, "col24I" and "COL5" match, but "column" does not (no digit after
            // "col"). "gb_name" with its default Caption does not match, while any column whose
            // Caption differs from its name does.
            return c.ColumnName.StartsWith("col", StringComparison.OrdinalIgnoreCase) && c.ColumnName.Length > 3 && char.IsDigit(c.ColumnName[3]) ||
                   (!string.IsNullOrEmpty(c.Caption) && c.Caption != c.ColumnName);
        }

        protected static string Format(object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            // Floating values are rounded to three decimals using Math.Round's default to-even
            // midpoint rule, so 2.71828 becomes 2.718, printed with the current culture's decimal
            // separator.
            if (value is double || value is float || value is decimal)
            {
                double d = Convert.ToDouble(value);
                return Math.Round(d, 3).ToString(CultureInfo.CurrentCulture);
            }
            if (value is DateTime)
                return ((DateTime)value).ToString("dd.MM.yyyy");
            if (value is bool)
                return (bool)value ? "да" : "нет";
            return value.ToString();
        }

        #endregion

        #region Разбивка на страницы

        private enum LineKind
        {
            Title,
            Text,
            Section,
            Header,
            Row
        }

        /// <summary>
        /// One laid-out line of a page. Title, Text and Section lines use Text; Header and Row
        /// lines use Cells with matching Widths.
        /// </summary>
        private sealed class Line
        {
            public LineKind Kind;
            public string Text;
            public string[] Cells;
            public float[] Widths;

            public int Height
            {
                get
                {
                    switch (Kind)
                    {
                        case LineKind.Title:
                            return TitleHeight;
                        case LineKind.Section:
                            return RowHeight + 4;
                        case LineKind.Header:
                            return RowHeight * 2;
                        default:
                            return RowHeight;
                    }
                }
            }
        }

        private List<List<Line>> Pages
        {
            get
            {
                // Built on first use after any change, then reused by every DrawPage and PageCount
                // call.
                if (_pages == null)
                    _pages = Paginate();
                return _pages;
            }
        }

        private List<List<Line>> Paginate()
        {
            int width = PageSize.Width - 2 * Margin;
            // The usable height leaves one row spare; for a portrait page this is 1169 − 80 − 17 =
            // 1072 units.
            int height = PageSize.Height - 2 * Margin - RowHeight;
            var pages = new List<List<Line>>();
            var page = new List<Line>();
            int used = 0;
            Action<Line> add = null;
            Line currentHeader = null;
            add = line =>
            {
                // A line that does not fit starts a new page, unless the current page is still
                // empty. This ensures a line taller than the page is still placed instead of
                // producing an empty page. Example: used 1060 + row 17 = 1077 > 1072, so a new
                // page starts.
                if (used + line.Height > height && page.Count > 0)
                {
                    pages.Add(page);
                    page = new List<Line>();
                    used = 0;
                    // Only table rows carry the column header onto the next page. The header costs
                    // 34 units before the row, so that page starts with used = 51.
                    if (line.Kind == LineKind.Row && currentHeader != null)
                    {
                        page.Add(currentHeader);
                        used += currentHeader.Height;
                    }
                }
                page.Add(line);
                used += line.Height;
            };

            add(new Line { Kind = LineKind.Title, Text = ReportTitle });
            foreach (string h in _headerLines)
                add(new Line { Kind = LineKind.Text, Text = h });
            foreach (DataTable t in _data.Tables)
            {
                string caption = t.ExtendedProperties["caption"] as string;
                if (!string.IsNullOrEmpty(caption))
                    add(new Line { Kind = LineKind.Section, Text = caption });
                // A table with no columns (AddSection got a null source) shows only its caption.
                if (t.Columns.Count == 0)
                    continue;
                float[] widths = ColumnWidths(t, width);
                currentHeader = new Line
                {
                    Kind = LineKind.Header,
                    Cells = t.Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray(),
                    Widths = widths
                };
                add(currentHeader);
                // Placeholder line for an empty table. Because it is a Text line, it never repeats
                // the header after a page break.
                if (t.Rows.Count == 0)
                    add(new Line { Kind = LineKind.Text, Text = "Нет данных." });
                foreach (DataRow r in t.Rows)
                    add(new Line { Kind = LineKind.Row, Cells = r.ItemArray.Select(v => v.ToString()).ToArray(), Widths = widths });
                currentHeader = null;
            }
            if (page.Count > 0)
                pages.Add(page);
            return pages;
        }

        /// <summary>Ширины столбцов по длине текста (не уже 4 и не шире 40 знаков), во всю ширину.</summary>
        private static float[] ColumnWidths(DataTable t, int width)
        {
            var weights = new float[t.Columns.Count];
            for (int i = 0; i < t.Columns.Count; i++)
            {
                // A caption counts as half its length plus one, at most 12, because headers can
                // wrap onto two lines; cell text counts in full. For example, a 30-character
                // caption gives min(12, 16) = 12, and a longer cell value raises it. The weight is
                // then clamped to the range 4..40.
                int len = Math.Min(12, t.Columns[i].Caption.Length / 2 + 1);
                foreach (DataRow r in t.Rows)
                    len = Math.Max(len, r[i].ToString().Length);
                weights[i] = Math.Max(4, Math.Min(40, len));
            }
            float sum = weights.Sum();
            // Weights are scaled so the widths fill the printable width exactly. Weights 4 and 12
            // on a portrait page (747 units) give widths of 186.75 and 560.25.
            return weights.Select(w => w / sum * width).ToArray();
        }

        #endregion
    }
}
