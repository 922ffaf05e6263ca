/*
 * Builds the landscape report of physical properties and grain-size composition. BindData restarts
 * the report with Begin, and ReportSections.AddAll passes each table to AddSection with the
 * IsValueColumn filter.
 */
using System.Collections.Generic;
using System.Data;

namespace DRARARO_Reporting.OrderResultReports
{
    /// <summary>
    /// Физические свойства и гранулометрический состав грунтов по результатам заказа: раздел на каждую таблицу полученных данных.
    /// </summary>
    public class GranuloTableReport : ReportBase
    {
        private static readonly Dictionary<string, string> TableCaptions = new Dictionary<string, string>
        {
            { "GeoTechs", "ИГЭ" }, { "StatData_1", "Средние значения" }, { "StatData_2", "Коэффициенты вариации" }
        };

        /// <summary>
        /// This dictionary is empty, so sections show only "colN…" columns and columns whose
        /// Caption differs from their name, each headed by that Caption.
        /// </summary>
        private static readonly Dictionary<string, string> ColumnCaptions = new Dictionary<string, string>
        {

        };

        public GranuloTableReport()
            : base("Физические свойства и гранулометрический состав грунтов", true)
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
