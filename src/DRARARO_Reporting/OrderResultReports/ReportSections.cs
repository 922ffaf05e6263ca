/*
 * Gives order-result reports one shared column-caption map (Common) and a helper, AddAll, that
 * turns each table of a DataSet into a report section. AddAll names each section and builds a
 * caption map per table, then passes both to the caller's add callback.
 */
using System.Collections.Generic;
using System.Data;

namespace DRARARO_Reporting.OrderResultReports
{
    /// <summary>
    /// Подписи столбцов и разделов, общие для отчетов по результатам заказа.
    /// </summary>
    internal static class ReportSections
    {
        /// <summary>
        /// Keys match case-insensitively, so a column named "NUM" or "geonmb" also gets its
        /// caption.
        /// </summary>
        public static readonly Dictionary<string, string> Common = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
        {
            { "BH_NUM_FIELD", "№ выработки" },
            { "SS_DEEP", "Глубина отбора, м" },
            { "GB_N", "ИГЭ" },
            { "GeoNmb", "№ ИГЭ" },
            { "GeoIndexName", "Индекс" },
            { "GeoSoilText", "Описание грунта" },
            { "num", "№ пробы" }
        };

        /// <summary>
        /// Раздел на каждую таблицу набора: подпись по имени таблицы (captions), столбцы —
        /// показатели и общие; caption столбцов — из extra, Common или подписи столбца.
        /// </summary>
        public static void AddAll(DataSet data, IDictionary<string, string> tableCaptions,
                                  IDictionary<string, string> extra, System.Action<string, DataTable, IDictionary<string, string>> add)
        {
            if (data == null)
                return;
            foreach (DataTable t in data.Tables)
            {
                string caption;
                // With no tableCaptions map, or no entry for the table, the section takes the
                // table's own name.
                if (tableCaptions == null || !tableCaptions.TryGetValue(t.TableName, out caption))
                    caption = t.TableName;
                // A fresh map per table keeps captions from leaking between tables; columns found
                // in neither extra nor Common get no entry.
                var captions = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
                foreach (DataColumn c in t.Columns)
                {
                    string s;
                    // extra is checked before Common, so an extra "SS_DEEP" caption overrides
                    // "Глубина отбора, м".
                    if (extra != null && extra.TryGetValue(c.ColumnName, out s))
                        captions[c.ColumnName] = s;
                    else if (Common.TryGetValue(c.ColumnName, out s))
                        captions[c.ColumnName] = s;
                }
                // Runs once per table in DataSet order, including tables with no rows.
                add(caption, t, captions);
            }
        }
    }
}
