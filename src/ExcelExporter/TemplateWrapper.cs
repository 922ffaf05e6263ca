/*
 * Fills an Excel template with NPOI. The file is loaded twice from the same bytes: _wb receives
 * every write, and _template stays untouched as the source for copies of repeated blocks. Workbook
 * names are loaded into dictionaries of mutable NameRef objects. InsertRows shifts every live
 * NameRef, filled table and chart area in place, so names found later still point at the moved
 * cells. Typical use is Open, ShiftRanges for each extra copy, SetData or the FillTable variants
 * per copy, then the formula and chart methods that read the recorded filled tables, and finally
 * Save and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace ExcelExporter
{
    /// <summary>
    /// Заполнение отчета Excel (.xls или .xlsx) по шаблону без Excel (NPOI).
    /// <para>Шаблон размечен именами (определенными именами книги): ячейка или диапазон, куда
    /// пишется значение с тем же именем. Таблицы — строка (FillTable) или столбец
    /// (FillTableReverse), в ячейках которой записаны имена столбцов DataTable. Имена, которые
    /// Excel принял бы за адрес ячейки (m1, e0), записаны в книге с "\" впереди ("\m1").</para>
    /// <para>Повторяемый блок (ShiftRanges) — строки шаблона над именем конца блока (обычно
    /// "end_loop"). Каждая копия блока вставляется под предыдущей, ее имена получают суффикс
    /// "_?N" (N — номер копии); SetData и прочие методы с номером N ищут сначала "имя_?N",
    /// потом "имя" (так подпись под последним блоком находится по своему имени).</para>
    /// </summary>
    public class TemplateWrapper : IDisposable
    {
        #region Поля

        private readonly string _path;
        private IWorkbook _wb;
        /// <summary>Шаблон в том виде, в каком его открыли: источник копий блоков.</summary>
        private readonly IWorkbook _template;
        /// <summary>
        /// Keys ignore case. Besides template names and their "_?N" copies, the dictionary holds
        /// the block markers that ShiftRanges adds with a control-character prefix, which keeps
        /// them apart from workbook names.
        /// </summary>
        private readonly Dictionary<string, NameRef> _names = new Dictionary<string, NameRef>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// InsertRows never touches this dictionary, so it always gives positions in the untouched
        /// template. ShiftRanges reads block layouts from it.
        /// </summary>
        private readonly Dictionary<string, NameRef> _templateNames = new Dictionary<string, NameRef>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Заполненные таблицы: имя таблицы + номер копии → место.</summary>
        private readonly Dictionary<string, FilledTable> _tables = new Dictionary<string, FilledTable>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Диапазоны данных диаграмм: имя + номер копии → область листа.</summary>
        private readonly Dictionary<string, NameRef> _chartRanges = new Dictionary<string, NameRef>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The cache is keyed by kind and base style index, so a mark or wrap applied to many cells
        /// with the same style creates one new style, not one per cell.
        /// </summary>
        private readonly Dictionary<string, ICellStyle> _styleCache = new Dictionary<string, ICellStyle>();
        private readonly List<string> _skipNames = new List<string>();
        private bool _closed;

        private const string CopySuffix = "_?";
        /// <summary>
        /// A blockend entry keeps the last sheet row of copy N in R1 and R2. The matching
        /// blockoffset entry keeps that copy's offsetRows in R1. Both key formats end in ":"
        /// followed by the copy number.
        /// </summary>
        private const string BlockEndPrefix = "\u0001blockend:";
        private const string BlockOffsetPrefix = "\u0001blockoffset:";

        #endregion

        #region Открытие, сохранение

        private TemplateWrapper(string path)
        {
            _path = path;
            // The file is read into memory once, so no file handle stays open and the two
            // workbooks built from the bytes are independent.
            byte[] bytes = File.ReadAllBytes(path);
            _wb = WorkbookFactory.Create(new MemoryStream(bytes));
            _template = WorkbookFactory.Create(new MemoryStream(bytes));
            LoadNames(_wb, _names);
            LoadNames(_template, _templateNames);
        }

        /// <summary>
        /// Открывает файл отчета (копию шаблона), который затем заполняется и сохраняется на месте.
        /// </summary>
        public static TemplateWrapper Open(string path)
        {
            // The path is normalised before the constructor reads it, so the same string is also
            // the target of Save.
            return new TemplateWrapper(NormalizePath(path));
        }

        /// <summary>
        /// Сохраняет книгу в файл, из которого она открыта.
        /// </summary>
        public void Save()
        {
            if (_closed)
                return;
            // Chart area names are rebuilt from _chartRanges on every save, just before writing.
            WriteChartNames();
            // FileMode.Create overwrites the file the workbook was opened from.
            using (var fs = new FileStream(_path, FileMode.Create, FileAccess.Write))
                _wb.Write(fs);
        }

        /// <summary>
        /// Закрывает книгу (несохраненные изменения теряются).
        /// </summary>
        public void Close()
        {
            if (_closed)
                return;
            // Setting the flag first makes later Save and Close calls do nothing.
            _closed = true;
            _wb.Close();
            _template.Close();
        }

        public void Dispose()
        {
            Close();
        }

        private static string NormalizePath(string path)
        {
            // On Windows the path passes through unchanged. Elsewhere backslashes become the
            // platform separator.
            if (Path.DirectorySeparatorChar != '\\')
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            return path;
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Имена, значения которых не переносятся в копии блока (ShiftRanges): заголовки,
        /// которые пишутся только на части копий.
        /// </summary>
        public List<string> SkipNames
        {
            get { return _skipNames; }
        }

        /// <summary>
        /// Столбцы динамической части таблицы (FillTableHeaderDynamic, FillTable1) в порядке вывода.
        /// </summary>
        public List<string> ColumnNamesDynamic { get; set; }

        #endregion

        #region Значения

        /// <summary>
        /// Записывает свойства объекта в ячейки с именами свойств (в копии iteration). Свойство
        /// типа DataTable заполняет таблицу с этим именем (FillTable). Имена, которых нет в шаблоне,
        /// пропускаются.
        /// </summary>
        public void SetData(object data, int iteration)
        {
            if (data == null)
                return;
            // Each public instance property is handled on its own: a DataTable value fills the
            // table of that name with no marks, and any other value is written to the top-left
            // cell of the resolved name.
            foreach (PropertyInfo prop in data.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = prop.GetValue(data, null);
                var table = value as DataTable;
                if (table != null)
                {
                    FillTable(prop.Name, table, null, iteration);
                    continue;
                }
                NameRef r = Resolve(prop.Name, iteration);
                if (r == null)
                    continue;
                ICell cell = GetCell(r.Sheet, r.R1, r.C1);
                WriteValue(cell, value);
            }
        }

        /// <summary>
        /// Устанавливает высоту (в пунктах) строк диапазона name копии iteration.
        /// </summary>
        public void SetRowHeight(string name, int height, int iteration)
        {
            NameRef r = Resolve(name, iteration);
            if (r == null)
                return;
            ISheet sheet = _wb.GetSheetAt(r.Sheet);
            for (int row = r.R1; row <= r.R2; row++)
                GetRow(sheet, row).HeightInPoints = height;
            for (int row = r.R1; row <= r.R2; row++)
                for (int col = r.C1; col <= r.C2; col++)
                    SetWrap(GetCell(r.Sheet, row, col));
        }

        /// <summary>
        /// Переносит значения и оформление диапазона source в диапазон target того же размера.
        /// </summary>
        public void SetFormat(string targetName, string sourceName)
        {
            // Iteration 0 makes both names resolve to their base, uncopied ranges.
            NameRef target = Resolve(targetName, 0);
            NameRef source = Resolve(sourceName, 0);
            if (target == null || source == null)
                return;
            ISheet src = _wb.GetSheetAt(source.Sheet);
            // Source rows and cells that do not exist are skipped, so the matching target cells
            // keep what they had. The loop covers only the source size.
            for (int dr = 0; dr <= source.R2 - source.R1; dr++)
            {
                IRow srcRow = src.GetRow(source.R1 + dr);
                if (srcRow == null)
                    continue;
                GetRow(_wb.GetSheetAt(target.Sheet), target.R1 + dr).Height = srcRow.Height;
                for (int dc = 0; dc <= source.C2 - source.C1; dc++)
                {
                    ICell from = srcRow.GetCell(source.C1 + dc);
                    if (from == null)
                        continue;
                    ICell to = GetCell(target.Sheet, target.R1 + dr, target.C1 + dc);
                    to.CellStyle = from.CellStyle;
                    CopyValue(from, to);
                }
            }
            // Merges lying wholly within the source columns and rows are recreated at the target,
            // shifted by the difference between the two top-left corners.
            CopyMerges(src, source, _wb.GetSheetAt(target.Sheet), target.R1 - source.R1, target.C1 - source.C1, false);
        }

        /// <summary>
        /// Придает копии iteration диапазона name оформление исходного диапазона name.
        /// </summary>
        public void SetRangeFormatFromTemplate(string name, int iteration)
        {
            NameRef target = Resolve(name, iteration);
            NameRef source;
            // Resolve falls back to the base name when there is no copy for this iteration. Then
            // target and source are the same object, and there is nothing to do.
            if (target == null || !_names.TryGetValue(name, out source) || ReferenceEquals(source, target))
                return;
            ISheet src = _wb.GetSheetAt(source.Sheet);
            for (int dr = 0; dr <= source.R2 - source.R1; dr++)
            {
                IRow srcRow = src.GetRow(source.R1 + dr);
                if (srcRow == null)
                    continue;
                for (int dc = 0; dc <= source.C2 - source.C1; dc++)
                {
                    ICell from = srcRow.GetCell(source.C1 + dc);
                    if (from != null)
                        GetCell(target.Sheet, target.R1 + dr, target.C1 + dc).CellStyle = from.CellStyle;
                }
            }
            CopyMerges(src, source, _wb.GetSheetAt(target.Sheet), target.R1 - source.R1, target.C1 - source.C1, false);
        }

        /// <summary>
        /// Строки, повторяемые на каждой странице при печати первого листа, например "$7:$11".
        /// </summary>
        public void AddPrintTitleRows(string rows)
        {
            // The rows string is parsed as whole rows, so "$7:$11" repeats sheet rows 7 to 11 on
            // each printed page.
            _wb.GetSheetAt(0).RepeatingRows = CellRangeAddress.ValueOf(rows);
        }

        /// <summary>
        /// Наименование организации в отчете химанализа: перенос по словам и высота строки по
        /// длине текста (12,75 пт на каждые 60 знаков) во всех копиях.
        /// </summary>
        public void ProcessOrgNameInChemReport()
        {
            foreach (KeyValuePair<string, NameRef> n in _names.ToList())
            {
                // The match covers the base "org_name" and every "org_name_?N" copy.
                if (!IsNameOrCopy(n.Key, "org_name"))
                    continue;
                ICell cell = GetCell(n.Value.Sheet, n.Value.R1, n.Value.C1);
                string text = cell.CellType == CellType.String ? cell.StringCellValue : string.Empty;
                if (string.IsNullOrEmpty(text))
                    continue;
                SetWrap(cell);
                // Each started 60 characters adds a line: 130 characters give 3 lines, so 38.25
                // pt. Exactly 60 characters give 2 lines.
                int lines = text.Length / 60 + 1;
                IRow row = GetRow(_wb.GetSheetAt(n.Value.Sheet), n.Value.R1);
                float height = (float)(12.75 * lines);
                // The row height is only ever raised, never lowered.
                if (row.HeightInPoints < height)
                    row.HeightInPoints = height;
            }
        }

        #endregion

        #region Повторяемые блоки

        /// <summary>
        /// Добавляет копию iteration повторяемого блока. Блок — rows строк шаблона над строкой
        /// имени endName (при rows = 0 — строки самого диапазона endName). Копия вставляется
        /// сразу под предыдущей копией (все ниже сдвигается), с пропуском offsetRows строк
        /// относительно смещения предыдущей копии. Переносятся значения, оформление, высоты
        /// строк, объединения и имена ("имя_?iteration"); значения именованных ячеек —
        /// только при copyNamedValues и кроме SkipNames.
        /// </summary>
        public void ShiftRanges(string endName, int rows, int iteration, bool copyNamedValues = false, int offsetRows = 0)
        {
            NameRef end;
            // Copy 0 is the template block itself, so a non-positive iteration does nothing. The
            // end name must exist in the untouched template.
            if (iteration <= 0 || !_templateNames.TryGetValue(endName, out end))
                return;
            // With rows > 0, the block is the rows rows directly above the end name: an end at row
            // 20 with rows 5 gives rows 15–19. With rows 0, it is the end range itself. A start
            // above row 0 is clamped, which shortens the block.
            int b1 = rows > 0 ? end.R1 - rows : end.R1;
            int b2 = rows > 0 ? end.R1 - 1 : end.R2;
            if (b1 < 0)
                b1 = 0;
            int height = b2 - b1 + 1;

            // Конец и смещение блока 0 запоминаются при первой копии: дальше их двигают вставки.
            string endKey0 = BlockEndPrefix + endName + ":0";
            // Markers for copy 0 are created on the first copy. They use the live position of the
            // end name, which earlier fills may have moved, and fall back to its template position
            // if it is missing.
            if (!_names.ContainsKey(endKey0))
            {
                NameRef liveEnd;
                if (!_names.TryGetValue(endName, out liveEnd))
                    liveEnd = end;
                int lastRow0 = rows > 0 ? liveEnd.R1 - 1 : liveEnd.R2;
                _names[endKey0] = new NameRef(end.Sheet, lastRow0, 0, lastRow0, 0);
                _names[BlockOffsetPrefix + endName + ":0"] = new NameRef(end.Sheet, 0, 0, 0, 0);
            }

            // Предыдущая копия: iteration - 1, иначе последняя из сделанных.
            NameRef prevEnd = null;
            int prevOffset = 0;
            // The loop walks back to the nearest copy already made. Copy 0's marker always exists
            // by now, so prevEnd is never left null.
            for (int k = iteration - 1; k >= 0 && prevEnd == null; k--)
            {
                if (_names.TryGetValue(BlockEndPrefix + endName + ":" + k, out prevEnd))
                {
                    NameRef off;
                    if (_names.TryGetValue(BlockOffsetPrefix + endName + ":" + k, out off))
                        prevOffset = off.R1;
                }
            }
            // The gap is offsetRows minus the previous copy's offset, and never less than 0. A
            // previous offset of 0 with offsetRows 2 gives 2 blank rows. A following copy that
            // also passes 2 gets no extra gap.
            int gap = Math.Max(0, offsetRows - prevOffset);
            int insertAt = prevEnd.R1 + 1;
            // Insertion starts right below the previous copy's last row. Everything further down,
            // including later markers and filled tables, moves by height plus gap.
            InsertRows(end.Sheet, insertAt, height + gap);
            int dest = insertAt + gap;

            ISheet srcSheet = _template.GetSheetAt(end.Sheet);
            ISheet dstSheet = _wb.GetSheetAt(end.Sheet);
            var skipCells = new HashSet<long>();
            var namedCells = new HashSet<long>();
            // This pass sorts the template cells covered by names inside the block. Cells of
            // SkipNames get neither value nor style in the copy. Other named cells get their
            // style, and their value only under the rules below.
            foreach (KeyValuePair<string, NameRef> n in _templateNames)
            {
                if (n.Value.Sheet != end.Sheet || n.Value.R1 < b1 || n.Value.R2 > b2)
                    continue;
                bool skip = _skipNames.Any(s => string.Equals(s, n.Key, StringComparison.OrdinalIgnoreCase));
                for (int r = n.Value.R1; r <= n.Value.R2; r++)
                    for (int c = n.Value.C1; c <= n.Value.C2; c++)
                    {
                        // Row and column are packed into one long, e.g. row 3, column 5 → 3·65536
                        // + 5 = 196613. Sheet columns fit in the low 16 bits.
                        long key = ((long)r << 16) | (uint)c;
                        if (skip)
                            skipCells.Add(key);
                        else
                            namedCells.Add(key);
                    }
            }

            for (int r = b1; r <= b2; r++)
            {
                IRow srcRow = srcSheet.GetRow(r);
                IRow dstRow = GetRow(dstSheet, dest + (r - b1));
                if (srcRow == null)
                    continue;
                dstRow.Height = srcRow.Height;
                foreach (ICell from in srcRow.Cells)
                {
                    long key = ((long)r << 16) | (uint)from.ColumnIndex;
                    if (skipCells.Contains(key))
                        continue;
                    ICell to = dstRow.GetCell(from.ColumnIndex) ?? dstRow.CreateCell(from.ColumnIndex);
                    // Both workbooks were loaded from the same bytes, so a template style index
                    // names the matching style in _wb.
                    to.CellStyle = _wb.GetCellStyleAt(from.CellStyle.Index);
                    // Placeholder text, the column names of tables, is always copied, so that
                    // FillTable can find the table columns inside the new copy.
                    bool isPlaceholder = from.CellType == CellType.String && IsPlaceholderText(from.StringCellValue);
                    if (!namedCells.Contains(key) || copyNamedValues || isPlaceholder)
                        CopyValue(from, to);
                }
            }
            // Merges are copied for whole rows, so any merge within the block's rows is recreated
            // regardless of its columns, unless it would overlap an existing one.
            CopyMerges(srcSheet, new NameRef(end.Sheet, b1, 0, b2, 255), dstSheet, dest - b1, 0, true);

            // Each template name in the block gets a "name_?iteration" entry at the same place
            // within the copy. With b1 15 and dest 40, a name at row 17 maps to row 42.
            foreach (KeyValuePair<string, NameRef> n in _templateNames)
            {
                if (n.Value.Sheet != end.Sheet || n.Value.R1 < b1 || n.Value.R2 > b2)
                    continue;
                _names[n.Key + CopySuffix + iteration] =
                    new NameRef(n.Value.Sheet, n.Value.R1 - b1 + dest, n.Value.C1, n.Value.R2 - b1 + dest, n.Value.C2);
            }
            // These markers let the next copy find where this one ends and what offset it used.
            int lastRow = dest + height - 1;
            _names[BlockEndPrefix + endName + ":" + iteration] = new NameRef(end.Sheet, lastRow, 0, lastRow, 0);
            _names[BlockOffsetPrefix + endName + ":" + iteration] = new NameRef(end.Sheet, offsetRows, 0, offsetRows, 0);
        }

        #endregion

        #region Таблицы

        /// <summary>
        /// Заполняет таблицу name (строка шаблона с именами столбцов в ячейках) строками dt:
        /// первая строка — на месте строки шаблона, остальные вставляются под ней с ее
        /// оформлением. Непустые ячейки строки шаблона без имени столбца (подписи группы)
        /// объединяются по высоте таблицы. Отметки marks по ключу "префикс" + номер строки +
        /// столбец: "row" — значение исключено из расчетов (помечается "*"), "rowBold" —
        /// полужирный, "rowUnder" — подчеркнутый, "rowNumFormat" — формат числа (значение),
        /// "rowCountCaption" — в ячейку пишется значение отметки.
        /// </summary>
        public void FillTable(string name, DataTable dt, Dictionary<string, object> marks, int iteration)
        {
            // A decimals value of -1 turns off the conversion of number text and the rounding of
            // pressure columns in FillRows.
            FillRows(name, dt, marks, iteration, -1, MarkMode.Asterisk);
        }

        /// <summary>
        /// Как FillTable, для таблиц с динамической частью (FillTableHeaderDynamic): числа,
        /// пришедшие строкой, выводятся числами, значения при давлениях (столбцы coefNNN)
        /// округляются до decimals знаков, исключенные значения (отметки "row" + номер строки +
        /// столбец + суффикс копии) выделяются курсивом. Возвращает, было ли выведено хоть одно
        /// исключенное значение (при reportExcluded; иначе false).
        /// </summary>
        public bool FillTable1(string name, DataTable dt, Dictionary<string, object> marks, int decimals, int iteration, bool reportExcluded)
        {
            bool excluded = FillRows(name, dt, marks, iteration, decimals, MarkMode.Italic);
            // FillRows always works out the flag, but it is passed on only when reportExcluded is
            // set.
            return reportExcluded && excluded;
        }

        /// <summary>
        /// Заполняет таблицу name по столбцам: диапазон — столбец шаблона с именами полей,
        /// строка dt номер j пишется в столбец на j правее. columnWidth — ширина заполненных
        /// столбцов в знаках.
        /// </summary>
        public void FillTableReverse(string name, DataTable dt, Dictionary<string, object> marks, int columnWidth, int iteration)
        {
            NameRef r = Resolve(name, iteration);
            if (r == null || dt == null)
                return;
            ISheet sheet = _wb.GetSheetAt(r.Sheet);
            var fields = new List<KeyValuePair<int, string>>();
            // Only the range's first column is searched for field names.
            for (int row = r.R1; row <= r.R2; row++)
            {
                ICell c = GetRow(sheet, row).GetCell(r.C1);
                if (c != null && c.CellType == CellType.String && IsPlaceholderText(c.StringCellValue))
                    fields.Add(new KeyValuePair<int, string>(row, c.StringCellValue.Trim()));
            }
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // Row j of dt goes to column C1 + j, so for j = 0 it overwrites the field names
                // themselves. With C1 = 2 and 3 rows, columns 2, 3 and 4 are filled.
                int col = r.C1 + j;
                if (columnWidth > 0)
                    sheet.SetColumnWidth(col, Math.Min(255, columnWidth) * 256);
                foreach (KeyValuePair<int, string> f in fields)
                {
                    ICell placeholder = GetCell(r.Sheet, f.Key, r.C1);
                    ICell cell = GetCell(r.Sheet, f.Key, col);
                    cell.CellStyle = placeholder.CellStyle;
                    // A field that dt does not have is written blank.
                    object value = dt.Columns.Contains(f.Value) ? dt.Rows[j][f.Value] : null;
                    WriteValue(cell, value);
                    ApplyMarks(cell, marks, j, f.Value, iteration, MarkMode.Asterisk);
                }
            }
            // Имена полей, для которых в dt нет строки, не остаются в отчете.
            if (dt.Rows.Count == 0)
                foreach (KeyValuePair<int, string> f in fields)
                    GetCell(r.Sheet, f.Key, r.C1).SetCellType(CellType.Blank);
        }

        /// <summary>
        /// Выводит заголовки столбцов ColumnNamesDynamic начиная с ячейки startName вправо и
        /// размечает под ними строку данных dataName (имя столбца в ячейке), с оформлением
        /// первой ячейки. Заголовок "coefNNN" — давление (coef025 → 0.25), "empty??N" — пусто,
        /// иначе подпись столбца dt.
        /// </summary>
        public void FillTableHeaderDynamic(string startName, string dataName, DataTable dt, int iteration)
        {
            NameRef start = Resolve(startName, iteration);
            NameRef data = Resolve(dataName, iteration);
            if (start == null || data == null || ColumnNamesDynamic == null)
                return;
            ICell startCell = GetCell(start.Sheet, start.R1, start.C1);
            // The data cell is taken from the data row in the start cell's column, so headers and
            // data placeholders line up column by column.
            ICell dataCell = GetCell(data.Sheet, data.R1, start.C1);
            ICellStyle headerStyle = startCell.CellStyle;
            ICellStyle dataStyle = dataCell.CellStyle;
            for (int i = 0; i < ColumnNamesDynamic.Count; i++)
            {
                string col = ColumnNamesDynamic[i];
                ICell h = GetCell(start.Sheet, start.R1, start.C1 + i);
                h.CellStyle = headerStyle;
                string caption = DynamicCaption(col, dt);
                if (caption.Length == 0)
                    h.SetCellType(CellType.Blank);
                else
                    WriteValue(h, caption);
                ICell d = GetCell(data.Sheet, data.R1, start.C1 + i);
                d.CellStyle = dataStyle;
                // The data row receives the column names as text, so a later FillTable1 on
                // dataName finds them as placeholders.
                d.SetCellValue(col);
            }
            // The NameRef is the dictionary's own object, so widening it here lets FillRows accept
            // every dynamic column in its range check.
            if (data.C2 < start.C1 + ColumnNamesDynamic.Count - 1)
                data.C2 = start.C1 + ColumnNamesDynamic.Count - 1;
        }

        /// <summary>
        /// Формулы компрессионного сжатия: справа от таблицы dataName копии iteration для каждой
        /// строки — коэффициент сжимаемости m0 = (e(pFrom) − e(pTo)) / (pTo − pFrom), для
        /// относительной деформации — mv = (ε(pTo) − ε(pFrom)) / (pTo − pFrom), 1/МПа.
        /// </summary>
        public void SetFormulaCompressing(string dataName, double pressFrom, double pressTo, bool isDeform, int iteration)
        {
            FilledTable t = FindTable(dataName, iteration);
            // The table must have been filled for the same name and iteration. Equal pressures are
            // rejected because their difference is the divisor.
            if (t == null || t.Rows == 0 || pressTo == pressFrom)
                return;
            int? cFrom = t.PressureColumn(pressFrom);
            int? cTo = t.PressureColumn(pressTo);
            if (cFrom == null || cTo == null)
                return;
            // The formulas go in the first column to the right of the table, styled like its last
            // column.
            int col = t.LastColumn + 1;
            ISheet sheet = _wb.GetSheetAt(t.Sheet);
            string caption = (isDeform ? "mv" : "m0") + " (" + Num(pressFrom) + "-" + Num(pressTo) + " МПа), 1/МПа";
            // The caption is written only when a row exists above the first data row.
            if (t.FirstRow > 0)
            {
                ICell h = GetCell(t.Sheet, t.FirstRow - 1, col);
                h.CellStyle = GetCell(t.Sheet, t.FirstRow - 1, t.LastColumn).CellStyle;
                h.SetCellValue(caption);
            }
            for (int i = 0; i < t.Rows; i++)
            {
                int row = t.FirstRow + i;
                string a = new CellReference(row, cFrom.Value).FormatAsString();
                string b = new CellReference(row, cTo.Value).FormatAsString();
                string dp = Num(pressTo - pressFrom);
                // Cell a holds the value at pFrom and b the value at pTo. For m0, e values 0.812
                // and 0.790 between 0.1 and 0.2 MPa give (0.812 − 0.790) / 0.1 = 0.22. If either
                // cell is not a number, the formula yields an empty string.
                string f = isDeform
                    ? string.Format("IF(AND(ISNUMBER({0}),ISNUMBER({1})),ROUND(({1}-{0})/{2},4),\"\")", a, b, dp)
                    : string.Format("IF(AND(ISNUMBER({0}),ISNUMBER({1})),ROUND(({0}-{1})/{2},4),\"\")", a, b, dp);
                ICell c = GetCell(t.Sheet, row, col);
                c.CellStyle = GetCell(t.Sheet, row, t.LastColumn).CellStyle;
                c.SetCellFormula(f);
            }
            sheet.SetColumnWidth(col, 14 * 256);
        }

        /// <summary>
        /// Формулы сдвига: под таблицей dataName копии iteration строка расчетных сопротивлений
        /// срезу τ = σ·tgφ + c для каждого столбца давления (столбцы-заполнители, их padCount,
        /// пропускаются).
        /// </summary>
        public void SetFormulaShearing(string dataName, double tgPhi, double c, int padCount, int iteration)
        {
            FilledTable t = FindTable(dataName, iteration);
            if (t == null || t.Rows == 0)
                return;
            // The new row goes right below the last data row. Because the table's own row count is
            // not increased, this row is not counted as a table row.
            int row = t.FirstRow + t.Rows;
            InsertRows(t.Sheet, row, 1);
            ICell label = GetCell(t.Sheet, row, t.FirstColumn);
            label.CellStyle = GetCell(t.Sheet, t.FirstRow, t.FirstColumn).CellStyle;
            label.SetCellValue("τ = σ·tgφ + c, МПа");
            // Only columns whose names parse as pressures get a formula. For coef025 with tgφ 0.5
            // and c 0.02 the formula is ROUND(0.25*0.5+0.02,3), which gives 0.145.
            foreach (KeyValuePair<string, int> col in t.Columns)
            {
                double p;
                if (!TryPressure(col.Key, out p))
                    continue;
                ICell cell = GetCell(t.Sheet, row, col.Value);
                cell.CellStyle = GetCell(t.Sheet, t.FirstRow, col.Value).CellStyle;
                cell.SetCellFormula(string.Format("ROUND({0}*{1}+{2},3)", Num(p), Num(tgPhi), Num(c)));
            }
        }

        #endregion

        #region Диаграммы

        /// <summary>
        /// Задает область данных диаграммы chartDataName копии iteration: строки таблицы
        /// dataName, столбцы начиная с firstColumn-го столбца таблицы (lastColumnOffset — сколько
        /// столбцов отбросить справа, отрицательное — ни одного; withHeader — включить строку
        /// заголовков).
        /// </summary>
        public void ModifyChartRange(string chartDataName, string dataName, int firstColumn, int lastColumnOffset, bool withHeader, int iteration)
        {
            FilledTable t = FindTable(dataName, iteration);
            if (t == null || t.Rows == 0)
                return;
            // With table columns 2–8, firstColumn 1 and lastColumnOffset 2, the area spans columns
            // 3–6. An area that would be empty collapses to a single column.
            int c1 = t.FirstColumn + Math.Max(0, firstColumn);
            int c2 = t.LastColumn - Math.Max(0, lastColumnOffset);
            if (c2 < c1)
                c2 = c1;
            // The header row is included only when there is a row above the data.
            int r1 = withHeader && t.FirstRow > 0 ? t.FirstRow - 1 : t.FirstRow;
            // The stored area is shifted by later row insertions just like the names are.
            _chartRanges[Key(chartDataName, iteration)] = new NameRef(t.Sheet, r1, c1, t.FirstRow + t.Rows - 1, c2);
        }

        /// <summary>
        /// Обновляет диаграмму chartName копии iteration по области chartDataName: у диаграмм
        /// листа (в .xls) ряды получают строки области.
        /// </summary>
        public void UpdateChart(string chartName, string chartDataName, bool seriesInRows, int iteration)
        {
            NameRef area;
            if (!_chartRanges.TryGetValue(Key(chartDataName, iteration), out area))
                return;
            // Only .xls sheets are handled. For an .xlsx sheet this method returns without
            // changing anything.
            var hssfSheet = _wb.GetSheetAt(area.Sheet) as HSSFSheet;
            if (hssfSheet == null)
                return;
            HSSFChart[] charts = HSSFChart.GetSheetCharts(hssfSheet);
            // The chart is chosen by position: the chart at index iteration among the sheet's
            // charts.
            if (charts.Length <= iteration)
                return;
            HSSFChart chart = charts[iteration];
            HSSFChart.HSSFSeries[] series = chart.Series;
            // Series i is given row R1 + i of the area. Series beyond the area's last row keep
            // their old ranges.
            for (int i = 0; i < series.Length; i++)
            {
                int row = area.R1 + i;
                if (row > area.R2)
                    break;
                series[i].SetValuesCellRange(new CellRangeAddress(row, row, area.C1, area.C2));
            }
        }

        /// <summary>
        /// Цвета точек диаграммы: исключенные из расчета значения (ключи points вида
        /// "row" + строка + столбец) — серым шрифтом в области данных диаграммы.
        /// </summary>
        public void SetColorChart(string chartName, Dictionary<string, double> points, int iteration)
        {
            if (points == null || points.Count == 0)
                return;
            // The marks go to the first filled table found for this iteration.
            FilledTable t = _tables.Values.FirstOrDefault(x => x.Iteration == iteration);
            if (t == null)
                return;
            foreach (KeyValuePair<string, int> col in t.Columns)
                for (int i = 0; i < t.Rows; i++)
                    if (points.ContainsKey("row" + i + col.Key + Suffix(iteration)))
                    {
                        ICell cell = GetCell(t.Sheet, t.FirstRow + i, col.Value);
                        cell.CellStyle = DerivedStyle(cell.CellStyle, "grey", f => f.Color = NPOI.HSSF.Util.HSSFColor.Grey50Percent.Index);
                    }
        }

        /// <summary>
        /// Завершает диаграммы после заполнения: области данных записываются в имена
        /// "имя_N" книги при сохранении.
        /// </summary>
        public void ChangeCharts()
        {
            _chartsChanged = true;
        }

        private bool _chartsChanged;

        private void WriteChartNames()
        {
            foreach (KeyValuePair<string, NameRef> chartRange in _chartRanges)
            {
                // The name is derived from the key: "data#2" becomes "data_2". Unless ChangeCharts
                // was called, "data#0" is shortened to the plain "data".
                string name = chartRange.Key.Replace(CopySuffix, "_").Replace("#", "_");
                if (name.EndsWith("_0") && !_chartsChanged)
                    name = name.Substring(0, name.Length - 2);
                name = name.Replace(" ", "_");
                IName n = _wb.GetName(name);
                if (n == null)
                {
                    n = _wb.CreateName();
                    try
                    {
                        // An invalid name throws ArgumentException. The name just created, taken
                        // to be the last one, is then removed and this area is skipped.
                        n.NameName = name;
                    }
                    catch (ArgumentException)
                    {
                        _wb.RemoveName(_wb.NumberOfNames - 1);
                        continue;
                    }
                }
                NameRef a = chartRange.Value;
                // The reference is absolute and names the sheet in quotes, e.g.
                // 'Sheet1'!$C$5:$F$9.
                n.RefersToFormula = "'" + _wb.GetSheetName(a.Sheet) + "'!" +
                    new AreaReference(new CellReference(a.R1, a.C1, true, true), new CellReference(a.R2, a.C2, true, true), _wb.SpreadsheetVersion).FormatAsString();
            }
        }

        #endregion

        #region Реализация

        /// <summary>
        /// Asterisk marks are used by FillTable and FillTableReverse. Italic marks are used by
        /// FillTable1.
        /// </summary>
        private enum MarkMode
        {
            Asterisk,
            Italic
        }

        /// <summary>
        /// Holds a zero-based, inclusive area. It is a mutable class, so shifting one instance
        /// updates every dictionary entry that refers to it.
        /// </summary>
        private sealed class NameRef
        {
            public NameRef(int sheet, int r1, int c1, int r2, int c2)
            {
                Sheet = sheet;
                R1 = r1;
                C1 = c1;
                R2 = r2;
                C2 = c2;
            }

            public int Sheet;
            public int R1, C1, R2, C2;
        }

        /// <summary>
        /// Records where a fill ended up. Rows is 0 for an empty table, which still occupies its
        /// template row. Columns maps each field name to its sheet column.
        /// </summary>
        private sealed class FilledTable
        {
            public int Sheet;
            public int FirstRow;
            public int Rows;
            public int FirstColumn;
            public int LastColumn;
            public int Iteration;
            public readonly Dictionary<string, int> Columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            public int? PressureColumn(double pressure)
            {
                foreach (KeyValuePair<string, int> c in Columns)
                {
                    double p;
                    // A tolerance is used because pressures come from parsed names, e.g. coef025
                    // gives 0.25.
                    if (TryPressure(c.Key, out p) && Math.Abs(p - pressure) < 1e-9)
                        return c.Value;
                }
                return null;
            }
        }

        private static string Key(string name, int iteration)
        {
            // For example, Key("t", 2) gives "t#2".
            return name + "#" + iteration;
        }

        private static string Suffix(int iteration)
        {
            return iteration == 0 ? string.Empty : CopySuffix + iteration;
        }

        private static bool IsNameOrCopy(string key, string name)
        {
            return string.Equals(key, name, StringComparison.OrdinalIgnoreCase) ||
                   key.StartsWith(name + CopySuffix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The copy's own name is tried first, then the base name. Names outside any block, or
        /// blocks that were never copied, therefore resolve to the template range.
        /// </summary>
        private NameRef Resolve(string name, int iteration)
        {
            NameRef r;
            if (iteration > 0 && _names.TryGetValue(name + CopySuffix + iteration, out r))
                return r;
            return _names.TryGetValue(name, out r) ? r : null;
        }

        private FilledTable FindTable(string name, int iteration)
        {
            FilledTable t;
            return _tables.TryGetValue(Key(name, iteration), out t) ? t : null;
        }

        private static void LoadNames(IWorkbook wb, Dictionary<string, NameRef> names)
        {
            for (int i = 0; i < wb.NumberOfNames; i++)
            {
                IName n = wb.GetNameAt(i);
                // Skipped entries are function names, nameless entries and built-in names starting
                // with "_xlnm", such as print areas.
                if (n == null || n.IsFunctionName || string.IsNullOrEmpty(n.NameName) || n.NameName.StartsWith("_xlnm", StringComparison.OrdinalIgnoreCase))
                    continue;
                string formula = n.RefersToFormula;
                // Names with broken references are skipped.
                if (string.IsNullOrEmpty(formula) || formula.Contains("#REF"))
                    continue;
                try
                {
                    var area = new AreaReference(formula, wb.SpreadsheetVersion);
                    CellReference first = area.FirstCell;
                    CellReference last = area.LastCell;
                    // A reference that names a sheet uses that sheet. Otherwise the name's scope
                    // is used, and a workbook-scope value of -1 becomes sheet 0.
                    int sheet = first.SheetName != null ? wb.GetSheetIndex(first.SheetName) : Math.Max(0, n.SheetIndex);
                    if (sheet < 0)
                        continue;
                    // Имена вида ячейки (m1, e0 ...) хранятся в книге с обратной косой чертой впереди.
                    string key = n.NameName.StartsWith("\\", StringComparison.Ordinal) ? n.NameName.Substring(1) : n.NameName;
                    names[key] = new NameRef(sheet, first.Row, first.Col, last.Row, last.Col);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Вставляет count пустых строк перед строкой at; имена, таблицы и области ниже сдвигаются.
        /// </summary>
        private void InsertRows(int sheetIndex, int at, int count)
        {
            if (count <= 0)
                return;
            ISheet sheet = _wb.GetSheetAt(sheetIndex);
            // Existing rows at or below at are moved down with their heights. When at lies past
            // the last row there is nothing to move.
            if (at <= sheet.LastRowNum)
                sheet.ShiftRows(at, sheet.LastRowNum, count, true, false);
            // Only the live references move. Template names keep their original positions.
            foreach (NameRef r in _names.Values)
                ShiftRef(r, sheetIndex, at, count);
            foreach (NameRef r in _chartRanges.Values)
                ShiftRef(r, sheetIndex, at, count);
            foreach (FilledTable t in _tables.Values)
            {
                if (t.Sheet != sheetIndex)
                    continue;
                // A table starting at or below the insertion point moves down. A table that spans
                // it grows by count rows.
                if (t.FirstRow >= at)
                    t.FirstRow += count;
                else if (t.FirstRow + t.Rows > at)
                    t.Rows += count;
            }
        }

        private static void ShiftRef(NameRef r, int sheetIndex, int at, int count)
        {
            if (r.Sheet != sheetIndex)
                return;
            // With at 10 and count 3, rows 12–14 become 15–17, rows 8–11 become 8–14, and rows 5–9
            // stay as they are.
            if (r.R1 >= at)
            {
                r.R1 += count;
                r.R2 += count;
            }
            else if (r.R2 >= at)
                r.R2 += count;
        }

        private bool FillRows(string name, DataTable dt, Dictionary<string, object> marks, int iteration, int decimals, MarkMode mode)
        {
            NameRef r = Resolve(name, iteration);
            if (r == null || dt == null)
                return false;
            ISheet sheet = _wb.GetSheetAt(r.Sheet);
            // The range's first row is the template row. It is also the row that receives the
            // first data row.
            IRow templateRow = GetRow(sheet, r.R1);
            var columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var captions = new List<int>();
            var styles = new Dictionary<int, ICellStyle>();
            foreach (ICell c in templateRow.Cells)
            {
                styles[c.ColumnIndex] = c.CellStyle;
                // A placeholder counts only inside the range's columns. Max keeps a range with C2
                // below C1 usable as a single column. Other non-blank cells that are not inside a
                // merge, except at its top-left, become caption candidates.
                if (c.CellType == CellType.String && IsPlaceholderText(c.StringCellValue) && c.ColumnIndex >= r.C1 && c.ColumnIndex <= Math.Max(r.C2, r.C1))
                    columns[c.StringCellValue.Trim()] = c.ColumnIndex;
                else if (c.CellType != CellType.Blank && !IsMergedCellTail(sheet, c))
                    captions.Add(c.ColumnIndex);
            }
            // Подписи группы — только вне диапазона таблицы.
            captions.RemoveAll(col => col >= r.C1 && col <= r.C2 && r.C2 > r.C1);

            int count = dt.Rows.Count;
            if (count > 1)
            {
                // For five rows, four are inserted below the template row, and the first data row
                // reuses the template row.
                InsertRows(r.Sheet, r.R1 + 1, count - 1);
                r = Resolve(name, iteration);
                // Блоки и диапазоны, которые кончаются строкой таблицы, растут вместе с ней.
                foreach (KeyValuePair<string, NameRef> n in _names)
                {
                    NameRef b = n.Value;
                    if (b.Sheet != r.Sheet || b.R2 != r.R1)
                        continue;
                    if (n.Key.StartsWith(BlockEndPrefix, StringComparison.Ordinal))
                    {
                        b.R1 += count - 1;
                        b.R2 += count - 1;
                    }
                    else if (b.R1 < r.R1)
                        b.R2 += count - 1;
                }
            }
            bool excluded = false;
            // An empty table still runs once over the template row, so its field names are
            // cleared.
            for (int i = 0; i < Math.Max(count, 1); i++)
            {
                IRow row = GetRow(sheet, r.R1 + i);
                if (i > 0)
                    row.Height = templateRow.Height;
                foreach (KeyValuePair<string, int> col in columns)
                {
                    ICell cell = row.GetCell(col.Value) ?? row.CreateCell(col.Value);
                    cell.CellStyle = styles[col.Value];
                    // When there is no data or dt lacks the column, the cell is made blank but
                    // keeps the template style.
                    if (count == 0 || !dt.Columns.Contains(col.Key))
                    {
                        cell.SetCellType(CellType.Blank);
                        continue;
                    }
                    object value = dt.Rows[i][col.Key];
                    if (decimals >= 0)
                    {
                        // Числа, пришедшие строкой ("0.812" / "0,812"), выводятся числами.
                        double parsed;
                        var text = value as string;
                        // Number text is accepted with either separator, so "0,812" and "0.812"
                        // both become 0.812.
                        if (text != null && double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
                            value = parsed;
                        double pressure;
                        // Rounding applies only to pressure columns and to double, float or
                        // decimal values. With decimals 1, 0.25 becomes 0.3.
                        if (IsNumber(value) && TryPressure(col.Key, out pressure))
                            value = Math.Round(Convert.ToDouble(value), decimals, MidpointRounding.AwayFromZero);
                    }
                    WriteValue(cell, value);
                    if (ApplyMarks(cell, marks, i, col.Key, iteration, mode))
                        excluded = true;
                }
                // Caption cells on the inserted rows take the template styles, so borders continue
                // under the merge added below.
                if (i > 0)
                    foreach (int col in captions)
                        GetCell(r.Sheet, r.R1 + i, col).CellStyle = styles[col];
            }
            // Each caption is merged down the whole data height, unless its cell is already part
            // of a merge.
            if (count > 1)
                foreach (int col in captions)
                    if (!IsInMergedRegion(sheet, r.R1, col))
                        sheet.AddMergedRegion(new CellRangeAddress(r.R1, r.R1 + count - 1, col, col));

            // The table's bounds come from its placeholder columns, or from the range when there
            // are none. The position is the one after insertion.
            var t = new FilledTable
            {
                Sheet = r.Sheet,
                FirstRow = r.R1,
                Rows = count,
                FirstColumn = columns.Count == 0 ? r.C1 : columns.Values.Min(),
                LastColumn = columns.Count == 0 ? r.C2 : columns.Values.Max(),
                Iteration = iteration
            };
            foreach (KeyValuePair<string, int> col in columns)
                t.Columns[col.Key] = col.Value;
            // A second fill of the same name and iteration replaces the earlier record.
            _tables[Key(name, iteration)] = t;
            return excluded;
        }

        /// <summary>
        /// Оформление ячейки по отметкам; возвращает, отмечено ли значение как исключенное.
        /// </summary>
        private bool ApplyMarks(ICell cell, Dictionary<string, object> marks, int row, string column, int iteration, MarkMode mode)
        {
            if (marks == null || marks.Count == 0)
                return false;
            bool excluded = false;
            object mark;
            // A "row" mark on a blank cell is ignored, since there is no value to exclude.
            if (HasMark(marks, "row", row, column, iteration, out mark) && cell.CellType != CellType.Blank)
            {
                excluded = true;
                if (mode == MarkMode.Italic)
                    cell.CellStyle = DerivedStyle(cell.CellStyle, "italic", f => f.IsItalic = true);
                else
                {
                    // The asterisk is appended to the cell's text, so the number 0.5 becomes the
                    // text "0.5*". A cell that already ends in "*" is left as it is.
                    string text = CellText(cell);
                    if (!text.EndsWith("*"))
                        cell.SetCellValue(text + "*");
                }
            }
            if (HasMark(marks, "rowBold", row, column, iteration, out mark))
                cell.CellStyle = DerivedStyle(cell.CellStyle, "bold", f => f.IsBold = true);
            if (HasMark(marks, "rowUnder", row, column, iteration, out mark))
                cell.CellStyle = DerivedStyle(cell.CellStyle, "under", f => f.Underline = FontUnderlineType.Single);
            // The mark's value is the number format, e.g. "0.000". One style is cached per base
            // style and format.
            if (HasMark(marks, "rowNumFormat", row, column, iteration, out mark) && mark != null)
            {
                string format = mark.ToString();
                ICellStyle baseStyle = cell.CellStyle;
                string key = "fmt:" + baseStyle.Index + ":" + format;
                ICellStyle style;
                if (!_styleCache.TryGetValue(key, out style))
                {
                    style = _wb.CreateCellStyle();
                    style.CloneStyleFrom(baseStyle);
                    style.DataFormat = _wb.CreateDataFormat().GetFormat(format);
                    _styleCache[key] = style;
                }
                cell.CellStyle = style;
            }
            if (HasMark(marks, "rowCountCaption", row, column, iteration, out mark) && mark != null)
                WriteValue(cell, mark);
            return excluded;
        }

        private static bool HasMark(Dictionary<string, object> marks, string prefix, int row, string column, int iteration, out object mark)
        {
            // The copy-specific key, e.g. "rowBold3col21_?2", is checked before the plain
            // "rowBold3col21".
            string key = prefix + row + column;
            if (marks.TryGetValue(key + Suffix(iteration), out mark))
                return true;
            return marks.TryGetValue(key, out mark);
        }

        /// <summary>
        /// The base font's attributes are copied into a new font, the requested change is applied,
        /// and the result is cached under kind plus base style index.
        /// </summary>
        private ICellStyle DerivedStyle(ICellStyle baseStyle, string kind, Action<IFont> change)
        {
            string key = kind + ":" + baseStyle.Index;
            ICellStyle style;
            if (_styleCache.TryGetValue(key, out style))
                return style;
            IFont baseFont = baseStyle.GetFont(_wb);
            IFont font = _wb.CreateFont();
            font.FontName = baseFont.FontName;
            font.FontHeightInPoints = baseFont.FontHeightInPoints;
            font.IsBold = baseFont.IsBold;
            font.IsItalic = baseFont.IsItalic;
            font.Underline = baseFont.Underline;
            font.Color = baseFont.Color;
            font.Charset = baseFont.Charset;
            change(font);
            style = _wb.CreateCellStyle();
            style.CloneStyleFrom(baseStyle);
            style.SetFont(font);
            _styleCache[key] = style;
            return style;
        }

        private void SetWrap(ICell cell)
        {
            // A style that already wraps is left alone.
            if (cell.CellStyle.WrapText)
                return;
            string key = "wrap:" + cell.CellStyle.Index;
            ICellStyle style;
            if (!_styleCache.TryGetValue(key, out style))
            {
                style = _wb.CreateCellStyle();
                style.CloneStyleFrom(cell.CellStyle);
                style.WrapText = true;
                _styleCache[key] = style;
            }
            cell.CellStyle = style;
        }

        private string DynamicCaption(string column, DataTable dt)
        {
            double p;
            if (column.StartsWith("empty??", StringComparison.Ordinal))
                return string.Empty;
            if (TryPressure(column, out p))
                return Num(p);
            switch (column)
            {
                case "tgPhij":
                    return "tg φ";
                case "paramCj":
                    return "c, МПа";
            }
            // A column's caption is used only when it differs from the column name. Otherwise the
            // name itself is shown.
            if (dt != null && dt.Columns.Contains(column))
            {
                DataColumn c = dt.Columns[column];
                if (!string.IsNullOrEmpty(c.Caption) && c.Caption != c.ColumnName)
                    return c.Caption;
            }
            return column;
        }

        /// <summary>
        /// Давление из имени столбца "coefNNN": после первой цифры ставится точка
        /// (coef025 → 0.25, coef1 → 1).
        /// </summary>
        private static bool TryPressure(string column, out double pressure)
        {
            pressure = 0;
            // Names with an underscore, such as "coef025_1", or with any non-digit after "coef"
            // are not pressures.
            if (!column.StartsWith("coef", StringComparison.Ordinal) || column.Contains("_"))
                return false;
            string digits = column.Substring(4);
            if (digits.Length == 0 || !digits.All(char.IsDigit))
                return false;
            // A point goes after the first digit: "025" gives 0.25, "15" gives 1.5, and "1" gives
            // "1.", which parses as 1.
            return double.TryParse(digits.Insert(1, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pressure);
        }

        private static string Num(double d)
        {
            // Up to eight decimals are kept, with no trailing zeros and a dot separator: 0.25
            // gives "0.25" and 1.0 gives "1".
            return d.ToString("0.########", CultureInfo.InvariantCulture);
        }

        private static bool IsPlaceholderText(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;
            s = s.Trim();
            // A placeholder is 1–64 ASCII characters. It starts with a letter or '_' and otherwise
            // holds only letters, digits, '_' or '?'. "col21" qualifies; "Итого", "2nd" and "a b"
            // do not.
            if (s.Length == 0 || s.Length > 64 || !(char.IsLetter(s[0]) || s[0] == '_'))
                return false;
            foreach (char ch in s)
                if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == '?'))
                    return false;
            // Заполнитель — имя столбца латиницей (col21, SS_DEEP, bh_num_field ...).
            return s.All(ch => ch < 128);
        }

        private static bool IsNumber(object value)
        {
            // Only fractional types count as numbers here, so integer values are never rounded.
            return value is double || value is float || value is decimal;
        }

        private static bool IsMergedCellTail(ISheet sheet, ICell cell)
        {
            foreach (CellRangeAddress m in sheet.MergedRegions)
                if (m.IsInRange(cell.RowIndex, cell.ColumnIndex) && (m.FirstRow != cell.RowIndex || m.FirstColumn != cell.ColumnIndex))
                    return true;
            return false;
        }

        private static bool IsInMergedRegion(ISheet sheet, int row, int col)
        {
            foreach (CellRangeAddress m in sheet.MergedRegions)
                if (m.IsInRange(row, col))
                    return true;
            return false;
        }

        private void CopyMerges(ISheet src, NameRef area, ISheet dst, int rowDelta, int colDelta, bool wholeRows)
        {
            // A snapshot of the source merges is iterated, so regions added to dst, which can be
            // the same sheet, are not revisited.
            foreach (CellRangeAddress m in src.MergedRegions.ToList())
            {
                bool inside = m.FirstRow >= area.R1 && m.LastRow <= area.R2 &&
                              (wholeRows || (m.FirstColumn >= area.C1 && m.LastColumn <= area.C2));
                if (!inside)
                    continue;
                var copy = new CellRangeAddress(m.FirstRow + rowDelta, m.LastRow + rowDelta, m.FirstColumn + colDelta, m.LastColumn + colDelta);
                // A copy that would intersect an existing merge is skipped, so the sheet never
                // holds two overlapping merges.
                bool overlaps = dst.MergedRegions.Any(x => x.Intersects(copy));
                if (!overlaps)
                    dst.AddMergedRegion(copy);
            }
        }

        private static IRow GetRow(ISheet sheet, int row)
        {
            // Rows and cells are created on demand, so writes never fail on an unused part of the
            // sheet.
            return sheet.GetRow(row) ?? sheet.CreateRow(row);
        }

        private ICell GetCell(int sheetIndex, int row, int col)
        {
            IRow r = GetRow(_wb.GetSheetAt(sheetIndex), row);
            return r.GetCell(col) ?? r.CreateCell(col);
        }

        private static string CellText(ICell cell)
        {
            switch (cell.CellType)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    return cell.NumericCellValue.ToString(CultureInfo.InvariantCulture);
                case CellType.Boolean:
                    // The text is used only for asterisk marking, so booleans appear in the local
                    // words for yes and no.
                    return cell.BooleanCellValue ? "да" : "нет";
                default:
                    return string.Empty;
            }
        }

        private static void CopyValue(ICell from, ICell to)
        {
            switch (from.CellType)
            {
                case CellType.String:
                    to.SetCellValue(from.StringCellValue);
                    break;
                case CellType.Numeric:
                    to.SetCellValue(from.NumericCellValue);
                    break;
                case CellType.Boolean:
                    to.SetCellValue(from.BooleanCellValue);
                    break;
                case CellType.Formula:
                    to.SetCellFormula(from.CellFormula);
                    break;
                // Blank, error and other cell types are copied as blank.
                default:
                    to.SetCellType(CellType.Blank);
                    break;
            }
        }

        private void WriteValue(ICell cell, object value)
        {
            // Null, DBNull and an empty string all leave the cell blank.
            if (value == null || value == DBNull.Value)
            {
                cell.SetCellType(CellType.Blank);
                return;
            }
            if (value is string)
            {
                var s = (string)value;
                if (s.Length == 0)
                    cell.SetCellType(CellType.Blank);
                else
                {
                    cell.SetCellValue(s);
                    // Text with a line break gets a wrapping style so that every line shows.
                    if (s.Contains("\n"))
                        SetWrap(cell);
                }
                return;
            }
            if (value is bool)
            {
                cell.SetCellValue((bool)value);
                return;
            }
            if (value is DateTime)
            {
                // Dates are written as day.month.year text, not as Excel date numbers.
                cell.SetCellValue(((DateTime)value).ToString("dd.MM.yyyy"));
                return;
            }
            if (value is double || value is float || value is decimal || value is int || value is long ||
                value is short || value is byte || value is uint || value is ushort || value is ulong || value is sbyte)
            {
                // Every numeric type becomes a double, so very large long, ulong or decimal values
                // lose precision. NaN and infinity are written blank.
                double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (double.IsNaN(d) || double.IsInfinity(d))
                    cell.SetCellType(CellType.Blank);
                else
                    cell.SetCellValue(d);
                return;
            }
            // Any other type is written as its ToString text.
            cell.SetCellValue(value.ToString());
        }

        #endregion
    }
}
