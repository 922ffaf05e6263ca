using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;

namespace GarveVel.Tests
{
    public class CalcColumnTests
    {
        [Fact]
        public void Explore()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("РАСЧ");
                int bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 4);
                BorehollProps props = TB.Open(card, bh);
                ucLabData lab = TB.Labs(props);
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 2.0, "col21", 0.21, "col22", 0.28, "col23", 0.17, "col24", 1.98, "col26", 2.70,
                    "col105", 10.0, "col106", 20.0, "col107", 30.0, "col108", 35.0));
                var v = TB.F<GridView>(lab, "viewPhysical");
                Console.WriteLine("VIEW " + v.Name);
                foreach (GridColumn c in v.Columns.Cast<GridColumn>().Where(c => c.FieldName.StartsWith("col")))
                    Console.WriteLine("COL " + c.Name + " | " + c.FieldName + " | " + c.Visible + " " + c.VisibleIndex + " = " + v.GetRowCellValue(0, c.FieldName));
                var a = TB.F<GridView>(lab, "viewPhysicalAnalytic");
                for (int i = 0; i < a.RowCount; i++)
                    Console.WriteLine("STAT " + a.GetRowCellValue(i, "Par_Type") + " e=" + a.GetRowCellValue(i, "col170_") + " IL=" + a.GetRowCellValue(i, "col171_") + " Ip=" + a.GetRowCellValue(i, "col172_") + " S=" + a.GetRowCellValue(i, "col50_"));
                foreach (var n in new[] { "txtPhysSD_TEXTCalc", "txtPhysSD_TEXTClassif", "txtSampleSDText" })
                    try { Console.WriteLine("TXT " + n + ": " + TB.F<Control>(lab, n).Text); } catch (Exception ex) { Console.WriteLine(ex.Message); }
                TB.Click(lab, "btnSumCorrect");
                Console.WriteLine("AFTER " + string.Join(" ", new[] { "col105", "col106", "col107", "col108", "col50", "col50_" }.Select(c => c + "=" + v.GetRowCellValue(0, c))));
                TB.Click(props, "btnOK");
                foreach (DataRow r in TB.Sql(@"select v.FT_ID, v.FV_VALUE from Main.SOIL_SAMPLE s join Main.SOIL_FACTOR_PHYSICAL p on p.SS_ID = s.SS_ID join Main.SOIL_FACTOR_VALUE v on v.FP_ID = p.FP_ID where s.BH_ID = @p0 order by v.FT_ID", bh).Rows)
                    Console.WriteLine("DB " + r[0] + "=" + r[1]);
                lab = TB.Labs(TB.Open(card, bh));
                a = TB.F<GridView>(lab, "viewPhysicalAnalytic");
                for (int i = 0; i < a.RowCount; i++)
                    Console.WriteLine("STAT2 " + a.GetRowCellValue(i, "Par_Type") + " e=" + a.GetRowCellValue(i, "col170_") + " IL=" + a.GetRowCellValue(i, "col171_") + " Ip=" + a.GetRowCellValue(i, "col172_") + " S=" + a.GetRowCellValue(i, "col50_") + " Sr=" + a.GetRowCellValue(i, "col173_"));
                foreach (var n in new[] { "txtPhysSD_TEXTCalc", "txtPhysSD_TEXTClassif", "txtSampleSDText" })
                    Console.WriteLine("TXT2 " + n + ": " + TB.F<Control>(lab, n).Text);
            });
        }
    }
}
