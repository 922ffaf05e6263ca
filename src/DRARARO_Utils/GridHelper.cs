/*
 * Contains grid utilities: the focused row's integer key, alternating row colours with grey
 * history rows, and saving and restoring column layouts. A layout is saved as text in the per-user
 * value store reached through CommonUtils and is read back from the same key. Restoring falls back
 * to a default file beside the program when the user has no saved layout. The same store holds
 * pre-filter strings under a separate key prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARARO_Utils
{
    /// <summary>Вспомогательные функции таблиц.</summary>
    public static class GridHelper
    {
        /// <summary>
        /// This colour is applied to odd row handles, so with handles starting at 0 it paints the
        /// second, fourth and later rows.
        /// </summary>
        private static readonly Color EvenRowColor = Color.FromArgb(242, 246, 252);
        private static readonly Color HistoryForeColor = Color.Gray;

        /// <summary>Значение поля fieldName фокусной строки в id (0, если строки нет или значение пусто).</summary>
        public static void GetFocusedRowPK_ID(GridView view, string fieldName, ref int id)
        {
            // The reset comes first, so every early return below leaves 0.
            id = 0;
            if (view == null || view.FocusedRowHandle < 0) return;
            object value = view.GetFocusedRowCellValue(fieldName);
            if (value == null || value == DBNull.Value) return;
            int parsed;
            // The value goes through invariant text before parsing, so an int, a long or a numeric
            // string like "42" all give 42. A value whose text has a fraction part, such as 12.5,
            // fails the parse and leaves 0.
            if (int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out parsed)) id = parsed;
        }

        /// <summary>Чередование цвета строк и выделение строк со статусом "исторический" (STATUS = 'H').</summary>
        public static void SetRowColors(GridControl grid)
        {
            SetRowColors(grid, true);
        }

        /// <summary>Чередование цвета строк; colorByStatus - строки со статусом 'H' выводятся серым.</summary>
        public static void SetRowColors(GridControl grid, bool colorByStatus)
        {
            if (grid == null) return;
            var view = grid.MainView as GridView;
            if (view == null) return;
            // Each call attaches another handler to the view. The handler captures the view and
            // the colorByStatus flag.
            view.RowStyle += (sender, e) =>
            {
                // Negative handles are the grid's rows that are not data rows, such as group rows,
                // so they get no colouring.
                if (e.RowHandle < 0) return;
                if (e.RowHandle % 2 == 1) e.Appearance.BackColor = EvenRowColor;
                if (!colorByStatus) return;
                // A null row or a table without a STATUS column keeps the default fore colour.
                // Only a STATUS value equal to the history status turns grey.
                DataRow row = view.GetDataRow(e.RowHandle);
                if (row != null && row.Table.Columns.Contains("STATUS")
                    && Convert.ToString(row["STATUS"]) == Consts.GetProcessingStatus(Consts.ProcessingStatus.HISTORY))
                    e.Appearance.ForeColor = HistoryForeColor;
            };
        }

        /// <summary>
        /// Сохраняет раскладку колонок (видимость, порядок, ширина, сортировка; имя, тип и выражение
        /// расчетной колонки) в настройках пользователя.
        /// </summary>
        public static void SaveGridLayout(GridView view, string name)
        {
            if (view == null || string.IsNullOrEmpty(name)) return;
            // Each column is written as nine '|'-separated fields followed by ';': field, visible
            // flag, visible index, width, sort order as an int, sort index, name, unbound type and
            // expression. An example is "NAME|1|0|120|1|0|colNAME|Bound|;".
            var sb = new StringBuilder();
            foreach (GridColumn col in view.Columns)
            {
                // Columns with no field name are not written, so they keep their designer settings
                // on restore.
                if (string.IsNullOrEmpty(col.FieldName)) continue;
                sb.Append(string.Join("|", new[]
                {
                    col.FieldName, col.Visible ? "1" : "0", col.VisibleIndex.ToString(CultureInfo.InvariantCulture),
                    col.Width.ToString(CultureInfo.InvariantCulture), ((int)col.SortOrder).ToString(CultureInfo.InvariantCulture),
                    col.SortIndex.ToString(CultureInfo.InvariantCulture),
                    col.Name, col.UnboundType.ToString(), col.UnboundExpression
                })).Append(';');
            }
            CommonUtils.setUserAppDataRegistryValue("GridLayout_" + name, sb.ToString());
        }

        /// <summary>
        /// Восстанавливает раскладку колонок, сохраненную SaveGridLayout; если у пользователя ее нет -
        /// раскладку по умолчанию из Resources\Layout\Grids\Default\&lt;name&gt;.txt рядом с программой.
        /// Колонка с именем ищется по имени (Name) и получает поле, тип и выражение из раскладки: так
        /// колонка показателя colNNN становится расчетной colNNN_.
        /// </summary>
        public static void RestoreGridLayout(GridView view, string name)
        {
            if (view == null || string.IsNullOrEmpty(name)) return;
            // The user's saved value takes priority. The default file is read only when that value
            // is absent or empty.
            var layout = CommonUtils.getUserAppDataRegistryValue("GridLayout_" + name) as string;
            if (string.IsNullOrEmpty(layout))
            {
                string file = Path.Combine(Application.StartupPath, "Resources", "Layout", "Grids", "Default", name + ".txt");
                if (File.Exists(file)) layout = File.ReadAllText(file);
            }
            if (string.IsNullOrEmpty(layout)) return;
            var items = new List<string[]>();
            // RemoveEmptyEntries drops the empty piece after the trailing ';'.
            foreach (string part in layout.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = part.Trim().Split('|');
                // Entries with fewer than six fields are ignored. Entries with six to eight fields
                // are matched by field name and only their visibility, position and width are
                // restored.
                if (f.Length >= 6) items.Add(f);
            }
            // A full nine-field entry with a non-empty name is matched by the column's Name, which
            // lets the saved field name replace the column's current one. Every other entry is
            // matched by FieldName.
            Func<string[], GridColumn> find = f => f.Length >= 9 && f[6].Length > 0
                ? view.Columns.FirstOrDefault(c => c.Name == f[6])
                : view.Columns.FirstOrDefault(c => c.FieldName == f[0]);
            view.BeginUpdate();
            try
            {
                // Entries are applied in ascending saved visible index so that each VisibleIndex
                // assignment lands in saved order. Hidden columns, saved with -1, come first.
                // Malformed numbers throw, which is handled in the catch below.
                foreach (string[] f in items.OrderBy(f => int.Parse(f[2], CultureInfo.InvariantCulture)))
                {
                    GridColumn col = find(f);
                    if (col == null) continue;
                    if (f.Length >= 9)
                    {
                        col.FieldName = f[0];
                        // Enum.Parse throws on a type name that UnboundColumnType does not have,
                        // which stops the restore at that column.
                        col.UnboundType = (UnboundColumnType)Enum.Parse(typeof(UnboundColumnType), f[7]);
                        col.UnboundExpression = f[8];
                    }
                    col.Visible = f[1] == "1";
                    if (col.Visible) col.VisibleIndex = int.Parse(f[2], CultureInfo.InvariantCulture);
                    col.Width = int.Parse(f[3], CultureInfo.InvariantCulture);
                }
                // Sorting is restored in a second pass, only for columns saved with a non-zero
                // sort order, taken in ascending saved sort index.
                foreach (string[] f in items.Where(f => f[4] != "0").OrderBy(f => int.Parse(f[5], CultureInfo.InvariantCulture)))
                {
                    GridColumn col = find(f);
                    if (col != null) col.SortOrder = (ColumnSortOrder)int.Parse(f[4], CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the columns handled before it changed and the rest untouched.
                // The error is logged, not rethrown.
                new ErrorLog().LogError(ex);
            }
            finally
            {
                // EndUpdate runs in finally, so the view is never left locked after an exception.
                view.EndUpdate();
            }
        }
    }

    /// <summary>Расширения для элементов управления с таблицами.</summary>
    public static class GridExtensions
    {
        /// <summary>Делает представление таблицы только для чтения.</summary>
        public static void SetGridViewReadonly(this System.Windows.Forms.Control owner, GridView view)
        {
            // A null view is ignored. Only the view's behaviour option changes.
            if (view != null) view.OptionsBehavior.ReadOnly = true;
        }
    }

    /// <summary>Сохранение предварительных фильтров форм в настройках пользователя.</summary>
    public static class LayoutHelper
    {
        /// <summary>Сохраненная строка фильтра или "" если ее нет.</summary>
        public static string GetPreFilterLayout(string name)
        {
            // The "PreFilter_" prefix keeps filters apart from layouts stored under "GridLayout_".
            // A missing or non-string value yields "".
            return CommonUtils.getUserAppDataRegistryValue("PreFilter_" + name) as string ?? string.Empty;
        }

        /// <summary>Сохраняет строку фильтра.</summary>
        public static void SavePreFilterLayout(string name, string filterString)
        {
            // Null is stored as "", so GetPreFilterLayout returns "" in both cases.
            CommonUtils.setUserAppDataRegistryValue("PreFilter_" + name, filterString ?? string.Empty);
        }
    }
}
