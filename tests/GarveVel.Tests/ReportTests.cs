/*
 * Drives the order result card through its report buttons and checks the spreadsheet files those
 * buttons write. Each test runs inside Ui.Run and usually imports a result with lab data through
 * TcData. It then calls Build, which opens the card, queues answers to the save-file dialog and to
 * the "открыть" question, selects the reports tab and clicks the named button. Build stores the
 * output folder in the static field folder, so RowAt only works after a Build in the same test.
 * Row and RowAt pick cells out of the written files for comparison, while the drawing-model test
 * builds its entities directly from the database helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using Xunit;

namespace GarveVel.Tests
{
    /// <summary>Jobs J60–J67 (the Excel appendices and the legend of the OR card) and J132 (the drawing model).</summary>
    public class ReportTests
    {
        /// <summary>
        /// Opens the card of an order result imported with lab data, clicks the report button on its
        /// "Отчетные формы" tab, saves the report as file and declines to open it; returns the cells
        /// of the file (and of the files written next to it, by suffix).
        /// </summary>
        private static Dictionary<string, List<string>> Build(string button, string file, out int orId, out string perm)
        {
            // The unique field number tells this import apart from earlier runs, and the tests
            // later look for it among the report cells.
            perm = App.Unique("ОТЧ");
            orId = TcData.ImportOr(perm);
            return Build(orId, button, file);
        }

        /// <summary>The folder of the files of the last Build.</summary>
        private static string folder;

        /// <summary>
        /// This overload works on an existing result id, so a test can prepare data first or start
        /// from a result that has no lab data.
        /// </summary>
        private static Dictionary<string, List<string>> Build(int orId, string button, string file)
        {
            OrderResultCard card = App.Main.OpenCard(orId);
            // The assignment to folder is what RowAt reads later, and each Build replaces it.
            string dir = folder = TC.Folder("report");
            string path = Path.Combine(dir, file);
            // The answers are queued before the click because the button raises the save dialog
            // and the open question while PerformClick runs. Answering No means the written file
            // is not opened.
            TC.AnswerFile(path);
            TC.AnswerMessage("открыть", DialogResult.No);
            var tabs = TC.Field<DevExpress.XtraTab.XtraTabControl>(card, "tabs");
            // The reports panel's parent is its tab page. Selecting that page and pumping messages
            // lets it be shown before its button is clicked.
            tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)card.Reports.Parent;
            Ui.Pump();
            TC.Field<SimpleButton>(card.Reports, button).PerformClick();
            // Every file in the folder is read, not just the named one, so companion files with
            // suffixes such as "(выт)" come back too, keyed by bare file name.
            return Directory.GetFiles(dir).ToDictionary(f => Path.GetFileName(f), f => TC.Cells(f));
        }

        /// <summary>The cell with the text and the two after it (numbers cut to 8 decimals).</summary>
        private static string[] Row(List<string> cells, string caption)
        {
            // IndexOf finds the first cell that matches exactly, and the assertion message names
            // the caption that is missing.
            int i = cells.IndexOf(caption);
            Assert.True(i >= 0, caption);
            return cells.Skip(i).Take(3).Select(c =>
            {
                double d;
                // Numbers are parsed invariantly and rounded to 8 decimals. For example, 55 /
                // 48.033 ≈ 1.1450461 becomes "1.14504611", and "55" stays "55". Text passes
                // through unchanged.
                return double.TryParse(c, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)
                    ? Math.Round(d, 8).ToString(System.Globalization.CultureInfo.InvariantCulture) : c;
            }).ToArray();
        }

        /// <summary>The cells of the row of a file of the last Build whose depth (column B) is the given one, by column ("" when empty).</summary>
        private static string[] RowAt(string file, string depth)
        {
            using (var stream = File.OpenRead(Path.Combine(folder, file)))
            {
                // Column B has index 1, and depths are compared as the cell's string. First throws
                // when no row has that depth, which fails the test.
                NPOI.SS.UserModel.IRow row = NPOI.SS.UserModel.WorkbookFactory.Create(stream).GetSheetAt(0).Cast<NPOI.SS.UserModel.IRow>()
                    .First(r => r.GetCell(1) != null && r.GetCell(1).ToString() == depth);
                // LastCellNum is one past the last cell index, so the range covers every column.
                // Missing cells become "", which keeps the indexes aligned with the columns.
                return Enumerable.Range(0, row.LastCellNum).Select(i => row.GetCell(i) == null ? "" : row.GetCell(i).ToString().Trim()).ToArray();
            }
        }

        [Fact]
        public void J60_Appendix3ListsThePhysicalPropertiesAndTheGrainSizes()
        {
            Ui.Run(() =>
            {
                int orId; string perm;
                var files = Build("btnGranuloOfSoils", "прил3.xls", out orId, out perm);

                // The "открыть" question is the only message allowed, so any warning or error
                // fails the test.
                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть")));
                List<string> cells = files["прил3.xls"];
                Assert.Contains(perm, string.Join(" ", cells));
                Assert.Contains("0.21", cells);
            });
        }

        [Fact]
        public void J61_Appendix4ListsTheWaterSamplesAndTheWaterExtractsInTwoFiles()
        {
            Ui.Run(() =>
            {
                int orId; string perm;
                var files = Build("btnChemStat", "прил4.xls", out orId, out perm);

                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть")));
                // The water extracts are written to a second file, named with the "(выт)" suffix
                // next to the requested one.
                Assert.Equal(new[] { "прил4(выт).xls", "прил4.xls" }, files.Keys.OrderBy(k => k));
                // a row's caption, mg and mg-eq (SO4: 48.033, Cl: 35.46 mg per mg-eq)
                Assert.Equal(new[] { "Сульфаты SO₄²⁻", "55", "1.14504611" }, Row(files["прил4.xls"], "Сульфаты SO₄²⁻"));
                // 30 / 35.46 ≈ 0.8460237.
                Assert.Equal(new[] { "Хлориды Cl⁻", "30", "0.84602369" }, Row(files["прил4.xls"], "Хлориды Cl⁻"));
                // Ca 40 + Mg 12 + the calculated Na+K 33.7 (none measured)
                Assert.Equal(new[] { "Сумма катионов", "85.7", "4.45" }, Row(files["прил4.xls"], "Сумма катионов"));
                // The extract file uses the same divisor: 120 / 48.033 ≈ 2.4982824.
                Assert.Equal(new[] { "Сульфаты SO₄²⁻", "120", "2.49828243" }, Row(files["прил4(выт).xls"], "Сульфаты SO₄²⁻"));
            });
        }

        [Fact]
        public void J62_Appendix5GivesTheCorrosionOfSteelSoilAndWater()
        {
            Ui.Run(() =>
            {
                int orId; string perm;
                var files = Build("btnCorrosive", "прил5.xls", out orId, out perm);

                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть")));
                // The corrosion report writes the summary plus separate water and ground files.
                Assert.Equal(new[] { "прил5(вода).xls", "прил5(грунт).xls", "прил5.xls" }, files.Keys.OrderBy(k => k));
                Assert.Contains("45", files["прил5.xls"]);
            });
        }

        [Fact]
        public void J62_ASampleWithoutAnIonGetsNoClassByItNotThePreviousSamples()
        {
            Ui.Run(() =>
            {
                // Both coordinates fall in 100000..199750 in steps of 250, because Next(0, 400)
                // returns at most 399.
                var fod = TcData.Fod(App.Unique("ОТЧ"), 100000 + new Random().Next(0, 400) * 250, 100000 + new Random().Next(0, 400) * 250);
                // copies of the water sample (at 6 m, without HCO3) and of the water extract (at 5 m, without Cl)
                DataRow water = fod._Him_.Rows.Add(fod._Him_.Rows[0].ItemArray), extract = fod._Him_.Rows.Add(fod._Him_.Rows[1].ItemArray);
                // Setting the depth in both f_GL and DEEP moves each copy below its original, and
                // clearing one ion leaves it with nothing to classify by.
                water["f_GL"] = "6"; water["DEEP"] = 6d; water["HCO3"] = DBNull.Value;
                extract["f_GL"] = "5"; extract["DEEP"] = 5d; extract["Cl"] = DBNull.Value;
                // The import's id goes straight to Build, and the returned cells are not used
                // because RowAt reads the files itself.
                Build(TcData.Import(fod), "btnCorrosive", "прил5.xls");

                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть")));
                // The rows at depths 4 and 3 carry values and a class. The copies at 6 and 5 must
                // show empty cells, which proves no class is carried over from an earlier row.
                string[] water4 = RowAt("прил5(вода).xls", "4"), water6 = RowAt("прил5(вода).xls", "6");
                string[] ground3 = RowAt("прил5(грунт).xls", "3"), ground5 = RowAt("прил5(грунт).xls", "5");
                // water: HCO3 in mg-eq (column D) and the class by it (O); ground: Cl in % eq (H) and the class by it (P)
                Assert.Equal(new[] { "2.46", "низкая", "", "" }, new[] { water4[3], water4[14], water6[3], water6[14] });
                Assert.Equal(new[] { "14.48", "высокая", "", "" }, new[] { ground3[7], ground3[15], ground5[7], ground5[15] });
            });
        }

        [Fact]
        public void J63_Appendix6GivesTheCompressionTestsWithTheChosenParameters()
        {
            Ui.Run(() =>
            {
                // The flag is set only by the handler below, which proves the options dialog was
                // shown.
                bool options = false;
                // The handler is registered before Build. It matches the form by type name and
                // accepts it with OK.
                TC.Answer<Form>(f =>
                {
                    options = true;
                    f.DialogResult = DialogResult.OK;
                }, f => f.GetType().Name == "CompressiveReportOptions");
                // no initial void ratio (load 0) entered: it is taken from the sample's physical data
                int orId; string perm;
                var files = Build("btnCompress_Excel", "прил6к.xls", out orId, out perm);

                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть")));
                Assert.True(options);
                // The caption here is "3", so the row found is the first cell equal to "3" and the
                // two cells after it.
                Assert.Equal(new[] { "3", "0.646", "0.61" }, Row(files["прил6к.xls"], "3"));
                Assert.DoesNotContain("aIV", files["прил6к.xls"]);   // ИГЭ 2 has no index, ИГЭ 1 has
            });
        }

        [Fact]
        public void J64_Appendix6GivesTheShearStrength()
        {
            Ui.Run(() =>
            {
                int orId; string perm;
                var files = Build("btnSoils", "прил6с.xls", out orId, out perm);

                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть")));
                Assert.Contains("0.13", files["прил6с.xls"]);
                Assert.Contains("0.4", files["прил6с.xls"]);
                Assert.DoesNotContain("aIV", files["прил6с.xls"]);   // ИГЭ 2 has no index, ИГЭ 1 has
            });
        }

        [Fact]
        public void J66_FiltrationChartIsWrittenFromItsTemplate()
        {
            Ui.Run(() =>
            {
                // A separate prefix keeps this result's field number distinct from the other
                // tests' imports.
                int orId = TcData.ImportOr(App.Unique("ФИЛЬТР"));
                // Kф 1.5 m/day at 3 m in well 1, entered on the lab tab of its borehole card
                BorehollProps props = TB.Open(App.Main.OpenCard(orId), TcData.Bh(orId, "1"));
                // AddLabRow reports whether the row was added, and a false result fails before any
                // report is built.
                Assert.True(TB.AddLabRow(TB.Labs(props), "gridFiltration", 3.0, "col141", 1.5));
                // The borehole card is confirmed before Build, so the report runs after the
                // entered row has been accepted.
                TB.Click(props, "btnOK");
                var files = Build(orId, "filtrationFactorButton", "фильтр.xlsx");

                // No message is allowed at all here, not even the "открыть" question.
                Assert.Empty(Ui.Messages);
                Assert.Equal(new[] { "Kф, м/сут", "3", "1.5" }, Row(files["фильтр.xlsx"], "Kф, м/сут"));
            });
        }

        [Fact]
        public void J67_LegendIsACopyOfItsTemplate()
        {
            Ui.Run(() =>
            {
                int orId; string perm;
                var files = Build("btnLegend", "легенда.xls", out orId, out perm);

                Assert.Empty(Ui.Messages.Where(m => !m.Contains("открыть")));
                // The whole cell list must equal that of the template in the ExcelReports folder
                // under the startup path.
                Assert.Equal(TC.Cells(Path.Combine(Application.StartupPath, "ExcelReports", "Условные обозначения.xls")), files["легенда.xls"]);
            });
        }

        [Fact]
        public void J132_DrawingModelOfAWellCarriesItsLayersWaterAndOrder()
        {
            Ui.Run(() =>
            {
                string perm = App.Unique("МОДЕЛЬ");
                int orId = TcData.ImportOr(perm);
                OrderResultCard card = App.Main.OpenCard(orId);
                // The borehole numbers "1" and "2" are resolved to ids within this result.
                int well = TcData.Bh(orId, "1"), probe = TcData.Bh(orId, "2");

                DRARARO_Domain.GeoEntities.Boreholl bh = Utils.CreateBoreholl(card.DBHelper, orId, well, null);
                // This entity is built from the fund data through a fresh MainDBHelper, under the
                // number "ФО-7".
                DRARARO_Domain.GeoEntities.Boreholl fund = Utils.CreateBorehollFromFund(new MainDBHelper(new Main()), well, "ФО-7");
                DRARARO_Domain.GeoEntities.Boreholl sounding = Utils.CreateBoreholl(card.DBHelper, orId, probe, null);

                Assert.Equal(perm, bh.OrderFieldNumber);
                Assert.Equal(12.5, bh.CoordZ);
                Assert.Equal(new[] { 1, 2 }, bh.Layers.Select(l => l.Number));
                Assert.Equal(new[] { 2.5, 5.5 }, bh.Layers.Select(l => l.Height));
                // Each mark is CoordZ minus the depth of the layer's bottom: 12.5 − 2.5 = 10 and
                // 12.5 − (2.5 + 5.5) = 4.5. Rounding absorbs floating-point error.
                Assert.Equal(new[] { 10.0, 4.5 }, bh.Layers.Select(l => Math.Round(l.Mark, 2)));
                Assert.StartsWith("Супесь", bh.Layers[0].Description);
                Assert.Equal("aIV", bh.Layers[0].GeoEge.GeoAge);
                Assert.Equal(4, bh.WaterInfos[0].AppearanceDepth);
                // 12.5 − 4 = 8.5, which is the collar height minus the appearance depth.
                Assert.Equal(8.5, bh.WaterInfos[0].AppearanceCoordZ);
                Assert.Equal("ФО-7", fund.OrderFieldNumber);
                Assert.Equal(bh.Layers.Count, fund.Layers.Count);
                Assert.Equal(DRARARO_Utils.Consts.BorehollKind.СтатическоеЗондирование, sounding.BorehollKind);
                Assert.Equal(3, sounding.HeadResistanceProbes.Count);
            });
        }

        /// <summary>
        /// Each case clicks one report button on a result without lab data and expects that
        /// button's own warning text.
        /// </summary>
        [Theory]
        [InlineData("btnGranuloOfSoils", "Пустой список ИГЭ.\n")]
        [InlineData("btnCorrosive", "Пустой список данных.\n")]
        [InlineData("btnCompress_Excel", "Отсутствуют данные для отчета.\n")]
        [InlineData("btnSoils", "Пустой список ИГЭ.\n")]
        [InlineData("btnNormSoils", "Пустой список грунтв.\n")]
        public void J60_J65_AResultWithoutLabDataIsReportedEmpty(string button, string warning)
        {
            Ui.Run(() =>
            {
                // A newly created result has no imported lab data, so every report has nothing to
                // list.
                int orId = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("ПУСТО")).OR_ID;
                Build(orId, button, "пусто.xls");

                // The message must match exactly, trailing newline included.
                Assert.Contains(warning, Ui.Messages);
                Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("ANSWER"));
            });
        }
    }
}
