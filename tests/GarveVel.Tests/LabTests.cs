using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using Xunit;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel.Tests
{
    /// <summary>
    /// Helpers of the TB tests (lab data, soil description, ИГЭ, groups, chains): fields and handlers
    /// by name, an OR card with boreholes entered through the borehole card, the lab tab of a borehole.
    /// </summary>
    internal static class TB
    {
        /// <summary>
        /// Runs the body on the UI thread; an exception that a window's event handler lets escape
        /// (Mono would end the message loop and close every window) fails the test instead.
        /// </summary>
        public static void Run(Action body)
        {
            Ui.Run(() =>
            {
                Exception escaped = null;
                ThreadExceptionEventHandler h = (s, e) => { if (escaped == null) escaped = e.Exception; };
                Application.ThreadException += h;
                try { body(); }
                finally { Application.ThreadException -= h; }
                if (escaped != null) throw new Exception("in a window: " + escaped.Message, escaped);
            });
        }

        public static T F<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                null, args.Select(a => a == null ? typeof(object) : a.GetType()).ToArray(), null)
                ?? owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return m.Invoke(owner, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Clicks a button as its Click handler "&lt;name&gt;_Click" does (also inside popups that are not shown).</summary>
        public static void Click(object owner, string button)
        {
            Call(owner, button + "_Click", F<object>(owner, button), EventArgs.Empty);
        }

        /// <summary>Clicks a button of a grid's embedded navigator (ButtonClick, then its action).</summary>
        public static void Nav(GridControl grid, NavigatorButtonType type)
        {
            grid.EmbeddedNavigator.Buttons.DoClick(grid.EmbeddedNavigator.Buttons.ButtonByButtonType(type));
        }

        public static DataTable Sql(string sql, params object[] values)
        {
            return DBEngine.GetDataTable(CommandType.Text, sql, values.Select((v, i) => "p" + i).ToArray(), values);
        }

        /// <summary>A new OR (as the FGIS import enters it) opened in its card from the main window.</summary>
        public static OrderResultCard Card(string prefix)
        {
            MainForm main = App.Main;
            Main.ORDER_RESULTRow or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique(prefix));
            OrderResultCard card = main.OpenCard(or.OR_ID);
            Ui.Pump();
            return card;
        }

        /// <summary>
        /// A borehole entered in the OR card as ucBoreholls adds one (BorehollProps in insert mode):
        /// field number, date, coordinates and one layer per bottom depth; returns BH_ID.
        /// </summary>
        public static int Well(OrderResultCard card, string num, BorehollKind kind, params double[] layers)
        {
            var f = new BorehollProps(card.DBHelper, null, FormMode.Create, card.OR_ID.ToString(), kind);
            f.Show(card);
            Ui.Pump();
            F<TextEdit>(f, "BH_NUM_FIELD").Text = num;
            F<DateEdit>(f, "BH_DATE_BORE").EditValue = new DateTime(2020, 5, 1);
            F<SpinEdit>(f, "BH_COORD_X").EditValue = 12000m + card.OR_ID % 1000;
            F<SpinEdit>(f, "BH_COORD_Y").EditValue = 8000m + num.Length;
            F<SpinEdit>(f, "BH_COORD_Z").EditValue = 150m;
            F<SpinEdit>(f, "BH_DEPTH").EditValue = layers.Length == 0 ? 10m : (decimal)layers.Last();
            var grid = F<GridControl>(f, "gridStratum");
            var view = F<GridView>(f, "viewStratum");
            Tab(grid);
            foreach (double depth in layers)
            {
                Nav(grid, NavigatorButtonType.Append);
                // the depth is typed into the cell's spin editor; leaving it works out the mark and thickness
                view.FocusedColumn = view.Columns["BS_DEPTH"];
                Call(f, "repBS_DEPTH_Leave", new SpinEdit { EditValue = (decimal)depth }, EventArgs.Empty);
                Assert.True(view.UpdateCurrentRow());
            }
            Click(f, "btnOK");
            Assert.True(f.IsDisposed || !f.Visible, "the new borehole was not saved");
            return Convert.ToInt32(f.BH_ID);
        }

        /// <summary>The borehole card of a borehole of the OR, shown (not modal) in the given mode.</summary>
        public static BorehollProps Open(OrderResultCard card, int bhId, FormMode mode = FormMode.Edit)
        {
            var f = new BorehollProps(card.DBHelper, card.DBHelper.DS.BOREHOLL.FindByBH_ID(bhId), mode, card.OR_ID.ToString(), false);
            f.Show(card);
            Ui.Pump();
            return f;
        }

        /// <summary>Enters the tab "Лабораторные показатели" of a borehole card and returns its ucLabData.</summary>
        public static ucLabData Labs(BorehollProps f)
        {
            F<XtraTabControl>(f, "tabMainProps").SelectedTabPage = F<XtraTabPage>(f, "pageLabs");
            Ui.Pump();
            return F<ucLabData>(f, "ucLabData1");
        }

        /// <summary>Adds a row to a lab grid as the user does: "+", the depth, the values, leaving the row.</summary>
        public static bool AddLabRow(ucLabData lab, string grid, double depth, params object[] colValues)
        {
            var g = F<GridControl>(lab, grid);
            var v = (GridView)g.MainView;
            Nav(g, NavigatorButtonType.Append);
            v.SetFocusedRowCellValue("SS_DEEP", depth);
            for (int i = 0; i < colValues.Length; i += 2)
                v.SetFocusedRowCellValue((string)colValues[i], colValues[i + 1]);
            return v.UpdateCurrentRow();
        }

        /// <summary>Brings the tab page that holds the control to the front (as the user clicks its tab).</summary>
        public static void Tab(Control c)
        {
            for (Control p = c; p != null; p = p.Parent)
            {
                var page = p as XtraTabPage;
                if (page != null) ((XtraTabControl)page.Parent).SelectedTabPage = page;
            }
            Ui.Pump();
        }

        /// <summary>
        /// Adds an ИГЭ in ucGeotech as the user does: "+", the soil description popup (soil kind by its
        /// name, colour item), "Закрыть", the name, leaving the row; returns GB_ID.
        /// </summary>
        public static int Geotech(ucGeotech geo, string name, string soilKind, int colorItem = 0)
        {
            var view = F<GridView>(geo, "viewGeotech");
            Nav(F<GridControl>(geo, "gridGeotech"), NavigatorButtonType.Append);
            ucSoilDescription sd = F<ucSoilDescription>(geo, "ucSoilDescription1");
            SoilKind(sd, soilKind);
            if (colorItem > 0) F<ImageComboBoxEdit>(sd, "cmbSoilColor").SelectedIndex = colorItem;
            Click(sd, "btnOK");
            view.SetFocusedRowCellValue("GB_NAME", name);
            Assert.True(view.UpdateCurrentRow());
            return Convert.ToInt32(Sql("select GB_ID from Main.GEOTECH_BODY where OR_ID = @p0 and GB_NAME = @p1",
                view.GetFocusedRowCellValue("OR_ID"), name).Rows[0][0]);
        }

        /// <summary>Picks the soil kind (вид грунта) of a soil description by its name.</summary>
        public static void SoilKind(ucSoilDescription sd, string kind)
        {
            var edit = F<GridLookUpEdit>(sd, "cmbBaseKind");
            edit.EditValue = ((DataTable)edit.Properties.DataSource).Rows.Cast<DataRow>().First(r => (string)r["SK_KIND"] == kind)["SK_ID"];
        }

        public static List<DataRow> Rows(GridView v)
        {
            return Enumerable.Range(0, v.RowCount).Select(v.GetDataRow).ToList();
        }
    }

    public class LabTests
    {
        private const string PhysicalValues = @"select s.SS_DEEP, v.FT_ID, v.FV_VALUE, v.CALC_USE from Main.SOIL_SAMPLE s
  join Main.SOIL_FACTOR_PHYSICAL p on p.SS_ID = s.SS_ID join Main.SOIL_FACTOR_VALUE v on v.FP_ID = p.FP_ID
 where s.BH_ID = @p0 order by s.SS_DEEP, v.FT_ID";

        [Fact]
        public void J26_SampleEnteredOnTheLabTabOfTheBoreholeCardIsSavedAndShownInItsLayer()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ЛАБ");
                int bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 4, 10);
                ucBoreholls wells = card.Boreholls[0];
                wells.FillData(card.DBHelper, card.OR_ID.ToString());
                TB.Call(wells, "LocateFocusRowByID", bh);
                Exception inDialog = null;
                Ui.Answer(f =>
                {
                    if (!(f is BorehollProps)) return false;
                    try
                    {
                        ucLabData lab = TB.Labs((BorehollProps)f);
                        Assert.True(TB.AddLabRow(lab, "gridPhysical", 3.5, "col21", 0.25, "col24", 1.95));
                        TB.Click(f, "btnOK");
                    }
                    catch (Exception ex) { inDialog = ex; f.Close(); }
                    return true;
                });
                TB.Call(wells, "BorehollEdit");
                if (inDialog != null) throw inDialog;

                DataTable saved = TB.Sql(PhysicalValues, bh);
                Assert.Equal(new[] { "21:0.25", "24:1.95" }, saved.Rows.Cast<DataRow>().Select(r => r["FT_ID"] + ":" + r["FV_VALUE"]));
                Assert.All(saved.Rows.Cast<DataRow>(), r => Assert.Equal(3.5, Convert.ToDouble(r["SS_DEEP"])));

                ucLabData again = TB.Labs(TB.Open(card, bh));
                DataRow row = TB.Rows(TB.F<GridView>(again, "viewPhysical")).Single();
                Assert.Equal(1, row["BS_NMB"]);
                Assert.Equal(0.25, row["col21"]);
            });
        }
    }
}
