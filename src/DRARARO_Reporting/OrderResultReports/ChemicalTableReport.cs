/*
 * Builds the chemical water-analysis report. BindData resets the header through Begin, then passes
 * the received DataSet to ReportSections.AddAll, whose callback turns each table into a
 * portrait-page section through AddSection, keeping only the IsValueColumn columns.
 */
using System.Collections.Generic;
using System.Data;

namespace DRARARO_Reporting.OrderResultReports
{
    /// <summary>
    /// Результаты химического анализа проб воды по результатам заказа: раздел на каждую таблицу полученных данных.
    /// </summary>
    public class ChemicalTableReport : ReportBase
    {
        private static readonly Dictionary<string, string> TableCaptions = new Dictionary<string, string>
        {
            { "Chemical", "Химический анализ" }
        };

        /// <summary>
        /// This dictionary is empty, so no column is forced in by name and none is renamed. Columns
        /// get in only through IsValueColumn and keep their own Caption or name.
        /// </summary>
        private static readonly Dictionary<string, string> ColumnCaptions = new Dictionary<string, string>
        {

        };

        public ChemicalTableReport()
            : base("Результаты химического анализа проб воды", false)
        {
        }

        public void BindData(DataSet dataSet, string orderPerNum, string orgName)
        {
            Begin(orderPerNum, orgName);
            ReportSections.AddAll(dataSet, TableCaptions, ColumnCaptions,
                (caption, table, captions) => AddSection(caption, table, IsValueColumn, captions));
        }
    }
}
