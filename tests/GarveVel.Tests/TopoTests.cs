/*
 * Works the topo orders window (PlanOrders) and the other topography menu windows the way a user
 * does, then checks the rows they leave in the database. Dialogs are answered by handlers
 * registered with Ui.Answer before the action that opens them. AnswerWith posts its steps into the
 * dialog's own message loop with BeginInvoke, so dialogs opened by those steps are answered too.
 * The helpers build on one another: OpenWithOrderResult makes an order and a result, AddGeoPoint
 * adds a point with coordinates, AddSurvey adds a survey on a sheet, and InventoriedSurvey
 * inventories the result. Menus are reached through a private field or builder method and clicked
 * by caption.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Utils;
using GarveVel.GeoItem;
using GarveVel.TopoPlan;
using Xunit;

namespace GarveVel.Tests
{
    /// <summary>Topo orders, their results, geopoints and surveys (J75–J91).</summary>
    public class TopoTests
    {
        /// <summary>
        /// Lets reflection find private and static members as well as public ones, for the menus
        /// PlanOrders keeps in fields.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        #region helpers (also used by GeodesyTests)

        internal static T Ctl<T>(Control form, string name) where T : Control
        {
            // Find searches all nested controls; Single fails both when the name is missing and
            // when it occurs twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Opens a window from the main window's menu, as the user does.</summary>
        internal static T OpenFromMenu<T>(string menu, string item) where T : Form
        {
            MainForm main = App.Main;
            main.Show();
            var strip = main.Controls.OfType<MenuStrip>().First();
            var m = strip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == menu);
            m.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            Ui.Pump();
            // Last is the form of type T opened most recently, the one the menu item just opened.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Runs the steps in the dialog's own message loop, so that the dialogs they open are
        /// answered too (the answering timer does not tick inside an answer).
        /// </summary>
        internal static void Later(Control w, Action steps)
        {
            // BeginInvoke returns at once; the steps run when the dialog's loop handles the posted
            // call.
            w.BeginInvoke(steps);
        }

        /// <summary>Answers the first dialog of type T with the steps (run in its own loop).</summary>
        internal static void AnswerWith<T>(Action<T> steps) where T : Form
        {
            AnswerWith(steps, w => true);
        }

        internal static void AnswerWith<T>(Action<T> steps, Func<T, bool> which) where T : Form
        {
            // Shared with the handler so that only the first matching dialog is answered; later
            // ones of the same type go on to other handlers.
            bool taken = false;
            Ui.Answer(w =>
            {
                // False leaves the window to the next registered handler.
                if (taken || !(w is T) || !which((T)w)) return false;
                taken = true;
                Later(w, () => steps((T)w));
                return true;
            });
        }

        internal static void Click(DXPopupMenu menu, string caption)
        {
            // FirstOrDefault with the assert makes a missing caption fail with the caption in the
            // message.
            DXMenuItem item = menu.Items.Cast<DXMenuItem>().FirstOrDefault(i => i.Caption == caption);
            Assert.True(item != null, "menu item " + caption);
            item.GenerateClickEvent();
        }

        internal static List<string> Captions(DXPopupMenu menu)
        {
            // Hidden items are left out, so a caption absent here may still exist but be hidden,
            // which is how J79 tests for a disabled action.
            return menu.Items.Cast<DXMenuItem>().Where(i => i.Visible).Select(i => i.Caption).ToList();
        }

        internal static bool IsMap(Form f)
        {
            // Matched by type name, so the map window type need not be referenced.
            return f.GetType().Name == "MapWindow";
        }

        internal static Form MapWindow()
        {
            // Null when no map window is open; with several open, the last one.
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MapWindow");
        }

        internal static void PressButton(Control w, string text)
        {
            // Matches by text among all nested controls, WinForms Button and DevExpress
            // SimpleButton alike; First throws when nothing matches.
            Control b = All(w).First(c => (c is Button || c is SimpleButton) && c.Text == text);
            if (b is Button) ((Button)b).PerformClick(); else ((SimpleButton)b).PerformClick();
        }

        /// <summary>
        /// Depth-first walk of all descendants, each control before its children.
        /// </summary>
        internal static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        #endregion

        #region steps of the topo orders window

        static PlanOrders Open()
        {
            return OpenFromMenu<PlanOrders>("Топография", "Заказы ТПО");
        }

        static GridView View(PlanOrders f, string name)
        {
            return TC.Field<GridView>(f, name);
        }

        static DXPopupMenu Menu(PlanOrders f, string menuFieldOrBuilder)
        {
            // A name that is a field gives the menu stored on the form; any other name is taken as
            // a method that builds the menu, and that method is called.
            FieldInfo fi = typeof(PlanOrders).GetField(menuFieldOrBuilder, Any);
            return fi != null ? (DXPopupMenu)fi.GetValue(f) : (DXPopupMenu)TC.Call(f, menuFieldOrBuilder);
        }

        /// <summary>A topo order entered with "добавить" in the order dialog (OrderPropsGG).</summary>
        static string AddOrder(PlanOrders f, string perm = null)
        {
            // A unique permit number unless the caller gives one.
            perm = perm ?? App.Unique("ТПО");
            // The answer is registered before the menu click that opens the dialog.
            AnswerWith<OrderPropsGG>(w =>
            {
                Ctl<TextEdit>(w, "ORDER_PERM_NUM").Text = perm;
                Ctl<ImageComboBoxEdit>(w, "ORDER_TYPE").SelectedIndex = 0;
                // Fixed executor id, read back by J76.
                Ctl<LookUpEdit>(w, "CLT_ID_EXECUTOR").EditValue = 130;
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_OBJ_PURP").SelectedIndex = 0;
                Ctl<ImageComboBoxEdit>(w, "CLT_ID_WORK_KIND").SelectedIndex = 0;
                Ctl<MemoEdit>(w, "ORDER_CUST").Text = "ООО Заказчик";
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
            Click(Menu(f, "orderRowMenu"), "добавить");
            Ui.Pump();
            return perm;
        }

        static int AddOrderResult(PlanOrders f, string name)
        {
            AnswerWith<PlanOrderResultProps>(w =>
            {
                Ctl<TextEdit>(w, "OR_NAME").Text = name;
                // Network 2 carries over to the points added later, as J84 shows.
                Ctl<LookUpEdit>(w, "GB_NETWORK_ID").EditValue = 2;
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
            Click(Menu(f, "orResRowMenu"), "добавить");
            Ui.Pump();
            // After adding, the new result is the focused row, and its OR_ID is returned.
            return (int)View(f, "viewOrderResults").GetFocusedRowCellValue("OR_ID");
        }

        /// <summary>An order result with a point and survey 0302-10, inventoried from its menu; returns the survey's TP_ID.</summary>
        static int InventoriedSurvey(out PlanOrders f, out string perm, out int orId)
        {
            f = OpenWithOrderResult(out perm, out orId);
            AddGeoPoint(f, perm + "-1", 5300, 9100);
            int tp = AddSurvey(f, "0302-10");
            // Yes answers the confirmation the inventory raises.
            Ui.AnswerMessages(DialogResult.Yes);
            Click(Menu(f, "orResRowMenu"), "инвентаризировать");
            Ui.Pump();
            return tp;
        }

        /// <summary>A geopoint entered in the point card (frmGeoItemEditortp) with its coordinates.</summary>
        static int AddGeoPoint(PlanOrders f, string num, double x, double y)
        {
            // Three answers in order: Yes for the question adding raises, the coordinates editor,
            // and the point card, which opens that editor through its coordinate row menu.
            Ui.AnswerMessages(DialogResult.Yes);
            AnswerWith<CoordsEditor>(w =>
            {
                // spinX ends in COORD_2 and spinY in COORD_1, as J84 checks.
                Ctl<SpinEdit>(w, "spinX").Value = (decimal)x;
                Ctl<SpinEdit>(w, "spinY").Value = (decimal)y;
                w.DialogResult = DialogResult.OK;
            });
            AnswerWith<frmGeoItemEditortp>(w =>
            {
                Ctl<TextEdit>(w, "txtGNM_NUM").Text = num;
                Ctl<TextEdit>(w, "txtGNM_NAME").Text = "Пункт " + num;
                Click((DXPopupMenu)TC.Call(w, "SetCoordRowMenu"), "добавить");
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
            Click(Menu(f, "GeoRowMenu"), "добавить");
            Ui.Pump();
            // IDWorkGeo of the focused row is the new point's GBASE_MARK id; J84 looks the point
            // up by it.
            return (int)View(f, "viewWorkGeo").GetFocusedRowCellValue("IDWorkGeo");
        }

        static PlanOrders OpenWithOrderResult(out string perm, out int orId)
        {
            PlanOrders f = Open();
            perm = AddOrder(f);
            orId = AddOrderResult(f, perm + "-РВ");
            return f;
        }

        #endregion

        [Fact]
        public void J75_TopoOrdersShowTheUsersActiveOrdersAndTheFocusedOrdersResults()
        {
            Ui.Run(() =>
            {
                // With both saved prefilters empty, the window opens with its default prefilter,
                // checked below.
                LayoutHelper.SavePreFilterLayout(typeof(PlanOrders) + "_preFilter1", "");
                LayoutHelper.SavePreFilterLayout(typeof(PlanOrders) + "_preFilter2", "");
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                string noResult = AddOrder(f);

                // The default prefilter keeps only orders whose executor user is the current user.
                Assert.Equal("[USER_ID_EXEC] = " + CommonUtils.CurrentUserID, (TC.Field<FilterControl>(f, "filterPre")).FilterString);
                Ctl<SimpleButton>(f, "btnFilterApply").PerformClick();
                Ui.Pump();

                GridView orders = View(f, "viewOrders");
                var shown = Enumerable.Range(0, orders.RowCount).Select(i => orders.GetRowCellValue(i, "ORDER_PERM_NUM")).ToList();
                Assert.Contains(perm, shown);
                // The second order, which has no result, is left out of the filtered list.
                Assert.DoesNotContain(noResult, shown);
                // Focusing the order loads its results into the results grid.
                orders.FocusedRowHandle = shown.IndexOf(perm);
                Ui.Pump();
                Assert.Equal(orId, View(f, "viewOrderResults").GetFocusedRowCellValue("OR_ID"));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void J76_OrderDialogCreatesEditsAndDeletesATopoOrder()
        {
            Ui.Run(() =>
            {
                PlanOrders f = Open();
                string perm = AddOrder(f);
                // OK writes the order and also an address row for it.
                DataRow order = TC.Row("select * from Main.ORDERS where ORDER_PERM_NUM = @p0", perm);
                Assert.Equal(130, Convert.ToInt32(order["CLT_ID_EXECUTOR"]));
                Assert.NotNull(TC.Row("select * from Main.ADDRESS where ORDER_ID = @p0", order["ORDER_ID"]));

                AnswerWith<OrderPropsGG>(w =>
                {
                    Ctl<MemoEdit>(w, "ORDER_CUST").Text = "АО Новый заказчик";
                    TC.Ctl<DateEdit>(w, "ORDER_PERM_DATE").DateTime = new DateTime(2024, 4, 2);
                    TC.Ctl<TextEdit>(w, "ORDER_FIELD_NUM").Text = "П-" + perm;
                    TC.Ctl<TextEdit>(w, "ORDER_OBJ_NUM").Text = "О-" + perm;
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Click(Menu(f, "orderRowMenu"), "редактировать");
                Ui.Pump();
                DataRow saved = TC.Sql("select ORDER_CUST, ORDER_PERM_DATE, ORDER_FIELD_NUM, ORDER_OBJ_NUM from Main.ORDERS where ORDER_PERM_NUM = @p0", perm).Rows[0];
                // All four edited fields come back as entered.
                Assert.Equal(new object[] { "АО Новый заказчик", new DateTime(2024, 4, 2), "П-" + perm, "О-" + perm }, saved.ItemArray);
                GridView orders = View(f, "viewOrders");
                Assert.Equal("О-" + perm, orders.GetRowCellValue(orders.FocusedRowHandle, "ORDER_OBJ_NUM"));

                Ui.AnswerMessages(DialogResult.Yes);
                Click(Menu(f, "orderRowMenu"), "удалить");
                Ui.Pump();
                // Deleting marks the order with STATUS H; the row itself stays.
                Assert.Equal("H", TC.Row("select STATUS from Main.ORDERS where ORDER_PERM_NUM = @p0", perm)[0]);
            });
        }

        [Fact]
        public void J76_OrderWithResultsIsNotDeleted()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                Ui.AnswerMessages(DialogResult.Yes);
                Click(Menu(f, "orderRowMenu"), "удалить");
                Ui.Pump();
                // An order with results refuses deletion with a message and stays at STATUS A.
                Assert.Contains(Ui.Messages, m => m.StartsWith("Нельзя удалить запись."));
                Assert.Equal("A", TC.Row("select STATUS from Main.ORDERS where ORDER_PERM_NUM = @p0", perm)[0]);
            });
        }

        [Theory]
        [InlineData("", "Не введен номер уведомления")]
        [InlineData("dup", "Уведомление с указанным номером существует.")]
        public void J76_OrderDialogRefusesAMissingOrTakenPermitNumber(string perm, string error)
        {
            Ui.Run(() =>
            {
                PlanOrders f = Open();
                string taken = AddOrder(f);
                string shownError = null;
                bool stayedOpen = false;
                AnswerWith<OrderPropsGG>(w =>
                {
                    // "dup" stands for the permit number the first order already took.
                    Ctl<TextEdit>(w, "ORDER_PERM_NUM").Text = perm == "dup" ? taken : perm;
                    Ctl<ImageComboBoxEdit>(w, "ORDER_TYPE").SelectedIndex = 0;
                    Ctl<LookUpEdit>(w, "CLT_ID_EXECUTOR").EditValue = 130;
                    Ctl<ImageComboBoxEdit>(w, "CLT_ID_OBJ_PURP").SelectedIndex = 0;
                    Ctl<ImageComboBoxEdit>(w, "CLT_ID_WORK_KIND").SelectedIndex = 0;
                    Ctl<MemoEdit>(w, "ORDER_CUST").Text = "ООО Заказчик";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                    Ui.Pump();
                    // Read right after OK: a refused dialog is still visible, with the error set
                    // on the permit field.
                    stayedOpen = w.Visible;
                    shownError = (TC.Field<ErrorProvider>(w, "errorProvider1")).GetError(Ctl<TextEdit>(w, "ORDER_PERM_NUM"));
                    // Cancel ends the dialog so the test can go on.
                    w.DialogResult = DialogResult.Cancel;
                });
                Click(Menu(f, "orderRowMenu"), "добавить");
                Ui.Pump();
                Assert.True(stayedOpen);
                Assert.Equal(error, shownError);
            });
        }

        [Fact]
        public void J78_ResultIsAddedEditedAndDeletedWithItsPoints()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                Assert.Equal("A", TC.Row("select STATUS from Main.ORDERS where ORDER_PERM_NUM = @p0", perm)[0]);
                // A new result has the current user as its executor.
                Assert.Equal(CommonUtils.CurrentUserID, Convert.ToInt32(TC.Row("select USER_ID_EXEC from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId)[0]));

                AnswerWith<PlanOrderResultProps>(w =>
                {
                    Ctl<MemoEdit>(w, "OR_NOTE").Text = "проверено";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Click(Menu(f, "orResRowMenu"), "редактировать");
                Ui.Pump();
                Assert.Equal("проверено", TC.Row("select OR_NOTE from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId)[0]);

                int mark = AddGeoPoint(f, perm + "-1", 5300, 9100);
                // Earlier messages are cleared, so the next assert sees only the delete question.
                Ui.Messages.Clear();
                Ui.AnswerMessages(DialogResult.Yes);
                Click(Menu(f, "orResRowMenu"), "удалить");
                Ui.Pump();
                Assert.Contains(Ui.Messages, m => m.EndsWith("результат выполнения со всеми геопунктами?"));
                // Deleting a result removes its geodesy row and its point links.
                Assert.Null(TC.Row("select * from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId));
                Assert.Null(TC.Row("select * from Main.ORDER_RESULT_GEODESY_WORK where OR_ID = @p0", orId));
                Assert.Equal(0, View(f, "viewOrderResults").RowCount);
            });
        }

        [Fact]
        public void J78_DeletedResultRetiresItsSurveys()
        {
            Ui.Run(() =>
            {
                // Deleting a result moves its topo surveys to history in the database.
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                AddGeoPoint(f, perm + "-1", 5300, 9100);
                int tp = AddSurvey(f, "0302-10");
                Ui.AnswerMessages(DialogResult.Yes);
                Click(Menu(f, "orResRowMenu"), "удалить");
                Ui.Pump();
                Assert.Null(TC.Row("select * from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId));
                // The survey row stays, marked H.
                Assert.Equal("H", TC.Row("select STATUS from Main.TOPO_PLAN where TP_ID = @p0", tp)[0]);
            });
        }

        [Fact]
        public void J79_InventoryClosesTheResultAndMovesItsSurveysOneStep()
        {
            Ui.Run(() =>
            {
                string perm; int orId; PlanOrders f;
                int tp = InventoriedSurvey(out f, out perm, out orId);
                // Inventory sets the result to H and moves the survey from F, its state when added
                // (J88), to A.
                Assert.Equal("H", TC.Row("select OR_STATUS from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId)[0]);
                Assert.Equal("A", TC.Row("select STATUS from Main.TOPO_PLAN where TP_ID = @p0", tp)[0]);
                // An issued result offers no more adding of points or surveys.
                Assert.DoesNotContain("добавить", Captions(Menu(f, "GeoRowMenu")));
                Assert.DoesNotContain("добавить", Captions(Menu(f, "gridPlanRowMenu")));
            });
        }

        static int AddSurvey(PlanOrders f, string sheet)
        {
            // The sheet is looked up by number among active sheets only; a missing sheet makes the
            // indexing throw.
            int plId = Convert.ToInt32(TC.Row("select PL_ID from geo.PLANSHET where PL_NUM = @p0 and STATUS = 'A'", sheet)[0]);
            AnswerWith<PlanReestrEdit>(w =>
            {
                Ctl<GridLookUpEdit>(w, "PL_NUM").EditValue = plId;
                Ctl<TextEdit>(w, "CREATOR").Text = "Исполнитель";
                Ctl<TextEdit>(w, "TP_EXECUTOR").Text = "Иванов";
                Ctl<ImageComboBoxEdit>(w, "CLT_TOPO_TYPE").SelectedIndex = 1;
                Ctl<SimpleButton>(w, "btnOK").PerformClick();
            });
            // The sheet editor answer is registered above, so this click fills and saves it.
            Click(Menu(f, "gridPlanRowMenu"), "добавить");
            Ui.Pump();
            return (int)View(f, "viewPlan").GetFocusedRowCellValue("TP_ID");
        }

        [Fact]
        public void J88_SurveyIsAddedEditedAndRetired()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                AddGeoPoint(f, perm + "-1", 5300, 9100);
                int tp = AddSurvey(f, "0302-10");
                DataRow row = TC.Row("select * from Main.TOPO_PLAN where TP_ID = @p0", tp);
                // A new survey starts at STATUS F.
                Assert.Equal("F", row["STATUS"]);
                Assert.Equal("Иванов", row["TP_EXECUTOR"]);
                // Adding links the survey to the result through ORDER_RESULT_TOPO.
                Assert.NotNull(TC.Row("select * from Main.ORDER_RESULT_TOPO where OR_ID = @p0 and TP_ID = @p1", orId, tp));
                // A storage path is filled in when the survey is saved.
                Assert.False(string.IsNullOrEmpty(row["TP_STORAGE_PATH"].ToString()));

                AnswerWith<PlanReestrEdit>(w =>
                {
                    Ctl<TextEdit>(w, "TP_CHECKER").Text = "Петров";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Click(Menu(f, "gridPlanRowMenu"), "редактировать");
                Ui.Pump();
                Assert.Equal("Петров", TC.Row("select TP_CHECKER from Main.TOPO_PLAN where TP_ID = @p0", tp)[0]);

                Ui.AnswerMessages(DialogResult.Yes);
                Click(Menu(f, "gridPlanRowMenu"), "удалить");
                Ui.Pump();
                // Deleting retires the survey to H.
                Assert.Equal("H", TC.Row("select STATUS from Main.TOPO_PLAN where TP_ID = @p0", tp)[0]);
            });
        }

        [Fact]
        public void J84_GeopointIsCreatedInTheResultThenEditedAndRemoved()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                int mark = AddGeoPoint(f, perm + "-1", 5300, 9100);
                DataRow m = TC.Row("select * from Main.GBASE_MARK where ID = @p0", mark);
                // Stored with status F and the result's network 2; the X entered ends in COORD_2
                // and Y in COORD_1.
                Assert.Equal("F", m["STATUS"]);
                Assert.Equal(2, Convert.ToInt32(m["GB_NETWORK_ID"]));
                Assert.Equal(9100.0, Convert.ToDouble(m["COORD_1"]));
                Assert.Equal(5300.0, Convert.ToDouble(m["COORD_2"]));
                // The point's station is tied through PL_2000_ID to the sheet that holds the
                // coordinates, here 0302-10.
                DataRow st = TC.Row("select s.*, p.PL_NUM from Main.GBASE_STATION s left join geo.PLANSHET p on p.PL_ID = s.PL_2000_ID where s.ID = @p0", m["GB_ST_ID"]);
                Assert.Equal("0302-10", st["PL_NUM"]);
                Assert.NotNull(TC.Row("select * from Main.ORDER_RESULT_GEODESY_WORK where OR_ID = @p0 and ID = @p1", orId, mark));

                AnswerWith<frmGeoItemEditortp>(w =>
                {
                    Ctl<MemoEdit>(w, "meNote").Text = "осмотрен";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                Click(Menu(f, "GeoRowMenu"), "редактировать");
                Ui.Pump();
                Assert.Equal("осмотрен", TC.Row("select GNM_NOTE from Main.GBASE_MARK where ID = @p0", mark)[0]);

                Ui.AnswerMessages(DialogResult.Yes);
                Click(Menu(f, "GeoRowMenu"), "удалить");
                Ui.Pump();
                // Removing a point created in the result deletes its GBASE_MARK row.
                Assert.Null(TC.Row("select * from Main.GBASE_MARK where ID = @p0", mark));
            });
        }

        internal static ListView MapList(Form map)
        {
            // Single: the map window has exactly one list view.
            return All(map).OfType<ListView>().Single();
        }

        internal static List<string> MapNames(Form map)
        {
            // The second column holds the point number, and the item text holds the point id,
            // which J85 matches.
            return MapList(map).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        [Fact]
        public void J77_OrderPointsAreShownOnTheMapAndAPickedPointOpensItsCard()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                Click(Menu(f, "orderRowMenu"), "показать на карте");
                // With no points, the map is refused with a message and never opens.
                Assert.Contains("Отсутствуют ГеоПункты для просмотра на карте.", Ui.Messages);
                Assert.Null(MapWindow());

                int mark = AddGeoPoint(f, perm + "-1", 5300, 9100);
                Click(Menu(f, "orderRowMenu"), "показать на карте");
                Form map = MapWindow();
                Assert.Equal(new[] { perm + "-1" }, MapNames(map));
                // Showing a point on the map sets its SHOW_ON_MAP flag.
                Assert.Equal(true, TC.Row("select SHOW_ON_MAP from Main.GBASE_MARK where ID = @p0", mark)[0]);

                string card = null;
                // The card is read and closed inside its own loop; its caption marks it as opened
                // for viewing.
                AnswerWith<frmGeoItemEditor>(w => { card = w.Text + "|" + Ctl<TextEdit>(w, "txtGNM_NUM").Text; w.Close(); });
                MapList(map).Items[0].Selected = true;
                PressButton(map, "Открыть");
                Assert.Equal("Просмотр геопункта|" + perm + "-1", card);
            });
        }

        [Fact]
        public void J80_DrawnContourIsSavedAsTheResultsGeometry()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                AddGeoPoint(f, perm + "-1", 5300, 9100);
                AnswerWith<Form>(map =>
                {
                    // One "x y" pair per line; the four corners are saved as a closed
                    // multipolygon, with the first corner repeated at the end (see the WKT below).
                    All(map).OfType<TextBox>().Single().Text = "5000 9000\n5000 9200\n5400 9200\n5400 9000";
                    PressButton(map, "Сохранить контур");
                }, IsMap);
                Click(Menu(f, "orResRowMenu"), "контур работы");
                DataRow or = TC.Row("select OR_GML, ST_AsText(OR_GEOMETRY) as WKT from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId);
                Assert.Contains("MultiPolygon", or["OR_GML"].ToString());
                Assert.Equal("MULTIPOLYGON(((5000 9000,5000 9200,5400 9200,5400 9000,5000 9000)))", or["WKT"]);
            });
        }

        [Fact]
        public void J80_ContourOfPolygonsAndLinesTogetherIsRefused()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                const string ns = "xmlns=\"http://www.opengis.net/gml\"";
                // SaveORInfo is called directly with GML holding a multipolygon and a multicurve
                // together.
                TC.Call(f, "SaveORInfo", orId,
                    "<MultiPolygon " + ns + "><polygonMember><Polygon><exterior><LinearRing><coordinates>0,0 0,1 1,1 0,0</coordinates></LinearRing></exterior></Polygon></polygonMember></MultiPolygon>"
                    + "<MultiCurve " + ns + "><curveMembers><Curve><segments><LineStringSegment><coordinates>0,0 5,5</coordinates></LineStringSegment></segments></Curve></curveMembers></MultiCurve>");
                Assert.Contains("Невозможно сохранить объект, содержащий одновременно контуры и линии", Ui.Messages);
                // The refused save leaves OR_GML null.
                Assert.Equal(DBNull.Value, TC.Row("select OR_GML from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId)[0]);

                TC.Call(f, "SaveORInfo", orId,
                    "<MultiCurve " + ns + "><curveMembers><Curve><segments><LineStringSegment><coordinates>0,0 5,5</coordinates></LineStringSegment></segments></Curve></curveMembers></MultiCurve>");
                // Lines alone are accepted and stored as a multilinestring.
                Assert.Equal("MULTILINESTRING((0 0,5 5))", TC.Row("select ST_AsText(OR_GEOMETRY) from Main.ORDER_RESULT_GEODESY where OR_ID = @p0", orId)[0]);
            });
        }

        [Fact]
        public void J81_J86_ResultAndPointAreShownOnTheMap()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                AddGeoPoint(f, perm + "-1", 5300, 9100);
                AddGeoPoint(f, perm + "-2", 5310, 9110);
                Click(Menu(f, "orResRowMenu"), "показать на карте");
                // The list order is not part of the check, so the names are sorted first.
                Assert.Equal(new[] { perm + "-1", perm + "-2" }, MapNames(MapWindow()).OrderBy(n => n).ToArray());
                MapWindow().Close();

                Click(Menu(f, "GeoRowMenu"), "показать на карте");
                // From the points menu only the focused point is shown.
                Assert.Equal(new[] { View(f, "viewWorkGeo").GetFocusedRowCellValue("GNM_NUM") }, MapNames(MapWindow()).ToArray<object>());
            });
        }

        static void AnswerFile(string path)
        {
            // Delegates to the save-file answer of GeodesyTests, so the next file dialog gets this
            // path.
            GeodesyTests.AnswerSave(path);
        }

        [Fact]
        public void J82_ResultFilesAreKeptInTheGeodesyFileTables()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "krok-" + orId + ".txt");
                System.IO.File.WriteAllText(path, "кроки");
                AnswerWith<OrderResultFiles>(w =>
                {
                    var groups = TC.Field<GridView>(w, "viewFileGroups");
                    // A file group row of class 1401 is added and committed before loading, so the
                    // file goes into it.
                    groups.AddNewRow();
                    groups.SetFocusedRowCellValue("CLT_ID", 1401);
                    groups.UpdateCurrentRow();
                    // Registered before the load button, whose file dialog it answers.
                    AnswerFile(path);
                    Ctl<SimpleButton>(w, "btnLoadFile").PerformClick();
                    w.Close();
                });
                Click(Menu(f, "orResRowMenu"), "файлы");
                DataRow fg = TC.Row("select * from Main.ORDER_RESULT_GEOD_FILE_GROUP where OR_ID = @p0", orId);
                Assert.Equal(1401, Convert.ToInt32(fg["CLT_ID"]));
                DataRow file = TC.Row("select NAME, EXT, BODY from Main.ORDER_RESULT_GEOD_FILE where FG_ID = @p0", fg["FG_ID"]);
                // The name is stored without its extension, and the body holds the file's UTF-8
                // bytes.
                Assert.Equal("krok-" + orId, file["NAME"]);
                Assert.Equal("кроки", System.Text.Encoding.UTF8.GetString((byte[])file["BODY"]));
            });
        }

        [Fact]
        public void J85_ActivePointsAreLinkedFromTheListAndTheMapAndUnlinked()
        {
            Ui.Run(() =>
            {
                // Two active points outside the result, linked to it only by the steps below.
                int a = GeodesyTests.ActivePoint(App.Unique("П"), 6300, 9100);
                int b = GeodesyTests.ActivePoint(App.Unique("П"), 6310, 9110);
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                AddGeoPoint(f, perm + "-1", 5300, 9100);
                int or2 = AddOrderResult(f, perm + "-РВ2");
                // the new result is focused, and its points list is empty
                Assert.Equal(perm + "-РВ2", View(f, "viewOrderResults").GetFocusedRowCellValue("OR_NAME"));
                Assert.NotEqual(orId, or2);
                Assert.Equal(0, View(f, "viewWorkGeo").RowCount);

                // The pick from the list returns point a.
                GeodesyTests.AnswerPick(a);
                Click(Menu(f, "GeoRowMenu"), "добавить к результату выполнения из списка");
                AnswerWith<Form>(map =>
                {
                    // On the map, point b is found by its id in the item text, checked and picked.
                    MapList(map).Items.Cast<ListViewItem>().First(i => i.Text == b.ToString()).Checked = true;
                    PressButton(map, "Выбрать");
                }, IsMap);
                Click(Menu(f, "GeoRowMenu"), "добавить к результату выполнения из карты");
                Ui.Pump();
                // Reads the ids of the points linked to the second result straight from the
                // database, ordered by id.
                Func<int[]> linked = () => DBEngine.GetDataTable(CommandType.Text, "select ID from Main.ORDER_RESULT_GEODESY_WORK where OR_ID = @p0 order by ID",
                    new[] { "p0" }, new object[] { or2 }).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
                Assert.Equal(new[] { a, b }, linked());
                Assert.Equal(2, View(f, "viewWorkGeo").RowCount);

                Click(Menu(f, "GeoRowMenu"), "удалить из результата выполнения");
                // Unlinking the focused point leaves one link.
                Assert.Single(linked());
            });
        }

        [Fact]
        public void J89_PlanImportCreatesOrdersWithTheirContourAndSheets()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                AddGeoPoint(f, perm + "-1", 5300, 9100);     // the sheet 0302-10-9 (1:500) exists
                // The orders window is closed before the import starts.
                f.Close();
                string permit = App.Unique("П"), org = App.Unique("Съемщик");
                // A TAB table built from a header and two CSV rows with the same polygon; the
                // second row's permit "-" is rejected as a bad number.
                string tab = GeodesyTests.Tab("2019_изученность", "Permit,PermitData,Organization,DataSemki,Исполнитель,WKT:WKT",
                    permit + ",2019-03-04," + org + ",март 2019,,\"POLYGON((9050 5300,9150 5300,9150 5400,9050 5400,9050 5300))\"",
                    "-,2019-03-04," + org + ",март 2019,,\"POLYGON((9050 5300,9150 5300,9150 5400,9050 5400,9050 5300))\"");
                var import = OpenFromMenu<PlanImport>("Топография", "Импорт планшетов (TAB)...");
                GeodesyTests.AnswerFile(tab);
                Ctl<SimpleButton>(import, "bntSelectFile").PerformClick();
                Ctl<SimpleButton>(import, "btnLoadData").PerformClick();
                List<string> log = GeodesyTests.WaitLog(import);
                Assert.Contains("Число созданных уведомлений: 1", log);
                // The bad row is counted together with its reason.
                Assert.Contains(log, l => l.StartsWith("Ошибочные записи: всего 1") && l.Contains("неверный номер уведомления"));

                DataRow o = TC.Row(@"select o.STATUS, t.CLT_NAME, r.OR_DATE_CHECK, r.OR_DATE_EXEC, ST_AsText(r.OR_GEOMETRY) as WKT, r.OR_ID
                    from Main.ORDERS o inner join Main.ORDER_RESULT_GEODESY r on r.ORDER_ID = o.ORDER_ID
                    left join Classif.CL_TERMIN t on t.CLT_ID = o.CLT_ID_EXECUTOR where o.ORDER_PERM_NUM = @p0", permit);
                // Imported orders are created already at STATUS H.
                Assert.Equal("H", o["STATUS"]);
                // The executor is a classifier term named after the organisation, with a suffix.
                Assert.Equal(org + " (конв. изученности планшетов)", o["CLT_NAME"]);
                // The check date comes from PermitData, and the execution date is the first day of
                // the month named in DataSemki.
                Assert.Equal(new DateTime(2019, 3, 4), o["OR_DATE_CHECK"]);
                Assert.Equal(new DateTime(2019, 3, 1), o["OR_DATE_EXEC"]);
                // The polygon is stored as a one-member multipolygon.
                Assert.Equal("MULTIPOLYGON(((9050 5300,9150 5300,9150 5400,9050 5400,9050 5300)))", o["WKT"]);
                var sheets = DBEngine.GetDataTable(CommandType.Text, @"select p.PL_NUM from Main.ORDER_RESULT_TOPO t inner join Main.TOPO_PLAN tp on tp.TP_ID = t.TP_ID
                    inner join geo.PLANSHET p on p.PL_ID = tp.PL_ID where t.OR_ID = @p0 order by p.PL_NUM", new[] { "p0" }, new object[] { o["OR_ID"] })
                    .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
                // the contour lies on the 1:500 sheet of the point; surveys are made for 1:500 sheets
                Assert.Equal(new[] { "0302-10-9" }, sheets);
            });
        }

        static void AnswerFolder(string path)
        {
            bool done = false;
            Ui.Answer(w =>
            {
                // The folder browser is reached through the private owner field of the window
                // being answered.
                FieldInfo fi = w.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                var dlg = fi == null ? null : fi.GetValue(w) as FolderBrowserDialog;
                // Only a window whose field holds a FolderBrowserDialog is taken, and only once.
                if (done || dlg == null) return false;
                dlg.SelectedPath = path;
                w.DialogResult = DialogResult.OK;
                done = true;
                return true;
            });
        }

        [Fact]
        public void J90_ArchiveFilesAreLoadedIntoNewSheetsThenSkippedOrReplaced()
        {
            Ui.Run(() =>
            {
                // the 1:500 sheet "0C RR 0N 0M" is stored as "0CRR-N-M", as the sheet procedures name it
                // and its cells are off the first column (2–4, 6–8), in a row that (n-1)/4 gives as a fraction
                int n = (int)(DateTime.Now.Ticks / 10000000 % 28836);
                // 28836 = 9·89·6·6, so each n gives one combination of digit choices. For n =
                // 1000: n%9 = 1 gives '2' and n/9%89 = 22 gives 32, so s10000 = "0232". Then
                // n/801%6 = 1 gives '3', so s2000 = "0232-03". Finally n/4806 = 0 gives '2', so
                // s500 = "02320302".
                string s10000 = "0" + (1 + n % 9) + (10 + n / 9 % 89), s2000 = s10000 + "-0" + "234678"[n / 801 % 6], s500 = s2000.Replace("-", "") + "0" + "234678"[n / 4806];
                // Continuing the example, s500[5] = '3' and s500[7] = '2', so sheet500 =
                // "0232-3-2".
                string sheet500 = s10000 + "-" + s500[5] + "-" + s500[7];
                // the root folder has no four digits in its name (a 1:10000 folder is any folder whose name has them)
                string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "td_archive_" + new string(s10000.Select(c => (char)('a' + c - '0')).ToArray()));
                string d2000 = System.IO.Path.Combine(root, s10000, s2000), d500 = System.IO.Path.Combine(d2000, s500);
                // A tree left by an earlier run is removed first.
                if (System.IO.Directory.Exists(root)) System.IO.Directory.Delete(root, true);
                // Creating the deepest folder creates the whole chain
                // root/s10000/s2000/s500/s500_e.
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(d500, s500 + "_e"));
                // Seven files in all: three in the s2000 folder, three in the s500 folder and one
                // scan in its _e subfolder.
                foreach (string f in new[] { s2000 + "_passport.dwg", s2000 + "_2019.dwg", "p" + s2000 + "_2019.tif" })
                    System.IO.File.WriteAllText(System.IO.Path.Combine(d2000, f), f);
                foreach (string f in new[] { s500 + "_pasport.dwg", "p" + s500 + ".tif", s500 + ".xls" })
                    System.IO.File.WriteAllText(System.IO.Path.Combine(d500, f), f);
                System.IO.File.WriteAllText(System.IO.Path.Combine(d500, s500 + "_e", "scan1.jpg"), "scan");

                // Each run opens a fresh import window, picks the root, sets the replace box and
                // returns the log once loading ends.
                Func<bool, List<string>> import = replace =>
                {
                    var form = OpenFromMenu<PlanArchiveFilesImport>("Топография", "Импорт архивных файлов планов...");
                    AnswerFolder(root);
                    Ctl<SimpleButton>(form, "bntSelectDir").PerformClick();
                    Ctl<CheckEdit>(form, "ceReplaceFiles").Checked = replace;
                    Ctl<SimpleButton>(form, "btnLoadData").PerformClick();
                    List<string> log = GeodesyTests.WaitLog(form);
                    form.Close();
                    return log;
                };
                List<string> first = import(false);
                // Neither sheet existed, so both are created and all seven files are added.
                Assert.Contains("Найдено исходных файлов: 7", first);
                Assert.Contains("Число добавленных файлов: 7", first);
                Assert.Contains("Планшеты не найдены, созданы новые: " + s500 + ";" + s2000, first);
                // The passport file is stored under its name without extension in the passport
                // group of the s2000 sheet, with the file's bytes as body.
                DataRow passport = TC.Row(@"select f.BODY from Main.TOPO_FILE f inner join Main.TOPO_FILE_GROUP g on g.FG_ID = f.FG_ID
                    inner join Main.TOPO_PLAN t on t.TP_ID = g.OSB_ID inner join geo.PLANSHET p on p.PL_ID = t.PL_ID
                    where p.PL_NUM = @p0 and g.FG_NAME = @p1 and f.NAME = @p2", s2000, "Паспорт планшета (dwg)", s2000 + "_passport");
                Assert.Equal(s2000 + "_passport.dwg", System.Text.Encoding.UTF8.GetString((byte[])passport[0]));
                Assert.NotNull(TC.Row(@"select 1 from Main.TOPO_FILE f inner join Main.TOPO_FILE_GROUP g on g.FG_ID = f.FG_ID
                    inner join Main.TOPO_PLAN t on t.TP_ID = g.OSB_ID inner join geo.PLANSHET p on p.PL_ID = t.PL_ID
                    where p.PL_NUM = @p0 and g.FG_NAME = @p1 and f.NAME = 'scan1'", sheet500, "Экспликация (скан)"));
                // each created sheet lies on the grid: the sheet procedure names its centre with its own number
                foreach (string sheet in new[] { s2000, sheet500 })
                {
                    DataRow centre = TC.Row("select ST_X(ST_Centroid(SP_GEOMETRY)), ST_Y(ST_Centroid(SP_GEOMETRY)) from geo.PLANSHET where PL_NUM = @p0", sheet);
                    // The sheet found for the centre must carry the same number as the created
                    // sheet.
                    DataRow info = geoPointsDBHelper.GetPlanshetInfoByPoint(Convert.ToDouble(centre[0]), Convert.ToDouble(centre[1]));
                    Assert.Equal(sheet, info[sheet == s2000 ? "PlNUM" : "PLNUM500"]);
                }

                // A second run skips all seven files, and a run with replace ticked replaces all
                // seven.
                Assert.Contains("Число пропущенных файлов: 7", import(false));
                Assert.Contains("Число замененных файлов: 7", import(true));
            });
        }

        [Fact]
        public void J91_PlanRegisterOpensAndSavesASurvey()
        {
            Ui.Run(() =>
            {
                string perm; int orId;
                PlanOrders f = OpenWithOrderResult(out perm, out orId);
                AddGeoPoint(f, perm + "-1", 5300, 9100);
                int tp = AddSurvey(f, "0302-10");
                TC.Sql("update Main.TOPO_PLAN set CLT_TOPO_TYPE = null where TP_ID = @p0", tp);
                var reg = OpenFromMenu<RegisterForm>("Топография", "Реестр топографических планов");
                // Focuses this survey's row in the register; the row carries the order's permit
                // number.
                GeodesyTests.FocusRow(reg, "TP_ID", tp);
                Assert.Equal(perm, reg.FocusedRow["ORDER_PERM_NUM"]);
                AnswerWith<PlanReestrEdit>(w =>
                {
                    Ctl<TextEdit>(w, "TP_MANAGER").Text = "Сидоров";
                    Ctl<SimpleButton>(w, "btnOK").PerformClick();
                });
                GeodesyTests.Act(reg, "Изменить");
                DataRow row = TC.Row("select TP_MANAGER, MODIFIER from Main.TOPO_PLAN where TP_ID = @p0", tp);
                Assert.Equal("Сидоров", row["TP_MANAGER"]);
                // Saving stamps the current login as MODIFIER.
                Assert.Equal(CommonUtils.CurrentUserLogin, row["MODIFIER"]);
            });
        }

        [Fact]
        public void J91_RequestOfPlansCountsItsKindsByScaleAndCostsThem()
        {
            Ui.Run(() =>
            {
                string perm; int orId; PlanOrders f;
                int tp = InventoriedSurvey(out f, out perm, out orId);
                var reg = OpenFromMenu<RegisterForm>("Топография", "Заявки на выдачу планов");
                string nmb = perm + "-ВП";
                // The prompt for the request number is answered before the create action asks for
                // it.
                FundTests.Ask("Номер заявки", nmb);
                GeodesyTests.Act(reg, "Создать");
                GeodesyTests.FocusRow(reg, "FO_REQ_NMB", nmb);
                // Answer for the request's plans window. Inside it, a second answer for the plan
                // picker is registered before "Добавить" opens that picker.
                AnswerWith<RegisterForm>(plans =>
                {
                    AnswerWith<RegisterForm>(pick => { GeodesyTests.FocusRow(pick, "TP_ID", tp); GeodesyTests.Act(pick, "Выбрать"); }, w => w.Text == "Выбор планов");
                    GeodesyTests.Act(plans, "Добавить");
                    GeodesyTests.FocusRow(plans, "TP_ID", tp);
                    // Two rasters and one set are requested for the survey's plan.
                    FundTests.Ask("Растр: количество", "2");
                    GeodesyTests.Act(plans, "Растр");
                    FundTests.Ask("Комплект: количество", "1");
                    GeodesyTests.Act(plans, "Комплект");
                    plans.Close();
                }, w => w.Text.StartsWith("Планы заявки"));
                GeodesyTests.Act(reg, "Планы");
                GeodesyTests.Act(reg, "Стоимость");
                DataRow fo = TC.Row("select FO_TYPE, FO_RASTER_2000, FO_SET_2000, FO_RASTER_500, FO_PAY_SUMM from Main.FUND_OUT where FO_REQ_NMB = @p0", nmb);
                // Values are compared as numbers: FO_TYPE 3, two rasters and one set in the 2000
                // columns, no 500 raster, and a sum of 4200.
                Assert.Equal("3|2|1|0|4200", string.Join("|", fo.ItemArray.Select(v => Convert.ToDouble(v))));
                Assert.Contains("Стоимость: 4200", Ui.Messages);
            });
        }
    }
}
