/*
 * Drives the physical lab grid of a borehole card through its buttons and grids and checks the
 * calculated columns in two places: in the stored factor values and in an exported norms sheet.
 * Each test works on its own card and borehole, enters lab rows and presses buttons. It then reads
 * the values back by FT_ID through the SQL shown. Values are compared as invariant-culture
 * strings, so a stored 0.65 must print as exactly "0.65", not merely come close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;

namespace GarveVel.Tests
{
    /// <summary>
    /// The calculated lab columns (col50_ Σ фракций, col170_ e, col171_ IL, col172_ Ip, col173_ Sr) that
    /// the default layouts of the physical lab grids add: J27 and J65.
    /// </summary>
    public class CalcColumnTests
    {
        [Fact]
        public void J27_SumCorrectionBringsTheFractionsOfASampleTo100AndSavesThem()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("СУММА");
                int bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 4);
                BorehollProps props = TB.Open(card, bh);
                ucLabData lab = TB.Labs(props);
                // With W 0.21, WL 0.28, Wp 0.17, ρ 1.98 and ρs 2.70 the expected derived values
                // trace as e = 2.70·1.21/1.98 − 1 = 0.65, Ip = 0.28 − 0.17 = 0.11, IL = 0.04/0.11
                // ≈ 0.36 and Sr = 0.21·2.70/0.65 ≈ 0.87. The 2.0 before the pairs is the sample
                // depth.
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 2.0, "col21", 0.21, "col22", 0.28, "col23", 0.17, "col24", 1.98, "col26", 2.70,
                    "col105", 10.0, "col106", 20.0, "col107", 30.0, "col108", 35.0));

                // The correction runs before OK, so the saved fractions are the scaled ones: each
                // is multiplied by 100/95, e.g. 10 → 10.526 → 10.53 and 35 → 36.84, and FT_ID 50
                // stores the new sum 100.
                TB.Click(lab, "btnSumCorrect");
                TB.Click(props, "btnOK");

                // Ordering by FT_ID fixes the order the expected array relies on; the list holds
                // the sum, the four fractions and the four derived values.
                DataTable saved = TC.Sql(@"select v.FT_ID, v.FV_VALUE from Main.SOIL_SAMPLE s
  join Main.SOIL_FACTOR_PHYSICAL p on p.SS_ID = s.SS_ID join Main.SOIL_FACTOR_VALUE v on v.FP_ID = p.FP_ID
 where s.BH_ID = @p0 and v.FT_ID in (50, 105, 106, 107, 108, 170, 171, 172, 173) order by v.FT_ID", bh);
                // 10, 20, 30, 35 (Σ 95) scaled to 100; e = ρs(1 + W)/ρ − 1, IL = (W − Wp)/Ip, Ip = WL − Wp, Sr = W·ρs/e
                Assert.Equal(new[] { "50:100", "105:10.53", "106:21.05", "107:31.58", "108:36.84", "170:0.65", "171:0.36", "172:0.11", "173:0.87" },
                    saved.Rows.Cast<DataRow>().Select(r => r["FT_ID"] + ":" + Convert.ToDouble(r["FV_VALUE"]).ToString(CultureInfo.InvariantCulture)));
            });
        }

        [Fact]
        public void J27_SavingWithTheGridFilteredKeepsTheCalculatedValuesOfHiddenSamples()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ФИЛЬТР");
                int bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 4);
                BorehollProps props = TB.Open(card, bh);
                ucLabData lab = TB.Labs(props);
                foreach (double depth in new[] { 1.0, 3.0 })
                    Assert.True(TB.AddLabRow(lab, "gridPhysical", depth, "col21", 0.21, "col22", 0.28, "col23", 0.17, "col24", 1.98, "col26", 2.70));
                TB.Click(props, "btnOK");

                // the physical grid filtered to the 1 m sample by its auto-filter row, then saved: e (170) of the 3 m sample stays
                props = TB.Open(card, bh);
                lab = TB.Labs(props);
                var view = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(lab, "viewPhysical");
                TB.Tab(TC.Field<DevExpress.XtraGrid.GridControl>(lab, "gridPhysical"));
                Ui.Pump();
                // The filter editor is reached through the view's private presenter and its
                // per-column editor map, keyed by the SS_DEEP column; the value "1" is applied
                // with Enter as a user would, leaving one visible row.
                var filter = TC.Field<Dictionary<DevExpress.XtraGrid.Columns.GridColumn, TextEdit>>(TC.Field<object>(view, "presenter"), "filterEditors")[view.Columns.ColumnByFieldName("SS_DEEP")];
                filter.EditValue = "1";
                TC.Call(filter, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(1, view.RowCount);
                TB.Click(props, "btnOK");
                // Both samples, the hidden one too, must still hold a non-null e (FT_ID 170) after
                // the save.
                Assert.Equal(2, Convert.ToInt32(TC.Scalar(@"select count(*) from Main.SOIL_SAMPLE s join Main.SOIL_FACTOR_PHYSICAL p on p.SS_ID = s.SS_ID
  join Main.SOIL_FACTOR_VALUE v on v.FP_ID = p.FP_ID where s.BH_ID = @p0 and v.FT_ID = 170 and v.FV_VALUE is not null", bh)));
            });
        }

        [Fact]
        public void J65_NormativeTableGivesTheCalculatedIpEAndILAndTheNormsTakenByThem()
        {
            Ui.Run(() =>
            {
                int orId = TcData.ImportOr(App.Unique("НОРМ"));
                OrderResultCard card = App.Main.OpenCard(orId);
                string path = Path.Combine(TC.Folder("calc"), "норм.xls");
                TC.AnswerFile(path);
                TC.AnswerMessage("открыть", DialogResult.No);
                var tabs = TC.Field<DevExpress.XtraTab.XtraTabControl>(card, "tabs");
                // The reports page is found as the parent of the Reports control and must be
                // selected before its button is pressed.
                tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)card.Reports.Parent;
                Ui.Pump();
                TC.Field<SimpleButton>(card.Reports, "btnNormSoils").PerformClick();

                // ИГЭ 2, the sample at 3 m: W 0.21, WL 0.28, Wp 0.17, ρ 1.98, ρs 2.7 (ρd 1.64 stored by the import)
                List<string> cells = TC.Cells(path);
                int i = cells.IndexOf("Песок темно-серый.");
                Assert.True(i >= 0);
                // The five cells after the layer description are Ip, W, ρ, e and IL. Here e is
                // 0.646 because it follows the stored ρd: 2.7/1.64 − 1 = 0.646, not the 0.65 that
                // ρ and W give.
                Assert.Equal(new[] { "0.11", "0.21", "1.98", "0.646", "0.36" }, cells.Skip(i + 1).Take(5));
                double norm;
                // φ, c, E of the soil norms for this e and IL
                Assert.All(cells.Skip(i + 6).Take(3), c => Assert.True(double.TryParse(c, NumberStyles.Float, CultureInfo.InvariantCulture, out norm), c));
            });
        }
    }
}
