/*
 * Drives the geodesy screens of the running application through their own UI as xUnit facts, then
 * checks the database rows, exported XML files and loader logs they leave behind. Answers for
 * dialogs are registered first (AnswerWith, AnswerPick, AnswerSave), and only then is the tool-bar
 * command that opens the dialog pressed with Act; FocusRow picks the row that command works on.
 * ActivePoint chains order, result, point card and inventory to make an active geopoint, and most
 * facts build on it. Import facts write .tab files with ogr2ogr, run a loader window and read its
 * log through WaitLog. The static counter seq keeps temporary folders and imported source ids
 * distinct within a run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using GarveVel.GeoItem;
using Xunit;
using static GarveVel.Tests.TopoTests;

namespace GarveVel.Tests
{
    /// <summary>Geopoints, geodesy orders, fund-out requests, the geodetic task and the geodesy imports (J92–J103).</summary>
    public class GeodesyTests
    {
        #region steps of the geodesy registers

        static RegisterForm Register(string item)
        {
            // Every register in this file is opened from the same top menu, so only the item
            // caption varies.
            return OpenFromMenu<RegisterForm>("Геодезия", item);
        }

        /// <summary>Presses a command of the register's tool bar.</summary>
        internal static void Act(RegisterForm f, string caption)
        {
            // The tool strip is a private field of the form, so it is read by name rather than
            // through a public member.
            var tools = TC.Field<ToolStrip>(f, "tools");
            // Throws if no item has exactly this caption, which makes a renamed command fail the
            // fact at once. Ui.Pump then lets the messages the click raised be processed before
            // the caller checks anything.
            tools.Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Ui.Pump();
        }

        internal static void FocusRow(RegisterForm f, string column, object value)
        {
            GridView v = f.View;
            // Both sides are compared as strings, so an int id passed by a fact matches the grid's
            // boxed value whatever numeric type it has. First throws when no row matches, for
            // instance when the register was not refreshed after an insert.
            int h = Enumerable.Range(0, v.RowCount).First(i => Equals(Convert.ToString(v.GetRowCellValue(i, column)), Convert.ToString(value)));
            v.FocusedRowHandle = h;
        }

        /// <summary>A geodesy order entered in the order dialog (GeoItemOrderProps) of "Заказы геодезии".</summary>
        static int NewOrder(RegisterForm orders, string perm)
        {
            // The order dialog's answer is registered before "Создать" is pressed. The fixed
            // executor 130 and the permission date are asserted back in J94.
            AnswerWith<GeoItemOrderProps>(w =>
            {
                Ctl<TextEdit>(w, "ORDER_PERM_NUM").Text = perm;
                Ctl<TextEdit>(w, "ORDER_FIELD_NUM").Text = "Р-" + perm;
                Ctl<SearchLookUpEdit>(w, "CLT_ID_EXECUTOR").EditValue = 130;
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_WORK_KIND").SelectedIndex = 1;
                Ctl<ImageComboBoxEdit>(w, "ORDER_TYPE").SelectedIndex = 0;
                Ctl<DateEdit>(w, "ORDER_PERM_DATE").DateTime = new DateTime(2024, 3, 1);
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
            Act(orders, "Создать");
            // The permission number comes from App.Unique, so it identifies the new order on its
            // own; this is how the generated ORDER_ID is found.
            return Convert.ToInt32(TC.Row("select ORDER_ID from Main.ORDERS where ORDER_PERM_NUM = @p0", perm)[0]);
        }

        /// <summary>Fills the point card (frmGeoItemEditor) with number, network and coordinates and saves it.</summary>
        static void FillPoint(frmGeoItemEditor w, string num, double x, double y)
        {
            // The coordinate dialog only opens when the "добавить" item of the coordinate-row menu
            // is clicked below, so its answer has to be in place first. The SpinEdit values are
            // decimal, which is why the doubles are cast.
            AnswerWith<CoordsEditor>(c =>
            {
                Ctl<SpinEdit>(c, "spinX").Value = (decimal)x;
                Ctl<SpinEdit>(c, "spinY").Value = (decimal)y;
                c.DialogResult = DialogResult.OK;
            });
            Ctl<TextEdit>(w, "txtGNM_NUM").Text = num;
            Ctl<TextEdit>(w, "txtGNM_NAME").Text = "Пункт " + num;
            Ctl<GridLookUpEdit>(w, "NetWorkCombo").EditValue = 2;
            // SetCoordRowMenu is invoked through TC.Call to get the popup menu, and its item is
            // clicked directly instead of right-clicking the grid.
            Click((DevExpress.Utils.Menu.DXPopupMenu)TC.Call(w, "SetCoordRowMenu"), "добавить");
            Ctl<SimpleButton>(w, "btnOK").PerformClick();
        }

        /// <summary>
        /// A geopoint made active the way the geodesy register makes it: a new order, a result, the
        /// point entered in its card, then the result's inventory.
        /// </summary>
        internal static int ActivePoint(string num, double x, double y, string exportTo = null)
        {
            // Confirmation messages raised along the way, for example by inventory, are answered
            // Yes so the chain does not stop on a prompt.
            Ui.AnswerMessages(DialogResult.Yes);
            RegisterForm orders = Register("Заказы геодезии");
            string perm = App.Unique("ГЕО");
            NewOrder(orders, perm);
            // The new order has to be focused, because "Результаты выполнения" opens the results
            // of the focused order.
            FocusRow(orders, "ORDER_PERM_NUM", perm);
            // This handler applies only to the register window titled as a results register.
            // Inside it a result is created, the point card is answered and filled by "Новый
            // геопункт", and "Инвентаризация" then makes the point active. When exportTo is given,
            // the save dialog is answered and the result is exported to that file before the
            // window closes.
            AnswerWith<RegisterForm>(results =>
            {
                Act(results, "Создать");
                AnswerWith<frmGeoItemEditor>(w => FillPoint(w, num, x, y));
                Act(results, "Новый геопункт");
                Act(results, "Инвентаризация");
                if (exportTo != null)
                {
                    AnswerSave(exportTo);
                    Act(results, "Экспорт в ФОД");
                }
                results.Close();
            }, r => r.Text == "Результаты выполнения геодезии");
            Act(orders, "Результаты выполнения");
            orders.Close();
            // The point number passed in is expected to be unique, so it identifies the GBASE_MARK
            // row. The row's ID is what the facts pass around as the point id.
            return Convert.ToInt32(TC.Row("select ID from Main.GBASE_MARK where GNM_NUM = @p0", num)[0]);
        }

        #endregion

        [Fact]
        public void J94_GeodesyOrderIsCreatedAndEdited()
        {
            Ui.Run(() =>
            {
                RegisterForm orders = Register("Заказы геодезии");
                string perm = App.Unique("ГЕО");
                int id = NewOrder(orders, perm);
                // This checks that the values typed into the dialog reached the stored row:
                // executor 130, the permission date, and the field number built as "Р-" plus the
                // permission number.
                DataRow o = TC.Row("select * from Main.ORDERS where ORDER_ID = @p0", id);
                Assert.Equal(130, Convert.ToInt32(o["CLT_ID_EXECUTOR"]));
                Assert.Equal(new DateTime(2024, 3, 1), o["ORDER_PERM_DATE"]);
                Assert.Equal("Р-" + perm, o["ORDER_FIELD_NUM"]);

                // "Изменить" edits the focused row, so the new order is focused by its id first.
                FocusRow(orders, "ORDER_ID", id);
                AnswerWith<GeoItemOrderProps>(w =>
                {
                    Ctl<TextEdit>(w, "ORDER_FIELD_NUM").Text = "Р-2";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(orders, "Изменить");
                Assert.Equal("Р-2", TC.Row("select ORDER_FIELD_NUM from Main.ORDERS where ORDER_ID = @p0", id)[0]);
            });
        }

        [Fact]
        public void J102_ResultPointIsSavedAndInventoryMakesItActive()
        {
            Ui.Run(() =>
            {
                string num = App.Unique("П");
                int mark = ActivePoint(num, 6300, 9100);
                // Inventory is expected to leave the point in status "A" and its result in status
                // "H". The result is reached through ORDER_RESULT_GEODESY_WORK, whose ID column
                // holds the point id.
                DataRow m = TC.Row("select * from Main.GBASE_MARK where ID = @p0", mark);
                Assert.Equal("A", m["STATUS"]);
                Assert.Equal("Пункт " + num, m["GNM_NAME"]);
                DataRow or = TC.Row("select r.* from Main.ORDER_RESULT_GEODESY r inner join Main.ORDER_RESULT_GEODESY_WORK w on w.OR_ID = r.OR_ID where w.ID = @p0", mark);
                Assert.Equal("H", or["OR_STATUS"]);
            });
        }

        [Fact]
        public void J92_GeopointRegisterShowsAndEditsAPoint()
        {
            Ui.Run(() =>
            {
                string num = App.Unique("П");
                int mark = ActivePoint(num, 6300, 9100);
                RegisterForm reg = Register("Реестр геопунктов");
                FocusRow(reg, "ID", mark);

                string title = null;
                // The view card's title and point number are captured inside the handler and the
                // card is closed there. The assertion runs only after Act returns, once the
                // handler has finished.
                AnswerWith<frmGeoItemEditor>(w => { title = w.Text + "|" + Ctl<TextEdit>(w, "txtGNM_NUM").Text; w.Close(); });
                Act(reg, "Просмотр");
                Assert.Equal("Просмотр геопункта|" + num, title);

                AnswerWith<frmGeoItemEditor>(w =>
                {
                    Ctl<TextEdit>(w, "txtGNM_NAME").Text = "Переименован";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(reg, "Изменить");
                Assert.Equal("Переименован", TC.Row("select GNM_NAME from Main.GBASE_MARK where ID = @p0", mark)[0]);
            });
        }

        [Fact]
        public void J92_PartialEditSavesTheNoteOfALockedCard()
        {
            Ui.Run(() =>
            {
                int mark = ActivePoint(App.Unique("П"), 6300, 9100);
                RegisterForm reg = Register("Реестр геопунктов");
                bool nameLocked = false;
                // "Примечание" opens the card with most fields locked. The name field's ReadOnly
                // flag is recorded before OK is pressed. If the card is still visible after OK, it
                // is closed so Act can return and the stored note can be checked.
                AnswerWith<frmGeoItemEditor>(w =>
                {
                    nameLocked = Ctl<TextEdit>(w, "txtGNM_NAME").Properties.ReadOnly;
                    Ctl<MemoEdit>(w, "meNote").Text = "примечание";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                    if (w.Visible) w.Close();
                });
                FocusRow(reg, "ID", mark);
                Act(reg, "Примечание");
                Assert.True(nameLocked);
                Assert.Equal("примечание", TC.Row("select GNM_NOTE from Main.GBASE_MARK where ID = @p0", mark)[0]);
            });
        }

        /// <summary>Picks the points in the point picker (GeoItemSelect) and presses OK.</summary>
        internal static void AnswerPick(params int[] ids)
        {
            AnswerWith<GeoItemSelect>(w =>
            {
                // The selection is cleared first so that only the requested ids end up selected.
                // Each matching row is also focused, so with several ids the last match ends up as
                // the focused row.
                var v = TC.Field<GridView>(w, "viewGeoItems");
                v.ClearSelection();
                for (int i = 0; i < v.RowCount; i++)
                    if (ids.Contains(Convert.ToInt32(v.GetRowCellValue(i, "ID")))) { v.FocusedRowHandle = i; v.SelectRow(i); }
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void J93_AdjacentPointIsLinkedAndUnlinked()
        {
            Ui.Run(() =>
            {
                int a = ActivePoint(App.Unique("П"), 6300, 9100);
                int b = ActivePoint(App.Unique("П"), 6310, 9120);
                RegisterForm reg = Register("Реестр геопунктов");
                FocusRow(reg, "ID", a);
                AnswerWith<frmGeoItemEditor>(w =>
                {
                    // The picker answer is registered inside the card handler, because the picker
                    // only opens when btnAddRelate is clicked. The relations tab is selected
                    // before that button is pressed.
                    AnswerPick(b);
                    (TC.Field<DevExpress.XtraLayout.TabbedControlGroup>(w, "tabbedControlGroup1")).SelectedTabPageIndex = 1;
                    Ctl<SimpleButton>(w, "btnAddRelate").PerformClick();
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(reg, "Изменить");
                // The link is looked up as a row keyed by both point ids in order (a, then b). The
                // same query, run after the removal, must return no row.
                Func<DataRow> relate = () => TC.Row("select * from Main.GBASE_MARK_RELATE where GB_MARK_ID = @p0 and GB_MARK_RELATE_ID = @p1", a, b);
                Assert.NotNull(relate());

                FocusRow(reg, "ID", a);
                AnswerWith<frmGeoItemEditor>(w =>
                {
                    // The relations grid's popup menu is taken from SetMarkRelateRowMenu, and its
                    // "удалить" item removes the link. The removal is saved with OK.
                    var menu = (DevExpress.Utils.Menu.DXPopupMenu)TC.Call(w, "SetMarkRelateRowMenu");
                    Click(menu, "удалить");
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Act(reg, "Изменить");
                Assert.Null(relate());
            });
        }

        [Fact]
        public void J96_DirectAndInverseGeodeticProblem()
        {
            Ui.Run(() =>
            {
                int a = ActivePoint(App.Unique("П"), 6000, 9000);
                int b = ActivePoint(App.Unique("П"), 5997, 9004);
                // the menu's task asks for its first point
                AnswerPick(a);
                TC.Menu(App.Main, "Геодезическая задача...");
                GeoCoordTransform task = Application.OpenForms.OfType<GeoCoordTransform>().Single();
                TC.Ctl<SpinEdit>(task, "seAngle").Value = 90;
                TC.Ctl<SpinEdit>(task, "seDistance").Value = 10;
                TC.Ctl<SimpleButton>(task, "btnCalc").PerformClick();
                // Worked example: from point a at (6000, 9000), direction 90 and distance 10 give
                // X = 6000 + 10·cos 90° = 6000 and Y = 9000 + 10·sin 90° = 9010, which is the
                // "6000;9010" asserted below.
                string direct = TC.Ctl<TextEdit>(task, "txtCoordXB").EditValue + ";" + TC.Ctl<TextEdit>(task, "txtCoordYB").EditValue, inverse = null;
                task.Close();
                RegisterForm reg = Register("Реестр геопунктов");
                FocusRow(reg, "ID", a);
                AnswerWith<GeoCoordTransform>(w =>
                {
                    // Radio index 1 switches the task to its inverse form. The second point, b,
                    // comes from a picker opened by btnSecondGeoSelect, so that answer is
                    // registered just before the click.
                    Ctl<RadioGroup>(w, "rgTask").SelectedIndex = 1;
                    AnswerPick(b);
                    Ctl<SimpleButton>(w, "btnSecondGeoSelect").PerformClick();
                    Ctl<SimpleButton>(w, "btnCalc").PerformClick();
                    inverse = Ctl<SpinEdit>(w, "seDistance").Value + ";" + Ctl<SpinEdit>(w, "seAngle").Value;
                    w.Close();
                });
                Act(reg, "Геодезическая задача");
                Assert.Equal("6000;9010", direct);
                // Worked example: from a (6000, 9000) to b (5997, 9004), dX = −3 and dY = 4. That
                // gives a distance of √(9 + 16) = 5 and a direction of atan2(4, −3) =
                // 126.8698976°.
                Assert.Equal("5;126.8698976", inverse);
            });
        }

        /// <summary>A request to issue geopoints entered in the request form (Geo_outProps) of the register.</summary>
        static int NewFundOut(RegisterForm reg, string nmb, Action<Geo_outProps> more = null)
        {
            // The two document copies and one map copy set here are what the cost assertions rely
            // on. The optional callback runs before save, so a caller can add fields or open
            // further dialogs, as J95 does with the recipient.
            AnswerWith<Geo_outProps>(w =>
            {
                Ctl<TextEdit>(w, "FO_REQ_NMB").Text = nmb;
                Ctl<DateEdit>(w, "FO_REQ_DATE").DateTime = new DateTime(2024, 5, 6);
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_PURP").SelectedIndex = 2;
                Ctl<MemoEdit>(w, "FO_LOCATION").Text = "Невский пр.";
                Ctl<SpinEdit>(w, "FO_DOC_COUNT").EditValue = 2;
                Ctl<SpinEdit>(w, "FO_MAP_COUNT").EditValue = 1;
                if (more != null) more(w);
                Ctl<SimpleButton>(w, "btnSave").PerformClick();
            });
            Act(reg, "Создать");
            // The request number is made unique by the caller, so it finds the new FO_ID.
            return Convert.ToInt32(TC.Row("select FO_ID from Main.FUND_OUT where FO_REQ_NMB = @p0", nmb)[0]);
        }

        [Fact]
        public void J95_RequestIsCreatedWithANewRecipientAndItsCostThenIssued()
        {
            Ui.Run(() =>
            {
                RegisterForm reg = Register("Заявки на выдачу геопунктов");
                string nmb = App.Unique("ЗВ"), org = App.Unique("ООО Получатель");
                int fo = NewFundOut(reg, nmb, w =>
                {
                    // The organisation dialog opens from btnAddOrg inside the request form, so its
                    // answer is registered before that button is clicked. The new organisation is
                    // then expected to become the request's recipient.
                    AnswerWith<OrganizationProps>(o =>
                    {
                        Ctl<TextEdit>(o, "name").Text = org;
                        Ctl<SimpleButton>(o, "btnOK").PerformClick();
                    });
                    Ctl<SimpleButton>(w, "btnAddOrg").PerformClick();
                });
                DataRow r = TC.Row("select f.*, t.CLT_NAME from Main.FUND_OUT f left join Classif.CL_TERMIN t on t.CLT_ID = f.CLT_ID_OUT_REC where f.FO_ID = @p0", fo);
                Assert.Equal(org, r["CLT_NAME"]);
                // The stored sum is expected to be 2 documents × 350 + 1 map × 150 = 850, the
                // amounts NewFundOut enters.
                Assert.Equal(2 * 350.0 + 1 * 150.0, Convert.ToDouble(r["FO_PAY_SUMM"]));
                Assert.Equal(2, Convert.ToInt32(r["FO_TYPE"]));
                Assert.Equal(CommonUtils.CurrentUserID, Convert.ToInt32(r["USER_ID_EXEC"]));
                Assert.Equal(Consts.GetProcessingStatus(Consts.ProcessingStatus.Created), r["STATUS"]);

                FocusRow(reg, "FO_ID", fo);
                AnswerWith<Geo_outProps>(w =>
                {
                    // Checking both state boxes and saving is expected to move the request to the
                    // history status and stamp today's issue date.
                    Ctl<CheckEdit>(w, "chk_stateA").Checked = true;
                    Ctl<CheckEdit>(w, "chk_stateH").Checked = true;
                    Ctl<SimpleButton>(w, "btnSave").PerformClick();
                });
                Act(reg, "Изменить");
                r = TC.Row("select * from Main.FUND_OUT where FO_ID = @p0", fo);
                Assert.Equal(Consts.GetProcessingStatus(Consts.ProcessingStatus.HISTORY), r["STATUS"]);
                Assert.Equal(DateTime.Today, r["FO_DATE_OUT"]);

                // Editing an issued request keeps its stored issue date.
                TC.Sql("update Main.FUND_OUT set FO_DATE_OUT = '2024-01-10' where FO_ID = @p0; select 1", fo);
                // The issue date is changed straight in the database, so the register is reloaded
                // before the row is focused and edited again.
                reg.Reload();
                FocusRow(reg, "FO_ID", fo);
                AnswerWith<Geo_outProps>(w => Ctl<SimpleButton>(w, "btnSave").PerformClick());
                Act(reg, "Изменить");
                Assert.Equal(new DateTime(2024, 1, 10), TC.Row("select FO_DATE_OUT from Main.FUND_OUT where FO_ID = @p0", fo)[0]);
            });
        }

        [Fact]
        public void J95_RequestWithoutNumberStaysOpen()
        {
            Ui.Run(() =>
            {
                RegisterForm reg = Register("Заявки на выдачу геопунктов");
                bool open = false;
                // The save is pressed without a request number. The form's visibility is read
                // after pumping, and the form is then cancelled so that Act can return.
                AnswerWith<Geo_outProps>(w =>
                {
                    Ctl<DateEdit>(w, "FO_REQ_DATE").DateTime = DateTime.Today;
                    Ctl<SimpleButton>(w, "btnSave").PerformClick();
                    Ui.Pump();
                    open = w.Visible && !w.IsDisposed;
                    Ctl<SimpleButton>(w, "btnCancel").PerformClick();
                });
                // The row count is taken before Act, because the dialog handler runs inside Act.
                // An equal count afterwards shows that nothing was inserted.
                int before = Convert.ToInt32(TC.Row("select count(*) from Main.FUND_OUT")[0]);
                Act(reg, "Создать");
                Assert.True(open);
                Assert.Equal(before, Convert.ToInt32(TC.Row("select count(*) from Main.FUND_OUT")[0]));
            });
        }

        [Fact]
        public void J103_PointsAreAddedToARequestRemovedAndExported()
        {
            Ui.Run(() =>
            {
                int a = ActivePoint(App.Unique("П"), 6300, 9100);
                int b = ActivePoint(App.Unique("П"), 6310, 9120);
                RegisterForm reg = Register("Заявки на выдачу геопунктов");
                string nmb = App.Unique("ЗВ");
                int fo = NewFundOut(reg, nmb);
                FocusRow(reg, "FO_ID", fo);
                // The points window of the focused request is matched by the start of its title.
                // Both points are added, then b is focused and excluded, so only a should remain
                // linked.
                AnswerWith<RegisterForm>(marks =>
                {
                    AnswerPick(a, b);
                    Act(marks, "Добавить");
                    FocusRow(marks, "ID", b);
                    Act(marks, "Исключить");
                    marks.Close();
                }, m => m.Text.StartsWith("Геопункты заявки"));
                Act(reg, "Геопункты");
                Assert.Equal(new[] { a }, DBEngine.GetDataTable(CommandType.Text, "select GB_MARK_ID from Main.GBASE_MARK_FUND_OUT where FO_ID = @p0",
                    new[] { "p0" }, new object[] { fo }).Rows.Cast<DataRow>().Select(x => Convert.ToInt32(x[0])).ToArray());

                string file = Path.Combine(Path.GetTempPath(), "fo_" + fo + ".xml");
                // Any file left from an earlier run is removed first, so the read below sees only
                // what this export wrote. File.Delete does not throw when the file is absent.
                File.Delete(file);
                AnswerSave(file);
                FocusRow(reg, "FO_ID", fo);
                Act(reg, "Экспорт в ФОД");
                var ds = new DataSet();
                // The exported XML is read into a DataSet, which is expected to hold a FUND_OUT
                // table and a GBASE_MARK table. The first rows of these carry the request number
                // and point a.
                ds.ReadXml(file);
                Assert.Equal(nmb, ds.Tables["FUND_OUT"].Rows[0]["FO_REQ_NMB"]);
                Assert.Equal(a.ToString(), ds.Tables["GBASE_MARK"].Rows[0]["ID"].ToString());
            });
        }

        internal static void AnswerSave(string path)
        {
            bool done = false;
            Ui.Answer(w =>
            {
                // The answer is one-shot: after one dialog has been filled it declines every later
                // window, and it declines any window that is not owned by a FileDialog. This lets
                // other handlers answer those windows.
                if (done) return false;
                // The dialog's window object, its owner field and the dialog's file-name box and
                // open/save button are all private framework fields, read by name through
                // reflection. Their absence makes the cast or GetField result null and the answer
                // fails.
                var fi = w.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var dlg = fi == null ? null : fi.GetValue(w) as FileDialog;
                if (dlg == null) return false;
                var any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dlg)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dlg)).PerformClick();
                done = true;
                return true;
            });
        }

        #region TAB files and loader windows

        /// <summary>
        /// Ticks divided by 10,000,000 gives whole seconds, and taking the remainder by 10,000,000
        /// keeps them below that, so the ×10 result stays under 100,000,000 and fits an int. The
        /// start therefore differs between runs some seconds apart, and each ++seq within a run
        /// yields a new folder or id base.
        /// </summary>
        static int seq = (int)(DateTime.Now.Ticks / 10000000 % 10000000) * 10;

        /// <summary>A MapInfo table (.tab) written with ogr2ogr from the rows (first row = "name:type" columns).</summary>
        internal static string Tab(string name, params string[] rows)
        {
            // Each table gets its own numbered temporary folder, so the fixed names t.csv and
            // t.csvt never clash between calls.
            string dir = Path.Combine(Path.GetTempPath(), "td_tab_" + (++seq));
            Directory.CreateDirectory(dir);
            // Column specs are "name:type". The CSV header takes the part before the colon, and
            // each later row is written as one data line.
            string[] cols = rows[0].Split(',');
            File.WriteAllText(Path.Combine(dir, "t.csv"), string.Join(",", cols.Select(c => c.Split(':')[0])) + "\n"
                + string.Join("\n", rows.Skip(1)) + "\n");
            // The .csvt sidecar lists a quoted type per column, and a spec without ":type" becomes
            // "String". Example: "ID:Integer,Name" gives the header ID,Name and the types
            // "Integer","String".
            File.WriteAllText(Path.Combine(dir, "t.csvt"), string.Join(",", cols.Select(c => "\"" + (c.Contains(':') ? c.Split(':')[1] : "String") + "\"")));
            string tab = Path.Combine(dir, name + ".tab");
            // Only when some column name starts with WKT are geometry options added. These read
            // geometry from that column, drop it from the attributes and set fixed bounds for the
            // layer.
            string geom = cols.Any(c => c.StartsWith("WKT")) ? " -lco BOUNDS=0,0,100000,100000 -oo GEOM_POSSIBLE_NAMES=WKT -oo KEEP_GEOM_COLUMNS=NO" : "";
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ogr2ogr",
                "-f \"MapInfo File\" -lco ENCODING=CP1251" + geom + " \"" + tab + "\" \"" + Path.Combine(dir, "t.csv") + "\"") { UseShellExecute = false });
            p.WaitForExit();
            // The process exit code is not checked. The existence of the .tab file is the only
            // proof that the conversion worked.
            Assert.True(File.Exists(tab), "ogr2ogr wrote " + tab);
            return tab;
        }

        internal static void AnswerFile(string path)
        {
            // The open dialog of a loader is answered the same way as a save dialog, by filling
            // the file name and pressing the dialog's main button.
            AnswerSave(path);
        }

        /// <summary>Waits while a loader's background work runs (its print button is enabled at the end).</summary>
        internal static List<string> WaitLog(Form f, int seconds = 60)
        {
            var log = TC.Field<DRARARO_Utils.Logging.dsDataLoadLog>(f, "dsLog");
            var print = TC.Field<Control>(f, "printProtocolButton");
            DateTime until = DateTime.Now.AddSeconds(seconds);
            // The loop ends on the first of three events: the print button becomes enabled, the
            // deadline passes, or an error-description row appears in the log. DoEvents keeps the
            // form's messages flowing while the background work posts progress.
            while (!print.Enabled && DateTime.Now < until && !log.dtDataLoadLog.Any(r => r.Name.StartsWith("Описание ошибки")))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Ui.Pump();
            // Log lines are returned in NMB order, so callers can look for exact messages with
            // Assert.Contains.
            return log.dtDataLoadLog.OrderBy(r => r.NMB).Select(r => r.Name).ToList();
        }

        /// <summary>Imports a classifier (or, with -1, the list of works) in "Импорт справочников (TAB)".</summary>
        static List<string> ImportClassif(int type, string tab)
        {
            var f = OpenFromMenu<GeoClassifDataImport>("Геодезия", "Импорт справочников (TAB)...");
            // The classifier type is chosen before the file is picked. The file dialog answer is
            // registered before bntSelectFile opens it, and loading starts only after the file is
            // selected.
            Ctl<ImageComboBoxEdit>(f, "cmbClassifType").EditValue = type;
            AnswerFile(tab);
            Ctl<SimpleButton>(f, "bntSelectFile").PerformClick();
            Ctl<SimpleButton>(f, "btnLoadData").PerformClick();
            List<string> log = WaitLog(f);
            f.Close();
            return log;
        }

        /// <summary>Network type, class and work imported from TAB files; returns the source ids base.</summary>
        static int ImportWork()
        {
            // Worked example: with seq at 500, b becomes 5010. Source ids are then 5011 for the
            // network type, 5012 for the class (linked to 5011), 5013 for the work and 5014 for
            // its executor. The three tables must be imported in this order, because each one
            // refers to ids from the one before it.
            int b = ++seq * 10;
            ImportClassif(15, Tab("types", "ID_тип_работы:Integer,Тип_работы", b + 1 + ",Сеть " + b));
            ImportClassif(12, Tab("classes", "ID_класса:Integer,Класс_разряд,ID_типов_работ:Integer", b + 2 + ",Класс " + b + "," + (b + 1)));
            List<string> log = ImportClassif(-1, Tab("works", "ID_работы:Integer,Исполнитель:Integer,Тип_работ:Integer,Шифр,Разрешение_ГосГеоНадзора,Описание,Дата:Integer,Номер_работы_КГСБ,Класс:Integer",
                b + 3 + "," + (b + 4) + "," + (b + 1) + ",W" + b + ",ГГН-1,Работа " + b + ",2019,К" + b + "," + (b + 2)));
            // A non-zero count of unloaded records in the works log fails here, before any caller
            // relies on the imported work.
            Assert.Contains("Число незагруженных записей: 0", log);
            return b;
        }

        #endregion

        [Fact]
        public void J98_ClassifiersAndWorksAreImportedFromTab()
        {
            Ui.Run(() =>
            {
                int b = ImportWork();
                DataRow type = TC.Row("select * from Classif.CL_TERMIN where CL_ID = 15 and CLT_NAME = @p0", "Сеть " + b);
                // The class row keeps its type in the type_center element of its CLT_DATA XML.
                // Equality with the type's CLT_ID shows that source id b+1 was resolved to the
                // imported type.
                DataRow cls = TC.Row("select CLT_ID, dbo.xml_value(CLT_DATA, '(type_center)[1]') as TC from Classif.CL_TERMIN where CL_ID = 12 and CLT_NAME = @p0", "Класс " + b);
                Assert.Equal(type["CLT_ID"].ToString(), cls["TC"].ToString());
                // The work is found through its code "W"+b, which is expected to become the
                // order's permission number. The joins reach its result and network.
                DataRow work = TC.Row(@"select o.ORDER_GOSGEO_NUM, o.STATUS, r.OR_NAME, r.OR_DATE_EXEC, n.GN_TYPE, n.GN_CLASS, n.GN_NAME
                    from Main.ORDERS o inner join Main.ORDER_RESULT_GEODESY r on r.ORDER_ID = o.ORDER_ID inner join Main.GBASE_NETWORK n on n.ID = r.GB_NETWORK_ID
                    where o.ORDER_PERM_NUM = @p0", "W" + b);
                Assert.Equal("ГГН-1", work["ORDER_GOSGEO_NUM"]);
                Assert.Equal("Номер работы КГСБ: К" + b, work["OR_NAME"]);
                // The integer year 2019 in the Дата column is expected to be stored as 1 January
                // 2019.
                Assert.Equal(new DateTime(2019, 1, 1), work["OR_DATE_EXEC"]);
                Assert.Equal(type["CLT_ID"], work["GN_TYPE"]);
                Assert.Equal(cls["CLT_ID"], work["GN_CLASS"]);
                Assert.Equal("Работа " + b, work["GN_NAME"]);
            });
        }

        [Fact]
        public void J97_GeopointsAreImportedFromTabIntoTheirWorkOnce()
        {
            Ui.Run(() =>
            {
                int b = ImportWork();
                // Two rows are written. Point b+7 belongs to the imported work b+3, and point b+8
                // refers to work 0. The integer coordinates are expected to come out divided by
                // 1000, so 6300123 becomes 6300.123.
                string coords = Tab("полигонометрия_координаты",
                    "Код,ID_Записи:Integer,ID_работы:Integer,X:Real,Y:Real,Организация_вычислитель:Integer,Дата_изменения,Дата_вычисления:Integer",
                    (b + 7) + "," + (b + 5) + "," + (b + 3) + ",6300123,9100456,0,2020-01-02,1990",
                    (b + 8) + "," + (b + 6) + ",0,6301000,9101000,0,2020-01-02,1991");
                // The same file is imported twice through this delegate, to check that a repeated
                // load adds nothing.
                Func<List<string>> import = () =>
                {
                    var f = OpenFromMenu<GeoMainDataImport>("Геодезия", "Импорт геопунктов (TAB)...");
                    AnswerFile(coords);
                    Ctl<SimpleButton>(f, "bntSelectFileCoord").PerformClick();
                    Ctl<SimpleButton>(f, "btnLoadData").PerformClick();
                    List<string> log = WaitLog(f);
                    f.Close();
                    return log;
                };
                List<string> first = import();
                Assert.Contains("Импорт завершен", first);
                DataRow g = TC.Row(@"select m.*, r.OR_ID, o.ORDER_PERM_NUM from Main.GBASE_MARK m left join Main.ORDER_RESULT_GEODESY_WORK w on w.ID = m.ID
                    left join Main.ORDER_RESULT_GEODESY r on r.OR_ID = w.OR_ID left join Main.ORDERS o on o.ORDER_ID = r.ORDER_ID where m.GNM_NUM = @p0", (b + 7).ToString());
                Assert.Equal("A", g["STATUS"]);
                Assert.Equal(6300.123, Convert.ToDouble(g["COORD_1"]), 6);
                Assert.Equal(9100.456, Convert.ToDouble(g["COORD_2"]), 6);
                // The point is expected to hang under the imported work, reached through the
                // point's result and that result's order, whose permission number is the work
                // code.
                Assert.Equal("W" + b, g["ORDER_PERM_NUM"]);
                DataRow h = TC.Row("select * from Main.GBASE_MARK where GNM_NUM = @p0", (b + 8).ToString());
                // The point whose work id is 0 is expected to land in network 2.
                Assert.Equal(2, Convert.ToInt32(h["GB_NETWORK_ID"]));

                List<string> again = import();
                // On the second run both records are reported as skipped, and point b+7 still
                // exists only once.
                Assert.Contains("Число пропущенных записей ГеоПунктов: 2", again);
                Assert.Equal(1, Convert.ToInt32(TC.Row("select count(*) from Main.GBASE_MARK where GNM_NUM = @p0", (b + 7).ToString())[0]));
            });
        }

        static List<string> ImportFod<T>(string item, string file) where T : Form
        {
            // Both FOD loaders share this flow: open from the menu, answer the file dialog, select
            // the file, load, and wait for the log.
            var f = OpenFromMenu<T>("Геодезия", item);
            AnswerFile(file);
            Ctl<SimpleButton>(f, "bntSelectFile").PerformClick();
            Ctl<SimpleButton>(f, "btnLoadData").PerformClick();
            List<string> log = WaitLog(f);
            f.Close();
            return log;
        }

        [Fact]
        public void J100_GeodesyFodUpdatesTheExportedPointsOfItsOrder()
        {
            Ui.Run(() =>
            {
                string num = App.Unique("П"), file = Path.Combine(Path.GetTempPath(), "gd_" + num + ".xml");
                File.Delete(file);
                // ActivePoint with a file path also exports the point's result. The point name is
                // then changed inside the exported XML, so a successful import shows up as the new
                // name in the database.
                int mark = ActivePoint(num, 6300, 9100, file);
                File.WriteAllText(file, File.ReadAllText(file).Replace("Пункт " + num, "Пункт из ФОД"));

                List<string> log = ImportFod<GeoItemFODImport>("Импорт ФОД геопунктов...", file);
                Assert.Contains("Уведомление найдено", log);
                Assert.Contains("ГеоПункт " + num + " найден, данные будут обновлены", log);
                Assert.Contains("Обработка ФОД '" + Path.GetFileName(file) + "' закончена", log);
                Assert.Equal("Пункт из ФОД", TC.Row("select GNM_NAME from Main.GBASE_MARK where ID = @p0", mark)[0]);

                // a new notification is created, but not the technical order 0 that the export adds
                string other = App.Unique("НОВ");
                // Only the "ГЕО" prefix in the permission number is replaced, so the rest of the
                // unique number stays and the order is no longer found. The like pattern below
                // locates the new order by that prefix. No order numbered '0' may have an ORDER_ID
                // greater than the new order's.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<ORDER_PERM_NUM>ГЕО", "<ORDER_PERM_NUM>" + other));
                Assert.Contains("Уведомление не найдено, создано новое", ImportFod<GeoItemFODImport>("Импорт ФОД геопунктов...", file));
                Assert.Equal(0L, Convert.ToInt64(TC.Scalar(@"select count(*) from Main.ORDERS where ORDER_PERM_NUM = '0'
                    and ORDER_ID > (select ORDER_ID from Main.ORDERS where ORDER_PERM_NUM like @p0)", other + "%")));
            });
        }

        [Fact]
        public void J101_ExportedRequestIsImportedAsANewRequestAndRefusedWithoutItsPoints()
        {
            Ui.Run(() =>
            {
                int a = ActivePoint(App.Unique("П"), 6300, 9100);
                RegisterForm reg = Register("Заявки на выдачу геопунктов");
                string nmb = App.Unique("ЗВ");
                int fo = NewFundOut(reg, nmb);
                FocusRow(reg, "FO_ID", fo);
                AnswerWith<RegisterForm>(marks => { AnswerPick(a); Act(marks, "Добавить"); marks.Close(); }, m => m.Text.StartsWith("Геопункты заявки"));
                Act(reg, "Геопункты");
                string file = Path.Combine(Path.GetTempPath(), "fo_" + nmb + ".xml");
                File.Delete(file);
                AnswerSave(file);
                FocusRow(reg, "FO_ID", fo);
                Act(reg, "Экспорт в ФОД");

                // Importing a request whose number already exists raises a prompt. Answering Yes
                // lets the load go on and create a second request with the same number.
                Ui.AnswerMessages(DialogResult.Yes);
                List<string> log = ImportFod<GeoFundOutFODImport>("Импорт заявки на выдачу...", file);
                Assert.Contains("Заявка на выдачу с номером " + nmb + " уже присутствует в БД, продолжить загрузку?", Ui.Messages);
                Assert.Contains("Обработка ФОД '" + Path.GetFileName(file) + "' закончена", log);
                DataRow[] copies = DBEngine.GetDataTable(CommandType.Text, "select FO_ID, FO_PAY_SUMM from Main.FUND_OUT where FO_REQ_NMB = @p0 order by FO_ID",
                    new[] { "p0" }, new object[] { nmb }).Rows.Cast<DataRow>().ToArray();
                Assert.Equal(2, copies.Length);
                // The copy, the later of the two by FO_ID, is expected to carry the same 850 cost
                // and the link to point a.
                Assert.Equal(850.0, Convert.ToDouble(copies[1]["FO_PAY_SUMM"]));
                Assert.Equal(a, Convert.ToInt32(TC.Row("select GB_MARK_ID from Main.GBASE_MARK_FUND_OUT where FO_ID = @p0", copies[1]["FO_ID"])[0]));

                // a request whose point is not in this database is not loaded
                File.WriteAllText(file, File.ReadAllText(file).Replace("<ID>" + a + "</ID>", "<ID>999999</ID>").Replace("<GB_MARK_ID>" + a + "<", "<GB_MARK_ID>999999<"));
                log = ImportFod<GeoFundOutFODImport>("Импорт заявки на выдачу...", file);
                Assert.Contains(log, l => l.StartsWith("Загрузка прервана: найдены не все ГеоПункты."));
                Assert.Equal(2, Convert.ToInt32(TC.Row("select count(*) from Main.FUND_OUT where FO_REQ_NMB = @p0", nmb)[0]));
            });
        }
    }
}
