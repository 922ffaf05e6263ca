/*
 * Holds the shared UI drivers for these tests and the tests of a borehole's laboratory data. TB
 * drives forms the way a user does: it creates an OR and opens its card, enters a borehole through
 * BorehollProps in insert mode with one layer per depth, brings a tab forward, appends and posts
 * grid rows, and adds ИГЭ through the soil description popup. LabTests then check what is stored
 * in SOIL_SAMPLE and SOIL_FACTOR_VALUE after the card's OK, and what a reopened card shows:
 * statistics, exclusions, tab visibility by borehole kind, edit mode, layout, printing, import and
 * test types. Lab values reach the database only after btnOK, so every database reading in a test
 * follows a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
            // Only the first exception reported through Application.ThreadException is kept. The
            // handler is removed in finally even when the body throws. The kept exception is
            // rethrown, wrapped with its message, only when the body itself finished normally; if
            // the body threw, its own exception propagates instead.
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

        /// <summary>Clicks a button as its Click handler "&lt;name&gt;_Click" does (also inside popups that are not shown).</summary>
        public static void Click(object owner, string button)
        {
            // The sender passed to the handler is the field of the same name, so a handler that
            // reads its sender sees the real control, and the form doesn't have to be visible.
            TC.Call(owner, button + "_Click", TC.Field<object>(owner, button), EventArgs.Empty);
        }

        /// <summary>Clicks a button of a grid's embedded navigator (ButtonClick, then its action).</summary>
        public static void Nav(GridControl grid, NavigatorButtonType type)
        {
            // DoClick goes through the navigator's own button handling, so Append and Remove act
            // as a user's click does, including the delete confirmation the lab grid asks for.
            grid.EmbeddedNavigator.Buttons.DoClick(grid.EmbeddedNavigator.Buttons.ButtonByButtonType(type));
        }

        /// <summary>A new OR (as the FGIS import enters it) opened in its card from the main window.</summary>
        public static OrderResultCard Card(string prefix)
        {
            // The OR is created through its own MainDBHelper over a new Main dataset, then opened
            // by its id from the main window.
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
            // A null borehole row together with FormMode.Create opens the card in insert mode,
            // with the OR_ID passed as text and the kind of borehole to create.
            var f = new BorehollProps(card.DBHelper, null, FormMode.Create, card.OR_ID.ToString(), kind);
            f.Show(card);
            Ui.Pump();
            TC.Field<TextEdit>(f, "BH_NUM_FIELD").Text = num;
            TC.Field<DateEdit>(f, "BH_DATE_BORE").EditValue = new DateTime(2020, 5, 1);
            // The coordinates depend on the OR and on the length of the number. For example, OR_ID
            // 4321 with number "1" gives x 12321 and y 8001, and a two-character number moves y to
            // 8002.
            decimal x = 12000m + card.OR_ID % 1000, y = 8000m + num.Length;
            string sheet;
            // the sheet of the point exists, as after the card's "Добавить планшет" has been answered Yes
            if (CommonUtils.GetPlanshetByPoint((double)x, (double)y, out sheet) == 0)
            {
                // When the lookup returns zero, a sheet is created from the number and lower-left
                // corner that GetPlanshetInfoByPoint reports for the point.
                DataRow pl = card.DBHelper.GetPlanshetInfoByPoint((double)x, (double)y);
                card.DBHelper.CreatePlanshet(pl["PlNUM"].ToString(), Convert.ToDouble(pl["XLowerLeft"]), Convert.ToDouble(pl["YLowerLeft"]), 2000);
            }
            TC.Field<SpinEdit>(f, "BH_COORD_X").EditValue = x;
            TC.Field<SpinEdit>(f, "BH_COORD_Y").EditValue = y;
            TC.Field<SpinEdit>(f, "BH_COORD_Z").EditValue = 150m;
            // The borehole depth is the bottom of the last layer, so layers 3 and 6 give 6. With
            // no layers the depth is 10.
            TC.Field<SpinEdit>(f, "BH_DEPTH").EditValue = layers.Length == 0 ? 10m : (decimal)layers.Last();
            var grid = TC.Field<GridControl>(f, "gridStratum");
            var view = TC.Field<GridView>(f, "viewStratum");
            // The stratum grid's tab is brought forward before any rows are appended to it.
            Tab(grid);
            foreach (double depth in layers)
            {
                // Each depth becomes one appended row. The leave handler gets a new SpinEdit
                // holding the depth, as if the user had just left the cell editor, and the row
                // must then post.
                Nav(grid, NavigatorButtonType.Append);
                // the depth is typed into the cell's spin editor; leaving it works out the mark and thickness
                view.FocusedColumn = view.Columns["BS_DEPTH"];
                TC.Call(f, "repBS_DEPTH_Leave", new SpinEdit { EditValue = (decimal)depth }, EventArgs.Empty);
                Assert.True(view.UpdateCurrentRow());
            }
            // After OK the card must be disposed or hidden. The returned id is the card's BH_ID
            // converted to int.
            Click(f, "btnOK");
            Assert.True(f.IsDisposed || !f.Visible, "the new borehole was not saved");
            return Convert.ToInt32(f.BH_ID);
        }

        /// <summary>The borehole card of a borehole of the OR, shown (not modal) in the given mode.</summary>
        public static BorehollProps Open(OrderResultCard card, int bhId, FormMode mode = FormMode.Edit)
        {
            // An existing borehole is opened by finding its row in the card's dataset by BH_ID;
            // the mode defaults to Edit.
            var f = new BorehollProps(card.DBHelper, card.DBHelper.DS.BOREHOLL.FindByBH_ID(bhId), mode, card.OR_ID.ToString(), false);
            f.Show(card);
            Ui.Pump();
            return f;
        }

        /// <summary>Enters the tab "Лабораторные показатели" of a borehole card and returns its ucLabData.</summary>
        public static ucLabData Labs(BorehollProps f)
        {
            // The labs page is selected before the control is taken, so every lab test works on a
            // tab that is in front.
            TC.Field<XtraTabControl>(f, "tabMainProps").SelectedTabPage = TC.Field<XtraTabPage>(f, "pageLabs");
            Ui.Pump();
            return TC.Field<ucLabData>(f, "ucLabData1");
        }

        /// <summary>Adds a row to a lab grid as the user does: its tab, "+", the depth, the values, leaving the row.</summary>
        public static bool AddLabRow(ucLabData lab, string grid, double? depth, params object[] colValues)
        {
            // colValues alternates column names and values, for example "col21", 0.25, so an odd
            // count throws at the missing value. A null depth leaves SS_DEEP empty, which the
            // refusal test relies on. The result tells whether the row posted.
            var g = TC.Field<GridControl>(lab, grid);
            var v = (GridView)g.MainView;
            Tab(g);
            Nav(g, NavigatorButtonType.Append);
            if (depth.HasValue) v.SetFocusedRowCellValue("SS_DEEP", depth.Value);
            for (int i = 0; i < colValues.Length; i += 2)
                v.SetFocusedRowCellValue((string)colValues[i], colValues[i + 1]);
            return v.UpdateCurrentRow();
        }

        /// <summary>Brings the tab page that holds the control to the front (as the user clicks its tab).</summary>
        public static void Tab(Control c)
        {
            // Every tab page met on the way up the parent chain is selected, so a control inside
            // nested tabs ends up with each level showing. Each page must sit directly in an
            // XtraTabControl, or the cast throws.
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
            // Append opens a new row whose description is edited in the shared ucSoilDescription,
            // and a colour index of 0 leaves the colour combo untouched. The GB_ID is looked up by
            // OR and name after posting, so names must be unique within the OR for the right id to
            // come back.
            var view = TC.Field<GridView>(geo, "viewGeotech");
            Nav(TC.Field<GridControl>(geo, "gridGeotech"), NavigatorButtonType.Append);
            ucSoilDescription sd = TC.Field<ucSoilDescription>(geo, "ucSoilDescription1");
            SoilKind(sd, soilKind);
            if (colorItem > 0) TC.Field<ImageComboBoxEdit>(sd, "cmbSoilColor").SelectedIndex = colorItem;
            Click(sd, "btnOK");
            view.SetFocusedRowCellValue("GB_NAME", name);
            Assert.True(view.UpdateCurrentRow());
            return Convert.ToInt32(TC.Sql("select GB_ID from Main.GEOTECH_BODY where OR_ID = @p0 and GB_NAME = @p1",
                view.GetFocusedRowCellValue("OR_ID"), name).Rows[0][0]);
        }

        /// <summary>Picks the soil kind (вид грунта) of a soil description by its name.</summary>
        public static void SoilKind(ucSoilDescription sd, string kind)
        {
            // The lookup's data source is searched by SK_KIND, and First throws if no kind has
            // that name. The value set on the edit is the matching SK_ID.
            var edit = TC.Field<GridLookUpEdit>(sd, "cmbBaseKind");
            edit.EditValue = ((DataTable)edit.Properties.DataSource).Rows.Cast<DataRow>().First(r => (string)r["SK_KIND"] == kind)["SK_ID"];
        }

        public static List<DataRow> Rows(GridView v)
        {
            // Returns the data rows for handles 0 to RowCount-1, in the view's current order.
            return Enumerable.Range(0, v.RowCount).Select(v.GetDataRow).ToList();
        }
    }

    public class LabTests
    {
        private const string PhysicalValues = @"select s.SS_DEEP, v.FT_ID, v.FV_VALUE, v.CALC_USE from Main.SOIL_SAMPLE s
  join Main.SOIL_FACTOR_PHYSICAL p on p.SS_ID = s.SS_ID join Main.SOIL_FACTOR_VALUE v on v.FP_ID = p.FP_ID
 where s.BH_ID = @p0 order by s.SS_DEEP, v.FT_ID";

        /// <summary>
        /// The borehole card is opened the way the borehole list opens it, by calling BorehollEdit
        /// on the focused row, and all lab entry happens in the callback while the card is open.
        /// </summary>
        [Fact]
        public void J26_SampleEnteredOnTheLabTabOfTheBoreholeCardIsSavedAndShownInItsLayer()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ЛАБ");
                int bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 4, 10);
                // The list is refilled and the new borehole is focused, so that BorehollEdit opens
                // that borehole.
                ucBoreholls wells = card.Boreholls[0];
                wells.FillData(card.DBHelper, card.OR_ID.ToString());
                TC.Call(wells, "LocateFocusRowByID", bh);
                Exception inDialog = null;
                // A failure inside the callback is kept and the card is closed, then the failure
                // is rethrown after BorehollEdit returns, so a failed assertion doesn't leave the
                // card open.
                Ui.Answer(f =>
                {
                    if (!(f is BorehollProps)) return false;
                    try
                    {
                        ucLabData lab = TB.Labs((BorehollProps)f);
                        Assert.True(TB.AddLabRow(lab, "gridPhysical", 3.5, "col21", 0.25, "col22", 0.28, "col23", 0.17, "col24", 1.95));
                        // the name worked out from the statistics of the sample's layer, before the card is saved
                        Assert.StartsWith("Вид грунта: Суглинок", TC.Field<TextEdit>(lab, "txtPhysSD_TEXTCalc").Text);
                        Assert.True(TB.AddLabRow(lab, "gridChemicalWater", 3.5, "col52", 30.0, "col53", 10.0, "col56", 40.0, "col57", 25.0, "col58", 120.0));
                        Assert.True(TB.AddLabRow(lab, "gridChemicalWaterExtr", 3.5, "col78", 30.0));
                        Assert.True(TB.AddLabRow(lab, "gridFiltration", 3.5, "col141", 1.5));
                        TB.Click(f, "btnOK");
                    }
                    catch (Exception ex) { inDialog = ex; f.Close(); }
                    return true;
                });
                TC.Call(wells, "BorehollEdit");
                if (inDialog != null) throw inDialog;

                // Expects four entered values plus two computed ones (FT_ID 171 and 172), all
                // belonging to the single sample at 3.5 m.
                DataTable saved = TC.Sql(PhysicalValues, bh);
                // IL and Ip are calculated by the grid and saved with the values entered
                Assert.Equal(new[] { "21:0.25", "22:0.28", "23:0.17", "24:1.95", "171:0.73", "172:0.11" }, saved.Rows.Cast<DataRow>().Select(r => r["FT_ID"] + ":" + r["FV_VALUE"]));
                Assert.All(saved.Rows.Cast<DataRow>(), r => Assert.Equal(3.5, Convert.ToDouble(r["SS_DEEP"])));
                // the water's Na⁺+K⁺ is calculated from its ion balance by the grid and saved too (appendix 4 adds it)
                Assert.Equal(27.3, Convert.ToDouble(TC.Scalar(@"select v.FV_VALUE from Main.SOIL_FACTOR_CHEMICAL c inner join Main.SOIL_SAMPLE s on s.SS_ID = c.SS_ID
                    inner join Main.SOIL_FACTOR_VALUE v on v.FC_ID = c.FC_ID where s.BH_ID = @p0 and v.FT_ID = 178", bh)));

                // Reopening the card shows that the values came back from the database. There is
                // one physical row, in layer 1 because the 0–4 m layer contains 3.5 m, with 0.25
                // in col21. There is also one row in each water table, and 1.5 in the filtration
                // table.
                ucLabData again = TB.Labs(TB.Open(card, bh));
                DataRow row = TB.Rows(TC.Field<GridView>(again, "viewPhysical")).Single();
                Assert.Equal(1, row["BS_NMB"]);
                Assert.Equal(0.25, row["col21"]);
                // the sample's soil name is computed from the calculated Ip as soon as the tab is shown
                Assert.StartsWith("Вид грунта: Суглинок", TC.Field<TextEdit>(again, "txtSampleSDText").Text);
                Assert.Equal(new[] { 1, 1 }, new[] { "viewChemicalWater", "viewChemicalWaterExtr" }.Select(v => TC.Field<GridView>(again, v).RowCount));
                Assert.Equal(1.5, TB.Rows(TC.Field<GridView>(again, "viewFiltration")).Single()["col141"]);
            });
        }

        /// <summary>A saved well with one layer (0–4 m) and its borehole card open on the lab tab.</summary>
        private static ucLabData WellLabs(out OrderResultCard card, out BorehollProps props, out int bh)
        {
            // Each call makes a new OR, so the tests that use it never see each other's rows.
            card = TB.Card("ЛАБ");
            bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 4);
            props = TB.Open(card, bh);
            return TB.Labs(props);
        }

        /// <summary>
        /// The grid already holds a row at 2 m. The second row must be refused in each case: with
        /// no depth, at the taken depth 2, or at 3 m with both col112 and col113 filled.
        /// </summary>
        [Theory]
        [InlineData(null, "col21", "Введите новое или выберите из списка значение глубины.")]
        [InlineData(2.0, "col21", "Данные по глубине '2' уже введены.")]
        [InlineData(3.0, "col113", "Для гранулометрического состава грунта не могут быть одновременно заполнены показатели")]
        public void J26_SampleRowIsRefusedWithoutDepthOnATakenDepthOrWithBothGrainRanges(double? depth, string column, string error)
        {
            TB.Run(() =>
            {
                OrderResultCard card;
                BorehollProps props;
                int bh;
                ucLabData lab = WellLabs(out card, out props, out bh);
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 2.0, "col21", 0.2));
                Ui.AnswerMessages(DialogResult.Yes);
                bool saved = TB.AddLabRow(lab, "gridPhysical", depth, "col112", 10.0, column, 0.3);
                // The refused row is cancelled before the asserts so it doesn't stay pending in
                // the view, and exactly one message is expected.
                TC.Field<GridView>(lab, "viewPhysical").CancelUpdateCurrentRow();
                Assert.False(saved);
                Assert.Contains(error, Ui.Messages.Single());
            });
        }

        /// <summary>
        /// Two saved samples, at 1 m and 2 m, hold one value each. Declining the confirmation keeps
        /// 2 value rows; accepting it removes the sample at 2 m and leaves 1.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.No, 2)]
        [InlineData(DialogResult.Yes, 1)]
        public void J26_SampleRowIsDeletedOnlyAfterConfirmation(DialogResult answer, int left)
        {
            TB.Run(() =>
            {
                OrderResultCard card;
                BorehollProps props;
                int bh;
                ucLabData lab = WellLabs(out card, out props, out bh);
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 1.0, "col21", 0.2));
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 2.0, "col21", 0.3));
                // The card is saved and reopened, so the removal acts on stored rows rather than
                // on rows entered in this session.
                TB.Click(props, "btnOK");
                props = TB.Open(card, bh);
                lab = TB.Labs(props);
                var view = TC.Field<GridView>(lab, "viewPhysical");
                view.FocusedRowHandle = 1;
                Ui.AnswerMessages(answer);
                TB.Nav(TC.Field<GridControl>(lab, "gridPhysical"), NavigatorButtonType.Remove);
                Assert.Contains("Удалить выбранную строку?", Ui.Messages.Single());
                TB.Click(props, "btnOK");
                Assert.Equal(left, TC.Sql(PhysicalValues, bh).Rows.Count);
            });
        }

        [Fact]
        public void J26_RowCopiedFromASpreadsheetIsPastedIntoTheLabTableAndSaved()
        {
            TB.Run(() =>
            {
                OrderResultCard card;
                BorehollProps props;
                int bh;
                ucLabData lab = WellLabs(out card, out props, out bh);
                var view = TC.Field<GridView>(lab, "viewPhysical");
                // The clipboard line follows the order of the visible columns. Every cell is empty
                // except depth 1.5, col21 0.22 and col22 0.31, because string.Join writes null
                // entries as empty fields.
                List<string> shown = view.VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c => c.FieldName).ToList();
                var cells = new string[shown.Count];
                cells[shown.IndexOf("SS_DEEP")] = "1.5";
                cells[shown.IndexOf("col21")] = "0.22";
                cells[shown.IndexOf("col22")] = "0.31";
                Clipboard.SetText(string.Join("\t", cells) + "\r\n");
                TB.Click(lab, "btnPasteRow");
                Assert.Equal(0.22, TB.Rows(view).Single()["col21"]);
                TB.Click(props, "btnOK");
                Assert.Equal(new[] { "1.5:21:0.22", "1.5:22:0.31" }, TC.Sql(PhysicalValues, bh).Rows.Cast<DataRow>()
                    .Select(r => r["SS_DEEP"] + ":" + r["FT_ID"] + ":" + r["FV_VALUE"]));
            });
        }

        /// <summary>
        /// Stamp tests relabel the physical tab as "before the test" and show the after-test page.
        /// Only plain wells show the corrosion, compression, shear and moisture pages, and every
        /// kind shows the water chemistry page.
        /// </summary>
        [Theory]
        [InlineData(BorehollKind.BoreHollWell, "Физ. показатели", false, true)]
        [InlineData(BorehollKind.ШтампИспытание, "Физ. показатели (до опыта)", true, false)]
        [InlineData(BorehollKind.ГидрогеологИспытание, "Физ. показатели", false, false)]
        [InlineData(BorehollKind.PressiometrTests, "Физ. показатели", false, false)]
        public void J26_LabTabsFollowTheKindOfTheBorehole(BorehollKind kind, string physical, bool afterTest, bool tests)
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ЛАБ");
                var f = new BorehollProps(card.DBHelper, null, FormMode.Create, card.OR_ID.ToString(), kind);
                f.Show(card);
                Ui.Pump();
                ucLabData lab = TB.Labs(f);
                Assert.Equal(physical, TC.Field<XtraTabPage>(lab, "pagePhysical").Text);
                Assert.Equal(afterTest, TC.Field<XtraTabPage>(lab, "pagePhysicalAfterExperiment").PageVisible);
                foreach (string page in new[] { "pageCorrosive", "pageCompressive", "pageShearing", "pageMoisture" })
                    Assert.Equal(tests, TC.Field<XtraTabPage>(lab, page).PageVisible);
                Assert.True(TC.Field<XtraTabPage>(lab, "pageChemicalWater").PageVisible);
            });
        }

        /// <summary>
        /// A stamp-test borehole keeps two physical tables for the same depth, so 0.20 entered
        /// before the test and 0.27 entered after it must each come back in their own view.
        /// </summary>
        [Fact]
        public void J26_ValuesBeforeAndAfterAStampTestStayInTheirOwnTables()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ШТАМП");
                int bh = TB.Well(card, "1", BorehollKind.ШтампИспытание, 4);
                BorehollProps props = TB.Open(card, bh);
                ucLabData lab = TB.Labs(props);
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 2.0, "col21", 0.20));
                Assert.True(TB.AddLabRow(lab, "gridPhysicalExp", 2.0, "col21", 0.27));
                TB.Click(props, "btnOK");

                lab = TB.Labs(TB.Open(card, bh));
                Assert.Equal(0.20, TB.Rows(TC.Field<GridView>(lab, "viewPhysical")).Single()["col21"]);
                Assert.Equal(0.27, TB.Rows(TC.Field<GridView>(lab, "viewPhysicalExp")).Single()["col21"]);
            });
        }

        /// <summary>
        /// Browse mode makes both the physical grid and its navigator read-only, while Edit leaves
        /// both editable.
        /// </summary>
        [Theory]
        [InlineData(FormMode.Edit, true)]
        [InlineData(FormMode.Browse, false)]
        public void J26_LabDataIsEditableInTheEditModeOfTheBoreholeCardOnly(FormMode mode, bool editable)
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ЛАБ");
                int bh = TB.Well(card, "1", BorehollKind.BoreHollWell, 4);
                ucLabData lab = TB.Labs(TB.Open(card, bh, mode));
                Assert.Equal(editable, TC.Field<GridView>(lab, "viewPhysical").OptionsBehavior.Editable);
                Assert.Equal(editable, TC.Field<GridControl>(lab, "gridPhysical").EmbeddedNavigator.Enabled);
            });
        }

        /// <summary>
        /// Reads row 0 of the statistics view as the mean of a column; the tests compare it with
        /// plain averages.
        /// </summary>
        private static double Mean(ucLabData lab, string column)
        {
            GridView stat = TC.Field<GridView>(lab, "viewPhysicalAnalytic");
            return Convert.ToDouble(stat.GetRowCellValue(0, column));
        }

        [Fact]
        public void J28_ExcludedSampleAndValueLeaveTheStatisticsAndStayExcludedAfterSaving()
        {
            TB.Run(() =>
            {
                OrderResultCard card;
                BorehollProps props;
                int bh;
                ucLabData lab = WellLabs(out card, out props, out bh);
                // The two samples give means of 0.25 for col21 and 1.95 for col24.
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 1.0, "col21", 0.20, "col24", 1.90));
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 2.0, "col21", 0.30, "col24", 2.00));
                Assert.Equal(0.25, Mean(lab, "col21"), 3);
                Assert.Equal(1.95, Mean(lab, "col24"), 3);

                var view = TC.Field<GridView>(lab, "viewPhysical");
                view.FocusedRowHandle = 1;
                // Excluding sample 2, the focused row 1, leaves only sample 1: means of 0.20 and
                // 1.90.
                TB.Click(lab, "btnPhysicRowIgnore");
                Assert.Equal(0.20, Mean(lab, "col21"), 3);
                Assert.Equal(1.90, Mean(lab, "col24"), 3);
                // A second press on the same row brings it back. Excluding only col24 of sample 1
                // then leaves col21 at 0.25 and col24 at 2.00, the value of sample 2 alone.
                TB.Click(lab, "btnPhysicRowIgnore");
                view.FocusedRowHandle = 0;
                view.FocusedColumn = view.Columns["col24"];
                TB.Click(lab, "btnPhysicCellIgnore");
                Assert.Equal(0.25, Mean(lab, "col21"), 3);
                Assert.Equal(2.00, Mean(lab, "col24"), 3);
                TB.Click(props, "btnOK");

                // Only the excluded value is stored with CALC_USE false, at depth 1 and FT_ID 24.
                // The row exclusion that was undone leaves nothing behind, and the reopened
                // statistics still give 2.00.
                Assert.Equal(new[] { "1:24" }, TC.Sql(PhysicalValues, bh).Rows.Cast<DataRow>()
                    .Where(r => r["CALC_USE"] is bool && !(bool)r["CALC_USE"]).Select(r => r["SS_DEEP"] + ":" + r["FT_ID"]));
                lab = TB.Labs(TB.Open(card, bh));
                Assert.Equal(2.00, Mean(lab, "col24"), 3);
            });
        }

        /// <summary>
        /// For the statistics print, the button's field name and its handler name differ, so the
        /// handler is called by name with that button as the sender.
        /// </summary>
        [Theory]
        [InlineData("btnPrint", "btnPrint_Click")]
        [InlineData("btnPrintPhysStat", "btnPrintPhysAnal_Click")]
        public void J29_LabTableAndItsStatisticsArePrintedThroughThePreview(string button, string handler)
        {
            TB.Run(() =>
            {
                OrderResultCard card;
                BorehollProps props;
                int bh;
                ucLabData lab = WellLabs(out card, out props, out bh);
                Assert.True(TB.AddLabRow(lab, "gridPhysical", 1.0, "col21", 0.20));
                TB.Click(props, "btnOK");
                lab = TB.Labs(TB.Open(card, bh));
                bool previewed = false;
                Ui.Answer(w =>
                {
                    if (w.GetType().Name != "GridPrintPreviewForm") return false;
                    previewed = true;
                    w.Close();
                    return true;
                });
                TC.Call(lab, handler, TC.Field<SimpleButton>(lab, button), EventArgs.Empty);
                Assert.True(previewed);
            });
        }

        [Fact]
        public void J30_SavedLayoutOfALabTableIsRestoredWhenTheBoreholeIsOpenedAgain()
        {
            TB.Run(() =>
            {
                OrderResultCard card;
                BorehollProps props;
                int bh;
                ucLabData lab = WellLabs(out card, out props, out bh);
                var view = TC.Field<GridView>(lab, "viewPhysical");
                // The layout key combines the form and view names. Its earlier value is restored
                // in finally, so later runs start from the same layout.
                string key = "GridLayout_" + props.Name + "_" + view.Name;
                object before = CommonUtils.getUserAppDataRegistryValue(key);
                try
                {
                    // Hiding col30 and setting col21's width to 77, then saving, must survive
                    // reopening, while col22, which is untouched, stays visible.
                    view.Columns["col30"].Visible = false;
                    view.Columns["col21"].Width = 77;
                    TB.Click(lab, "btnLayoutSave");
                    GridView again = TC.Field<GridView>(TB.Labs(TB.Open(card, bh)), "viewPhysical");
                    Assert.False(again.Columns["col30"].Visible);
                    Assert.Equal(77, again.Columns["col21"].Width);
                    Assert.True(again.Columns["col22"].Visible);
                }
                finally { CommonUtils.setUserAppDataRegistryValue(key, before); }
            });
        }

        /// <summary>
        /// Two wells each have a 0–4 m layer bound to one ИГЭ and a sample at 2 m, with col21 of
        /// 0.20 and 0.30. The group Первая holds only the first well. The ИГЭ statistics must show
        /// both samples (mean 0.25) under &lt;все&gt;, and one sample (mean 0.20) when the group is
        /// chosen, in a read-only view.
        /// </summary>
        [Fact]
        public void J31_J32_OrStatisticsByIgeShowEveryBoreholeOrOnlyThoseOfTheChosenGroup()
        {
            TB.Run(() =>
            {
                OrderResultCard first = TB.Card("СТАТ");
                int gb = TB.Geotech(first.Geotech, "1", "Суглинок");
                var wells = new List<int>();
                foreach (string num in new[] { "1", "2" })
                {
                    int bh = TB.Well(first, num, BorehollKind.BoreHollWell, 4);
                    BorehollProps f = TB.Open(first, bh);
                    TC.Field<GridView>(f, "viewStratum").FocusedRowHandle = 0;
                    TC.Call(f, "ChangeGeotech", (object)gb.ToString());
                    Assert.True(TB.AddLabRow(TB.Labs(f), "gridPhysical", 2.0, "col21", num == "1" ? 0.20 : 0.30));
                    TB.Click(f, "btnOK");
                    wells.Add(bh);
                }
                ucGroupBH groups = first.Groups;
                TB.Tab(groups);
                // A group is appended and posted in the groups grid. Its new G_ID is read back,
                // and the first well is added to it in the borehole grid.
                TB.Nav(TC.Field<GridControl>(groups, "gridGroups"), NavigatorButtonType.Append);
                TC.Field<GridView>(groups, "viewGroups").SetFocusedRowCellValue("G_NAME", "Первая");
                Assert.True(TC.Field<GridView>(groups, "viewGroups").UpdateCurrentRow());
                int gId = Convert.ToInt32(TC.Field<GridView>(groups, "viewGroups").GetFocusedRowCellValue("G_ID"));
                TB.Nav(TC.Field<GridControl>(groups, "gridBHs"), NavigatorButtonType.Append);
                TC.Field<GridView>(groups, "viewBHs").SetFocusedRowCellValue("BH_ID", wells[0]);
                Assert.True(TC.Field<GridView>(groups, "viewBHs").UpdateCurrentRow());
                // The card is closed and the OR reopened before btnShowGeoLabs is checked to be
                // enabled.
                first.Close();

                OrderResultCard card = App.Main.OpenCard(first.OR_ID);
                Ui.Pump();
                TB.Tab(card.Geotech);
                Assert.True(TC.Field<SimpleButton>(card.Geotech, "btnShowGeoLabs").Enabled);
                int all = -1, grouped = -1;
                double meanAll = 0, meanGroup = 0;
                string[] offered = null;
                Exception inDialog = null;
                // The window is always closed after the readings are taken. A failure is kept and
                // rethrown once the click returns, because the asserts that follow depend on those
                // readings.
                Ui.Answer(w =>
                {
                    if (!(w is GeotechLabData)) return false;
                    try
                    {
                        ucLabData lab = ((GeotechLabData)w).ucLabData1;
                        var selector = TC.Field<LookUpEdit>(lab, "ludGroupSelector");
                        offered = ((DataTable)selector.Properties.DataSource).Rows.Cast<DataRow>().Select(r => r["G_NAME"].ToString()).ToArray();
                        all = TC.Field<GridView>(lab, "viewPhysical").RowCount;
                        meanAll = Mean(lab, "col21");
                        // Setting the selector to the group's id filters the rows and the
                        // statistics to that group's boreholes.
                        selector.EditValue = gId;
                        grouped = TC.Field<GridView>(lab, "viewPhysical").RowCount;
                        meanGroup = Mean(lab, "col21");
                        Assert.False(TC.Field<GridView>(lab, "viewPhysical").OptionsBehavior.Editable);
                    }
                    catch (Exception ex) { inDialog = ex; }
                    w.Close();
                    return true;
                });
                TB.Click(card.Geotech, "btnShowGeoLabs");
                if (inDialog != null) throw inDialog;
                Assert.Equal(new[] { "<все>", "Первая" }, offered);
                Assert.Equal(2, all);
                Assert.Equal(0.25, meanAll, 3);
                Assert.Equal(1, grouped);
                Assert.Equal(0.20, meanGroup, 3);
            });
        }

        /// <summary>
        /// The import dialog is opened from the card's toolbar. Its format list is read, the first
        /// format is chosen and loaded, and the load log must record the failure.
        /// </summary>
        [Fact]
        public void J33_LabImportOffersTheBuiltInFormatsAndLogsThatTheExcelFileCannotBeReadHere()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ИМП");
                string[] formats = null;
                string[] log = null;
                int updated = 0;
                Ui.Answer(w =>
                {
                    var import = w as GarveVel.DataLoad.LabDataImportForOR;
                    if (import == null) return false;
                    import.OrderDataUpdated += () => updated++;
                    var list = TC.Field<ListBoxControl>(import, "lbFileFormatTypes");
                    formats = list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    list.SelectedIndex = 0;
                    TB.Click(import, "btnLoad");
                    log = TC.Field<DRARARO_Utils.Logging.dsDataLoadLog>(import, "dsLog").dtDataLoadLog.Rows.Cast<DataRow>()
                        .Select(r => r["Name"].ToString()).ToArray();
                    w.Close();
                    return true;
                });
                ToolStrip tools = TC.Field<ToolStrip>(card, "tools");
                tools.Items.Cast<ToolStripItem>().Single(i => i.Text == "Импорт лаб. данных").PerformClick();
                Assert.Equal(new[] { "Морион", "Геостатика", "ТрестГРИИ_Физ", "ТрестГРИИ_Хим" }, formats);
                Assert.Contains("Не удалось загрузить лабораторные данные", log);
                // updated counts OrderDataUpdated events, so staying at 0 shows that the failed
                // load never reported new data.
                Assert.Equal(0, updated);
            });
        }

        /// <summary>
        /// Each test type picked is left out of the next offer, so with N active types the combo
        /// offers N, N-1 … 1. Once all types are used, the action shows a message instead of the
        /// dialog.
        /// </summary>
        [Fact]
        public void J34_TestTypeIsAddedToTheOrOnceAndTheDialogIsNotShownWhenAllAreUsed()
        {
            TB.Run(() =>
            {
                OrderResultCard card = TB.Card("ИСП");
                ToolStripItem action = TC.Field<ToolStrip>(card, "tools").Items.Cast<ToolStripItem>().Single(i => i.Text == "Типы испытаний");
                var offered = new List<int>();
                Ui.Answer(w =>
                {
                    var dlg = w as OrderResultPropsTestType;
                    if (dlg == null) return false;
                    offered.Add(TC.Field<ImageComboBoxEdit>(dlg, "cmbTestType").Properties.Items.Count);
                    TB.Click(dlg, "btnOK");
                    // DialogResult is set to OK after the OK click as well, so the caller sees an
                    // accepted dialog.
                    dlg.DialogResult = DialogResult.OK;
                    return true;
                });
                // N is the number of active rows the classifier query returns.
                int types = TC.Sql("select CLT_ID from Classif.CL_TERMIN where CL_ID = 24 and STATUS = 'A'").Rows.Count;
                for (int i = 0; i < types; i++) action.PerformClick();
                Assert.Equal(Enumerable.Range(1, types).Reverse(), offered);
                Assert.Equal(types, TC.Sql("select distinct CLT_ID from Main.ORDER_RESULT_TEST_TYPE where OR_ID = @p0", card.OR_ID).Rows.Count);
                // One more click after all types are used doesn't reach the callback, so offered
                // keeps N entries, and a single message reports that every type has already been
                // added.
                action.PerformClick();
                Assert.Equal(types, offered.Count);
                Assert.Contains("Все возможные значения типов испытаний уже добавлены!", Ui.Messages.Single());
            });
        }
    }
}
