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

        internal static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls a (private) method of the program the way its handler does.</summary>
        internal static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                return null;
            }
        }

        internal static void Click(object form, string button) { F<SimpleButton>(form, button).PerformClick(); }

        /// <summary>
        /// Answers the first modal window of type T: the action runs from the message loop (not from
        /// inside the answer), so message boxes it opens are answered in turn.
        /// </summary>
        internal static void Once<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            bool done = false;
            Ui.Answer(f =>
            {
                var t = f as T;
                if (done || t == null || (match != null && !match(t))) return false;
                done = true;
                f.BeginInvoke((Action)(() => { try { act(t); } catch (Exception ex) { Errors.Add(ex); f.Close(); } }));
                return true;
            });
        }

        internal static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Answers the next Mono file dialog with the path (open or save).</summary>
        internal static void AnswerFile(string path)
        {
            bool done = false;
            Ui.Answer(f =>
            {
                if (done || f.GetType().Name != "DialogForm") return false;
                done = true;
                var dlg = F<FileDialog>(f, "owner");
                f.BeginInvoke((Action)(() =>
                {
                    F<ComboBox>(dlg, "fileNameComboBox").Text = path;
                    F<Button>(dlg, "openSaveButton").PerformClick();
                }));
                return true;
            });
        }

        /// <summary>Runs the body with a new OR (executor: the current user) open in its card.</summary>
        internal static void WithCard(Action<OrderResultCard> body)
        {
            Ui.Run(() =>
            {
                Errors.Clear();
                var or = App.NewOrderResult(new MainDBHelper(new Main()), App.Unique("TA"));
                OrderResultCard card = App.Main.OpenCard(or.OR_ID);
                Ui.Pump();
                body(card);
                Assert.Empty(Errors);
            });
        }

        internal static ucBoreholls Tab(OrderResultCard card, Kind kind)
        {
            return card.Boreholls.Single(u => u.BH_KIND == kind);
        }

        /// <summary>
        /// Adds a borehole through the grid (BorehollAdd → BorehollProps in insert mode): fills the
        /// required main fields, lets <paramref name="more"/> fill the rest, saves with "Сохранить".
        /// Returns the new BH_ID focused in the grid.
        /// </summary>
        internal static int Add(ucBoreholls uc, string field, double x = 12100, double y = 8100, Action<BorehollProps> more = null)
        {
            Once<BorehollProps>(f =>
            {
                F<TextEdit>(f, "BH_NUM_FIELD").Text = field;
                F<DateEdit>(f, "BH_DATE_BORE").EditValue = new DateTime(2020, 5, 1);
                F<SpinEdit>(f, "BH_COORD_X").EditValue = (decimal)x;
                F<SpinEdit>(f, "BH_COORD_Y").EditValue = (decimal)y;
                F<SpinEdit>(f, "BH_COORD_Z").EditValue = 150m;
                F<SpinEdit>(f, "BH_DEPTH").EditValue = 10m;
                if (more != null) more(f);
                Click(f, "btnOK");
            });
            Ui.AnswerMessages(DialogResult.Yes);
            Call(uc, "BorehollAdd");
            Assert.Empty(Errors);
            return uc.BH_ID;
        }

        internal static DataRow Row(string sql, params object[] pairs)
        {
            DataTable t = DbSql.Table(sql, pairs);
            return t.Rows.Count == 0 ? null : t.Rows[0];
        }

        #endregion

        [Fact]
        public void J01_EachKindTabListsItsOwnBoreholesSorted()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                Add(wells, "B2", 12200, 8200);
                Add(wells, "A1", 12100, 8100);
                Add(Tab(card, Kind.СтатическоеЗондирование), "T1");
                card.Boreholls.ForEach(u => u.FillData(card.DBHelper, card.OR_ID.ToString()));

                Assert.Equal(new[] { "A1", "B2" }, wells.DataSource.Rows.Cast<DataRow>().Select(r => r["BH_NUM_FIELD"].ToString()).OrderBy(s => s));
                Assert.Single(Tab(card, Kind.СтатическоеЗондирование).DataSource.Rows);
                Assert.Empty(Tab(card, Kind.ДинамическоеЗондирование).DataSource.Rows);
                Assert.True(wells.Enabled && F<Control>(wells, "gridBoreholls").Enabled);
            });
        }

        [Fact]
        public void J01_AllControlsAreDisabledWhenTheOrderResultIsNotEditable()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                card.DBHelper.DS.ORDER_RESULT.FindByOR_ID(card.OR_ID).OR_STATUS = Consts.GetProcessingStatus(Consts.ProcessingStatus.CommitProcessing);
                wells.FillData(card.DBHelper, card.OR_ID.ToString());
                Assert.False(F<Control>(wells, "gridBoreholls").Enabled);
            });
        }

        [Fact]
        public void J03_J04_NewWellIsSavedWithSheetNameAndEditedFromTheGrid()
        {
            WithCard(card =>
            {
                ucBoreholls wells = Tab(card, Kind.BoreHollWell);
                int id = Add(wells, "N1", 12150, 8150, f => F<MemoEdit>(f, "BH_NOTE").Text = "примечание");
                DataRow bh = Row("select BH_NAME, BH_KIND, STATUS, BH_NOTE, PL_ID from Main.BOREHOLL where BH_ID = @BH_ID", "BH_ID", id);
                Assert.Equal("0403-13 (полевой N1)", bh["BH_NAME"]);
                Assert.Equal(1, Convert.ToInt32(bh["BH_KIND"]));
                Assert.Equal("A", bh["STATUS"]);
                Assert.Equal("примечание", bh["BH_NOTE"]);
                Assert.NotNull(Row("select OSB_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @BH_ID and OR_ID = @OR_ID", "BH_ID", id, "OR_ID", card.OR_ID));

                // J04: "редактировать" opens the card in edit mode; the plate number typed gives the name.
                string caption = null;
                Once<BorehollProps>(f =>
                {
                    caption = f.Text;
                    F<SpinEdit>(f, "BH_NUM_PL").EditValue = 7m;
                    F<TextEdit>(f, "BH_NUM_ALL").Text = "77";
                    Click(f, "btnOK");
                });
                Call(wells, "BorehollEdit");
                Assert.Contains("(редактирование)", caption);
                bh = Row("select BH_NAME, BH_NUM_PL, BH_NUM_ALL from Main.BOREHOLL where BH_ID = @BH_ID", "BH_ID", id);
                Assert.Equal("0403-13 (7)", bh["BH_NAME"]);
                Assert.Equal("77", bh["BH_NUM_ALL"]);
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
                    okVisible = F<SimpleButton>(f, "btnOK").Visible;
                    cancelEnabled = F<SimpleButton>(f, "btnCancel").Enabled;
                    text = F<SimpleButton>(f, "btnCancel").Text;
                    Click(f, "btnCancel");
                    f.Close();
                });
                Call(wells, "BorehollShow");
                Assert.Contains("(просмотр)", caption);
                Assert.False(okVisible);
                Assert.True(cancelEnabled);
                Assert.Equal("Выход", text);
            });
        }

        [Fact]
        public void J02_BoreholeOfNoOrderResultIsRefused()
        {
            Ui.Run(() =>
            {
                var db = new MainDBHelper(new Main());
                int id = Convert.ToInt32(DbSql.Table("insert into Main.BOREHOLL (BH_KIND, STATUS) values (1, 'A'); select SCOPE_IDENTITY()").Rows[0][0]);
                var form = new BorehollProps(db, id, null, CommonUtils.FormMode.Browse);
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
                Ui.AnswerMessages(DialogResult.Yes);
                Call(wells, "BorehollRemove");
                Assert.Empty(wells.DataSource.Rows);
                Assert.Null(Row("select BH_ID from Main.ORDER_RESULT_BOREHOLL where BH_ID = @BH_ID", "BH_ID", id));
            });
        }
    }
}
