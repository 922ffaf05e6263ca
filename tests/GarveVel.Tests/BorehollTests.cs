/*
 * Drives the program's borehole screens end to end under xUnit: most tests open a fresh order
 * result (OR) card through WithCard, act on one of its per-kind tabs, and then read the outcome
 * back from the database or the grids. A modal window is handled by registering an answer with
 * Ui.Answer before the call that opens it. That answer posts its work to the window with
 * BeginInvoke, and any exception it throws is collected in Errors instead of being raised. Errors
 * and Reply are static and shared by every test in the class. WithCard resets both at its start,
 * and WithCard, Add, Edit and ClickMenu all assert that Errors is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using Xunit;
using Kind = DRARARO_Utils.Consts.BorehollKind;

namespace GarveVel.Tests
{
    /// <summary>
    /// Boreholes (J01–J25): the OR card's per-kind ucBoreholls, the borehole card BorehollProps and
    /// the dialogs they open, run on boreholes entered through the card.
    /// </summary>
    public class BorehollTests
    {
        #region helpers

        /// <summary>
        /// The button is looked up by its field name through TC.Field and clicked with
        /// PerformClick, so its Click handlers run as they would for a user. The form is typed as
        /// object because the helper is also used on user controls such as ucFiles.
        /// </summary>
        internal static void Click(object form, string button) { TC.Field<SimpleButton>(form, button).PerformClick(); }

        /// <summary>
        /// Answers the first modal window of type T: the action runs from the message loop (not from
        /// inside the answer), so message boxes it opens are answered in turn.
        /// </summary>
        internal static void Once<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            // The done flag makes the answer one-shot: once a T has been taken, every later window
            // is declined, including another window of the same type.
            bool done = false;
            Ui.Answer(f =>
            {
                var t = f as T;
                // A window is declined when it is not a T, when match rejects it, or when this
                // answer has already fired. The match argument lets a test choose between several
                // windows of the same type.
                if (done || t == null || (match != null && !match(t))) return false;
                done = true;
                // BeginInvoke lets this callback return before act runs on the window's message
                // loop. If act throws, the exception goes to Errors and the window is closed, so
                // the modal call that opened it returns instead of blocking. The failure then
                // surfaces at the next assertion that Errors is empty.
                f.BeginInvoke((Action)(() => { try { act(t); } catch (Exception ex) { Errors.Add(ex); f.Close(); } }));
                return true;
            });
        }

        /// <summary>
        /// Collects exceptions thrown inside answered windows. WithCard clears it at the start of
        /// each test, and WithCard, Add, Edit, ClickMenu and J19 check that it is empty.
        /// </summary>
        internal static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Answers the next Mono file dialog with the path (open or save).</summary>
        internal static void AnswerFile(string path)
        {
            bool done = false;
            Ui.Answer(f =>
            {
                // Windows are matched by the type name "DialogForm" rather than by type. Like
                // Once, the answer fires only once.
                if (done || f.GetType().Name != "DialogForm") return false;
                done = true;
                // The FileDialog that owns the window is read from its "owner" field. The dialog's
                // own file name combo box and open/save button are then driven as a user would
                // drive them.
                var dlg = TC.Field<FileDialog>(f, "owner");
                // The typing and the click are posted, for the same reason as in Once, so that the
                // answer callback returns first.
                f.BeginInvoke((Action)(() =>
                {
                    TC.Field<ComboBox>(dlg, "fileNameComboBox").Text = path;
                    TC.Field<Button>(dlg, "openSaveButton").PerformClick();
                }));
                return true;
            });
        }

        /// <summary>The answer given to the message boxes of the current test (Yes unless a test says otherwise).</summary>
        internal static DialogResult Reply = DialogResult.Yes;

        /// <summary>Runs the body with a new OR (executor: the current user) open in its card.</summary>
        internal static void WithCard(Action<OrderResultCard> body)
        {
            Ui.Run(() =>
            {
                // Both pieces of shared state are reset, so neither an error nor a No reply left
                // by an earlier test carries into this one.
                Errors.Clear();
                Reply = DialogResult.Yes;
                // Unlike Once, this answer has no done flag, so it takes every MessageBoxForm it
                // is offered. Reply is read each time a box appears, so a test that changes Reply
                // in its body changes the answer to later boxes only (see J04 and J15).
                Ui.Answer(f =>
                {
                    if (f.GetType().Name != "MessageBoxForm") return false;
                    f.DialogResult = Reply;
                    return true;
                });
                // Each test imports a new order with its own OR, using a permit number such as
                // "TA-143005-3" built by App.Unique. Boreholes added by one test therefore do not
                // appear in another test's card.
                var or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("TA"));
                // App.Main starts the main window again if an earlier test closed it. OpenCard is
                // given the id of the OR that was just imported.
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                Ui.Pump();
                body(card);
                // This final check reports exceptions from answered windows that no helper has
                // checked yet.
                Assert.Empty(Errors);
            });
        }

        internal static ucBoreholls Tab(OrderResultCard card, Kind kind)
        {
            // Single requires the card to hold exactly one ucBoreholls of the given kind; it
            // throws if there is none or more than one.
            return card.Boreholls.Single(u => u.BH_KIND == kind);
        }

        /// <summary>
        /// Adds a borehole through the grid (BorehollAdd → BorehollProps in insert mode): fills the
        /// required main fields, lets <paramref name="more"/> fill the rest, saves with "Сохранить".
        /// Returns the new BH_ID focused in the grid.
        /// </summary>
        internal static int Add(ucBoreholls uc, string field, double x = 12100, double y = 8100, Action<BorehollProps> more = null)
        {
            // The answer is registered before BorehollAdd is called, because that call shows the
            // card modally and only returns once the card is closed.
            Once<BorehollProps>(f =>
            {
                // The field number is the required field: J04 shows the error text given when it
                // is empty. The default coordinates (12100, 8100) give sheet 0403-13 in the
                // assertions of the tests.
                TC.Field<TextEdit>(f, "BH_NUM_FIELD").Text = field;
                TC.Field<DateEdit>(f, "BH_DATE_BORE").EditValue = new DateTime(2020, 5, 1);
                // SpinEdit values are set as decimal, so the double arguments are cast to decimal.
                TC.Field<SpinEdit>(f, "BH_COORD_X").EditValue = (decimal)x;
                TC.Field<SpinEdit>(f, "BH_COORD_Y").EditValue = (decimal)y;
                // An elevation of 150 is the base from which J06 derives layer marks, for example
                // 150 − 2.5 = 147.5.
                TC.Field<SpinEdit>(f, "BH_COORD_Z").EditValue = 150m;
                // A depth of 10 is overwritten in J06, J09 and J10 by the depth of the deepest
                // layer or reading, for example 1.5 in J09.
                TC.Field<SpinEdit>(f, "BH_DEPTH").EditValue = 10m;
                // The more callback runs after the defaults are set, so it can override any of
                // them, as J03_J04 does with BH_NOTE.
                if (more != null) more(f);
                Click(f, "btnOK");
            });
            TC.Call(uc, "BorehollAdd");
            Assert.Empty(Errors);
            // The result is read from the tab's BH_ID after the save, which the tests rely on
            // being the new borehole.
            return uc.BH_ID;
        }

        /// <summary>Puts the card's OR into correction status ("E"), as the correction workflow leaves it.</summary>
        internal static void SetOrStatus(OrderResultCard card, Consts.ProcessingStatus status)
        {
            string code = Consts.GetProcessingStatus(status);
            // The status code is written to the database first.
            DbSql.Exec("update Main.ORDER_RESULT set OR_STATUS = @S where OR_ID = @OR_ID", "S", code, "OR_ID", card.OR_ID);
            // The same code is then set on the card's cached row, so the menus and checks that
            // read the DataSet see it without a reload.
            card.DBHelper.DS.ORDER_RESULT.FindByOR_ID(card.OR_ID).OR_STATUS = code;
            // AcceptChanges marks the cached row as unchanged, so a later save of the DataSet does
            // not treat the status as a pending edit.
            card.DBHelper.DS.ORDER_RESULT.AcceptChanges();
        }

        /// <summary>Opens the focused borehole of the tab in edit mode, runs the body on the card, then "Сохранить".</summary>
        internal static void Edit(ucBoreholls uc, Action<BorehollProps> body, bool save = true)
        {
            Once<BorehollProps>(f =>
            {
                body(f);
                // With save false the card is closed without "Сохранить". Tests use this when they
                // only check a refusal, a message or a side effect that is written by other means.
                if (save) Click(f, "btnOK"); else f.Close();
            });
            TC.Call(uc, "BorehollEdit");
            Assert.Empty(Errors);
        }

        /// <summary>Adds a well at (12300, 8300) in correction status: the plate dialog first gets the sheet number.</summary>
        internal static int AddPlannedPoint(ucBoreholls uc, string field, int plNum)
        {
            // Two one-shot answers are registered: this one for BorehollNew, then Add's answer for
            // BorehollProps. Each takes only its own type, which matches the order in which the
            // windows appear in correction status.
            Once<BorehollNew>(f =>
            {
                // The plate dialog gets the same coordinates that Add then types into the card, so
                // both windows describe the same point.
                f.BH_COORD_X.EditValue = 12300m; f.BH_COORD_Y.EditValue = 8300m; f.BH_NUM_PL.Text = plNum.ToString();
                Click(f, "btnOK");
            });
            return Add(uc, field, 12300, 8300);
        }

        /// <summary>Adds a layer in the strata grid as the user does: navigator "+", depth, row posted.</summary>
        internal static void AddLayer(BorehollProps f, decimal depth)
        {
            var grid = TC.Field<DevExpress.XtraGrid.GridControl>(f, "gridStratum");
            var view = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewStratum");
            // Append on the embedded navigator adds a new stratum row and focuses it.
            grid.EmbeddedNavigator.Buttons.DoClick(grid.EmbeddedNavigator.Buttons.Append);
            // The depth is entered through the cell editor, not with SetFocusedRowCellValue, so
            // the editor's Leave logic runs, as it would for a user.
            TypeCell(f, view, "BS_DEPTH", depth);
            // UpdateCurrentRow returns false when validation refuses the row, so the assertion
            // fails the test at the layer that was refused.
            Assert.True(view.UpdateCurrentRow());
        }

        /// <summary>Types a value into a grid cell's editor and leaves it (the editor's Leave runs).</summary>
        internal static void TypeCell(Form f, DevExpress.XtraGrid.Views.Grid.GridView view, string column, object value)
        {
            view.FocusedColumn = view.Columns[column];
            // ShowEditor is called through TC.Call, and it must run before ActiveEditor is read,
            // because ActiveEditor exists only while the editor is shown.
            TC.Call(view, "ShowEditor");
            view.ActiveEditor.EditValue = value;
            // Moving focus to btnApply takes focus out of the cell editor; Ui.Pump then lets the
            // resulting messages be handled.
            TC.Field<Control>(f, "btnApply").Focus();
            Ui.Pump();
        }

        /// <summary>Adds a row to a grid of the card through its navigator and posts it; false when validation refused it.</summary>
        internal static bool AddGridRow(BorehollProps f, string grid, string view, params object[] pairs)
        {
            var g = TC.Field<DevExpress.XtraGrid.GridControl>(f, grid);
            var v = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, view);
            g.EmbeddedNavigator.Buttons.DoClick(g.EmbeddedNavigator.Buttons.Append);
            // The pairs alternate column name and value. For example, ("PS_DEPTH", 0.5,
            // "PS_HEAD_RESIST", 2.0) sets two cells, at i = 0 and i = 2.
            for (int i = 0; i < pairs.Length; i += 2)
                v.SetFocusedRowCellValue((string)pairs[i], pairs[i + 1]);
            // The row is posted and the result returned instead of asserted, so J08 can check that
            // a row was refused.
            return v.UpdateCurrentRow();
        }

        internal static Form Drawer(string captionStart)
        {
            // LastOrDefault returns the most recently opened DrawerWindow whose caption starts
            // with the prefix, or null when there is none.
            return Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == "DrawerWindow" && x.Text.StartsWith(captionStart));
        }

        internal static int DrawerRows(Form w)
        {
            // The window's public "Grid" property is read by reflection as a DataGridView, and its
            // RowCount is returned.
            return ((DataGridView)w.GetType().GetProperty("Grid").GetValue(w)).RowCount;
        }

        /// <summary>The grid's row menu item with the caption, as the right-click builds it for the focused row.</summary>
        internal static DevExpress.Utils.Menu.DXMenuItem Menu(ucBoreholls uc, string caption)
        {
            // BorehollGridRowMenu is called to build the menu for the focused row, as a
            // right-click does. The item is null when the caption is missing or hidden, which the
            // tests use to check that an item is not offered.
            TC.Call(uc, "BorehollGridRowMenu");
            return TC.Field<DevExpress.XtraGrid.Menu.GridViewMenu>(uc, "bhRowMenu").Items.Cast<DevExpress.Utils.Menu.DXMenuItem>()
                .FirstOrDefault(i => i.Caption == caption && i.Visible);
        }

        internal static void Focus(ucBoreholls uc, int id)
        {
            // The selection is set through the string property, then checked against BH_ID, so a
            // selection that did not take effect fails at once.
            uc.Selected_Boreholl_ID = id.ToString();
            Assert.Equal(id, uc.BH_ID);
        }

        internal static void ClickMenu(ucBoreholls uc, string caption)
        {
            var item = Menu(uc, caption);
            // The item must be both present and enabled. The caption is put into the failure text
            // so the failing item can be told apart.
            Assert.True(item != null && item.Enabled, "menu item " + caption);
            // GenerateClickEvent runs the item's click handler. Any window that the handler opens
            // must already have an answer registered.
            item.GenerateClickEvent();
            Assert.Empty(Errors);
        }

        /// <summary>
        /// J20 as the user does it in an OR in correction status: "взять на корректировку" with a note,
        /// then (if toFund) "вернуть в Фонд".
        /// </summary>
        internal static void TakeForCorrection(OrderResultCard card, ucBoreholls uc, int id, bool toFund)
        {
            // The OR is put into correction status first, because J20 shows the menu item is not
            // offered otherwise.
            SetOrStatus(card, Consts.ProcessingStatus.EditProcessing);
            Focus(uc, id);
            // The note dialog opened by the menu item is answered in advance with the note that
            // J20 later finds in BOREHOLL_CORRECTION.
            Once<OrdersArchiveGetBC_NOTE>(f => { f.BC_NOTE.Text = "правка"; f.Close(); });
            ClickMenu(uc, "взять на корректировку");
            if (!toFund) return;
            // The borehole is focused again before the second item, because each menu item acts on
            // the focused row.
            Focus(uc, id);
            Once<OrdersArchiveGetBC_NOTE>(f => { f.BC_NOTE.Text = "в фонд"; f.Close(); });
            ClickMenu(uc, "вернуть в Фонд");
        }

        internal static bool Contains(byte[] hay, byte[] needle)
        {
            // Naive search: the needle is tried at each start i from which it still fits. For hay
            // {1,2,3} and needle {2,3}, i = 0 stops with j = 0, and i = 1 reaches j = 2, which
            // gives true.
            for (int i = 0; i + needle.Length <= hay.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                // An empty needle matches at i = 0 whenever this loop runs.
                if (j == needle.Length) return true;
            }
            return false;
        }

        /// <summary>The font the grid gives the row of the borehole (RowStyle).</summary>
        internal static System.Drawing.FontStyle RowFont(ucBoreholls uc, int id)
        {
            var view = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(uc, "viewBoreholls");
            Focus(uc, id);
            var appearance = new DevExpress.Utils.AppearanceObject();
            // RowStyleEventArgs has no public constructor, so it is built by reflection from the
            // focused row handle and a fresh AppearanceObject.
            var args = (DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs)Activator.CreateInstance(typeof(DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { view.FocusedRowHandle, appearance }, null);
            // Raising RowStyle through the non-public RaiseRowStyle lets the grid's handlers write
            // into the appearance. The font style returned is whatever those handlers set, or the
            // default style if none set it.
            TC.Call(view, "RaiseRowStyle", args);
            return appearance.Font.Style;
        }

        #endregion

        /// <summary>
        /// J01: checks that each tab lists only its own kind and that the grid columns differ
        /// between wells and sounding points.
        /// </summary>
        [Fact]
        public void J01_EachKindTabListsItsOwnBoreholesSorted()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                Add(wells, "B2", 12200, 8200);
                Add(wells, "A1", 12100, 8100);
                Add(Tab(card, Kind.СтатическоеЗондирование), "T1");
                // FillData reloads every tab from the database, so the rows checked below are the
                // saved ones, not rows left over from the dialogs.
                card.Boreholls.ForEach(u => u.FillData(card.DBHelper, card.OR_ID.ToString()));

                // The field numbers are sorted before the comparison, so this checks which wells
                // the tab holds, not the order of its rows.
                Assert.Equal(new[] { "A1", "B2" }, wells.DataSource.Rows.Cast<DataRow>().Select(r => r["BH_NUM_FIELD"].ToString()).OrderBy(s => s));
                Assert.Single(Tab(card, Kind.СтатическоеЗондирование).DataSource.Rows);
                // Nothing was added on the dynamic sounding tab, so it must stay empty even though
                // the OR has three boreholes.
                Assert.Empty(Tab(card, Kind.ДинамическоеЗондирование).DataSource.Rows);
                Assert.True(wells.Enabled && TC.Field<Control>(wells, "gridBoreholls").Enabled);
                // Wells (and field tests) show the lab date, sounding points the equipment; the type only wells.
                var wellView = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(wells, "viewBoreholls");
                var pointView = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(Tab(card, Kind.СтатическоеЗондирование), "viewBoreholls");
                // Each bool lines up with the column name at the same index. Wells hide
                // BH_EQUIOMENT and show BH_DATE_LAB and BH_TYPE, while sounding points show the
                // reverse.
                Assert.Equal(new[] { false, true, true }, new[] { "BH_EQUIOMENT", "BH_DATE_LAB", "BH_TYPE" }.Select(c => wellView.Columns[c].Visible));
                Assert.Equal(new[] { true, false, false }, new[] { "BH_EQUIOMENT", "BH_DATE_LAB", "BH_TYPE" }.Select(c => pointView.Columns[c].Visible));
            });
        }

        [Fact]
        public void J01_AllControlsAreDisabledWhenTheOrderResultIsNotEditable()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                // The commit status is set only on the cached row, not in the database. FillData
                // reads its status from card.DBHelper, so this is enough to disable the tab.
                card.DBHelper.DS.ORDER_RESULT.FindByOR_ID(card.OR_ID).OR_STATUS = Consts.GetProcessingStatus(Consts.ProcessingStatus.CommitProcessing);
                wells.FillData(card.DBHelper, card.OR_ID.ToString());
                Assert.False(TC.Field<DevExpress.XtraGrid.GridControl>(wells, "gridBoreholls").EmbeddedNavigator.Enabled);
            });
        }

        /// <summary>
        /// J03/J04: saves a new well from the card, then edits it from the grid, checking the name
        /// built from the sheet and the number at each step.
        /// </summary>
        [Fact]
        public void J03_J04_NewWellIsSavedWithSheetNameAndEditedFromTheGrid()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "N1", 12150, 8150, f => TC.Field<MemoEdit>(f, "BH_NOTE").Text = "примечание");
                DataRow bh = TC.Row("select BH_NAME, BH_KIND, STATUS, BH_NOTE, PL_ID from Main.BOREHOLL where BH_ID = @p0", id);
                // The name is made from the sheet found for the coordinates (12150, 8150) plus the
                // field number.
                Assert.Equal("0403-13 (полевой N1)", bh["BH_NAME"]);
                Assert.Equal(1, Convert.ToInt32(bh["BH_KIND"]));
                // An OR that is not in correction status saves new boreholes with status "A";
                // compare "Z" in the correction-status test.
                Assert.Equal("A", bh["STATUS"]);
                Assert.Equal("примечание", bh["BH_NOTE"]);
                // The borehole is tied to the OR through a row in ORDER_RESULT_BOREHOLL.
                Assert.NotNull(TC.Row("select OSB_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @p0 and OR_ID = @p1", id, card.OR_ID));

                // J04: "редактировать" opens the card in edit mode; the plate number typed gives the name.
                string caption = null;
                Once<BorehollProps>(f =>
                {
                    caption = f.Text;
                    TC.Field<SpinEdit>(f, "BH_NUM_PL").EditValue = 7m;
                    TC.Field<TextEdit>(f, "BH_NUM_ALL").Text = "77";
                    TC.Field<ImageComboBoxEdit>(f, "BH_TYPE").SelectedIndex = 2;   // "не определено", "простая", "геотехническая"
                    Click(f, "btnOK");
                });
                TC.Call(wells, "BorehollEdit");
                Assert.Contains("(редактирование)", caption);
                bh = TC.Row("select BH_NAME, BH_NUM_PL, BH_NUM_ALL, BH_TYPE from Main.BOREHOLL where BH_ID = @p0", id);
                // Once a plate number (7) is set, it replaces the field number in the name.
                Assert.Equal("0403-13 (7)", bh["BH_NAME"]);
                Assert.Equal(2, Convert.ToInt32(bh["BH_TYPE"]));
                Assert.Equal("77", bh["BH_NUM_ALL"]);
                // After the edit, the grid stays focused on the borehole that was edited.
                Assert.Equal(id, wells.BH_ID);
            });
        }

        [Fact]
        public void J02_ShowOpensTheCardReadOnly()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                Add(wells, "S1");
                bool okVisible = true, cancelEnabled = false; string text = null, caption = null;
                Once<BorehollProps>(f =>
                {
                    caption = f.Text;
                    // okVisible becomes true if OK or Apply is visible, or if the geological
                    // column button is disabled. The assertion that it is false therefore checks
                    // all three at once.
                    okVisible = TC.Field<SimpleButton>(f, "btnOK").Visible || TC.Field<SimpleButton>(f, "btnApply").Visible || !TC.Field<SimpleButton>(f, "btnShowGeoColumn").Enabled;
                    cancelEnabled = TC.Field<SimpleButton>(f, "btnCancel").Enabled;
                    text = TC.Field<SimpleButton>(f, "btnCancel").Text;
                    Click(f, "btnCancel");
                    f.Close();
                });
                TC.Call(wells, "BorehollShow");
                Assert.Contains("(просмотр)", caption);
                Assert.False(okVisible);
                Assert.True(cancelEnabled);
                // In browse mode the Cancel button is captioned "Выход".
                Assert.Equal("Выход", text);
            });
        }

        /// <summary>
        /// J02: a borehole with no OR link is refused when its card is opened.
        /// </summary>
        [Fact]
        public void J02_BoreholeOfNoOrderResultIsRefused()
        {
            Ui.Run(() =>
            {
                var db = new MainDBHelper(new Main());
                // The borehole is inserted directly, with no ORDER_RESULT_BOREHOLL row, and
                // SCOPE_IDENTITY returns its id from the same batch.
                int id = Convert.ToInt32(DbSql.Table("insert into Main.BOREHOLL (BH_KIND, STATUS) values (1, 'A'); select SCOPE_IDENTITY()").Rows[0][0]);
                var form = new BorehollProps(db, id, null, CommonUtils.FormMode.Browse);
                // The constructor disposes the form itself after showing the message, so the
                // caller gets a disposed form back.
                Assert.True(form.IsDisposed);
                Assert.Contains(Ui.Messages, m => m.StartsWith("Обнаружена скважина, не принадлежащая ни одному отчету"));
            });
        }

        [Fact]
        public void J18_RemoveDeletesTheBoreholeFromTheOrderResult()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "D1");
                // BorehollRemove acts on the focused borehole, which is the one Add just created.
                TC.Call(wells, "BorehollRemove");
                Assert.Empty(wells.DataSource.Rows);
                // Only the link to the OR is checked for removal; the BOREHOLL row itself is not
                // checked.
                Assert.Null(TC.Row("select BH_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @p0", id));
            });
        }

        [Fact]
        public void J03_InCorrectionStatusThePlateDialogComesFirstAndRejectsAFundDuplicate()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                SetOrStatus(card, Consts.ProcessingStatus.EditProcessing);
                // Next(800) returns 0 to 799, so plNum falls in the range 100 to 899.
                int plNum = 100 + new Random().Next(800);
                int id = AddPlannedPoint(wells, "K1", plNum);
                DataRow bh = TC.Row("select BH_NAME, STATUS, BH_NUM_PL from Main.BOREHOLL where BH_ID = @p0", id);
                // In correction status a new point is saved with status "Z", and its name is built
                // from the plate number.
                Assert.Equal("Z", bh["STATUS"]);
                Assert.Equal("0403-13 (" + plNum + ")", bh["BH_NAME"]);

                // The same plate number again: BorehollNew warns and stays open; cancel it.
                DbSql.Exec("update Main.BOREHOLL set STATUS = 'R' where BH_ID = @BH_ID", "BH_ID", id);
                // These are captured inside the answered window, because BorehollAdd returns only
                // after the window is closed.
                string warning = null; bool stillOpen = false;
                Once<BorehollNew>(f =>
                {
                    f.BH_COORD_X.EditValue = 12300m; f.BH_COORD_Y.EditValue = 8300m; f.BH_NUM_PL.Text = plNum.ToString();
                    Click(f, "btnOK");
                    // The last recorded message is taken as the warning that BorehollNew shows
                    // when OK is clicked.
                    warning = Ui.Messages.LastOrDefault();
                    // The dialog still being visible after OK means the duplicate plate number was
                    // refused.
                    stillOpen = f.Visible;
                    Click(f, "btnCancel");
                });
                TC.Call(wells, "BorehollAdd");
                Assert.Contains("c номером " + plNum, warning);
                Assert.True(stillOpen);
                // Cancelling BorehollNew stops the add, so the tab still holds only the first
                // point.
                Assert.Single(wells.DataSource.Rows);
            });
        }

        [Fact]
        public void J04_APlannedPointMovedToAnotherSheetKeepsTheNumberTypedForIt()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                SetOrStatus(card, Consts.ProcessingStatus.EditProcessing);
                int plNum = 100 + new Random().Next(800);
                int id = AddPlannedPoint(wells, "K2", plNum);
                // the point goes 1 km east, to sheet 0403-14; the sheet change is accepted
                Edit(wells, f =>
                {
                    // X goes from 12300 to 13300, which is the move of 1000 that the comment above
                    // describes.
                    TC.Field<SpinEdit>(f, "BH_COORD_X").EditValue = 13300m;
                    TC.Field<SpinEdit>(f, "BH_NUM_PL").EditValue = (decimal)(plNum + 1);
                });
                DataRow bh = TC.Row("select BH_NAME, BH_NUM_PL from Main.BOREHOLL where BH_ID = @p0", id);
                // The name combines the new sheet 0403-14 with the newly typed number plNum + 1.
                Assert.Equal("0403-14 (" + (plNum + 1) + ")", bh["BH_NAME"]);
                Assert.Equal(plNum + 1, Convert.ToInt32(bh["BH_NUM_PL"]));
            });
        }

        [Fact]
        public void J04_SaveIsRefusedWhileRequiredFieldsAreEmpty()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                string error = null;
                Once<BorehollProps>(f =>
                {
                    // OK is clicked with every field empty, and the validation error is then read
                    // from errorProvider1.
                    Click(f, "btnOK");
                    error = TC.Field<ErrorProvider>(f, "errorProvider1").GetError(TC.Field<TextEdit>(f, "BH_NUM_FIELD"));
                    Click(f, "btnCancel");
                    f.Close();
                });
                TC.Call(wells, "BorehollAdd");
                Assert.Equal("Не введен полевой номер", error);
                // The refused save leaves no row in the tab.
                Assert.Empty(wells.DataSource.Rows);
            });
        }

        /// <summary>
        /// J06: layer marks and thicknesses are derived from the well's elevation and layer depths,
        /// and deleting a layer renumbers the rest.
        /// </summary>
        [Fact]
        public void J06_LayersGetMarksAndThicknessAndAreSavedWithTheWell()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "L1");
                // The layers go to depths of 2.5 and 6 below a mouth at 150, which was set in Add.
                Edit(wells, f => { AddLayer(f, 2.5m); AddLayer(f, 6m); });
                DataTable layers = DbSql.Table(@"select s.BS_NMB, s.BS_DEPTH, s.BS_MARK, s.BS_THICKNESS, d.SD_ID from Main.BOREHOLL_STRATUM s
                    join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID left join Main.SOIL_DESCRIPTION d on d.SD_ID = s.SD_ID
                    where o.BH_ID = @BH_ID order by s.BS_NMB", "BH_ID", id);
                Assert.Equal(2, layers.Rows.Count);
                // The mark is the elevation minus the depth: 150 − 2.5 = 147.5 here, and 150 − 6 =
                // 144 on the next line.
                Assert.Equal(147.5, Convert.ToDouble(layers.Rows[0]["BS_MARK"]), 3);
                Assert.Equal(144.0, Convert.ToDouble(layers.Rows[1]["BS_MARK"]), 3);
                // The thickness of the second layer is its depth minus the depth of the layer
                // above: 6 − 2.5 = 3.5.
                Assert.Equal(3.5, Convert.ToDouble(layers.Rows[1]["BS_THICKNESS"]), 3);
                // The left join finds a SOIL_DESCRIPTION row for the second layer, so a
                // description is linked to it.
                Assert.NotEqual(DBNull.Value, layers.Rows[1]["SD_ID"]);
                // The well's depth was offered from the last layer (answered "yes").
                Assert.Equal(6.0, Convert.ToDouble(TC.Row("select BH_DEPTH from Main.BOREHOLL where BH_ID = @p0", id)[0]), 3);

                // Deleting the first layer renumbers the rest.
                Edit(wells, f =>
                {
                    var grid = TC.Field<DevExpress.XtraGrid.GridControl>(f, "gridStratum");
                    TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewStratum").FocusedRowHandle = 0;
                    // Remove deletes the layer in row handle 0, the first one, and the removal is
                    // confirmed by the Yes reply.
                    grid.EmbeddedNavigator.Buttons.DoClick(grid.EmbeddedNavigator.Buttons.Remove);
                });
                layers = DbSql.Table(@"select s.BS_NMB, s.BS_DEPTH from Main.BOREHOLL_STRATUM s join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID
                    where o.BH_ID = @BH_ID", "BH_ID", id);
                Assert.Single(layers.Rows);
                // The remaining layer, at depth 6, is renumbered to 1.
                Assert.Equal(1, Convert.ToInt32(layers.Rows[0]["BS_NMB"]));
                Assert.Equal(6.0, Convert.ToDouble(layers.Rows[0]["BS_DEPTH"]), 3);
            });
        }

        /// <summary>
        /// J05: changing the mouth elevation shifts the layer depths, and a change that would make
        /// a depth negative is refused.
        /// </summary>
        [Fact]
        public void J05_NewWellheadElevationShiftsLayerDepthsAndNegativeDepthIsRefused()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "Z1");
                Edit(wells, f => AddLayer(f, 4m));
                Edit(wells, f =>
                {
                    // GetCoordZ opens from btnRecalcCoordZ and is answered with 151. The main
                    // properties page is shown first, where that button is.
                    Once<GetCoordZ>(z => { z.spinZ.EditValue = 151m; z.DialogResult = DialogResult.OK; });
                    Click(f, "btnShowMainProps");
                    Click(f, "btnRecalcCoordZ");
                });
                Assert.Equal(151.0, Convert.ToDouble(TC.Row("select BH_COORD_Z from Main.BOREHOLL where BH_ID = @p0", id)[0]), 3);
                // The mouth rose from 150 to 151, so the layer's depth grows by the same 1 m, from
                // 4 to 5, and its mark stays at 146.
                Assert.Equal(5.0, Convert.ToDouble(TC.Row(@"select s.BS_DEPTH from Main.BOREHOLL_STRATUM s join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID
                    where o.BH_ID = @p0", id)[0]), 3);

                Edit(wells, f =>
                {
                    // Lowering the mouth from 151 to 140 would give a depth of 5 − 11 = −6 m, so
                    // the recalculation is refused.
                    Once<GetCoordZ>(z => { z.spinZ.EditValue = 140m; z.DialogResult = DialogResult.OK; });
                    Click(f, "btnShowMainProps");
                    Click(f, "btnRecalcCoordZ");
                }, save: false);
                Assert.True(Ui.Messages.Any(m => m.StartsWith("В результате пересчета получена отрицательная глубина.")), string.Join("|", Ui.Messages));
                // With save false and the recalculation refused, the elevation stays at 151.
                Assert.Equal(151.0, Convert.ToDouble(TC.Row("select BH_COORD_Z from Main.BOREHOLL where BH_ID = @p0", id)[0]), 3);
            });
        }

        [Fact]
        public void J07_HandDirectiveIsSavedOutsideTheAutomaticOnesAndDeletedAfterConfirmation()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "W1");
                Edit(wells, f => Assert.True(AddGridRow(f, "gridDirectives", "viewDirectives", "CLT_ID_TYPE", (int)Consts.DirectiveTypes.INSTRUCTION_AUTO,
                    "BD_Z_TOP", 1.5, "BD_Z_BOTTOM", 2.5, "BD_TEXT", "вручную")));
                const string sql = @"select d.BD_TEXT, d.BD_IS_AUTO from Main.BOREHOLL_DIRECTIVE d
                    join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = d.OSB_ID where o.BH_ID = @BH_ID";
                DataRow hand = DbSql.Table(sql, "BH_ID", id).Rows.Cast<DataRow>().Single();
                Assert.Equal("вручную", hand["BD_TEXT"]);
                Assert.False(Convert.ToBoolean(hand["BD_IS_AUTO"]));   // kept by the regeneration on save (J116)
                Edit(wells, f =>
                {
                    var grid = TC.Field<DevExpress.XtraGrid.GridControl>(f, "gridDirectives");
                    grid.EmbeddedNavigator.Buttons.DoClick(grid.EmbeddedNavigator.Buttons.Remove);
                });
                // The delete asks "Удалить директиву?", and WithCard's default Yes reply lets the
                // deletion go ahead.
                Assert.Contains("Удалить директиву?", Ui.Messages);
                Assert.Empty(DbSql.Table(sql, "BH_ID", id).Rows);
            });
        }

        /// <summary>
        /// Each case gives the tab kind, its grid and view, the table, the depth column, the
        /// required value column and the date column (null for the pressiometer, which is given no
        /// date).
        /// </summary>
        [Theory]
        [InlineData(Kind.ШтампИспытание, "gridStamp", "viewStamp", "BOREHOLL_PROBING_PRESS", "BPP_DEEP", "BPP_DEF_MOD", "BPP_DATE")]
        [InlineData(Kind.PressiometrTests, "gridPress", "viewPress", "BOREHOLL_PROBING_PRESS", "BPP_DEEP", "BPP_DEF_MOD", null)]
        [InlineData(Kind.ГидрогеологИспытание, "gridHydro", "viewHydro", "BOREHOLL_PROBING_GIDRO", "BPG_DEPTH_TOP", "BPG_FILTR_KOEFF", "BPG_DATE")]
        public void J08_FieldTestRowsNeedTheirRequiredValuesAndAreSaved(Kind kind, string grid, string view, string table, string depth, string value, string date)
        {
            WithCard(card =>
            {
                ucBoreholls uc = Tab(card, kind);
                int id = Add(uc, "E1");
                bool refused = true;
                Edit(uc, f =>
                {
                    var v = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, view);
                    // A row with only a depth must be refused.
                    refused = !AddGridRow(f, grid, view, depth, 2.0);
                    // CancelUpdateCurrentRow discards the refused row, so the next Append starts
                    // from a clean row.
                    v.CancelUpdateCurrentRow();
                    var pairs = new List<object> { depth, 3.0, value, 12.5 };
                    if (date != null) pairs.AddRange(new object[] { date, new DateTime(2020, 6, 1) });
                    // Hydrogeological rows also need a bottom depth, 4.0 here, below the top depth
                    // of 3.0.
                    if (kind == Kind.ГидрогеологИспытание) pairs.AddRange(new object[] { "BPG_DEPTH_BOTTOM", 4.0 });
                    Assert.True(AddGridRow(f, grid, view, pairs.ToArray()));
                });
                Assert.True(refused);
                DataTable rows = DbSql.Table("select * from Main." + table + " where BH_ID = @BH_ID", "BH_ID", id);
                Assert.Single(rows.Rows);
                // The single saved row carries the value 12.5 from the second, complete row.
                Assert.Equal(12.5, Convert.ToDouble(rows.Rows[0][value]), 3);
            });
        }

        [Theory]
        [InlineData(Kind.СтатическоеЗондирование, "gridProbingStatic", "viewProbingStatic", "BOREHOLL_PROBING_STATIC", "PS_DEPTH")]
        [InlineData(Kind.ДинамическоеЗондирование, "gridProbingDynamic", "viewProbingDynamic", "BOREHOLL_PROBING_DYNAMIC", "PD_DEPTH")]
        public void J09_SoundingReadingsAreEnteredAndTheDepthFollowsTheDeepest(Kind kind, string grid, string view, string table, string depth)
        {
            WithCard(card =>
            {
                ucBoreholls uc = Tab(card, kind);
                int id = Add(uc, "P1");
                Edit(uc, f =>
                {
                    // Three readings at depths 0.5, 1.0 and 1.5 are entered, and each must be
                    // accepted.
                    for (int i = 1; i <= 3; i++)
                        Assert.True(kind == Kind.СтатическоеЗондирование
                            ? AddGridRow(f, grid, view, "PS_DEPTH", i * 0.5, "PS_HEAD_RESIST", 2.0 * i, "PS_LATERAL_RESIST", 0.05 * i)
                            : AddGridRow(f, grid, view, "PD_DEPTH", i * 0.5, "PD_DYN_RESIST", 3.0 * i));
                });
                Assert.Equal(3, DbSql.Table("select * from Main." + table + " where BH_ID = @BH_ID", "BH_ID", id).Rows.Count);
                // BH_DEPTH becomes 1.5, the deepest reading, which replaces the 10 set in Add,
                // even though 10 is larger.
                Assert.Equal(1.5, Convert.ToDouble(TC.Row("select BH_DEPTH from Main.BOREHOLL where BH_ID = @p0", id)[0]), 3);
            });
        }

        const string A00 = @"Исполнитель: ООО
Reading          Depth            Cone          Friction      CorrCone
     No              m             MPa               MPa           MPa
--------------------------------------------------------------------------
    1          0.200          1.5000            0.0200        1.4000
    2          0.400          2.5000            0.0300        2.4000
    3          0.600          3,5000            0.0400        3.4000
";

        [Fact]
        public void J10_J12_J13_A00FileIsImportedShownAsGraphAndExported()
        {
            WithCard(card =>
            {
                ucBoreholls uc = Tab(card, Kind.СтатическоеЗондирование);
                int id = Add(uc, "I1");
                string dir = Path.Combine(Path.GetTempPath(), App.Unique("a00"));
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "in.A00"), A00);
                string exported = Path.Combine(dir, "out.A00");
                Form graph = null;
                Edit(uc, f =>
                {
                    AnswerFile(Path.Combine(dir, "in.A00"));
                    // The menu item's PerformClick is called through TC.Call with a single null
                    // argument.
                    TC.Call(TC.Field<DevExpress.XtraBars.BarItem>(f, "submStaticLoadGEO"), "PerformClick", new object[] { null });
                    var view = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewProbingStatic");
                    // The three readings are already in the grid before the card is saved.
                    Assert.Equal(3, view.RowCount);
                    view.FocusedRowHandle = 0;
                    // After the import the card shows the probing page.
                    Assert.Same(TC.Field<DevExpress.XtraTab.XtraTabPage>(f, "pageProbing"), TC.Field<DevExpress.XtraTab.XtraTabControl>(f, "tabMainProps").SelectedTabPage);
                    Click(f, "btnShowProbingGraph");
                    graph = Drawer("График статического зондирования");
                });
                DataTable rows = DbSql.Table("select PS_DEPTH, PS_HEAD_RESIST, PS_HEAD_RESIST_C from Main.BOREHOLL_PROBING_STATIC where BH_ID = @BH_ID order by PS_DEPTH", "BH_ID", id);
                // The depths are rounded to three places before they are compared with 0.2, 0.4
                // and 0.6.
                Assert.Equal(new[] { 0.2, 0.4, 0.6 }, rows.Rows.Cast<DataRow>().Select(r => Math.Round(Convert.ToDouble(r[0]), 3)));
                Assert.Equal(3.5, Convert.ToDouble(rows.Rows[2][1]), 3);
                // BH_DEPTH follows the deepest imported reading, 0.6.
                Assert.Equal(0.6, Convert.ToDouble(TC.Row("select BH_DEPTH from Main.BOREHOLL where BH_ID = @p0", id)[0]), 3);
                Assert.NotNull(graph);
                // The graph window's grid holds one row per reading.
                Assert.Equal(3, DrawerRows(graph));

                // J12: the grid menu's "экспорт данных зондирования" writes the readings.
                AnswerFile(exported);
                // The export is called directly, with the ids passed as strings, and the file
                // dialog is answered with the exported path.
                Utils.ExportStaticProbeDataGEO(card.DBHelper, id.ToString(), card.OR_ID.ToString());
                string[] lines = File.ReadAllLines(exported);
                // The fourth line of the exported file holds the field number of the point.
                Assert.Equal("Номер ТСЗ: I1", lines[3]);
                // The third reading is expected in the file with the dot form 3.5000, even though
                // it was read from "3,5000".
                Assert.Contains(lines, l => l.Trim().StartsWith("3") && l.Contains("0.600") && l.Contains("3.5000"));
            });
        }

        [Fact]
        public void J10_UnknownFileFormatChangesNothing()
        {
            WithCard(card =>
            {
                ucBoreholls uc = Tab(card, Kind.СтатическоеЗондирование);
                int id = Add(uc, "U1");
                string file = Path.Combine(Path.GetTempPath(), App.Unique("bad") + ".A00");
                // The file has data but no recognisable header.
                File.WriteAllText(file, "Depth Cone\n1 2\n");
                string msg;
                Utils.ImportStaticProbeDataGEO(card.DBHelper, id, card.OR_ID, file, true, out msg);
                Assert.Equal("Формат выбранного файла неизвестен.", msg);
                // The card's cached table receives no rows for the borehole.
                Assert.Empty(card.DBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + id));
            });
        }

        [Fact]
        public void J14_GeologicalColumnShowsTheLayers()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                Add(wells, "C1");
                Form column = null;
                Edit(wells, f =>
                {
                    AddLayer(f, 3m);
                    // Apply is clicked before the column is drawn, so the column is drawn after
                    // the new layer has been applied.
                    Click(f, "btnApply");
                    Click(f, "btnShowGeoColumn");
                    column = Drawer("Геологическая колонка");
                });
                Assert.NotNull(column);
                // The column window holds one row for the one layer.
                Assert.Equal(1, DrawerRows(column));
            });
        }

        [Fact]
        public void J20_TakeForCorrectionThenReturnToFundRecordsBothCorrections()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "R1");
                Assert.Null(Menu(wells, "взять на корректировку"));   // the OR is not in correction status
                TakeForCorrection(card, wells, id, false);
                Assert.Equal("E", TC.Row("select STATUS from Main.BOREHOLL where BH_ID = @p0", id)[0]);
                Assert.False(Menu(wells, "удалить").Enabled);          // J18: not while in correction
                Focus(wells, id);
                Once<OrdersArchiveGetBC_NOTE>(f => { f.BC_NOTE.Text = "в фонд"; f.Close(); });
                ClickMenu(wells, "вернуть в Фонд");
                Assert.Equal("R", TC.Row("select STATUS from Main.BOREHOLL where BH_ID = @p0", id)[0]);
                DataTable notes = DbSql.Table("select BC_NOTE, BC_IS_RETURN from Main.BOREHOLL_CORRECTION where BH_ID = @BH_ID order by BC_ID", "BH_ID", id);
                // The correction rows are flattened in BC_ID order into note and return-flag
                // pairs: the correction note first, then the return note.
                Assert.Equal(new object[] { "правка", false, "в фонд", true },
                    notes.Rows.Cast<DataRow>().SelectMany(r => new[] { r[0], (object)Convert.ToBoolean(r[1]) }).ToArray());
            });
        }

        [Fact]
        public void J20_StandaloneReturnToFundFormSetsTheStatusWithTheNote()
        {
            WithCard(card =>
            {
                int id = Add(Tab(card, Kind.BoreHollWell), "O1");
                // The form is built with a KGA_Utils MainDBHelper over the card's DataSet, and the
                // borehole is set through BH_ID.
                var form = new OrdersBackToFund(new KGA_Utils.DBAccess.MainDBHelper(card.DBHelper.DS)) { BH_ID = id };
                string caption = null;
                // The answer is registered before ShowDialog. It saves with the note and then
                // closes the window, so ShowDialog returns.
                Once<OrdersBackToFund>(f => { caption = f.Text; TC.Field<MemoEdit>(f, "BC_NOTE").Text = "возврат"; Click(f, "btnSave"); f.Close(); });
                form.ShowDialog(card);
                Assert.Equal("Вернуть в Фонд", caption);
                Assert.Equal("R", TC.Row("select STATUS from Main.BOREHOLL where BH_ID = @p0", id)[0]);
                DataRow note = TC.Row("select BC_NOTE, BC_IS_RETURN from Main.BOREHOLL_CORRECTION where BH_ID = @p0", id);
                Assert.Equal("возврат", note[0]);
                Assert.True(Convert.ToBoolean(note[1]));
            });
        }

        /// <summary>
        /// J19: the test runs two cards, one after the other. The first puts a borehole with a
        /// layer back into the Fund, and the second adds it to a new OR with a full copy.
        /// </summary>
        [Fact]
        public void J19_FundBoreholeIsAddedToAnotherOrderResult()
        {
            // The id is captured from the first card's body and read in the second one.
            int id = 0;
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                id = Add(wells, "F1");
                Edit(wells, f => AddLayer(f, 2m));
                // Returning the borehole to the Fund is what makes it available to the second OR.
                TakeForCorrection(card, wells, id, true);
            });
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                Once<BorehollCollector>(f =>
                {
                    var view = TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "viewBoreholls");
                    // The selection is cleared first, so btnAdd acts on this borehole only.
                    view.ClearSelection();
                    // Single finds the grid row of this borehole by BH_ID, and fails if it is
                    // missing or appears more than once.
                    int h = Enumerable.Range(0, view.RowCount).Single(i => Convert.ToInt32(view.GetDataRow(i)["BH_ID"]) == id);
                    view.SelectRow(h);
                    // chkFullCopy is checked, and the layer copy asserted at the end relies on it.
                    TC.Field<CheckEdit>(f, "chkFullCopy").Checked = true;
                    Click(f, "btnAdd");
                });
                TC.Call(wells, "BorehollAddFromFund");
                Assert.Empty(Errors);
                // The new OR's tab holds exactly one borehole, the one from the Fund.
                Assert.Equal(id, Convert.ToInt32(wells.DataSource.Rows.Cast<DataRow>().Single()["BH_ID"]));
                // J01: a Fund borehole whose main version is in another OR is bold italic.
                Assert.Equal(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, RowFont(wells, id));
                // "Скопировать слои выработки": the layer is copied into the new link.
                Assert.NotNull(TC.Row(@"select s.BS_ID from Main.BOREHOLL_STRATUM s join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = s.OSB_ID
                    where o.BH_ID = @p0 and o.OR_ID = @p1 and s.BS_DEPTH = 2", id, card.OR_ID));
            });
        }

        [Fact]
        public void J21_BoreholeInCorrectionIsMovedToTheOrderResultOfTheInventoryNumber()
        {
            // A unique inventory number means the lookup can only find the first card's OR.
            string inv = App.Unique("INV");
            int target = 0, id = 0;
            WithCard(card =>
            {
                target = card.OR_ID;
                // The inventory number is written only to the database, which is where the move
                // looks it up.
                DbSql.Exec("update Main.ORDER_RESULT set OR_INV_NUM = @INV where OR_ID = @OR_ID", "INV", inv, "OR_ID", target);
            });
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                id = Add(wells, "M1");
                TakeForCorrection(card, wells, id, false);
                bool moved = false;
                // The event handler records whether the tab reported a move.
                wells.BorehollMovedToAnotherOR += () => moved = true;
                // An unknown inventory number: the server's answer is shown, nothing moves.
                Focus(wells, id);
                Once<BorehollMove>(f => { TC.Field<TextEdit>(f, "txtInvNum").Text = inv + "-нет"; Click(f, "btnOK"); });
                ClickMenu(wells, "перенести в отчет...");
                Assert.Contains("Отчет с инвентарным номером '" + inv + "-нет' не найден.", Ui.Messages);
                // After the failed lookup the borehole is still linked to the current OR.
                Assert.NotNull(TC.Row("select OSB_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @p0 and OR_ID = @p1", id, card.OR_ID));
                moved = false;
                Focus(wells, id);
                Once<BorehollMove>(f => { TC.Field<TextEdit>(f, "txtInvNum").Text = inv; Click(f, "btnOK"); });
                ClickMenu(wells, "перенести в отчет...");
                Assert.True(moved);
                Assert.Empty(wells.DataSource.Rows);
                // After the move, the borehole is linked to the target OR.
                Assert.NotNull(TC.Row("select OSB_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @p0 and OR_ID = @p1", id, target));
            });
        }

        [Fact]
        public void J22_AdminMarksAControlBoreholeAsFund()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                SetOrStatus(card, Consts.ProcessingStatus.EditProcessing);
                // In correction status the point goes through BorehollNew without a plate number,
                // and it is saved with status "Z".
                Once<BorehollNew>(f => { f.BH_COORD_X.EditValue = 12400m; f.BH_COORD_Y.EditValue = 8400m; Click(f, "btnOK"); });
                int id = Add(wells, "G1", 12400, 8400);
                Assert.Equal("Z", TC.Row("select STATUS from Main.BOREHOLL where BH_ID = @p0", id)[0]);
                // The item is not offered in the Main application type.
                Assert.Null(Menu(wells, "отметить как Фонд"));
                // AppContext.Current is shared, so the Admin type is restored in finally, even if
                // an assertion fails, so that later tests run as Main.
                var ctx = DRARARO_Utils.CommonServices.AppContext.Current;
                ctx.AppType = Consts.AppType.Admin;
                try
                {
                    Focus(wells, id);
                    // The map item is hidden from the Admin type.
                    Assert.Null(Menu(wells, "показать на карте"));
                    ClickMenu(wells, "отметить как Фонд");
                }
                finally { ctx.AppType = Consts.AppType.Main; }
                Assert.Equal("R", TC.Row("select STATUS from Main.BOREHOLL where BH_ID = @p0", id)[0]);
                // The cached row in the tab is updated to "R" as well as the database.
                Assert.Equal("R", wells.DataSource.Rows.Cast<DataRow>().Single()["STATUS"]);
                Assert.Equal(System.Drawing.FontStyle.Bold, RowFont(wells, id));   // J01: Fund, main version
            });
        }

        /// <summary>
        /// J17: the pile capacity calculation needs a well linked to a sounding point, and both
        /// algorithms must give the same depths.
        /// </summary>
        [Fact]
        public void J17_PileCapacityIsCalculatedForAWellSoundingPair()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell), points = Tab(card, Kind.СтатическоеЗондирование);
                int well = Add(wells, "S1");
                // The well has layers down to depths of 3 and 8.
                Edit(wells, f => { AddLayer(f, 3m); AddLayer(f, 8m); });
                int point = Add(points, "T1");
                Edit(points, f =>
                {
                    // Sixteen readings run from 0.5 to 8.0 m. The head resistance rises from 1.3
                    // to 5.8, and the lateral resistance from 0.025 to 0.10.
                    for (int i = 1; i <= 16; i++)
                        Assert.True(AddGridRow(f, "gridProbingStatic", "viewProbingStatic", "PS_DEPTH", i * 0.5, "PS_HEAD_RESIST", 1.0 + i * 0.3, "PS_LATERAL_RESIST", 0.02 + i * 0.005));
                });
                Edit(points, f =>
                {
                    // Before BOREHOLL_LINK holds the pair, the calculation only shows the message
                    // checked on the next line.
                    Click(f, "btnCalcPiles");   // no pair yet
                    Assert.Contains(Ui.Messages, m => m.Contains("Не найдено пары 'скважина-точка зондирования'"));
                }, save: false);
                // The pair comes with the data load (FOD); here it is entered as the load enters it.
                DbSql.Exec("insert into Main.BOREHOLL_LINK (OR_ID, BH_ID_PARENT, BH_ID_CHILD) values (@OR_ID, @P, @C)", "OR_ID", card.OR_ID, "P", well, "C", point);
                Focus(points, point);
                DataTable result = null, by722 = null;
                Edit(points, f =>
                {
                    Once<CalcPileCapacity>(c =>
                    {
                        // The calculation uses a 1 m step, a starting pile length of 3 and a
                        // safety factor of 1.25.
                        TC.Field<SpinEdit>(c, "spinCalcStep").EditValue = 1m;
                        TC.Field<SpinEdit>(c, "spinPileStartLength").EditValue = 3m;
                        TC.Field<SpinEdit>(c, "spinCoSafety").EditValue = 1.25m;
                        Click(c, "btnCalc");
                        // The first result is taken from the algorithm that cmbAlgorithm starts
                        // with, before index 0 is chosen.
                        result = TC.Field<DevExpress.XtraGrid.GridControl>(c, "gridResult").DataSource as DataTable;
                        TC.Field<ImageComboBoxEdit>(c, "cmbAlgorithm").SelectedIndex = 0;   // 7.2.2
                        Click(c, "btnCalc");
                        by722 = TC.Field<DevExpress.XtraGrid.GridControl>(c, "gridResult").DataSource as DataTable;
                        c.Close();
                    });
                    Click(f, "btnCalcPiles");
                }, save: false);
                Assert.NotNull(result);
                Assert.True(result.Rows.Count > 0);
                // 7.2.2 walks the same depths, 3 to 8 m below the mouth, as 7.3.10 does
                Func<DataTable, string> marks = t => string.Join(" ", t.Rows.Cast<DataRow>().Select(r => r["AbsMark"] + "/" + r["WorksLength"]));
                // The two results are compared as strings of AbsMark/WorksLength pairs.
                Assert.Equal(marks(result), marks(by722));
            });
        }

        [Fact]
        public void J15_PassportOfAWellIsWrittenFromTheTemplate()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "X1");
                Edit(wells, f => AddLayer(f, 4m));
                Focus(wells, id);
                string path = Path.Combine(Path.GetTempPath(), App.Unique("passport") + ".xls");
                AnswerFile(path);
                // The reply is changed before the menu click, so the question about opening the
                // file gets No.
                Reply = DialogResult.No;   // "Вы хотите открыть сформированный файл?"
                ClickMenu(wells, "печать паспорта");
                byte[] body = File.ReadAllBytes(path);
                string name = Convert.ToString(TC.Row("select BH_NAME from Main.BOREHOLL where BH_ID = @p0", id)[0]);
                // The passport counts as written if the UTF-16LE bytes of the borehole's name
                // appear in the file. The name is given as the failure text.
                Assert.True(Contains(body, System.Text.Encoding.Unicode.GetBytes(name)), name);
            });
        }

        [Fact]
        public void J16_J24_CompressionReportAndBoreholeListOpenPrintPreviews()
        {
            Ui.Run(() =>
            {
                // The OR is imported with its compression test data. TcData.Bh(orId, "1") then
                // gives the borehole used by the insert.
                int orId = TcData.ImportOr(App.Unique("КОМПР"));
                // the initial void ratio (load 0) and the 0.0125 MPa step of the test at 3 m are entered too
                TC.Sql(@"insert into Main.SOIL_FACTOR_VALUE (CT_ID, FT_ID, TV_ID, FV_VALUE) select t.CT_ID, t.FT_ID, v.TV, v.FV
                    from Main.SOIL_FACTOR_COMPRESSIVE_TEST t inner join Main.SOIL_SAMPLE s on s.SS_ID = t.SS_ID
                    cross join (values (126, 0.72), (127, 0.66)) v(TV, FV) where s.BH_ID = @p0 and s.SS_DEEP = 3; select 1", TcData.Bh(orId, "1"));
                OrderResultCard card = App.Main.OpenCard(orId);
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                Focus(wells, TcData.Bh(orId, "1"));
                var captions = new List<string>();
                DRARARO_Reporting.ReportBase report = null;
                bool landscape = false;
                // This answer has no done flag. It takes every preview window that appears during
                // the two actions below.
                Ui.Answer(f =>
                {
                    // Message boxes, the card and any window whose caption lacks "просмотр" are
                    // left to other answers.
                    if (f.GetType().Name == "MessageBoxForm" || f is OrderResultCard || !f.Text.Contains("просмотр")) return false;
                    captions.Add(f.Text);
                    // Only the first preview's report is kept; its data is checked below.
                    report = report ?? TC.Field<DRARARO_Reporting.ReportBase>(f, "report");
                    if (f.GetType().Name == "GridPrintPreviewForm")
                        landscape = TC.Field<List<System.Drawing.Bitmap>>(f, "pages").All(p => p.Width > p.Height);
                    // The close is posted, so the preview closes after this callback returns.
                    f.BeginInvoke((Action)f.Close);
                    return true;
                });
                ClickMenu(wells, "компрессионное сжатие");
                TC.Action(card, "Печать списка выработок");
                // One preview from the menu item and one from the card action make two.
                Assert.Equal(2, captions.Count);
                // the load steps of the test at 3 m only, in pressure order, as entered
                Assert.Equal(new[] { "0", "0.0125", "0.025", "0.05", "0.075", "0.1", "0.125" },
                    report.Data.Tables[1].Rows.Cast<DataRow>().Select(r => r["TV_VALUE"].ToString().Replace(',', '.')));
                Assert.True(landscape);
            });
        }

        [Fact]
        public void J23_ShowOnMapOpensTheMapWithTheBorehole()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "Q1");
                Focus(wells, id);
                ClickMenu(wells, "показать на карте");
                // The most recently opened MapWindow is taken.
                Form map = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MapWindow");
                Assert.NotNull(map);
                // Choosing the borehole on the map opens its card read-only (J02 by id).
                string caption = null;
                // The borehole card is answered before the pick that opens it.
                Once<BorehollProps>(f => { caption = f.Text; f.Close(); });
                TC.Field<ListView>(map, "_list").Items[0].Selected = true;
                // PickSelected acts on the first item of the map's list, selected on the line
                // above.
                TC.Call(map, "PickSelected");
                Assert.Contains("(просмотр)", caption);
            });
        }

        [Fact]
        public void J25_FileGroupAndFileAreKeptInTheFilesDatabase()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "H1");
                string file = Path.Combine(Path.GetTempPath(), App.Unique("doc") + ".txt");
                File.WriteAllText(file, "содержимое");
                Edit(wells, f =>
                {
                    var tabs = TC.Field<DevExpress.XtraTab.XtraTabControl>(f, "tabMainProps");
                    // The files page is selected before its control is used.
                    tabs.SelectedTabPage = TC.Field<DevExpress.XtraTab.XtraTabPage>(f, "pageFiles");
                    var files = TC.Field<ucFiles>(f, "ucFiles1");
                    var groups = TC.Field<DevExpress.XtraGrid.GridControl>(files, "gridGroups");
                    groups.EmbeddedNavigator.Buttons.DoClick(groups.EmbeddedNavigator.Buttons.Append);
                    // The new group row must post without being refused.
                    Assert.True(TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(files, "viewGroups").UpdateCurrentRow());
                    AnswerFile(file);
                    Click(files, "btnAddFiles");
                    Assert.Equal(1, TC.Field<DevExpress.XtraGrid.Views.Grid.GridView>(files, "viewFiles").RowCount);
                }, save: false);
                // The files are kept per OR link, so the link's OSB_ID is read first.
                int osb = Convert.ToInt32(TC.Row("select OSB_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @p0", id)[0]);
                var data = new CoreClasses.BorehollFiles(osb);
                DataTable groupsDb = data.GetOrbFileGroups();
                Assert.Single(groupsDb.Rows);
                // FG_ID must be set before GetOrbFiles, because the files are read for one group.
                data.FG_ID = Convert.ToInt32(groupsDb.Rows[0]["FG_ID"]);
                Assert.Single(data.GetOrbFiles().Rows);
            });
        }

        [Fact]
        public void J10_J12_DynamicReadingsExportedFromTheGridMenuAreImportedIntoAnotherPoint()
        {
            WithCard(card =>
            {
                ucBoreholls uc = Tab(card, Kind.ДинамическоеЗондирование);
                int from = Add(uc, "DA");
                Edit(uc, f =>
                {
                    // Four readings are entered, each with depth 0.25·i, count 10·i, time 3 and
                    // resistance 1.5·i.
                    for (int i = 1; i <= 4; i++)
                        Assert.True(AddGridRow(f, "gridProbingDynamic", "viewProbingDynamic", "PD_DEPTH", i * 0.25, "PD_COUNT", 10.0 * i, "PD_TIME", 3.0, "PD_DYN_RESIST", 1.5 * i));
                });
                string file = Path.Combine(Path.GetTempPath(), App.Unique("dyn") + ".A00");
                Focus(uc, from);
                AnswerFile(file);
                // The export goes through the grid's row menu on the focused point, which writes
                // the file answered above.
                ClickMenu(uc, "экспорт данных зондирования");
                Assert.Contains("Файл успешно сохранен.", Ui.Messages);

                int to = Add(uc, "DB");
                Edit(uc, f =>
                {
                    AnswerFile(file);
                    // The second point is loaded through the same submStaticLoadGEO item that the
                    // static test uses.
                    TC.Call(TC.Field<DevExpress.XtraBars.BarItem>(f, "submStaticLoadGEO"), "PerformClick", new object[] { null });
                });
                DataTable rows = DbSql.Table("select PD_DEPTH, PD_COUNT, PD_DYN_RESIST from Main.BOREHOLL_PROBING_DYNAMIC where BH_ID = @BH_ID order by PD_DEPTH", "BH_ID", to);
                Assert.Equal(new[] { 0.25, 0.5, 0.75, 1.0 }, rows.Rows.Cast<DataRow>().Select(r => Math.Round(Convert.ToDouble(r[0]), 2)));
                // The fourth reading comes back with a count of 10·4 = 40 and a resistance of
                // 1.5·4 = 6.0.
                Assert.Equal(40.0, Convert.ToDouble(rows.Rows[3][1]), 2);
                Assert.Equal(6.0, Convert.ToDouble(rows.Rows[3][2]), 2);
                // BH_DEPTH follows the deepest imported reading: 0.25·4 = 1.0.
                Assert.Equal(1.0, Convert.ToDouble(TC.Row("select BH_DEPTH from Main.BOREHOLL where BH_ID = @p0", to)[0]), 3);
            });
        }

        [Fact]
        public void J04_CoordinatesOnAnotherSheetReplaceTheSheetOnlyWhenConfirmed()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "P1", 12100, 8100);
                // The first sheet is kept so the change can be checked after the edit.
                object sheet = TC.Row("select PL_ID from Main.BOREHOLL where BH_ID = @p0", id)[0];
                // Confirmed (the new sheet is added too): the sheet of the point and the name from it.
                Edit(wells, f => TC.Field<SpinEdit>(f, "BH_COORD_X").EditValue = 13100m);
                DataRow bh = TC.Row("select b.PL_ID, b.BH_NAME, p.PL_NUM from Main.BOREHOLL b join geo.PLANSHET p on p.PL_ID = b.PL_ID where b.BH_ID = @p0", id);
                Assert.NotEqual(sheet, bh["PL_ID"]);
                // The name is rebuilt from the new sheet's PL_NUM and the field number.
                Assert.Equal(bh["PL_NUM"] + " (полевой P1)", bh["BH_NAME"]);
                // Declined: back on the first sheet's ground, the well keeps its sheet and its name.
                Reply = DialogResult.No;
                // With Reply set to No, moving X back to 12100 keeps the second sheet.
                Edit(wells, f => TC.Field<SpinEdit>(f, "BH_COORD_X").EditValue = 12100m);
                // Reply is set back to Yes, so any later message box in this test is answered Yes
                // again.
                Reply = DialogResult.Yes;
                Assert.Equal(bh["PL_ID"], TC.Row("select PL_ID from Main.BOREHOLL where BH_ID = @p0", id)[0]);
                // The sheet message is still shown when the change is declined.
                Assert.Contains(Ui.Messages, m => m.StartsWith("Автоматически определенный планшет не совпадает"));
            });
        }

    }
}
