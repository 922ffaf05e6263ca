/*
 * Builds the inventory report, a register of a report's borehole workings, as an Excel file from a
 * template. CreateInventoryReport groups the six tables of workings by kind and saves a copy of
 * the template. FillInventoryReport then writes into that copy in a fixed order: the header, one
 * block per non-empty kind, and a final total and signature block. The block counter links the
 * per-kind SetData and FillTable calls to the final total.
 */
using System;
using System.Data;
using DRARARO_Domain.BusinessEntities;
using DRARARO_Utils;
using ExcelExporter;

namespace DRARARO_Drawer_Proxy.GraphicalFormBuilders
{
    /// <summary>
    /// Акты по результатам заказа (документы Excel по шаблонам ExcelReports).
    /// </summary>
    public static class ActsCreator
    {
        private const string InventoryTemplate = "Реестр выработок.xls";

        /// <summary>
        /// Акт инвентаризации — реестр выработок отчета: шапка из inv и по разделу на каждый вид
        /// выработок, в котором они есть (строки GetInventoryBorehollList).
        /// </summary>
        public static void CreateInventoryReport(InventoryInfo inv, DataTable wells, DataTable staticProbes, DataTable dynamicProbes,
                                                 DataTable stampTests, DataTable hydroTests, DataTable pressiometerTests)
        {
            // The array order fixes the order of the sections in the register. Each table may be
            // null or empty; such sections are skipped when the file is filled.
            var sections = new[]
            {
                new Tuple<string, DataTable>("Скважины", wells),
                new Tuple<string, DataTable>("Точки статического зондирования", staticProbes),
                new Tuple<string, DataTable>("Точки динамического зондирования", dynamicProbes),
                new Tuple<string, DataTable>("Штамповые испытания", stampTests),
                new Tuple<string, DataTable>("Гидрогеологические испытания", hydroTests),
                new Tuple<string, DataTable>("Прессиометрические испытания", pressiometerTests)
            };

            // The saved file name ends with the permission number, so a null OrderPermNum just
            // leaves the "Реестр выработок_" prefix.
            string path = ExcelDocument.SaveTemplateCopy(InventoryTemplate, "Реестр выработок_" + inv.OrderPermNum, "Сохранить реестр выработок");
            // A null path stops the method before anything is filled or offered for opening.
            if (path == null)
                return;
            FillInventoryReport(path, inv, sections);
            ExcelDocument.OfferToOpen(path);
        }

        /// <summary>
        /// Заполняет копию шаблона реестра: шапка, по блоку на непустой раздел, итог и подпись.
        /// </summary>
        private static void FillInventoryReport(string path, InventoryInfo inv, Tuple<string, DataTable>[] sections)
        {
            using (TemplateWrapper template = TemplateWrapper.Open(path))
            {
                // Block 0 receives the header. A missing OrderDate becomes an empty string rather
                // than a formatted date.
                template.SetData(new
                {
                    inv.OrderPermNum,
                    inv.OrderInvNum,
                    OrderDate = inv.OrderDate.HasValue ? inv.OrderDate.Value.ToString("dd.MM.yyyy") : string.Empty,
                    inv.OrderExecutorName,
                    inv.Address
                }, 0);

                // block counts the sections written so far and is used as their block index; total
                // adds up the rows of all written sections.
                int block = 0;
                int total = 0;
                foreach (Tuple<string, DataTable> section in sections)
                {
                    if (section.Item2 == null || section.Item2.Rows.Count == 0)
                        continue;
                    // ShiftRanges is called only before the second and later sections, with the
                    // index of the block about to be filled.
                    if (block > 0)
                        template.ShiftRanges("end_loop", 3, block);
                    // The rows are numbered on a copy, so the "n" column, set first and running
                    // 1..N within each section, is never added to the caller's table.
                    DataTable rows = section.Item2.Copy();
                    rows.Columns.Add("n", typeof(int)).SetOrdinal(0);
                    for (int i = 0; i < rows.Rows.Count; i++)
                        rows.Rows[i]["n"] = i + 1;
                    template.SetData(new { kind_caption = section.Item1, kind_total = rows.Rows.Count }, block);
                    template.FillTable("rows", rows, null, block);
                    total += rows.Rows.Count;
                    block++;
                }
                // If no kind has rows, block 0 still gets a caption saying there are no workings
                // and an empty table.
                if (block == 0)
                {
                    template.SetData(new { kind_caption = "В отчете нет выработок.", kind_total = 0 }, 0);
                    template.FillTable("rows", new DataTable(), null, 0);
                }

                // Example: 3 wells, no static probes and 2 dynamic probes fill blocks 0 and 1, so
                // total = 5 goes into block 1. With no sections, it goes into block 0.
                template.SetData(new
                {
                    total,
                    user = Convert.ToString(CommonUtils.CurrentUserFIO),
                    act_date = DateTime.Now.ToString("dd.MM.yyyy")
                }, block > 0 ? block - 1 : 0);
                template.Save();
            }
        }
    }
}
