/*
 * Drives the fund registers the way a user does. Each test opens a register through the main menu,
 * prepares answers for the dialogs an action will raise, runs the action by its caption, and then
 * reads the tables behind it. Ask and Edit answer the next prompt with their caption, so each call
 * is placed before the action that raises that prompt. Focus reloads a register and selects one
 * row by a column value. Inventory takes an imported order result through its card's inventory,
 * which makes it eligible for retirement acts and fund-out requests. Values are captured into
 * locals and asserted at the end of each run body.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using GarveVel.CoreClasses;
using Xunit;

namespace GarveVel.Tests
{
    /// <summary>
    /// Jobs J68–J74 (retirement acts, data reviews, geology fund-out) through the registers of the
    /// "Фонд" menu, and J133 (show-on-map flags).
    /// </summary>
    public class FundTests
    {
        /// <summary>Opens the register that the "Фонд" menu item opens.</summary>
        private static RegisterForm Open(string item)
        {
            // The forms already open are recorded so that the register can be found as the one new
            // form. Single fails if the menu item opened no form or more than one.
            var before = Application.OpenForms.Cast<Form>().ToList();
            TC.Menu(App.Main, item);
            var f = (RegisterForm)Application.OpenForms.Cast<Form>().Except(before).Single();
            Ui.Pump();
            return f;
        }

        /// <summary>Answers the next RegisterForm.Ask with the value (null: the offered value).</summary>
        internal static void Ask(string caption, string value)
        {
            // Only a form whose exact type is XtraForm and whose caption matches is answered, so
            // forms of derived types with the same caption are left alone. With a null value the
            // offered text is kept and only OK is clicked.
            TC.Answer<XtraForm>(f =>
            {
                if (value != null) f.Controls.OfType<TextEdit>().First().Text = value;
                f.Controls.OfType<SimpleButton>().First(b => b.Text == "OK").PerformClick();
            }, f => f.GetType() == typeof(XtraForm) && f.Text == caption);
        }

        /// <summary>Focuses and selects the register row whose column has the value.</summary>
        private static DataRow Focus(RegisterForm f, string column, object value)
        {
            // Reload first, so rows created by the previous action are in the view. Both sides are
            // compared as strings, so an int id matches whatever numeric type the column holds.
            // First throws when no row matches.
            f.Reload();
            int h = Enumerable.Range(0, f.View.RowCount).First(i => Equals(Convert.ToString(f.View.GetDataRow(i)[column]), Convert.ToString(value)));
            f.View.FocusedRowHandle = h;
            // The selection is cleared before selecting, so actions that work on selected rows see
            // only this one, while actions that use the focused row see it too.
            f.View.ClearSelection();
            f.View.SelectRow(h);
            return f.View.GetDataRow(h);
        }

        /// <summary>An imported order result, inventoried from its card; returns OR_ID.</summary>
        internal static int InventoriedOr(string perm)
        {
            return Inventory(TcData.ImportOr(perm));
        }

        /// <summary>Inventories the order result from its card; returns OR_ID.</summary>
        internal static int Inventory(int orId)
        {
            // The confirmation answer and the checklist's btnInventory click are prepared before
            // the card's Инвентаризация action that raises them. The card is then closed and
            // Ui.Messages cleared, so the calling test starts with no messages.
            OrderResultCard card = App.Main.OpenCard(orId);
            TC.AnswerMessage("Выполнить инвентаризацию", DialogResult.Yes);
            TC.Answer<OrderResultInventoryChecklist>(f => TC.Ctl<SimpleButton>(f, "btnInventory").PerformClick());
            TC.Action(card, "Инвентаризация");
            card.Close();
            Ui.Messages.Clear();
            return orId;
        }

        [Fact]
        public void J68_RetirementActIsNumberedWithinItsYearRenumberedAndArchived()
        {
            Ui.Run(() =>
            {
                RegisterForm acts = Open("Акты списания");
                string reg = App.Unique("РЕГ");
                Ask("Регистрационный номер акта", reg);
                TC.Action(acts, "Создать");
                Ask("Регистрационный номер акта", reg);
                TC.Action(acts, "Создать");
                // Read right after creation, ordered by RET_ID so row 0 is the first act. The
                // numbers and the F status asserted later are therefore those a new act gets; the
                // changed registration number is read again at the end.
                DataTable made = TC.Sql("select RET_ID, RET_ACT_NMB, STATUS from Main.ORDER_RESULT_RETIREMENT where RET_ACT_REG_NUM = @p0 order by RET_ID", reg);
                int first = Convert.ToInt32(made.Rows[0]["RET_ID"]), second = Convert.ToInt32(made.Rows[1]["RET_ID"]);
                string yy = DateTime.Today.ToString("yy");
                // Act numbers have the form number-yy. If the first act is "5-yy", the second must
                // be "6-yy", so only the number part of row 0 is parsed and the year comes from
                // today.
                int n = int.Parse(made.Rows[0]["RET_ACT_NMB"].ToString().Split('-')[0]);

                Focus(acts, "RET_ID", first);
                // Renumbering succeeds while the act is in work. After В историю, the second
                // renumber must be refused with the one message the test allows.
                Ask("Регистрационный номер акта", reg + "-изм");
                TC.Action(acts, "Изменить номер");
                TC.Action(acts, "В историю");
                // a historical act is not edited; its reports are shown read-only, with the signatories
                Ask("Регистрационный номер акта", reg + "-ист");
                TC.Action(acts, "Изменить номер");
                string caption = null;
                bool editable = true;
                // The report list of the historical act is only captured. Its caption must name
                // who approves and who signs, and its view must not be editable.
                TC.Answer<RegisterForm>(t => { caption = t.Text; editable = t.View.OptionsBehavior.Editable; }, t => t.Text.StartsWith("Отчеты акта"));
                TC.Action(acts, "Отчеты акта");
                // The second act is still in work and is deleted; the last assert expects its row
                // to be gone.
                Focus(acts, "RET_ID", second);
                TC.Action(acts, "Удалить");

                Assert.Equal(new[] { "Акт в истории не изменяется." }, Ui.Messages);
                Assert.Contains("Утверждает:", caption);
                Assert.Contains("Подписи:", caption);
                Assert.False(editable);
                Assert.Equal(n + "-" + yy, made.Rows[0]["RET_ACT_NMB"]);
                Assert.Equal((n + 1) + "-" + yy, made.Rows[1]["RET_ACT_NMB"]);
                Assert.Equal("F", made.Rows[0]["STATUS"]);
                Assert.Equal(reg + "-изм", TC.Scalar("select RET_ACT_REG_NUM from Main.ORDER_RESULT_RETIREMENT where RET_ID = @p0", first));
                Assert.True(ActRetirementDB.IsRetirementActHist(first));
                Assert.Null(TC.Scalar("select RET_ID from Main.ORDER_RESULT_RETIREMENT where RET_ID = @p0", second));
            });
        }

        [Fact]
        public void J69_InventoriedResultsAreAddedDescribedAndRetiredByTheAct()
        {
            Ui.Run(() =>
            {
                // Two inventoried results: one stays in the act and one is excluded, so being
                // retired can be told apart from merely being listed.
                int kept = InventoriedOr(App.Unique("СПИС")), dropped = InventoriedOr(App.Unique("СПИС"));
                RegisterForm acts = Open("Акты списания");
                string reg = App.Unique("РЕГ");
                Ask("Регистрационный номер акта", reg);
                TC.Action(acts, "Создать");
                int ret = Convert.ToInt32(TC.Scalar("select RET_ID from Main.ORDER_RESULT_RETIREMENT where RET_ACT_REG_NUM = @p0", reg));
                Focus(acts, "RET_ID", ret);

                bool offered = false;
                // The picker adds both results one at a time, each after Focus selects it alone.
                // The flag makes the test fail if the picker never opened.
                TC.Answer<RegisterForm>(pick =>
                {
                    Focus(pick, "OR_ID", kept);
                    TC.Action(pick, "Добавить выбранные");
                    Focus(pick, "OR_ID", dropped);
                    TC.Action(pick, "Добавить выбранные");
                    offered = true;
                }, f => f.Text == "Инвентаризованные отчеты");
                TC.Action(acts, "Добавить отчеты");
                // In the act's report list, the kept result gets a header, number and border date
                // saved with Сохранить сведения, and the dropped result is excluded before
                // activation.
                TC.Answer<RegisterForm>(inAct =>
                {
                    DataRow row = Focus(inAct, "OR_ID", kept);
                    row["ORRL_HEADER"] = "Отчет об изысканиях";
                    row["ORRL_NUMBER"] = "7";
                    row["ORRL_BORDER_DATE"] = new DateTime(2020, 1, 1);
                    TC.Action(inAct, "Сохранить сведения");
                    Focus(inAct, "OR_ID", dropped);
                    TC.Action(inAct, "Исключить");
                }, f => f.Text.StartsWith("Отчеты акта"));
                TC.Action(acts, "Отчеты акта");
                // Activation retires only the results still in the act: OR_RET must be true for
                // the kept one and false for the excluded one.
                TC.Action(acts, "Активировать");

                Assert.Empty(Ui.Messages);
                Assert.True(offered);
                DataTable link = ActRetirementDB.GetOrdersInRetAct(ret);
                Assert.Equal(new[] { kept }, link.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["OR_ID"])));
                Assert.Equal("Отчет об изысканиях", link.Rows[0]["ORRL_HEADER"]);
                Assert.Equal("7", link.Rows[0]["ORRL_NUMBER"]);
                Assert.Equal("A", TC.Scalar("select STATUS from Main.ORDER_RESULT_RETIREMENT where RET_ID = @p0", ret));
                Assert.True(Convert.ToBoolean(TC.Scalar("select OR_RET from Main.ORDER_RESULT where OR_ID = @p0", kept)));
                Assert.False(Convert.ToBoolean(TC.Scalar("select OR_RET from Main.ORDER_RESULT where OR_ID = @p0", dropped)));
                // With an empty string passed, the selection data must no longer offer the retired
                // result but must offer the excluded one again.
                DataTable offer = ActRetirementDB.GetOrderResultsSelectionData(string.Empty);
                Assert.DoesNotContain(offer.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["OR_ID"]) == kept);
                Assert.Contains(offer.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["OR_ID"]) == dropped);
            });
        }

        /// <summary>A data review made with "Создать", filled with the well, its upper layer and its sample at 3 m.</summary>
        private static int FilledReview(RegisterForm reviews, int orId)
        {
            string name = App.Unique("Обзор");
            Ask("Наименование обзора", name);
            TC.Action(reviews, "Создать");
            int dr = Convert.ToInt32(TC.Scalar("select DR_ID from Main.DATA_REVIEW where DR_NAME = @p0", name));
            int well = TcData.Bh(orId, "1");
            // BS_NMB = 1 picks the well's upper layer through its OSB_ID link, and SS_DEEP = 3
            // picks the sample at 3 m from the imported data.
            object bs = TC.Scalar("select bs.BS_ID from Main.BOREHOLL_STRATUM bs join Main.ORDER_RESULT_BOREHOLL o on o.OSB_ID = bs.OSB_ID where o.BH_ID = @p0 and bs.BS_NMB = 1", well);
            object ss = TC.Scalar("select SS_ID from Main.SOIL_SAMPLE where BH_ID = @p0 and SS_DEEP = 3", well);
            Focus(reviews, "DR_ID", dr);
            Ask("Идентификатор выработки (BH_ID)", well.ToString());
            TC.Action(reviews, "Добавить выработку");
            // The well is added a second time. J70 expects the Выработки part to list one row, so
            // the repeated add must not duplicate it.
            Ask("Идентификатор выработки (BH_ID)", well.ToString());
            TC.Action(reviews, "Добавить выработку");
            Ask("Идентификатор слоя (BS_ID)", bs.ToString());
            TC.Action(reviews, "Добавить слой");
            Ask("Идентификатор образца (SS_ID)", ss.ToString());
            TC.Action(reviews, "Добавить образец");
            return dr;
        }

        [Fact]
        public void J70_DataReviewCollectsBoreholesLayersAndSamplesAndMovesBetweenWorkAndHistory()
        {
            Ui.Run(() =>
            {
                int orId = TcData.ImportOr(App.Unique("ОБЗОР"));
                RegisterForm reviews = Open("Обзоры работ");
                int dr = FilledReview(reviews, orId);
                // This is the status right after Создать; the same E must come back after В
                // работу.
                string created = TC.Scalar("select STATUS from Main.DATA_REVIEW where DR_ID = @p0", dr).ToString();
                var parts = new System.Collections.Generic.List<int>();
                // each part lists its row, which is then excluded from the review
                Action<RegisterForm> exclude = t =>
                {
                    parts.Add(t.View.RowCount);
                    t.View.SelectRow(0);
                    TC.Action(t, "Исключить");
                };
                TC.Answer(exclude, t => t.Text == "Выработки");
                TC.Answer(exclude, t => t.Text == "Слои");
                TC.Answer(exclude, t => t.Text == "Образцы");
                // Состав must open all three part forms answered above. Afterwards DATA_REVIEW_STR
                // must hold no rows for this review.
                TC.Action(reviews, "Состав");
                object left = TC.Scalar("select count(*) from Main.DATA_REVIEW_STR where DR_ID = @p0", dr);
                TC.Action(reviews, "В историю");
                string history = TC.Scalar("select STATUS from Main.DATA_REVIEW where DR_ID = @p0", dr).ToString();
                TC.Action(reviews, "В работу");
                string work = TC.Scalar("select STATUS from Main.DATA_REVIEW where DR_ID = @p0", dr).ToString();
                // Deleting must remove both the review row and its DATA_REVIEW_STR rows, as the
                // last two asserts check.
                TC.Action(reviews, "Удалить");

                Assert.Empty(Ui.Messages);
                Assert.Equal("E", created);
                Assert.Equal(new[] { 1, 1, 1 }, parts);
                Assert.Equal(0, Convert.ToInt32(left));
                Assert.Equal("H", history);
                Assert.Equal("E", work);
                Assert.Null(TC.Scalar("select DR_ID from Main.DATA_REVIEW where DR_ID = @p0", dr));
                Assert.Null(TC.Scalar("select DR_ID from Main.DATA_REVIEW_STR where DR_ID = @p0", dr));
            });
        }

        [Fact]
        public void J71_EveryStatisticOfADataReviewIsShown()
        {
            Ui.Run(() =>
            {
                int orId = TcData.ImportOr(App.Unique("СТАТ"));
                RegisterForm reviews = Open("Обзоры работ");
                int dr = FilledReview(reviews, orId);
                var shown = new System.Collections.Generic.Dictionary<string, DataTable>();
                // For each row of the statistics list, the report name is read from column 0 and
                // the row is focused. An answer for the window with that caption is prepared
                // before Показать, so each shown table is stored under its report name.
                TC.Answer<RegisterForm>(list =>
                {
                    for (int h = 0; h < list.View.RowCount; h++)
                    {
                        string report = list.View.GetDataRow(h)[0].ToString();
                        list.View.FocusedRowHandle = h;
                        TC.Answer<RegisterForm>(t => shown[report] = (DataTable)t.Grid.DataSource, t => t.Text == report);
                        TC.Action(list, "Показать");
                    }
                }, f => f.Text.StartsWith("Статистика обзора"));
                TC.Action(reviews, "Статистика");

                Assert.Empty(Ui.Messages);
                // Fourteen reports must be shown. The counts that follow come from the review
                // holding one well, one upper layer and one sample.
                Assert.Equal(14, shown.Count);
                Assert.Equal(1, shown["Выработки по видам"].Rows.Count);
                Assert.Equal(1, Convert.ToInt32(shown["Выработки по видам"].Rows[0]["lkind"]));
                Assert.Equal(1, shown["Глубины"].Rows.Count);
                Assert.Equal(1, shown["Мощности"].Rows.Count);
                Assert.Equal(1, shown["Геологические индексы"].Rows.Count);
                Assert.NotEqual(0, shown["Физические свойства"].Rows.Count);
            });
        }

        /// <summary>Answers the next RegisterForm.Edit: edit changes the object, then OK.</summary>
        private static void Edit<T>(string caption, Action<T> edit)
        {
            TC.Answer<XtraForm>(f =>
            {
                // The dialog's single PropertyGrid edits the object that becomes the new record.
                // The cast fails if the form edits a type other than T.
                edit((T)f.Controls.OfType<PropertyGrid>().Single().SelectedObject);
                f.Controls.OfType<SimpleButton>().First(b => b.Text == "OK").PerformClick();
            }, f => f.GetType() == typeof(XtraForm) && f.Text == caption);
        }

        [Fact]
        public void J72_J73_FundOutRequestGetsFundBoreholesExportsAndExcludesThemStoresItsCostAndIsDeleted()
        {
            Ui.Run(() =>
            {
                int orId = InventoriedOr(App.Unique("ВЫДАЧА"));
                int well = TcData.Bh(orId, "1");
                RegisterForm requests = Open("Заявки на выдачу материалов");
                string nmb = App.Unique("ЗВ");
                // The request gets a number of its own and counts of one map and three documents;
                // for this request the Стоимость action must later report 3000.
                Edit<FundOut>("Заявка на выдачу", fo =>
                {
                    fo.FO_REQ_NMB = nmb;
                    fo.FO_MAP_COUNT = 1;
                    fo.FO_DOC_COUNT = 3;
                });
                TC.Action(requests, "Создать");
                // a new request is created by the current user, so the period reports and the bill count it
                DataRow made = TC.Row("select FO_ID, STATUS, USER_ID_EXEC from Main.FUND_OUT where FO_REQ_NMB = @p0", nmb);
                // STATUS and USER_ID_EXEC are joined into one string, so a failure shows both
                // values together.
                Assert.Equal(Consts.GetProcessingStatus(Consts.ProcessingStatus.Created) + "|" + CommonUtils.CurrentUserID, made["STATUS"] + "|" + made["USER_ID_EXEC"]);
                int foId = Convert.ToInt32(made["FO_ID"]);
                Focus(requests, "FO_ID", foId);
                Ask("Идентификатор выработки (BH_ID)", well.ToString());
                TC.Action(requests, "Добавить выработку");
                // The save dialog is answered with a path in the test folder. The XML is then read
                // back, and the well must be the only row in the table named after
                // BorehollKind.BoreHollWell.
                string xml = System.IO.Path.Combine(TC.Folder("fo"), "fo.xml");
                TC.AnswerFile(xml);
                TC.Action(requests, "Экспорт выработок");
                var exported = new DataSet();
                exported.ReadXml(xml);
                DataTable boreholes = null;
                // The borehole table is captured before Исключить runs, so it still holds the
                // well. Afterwards BOREHOLL_FUND_OUT must have no row for the request.
                TC.Answer<RegisterForm>(t =>
                {
                    boreholes = (DataTable)t.Grid.DataSource;
                    Focus(t, "BH_ID", well);
                    TC.Action(t, "Исключить");
                }, t => t.Text == "Выработки заявки");
                TC.Action(requests, "Выработки");
                TC.Action(requests, "Стоимость");
                // The sum is read before Удалить. Стоимость must both store FO_PAY_SUMM and raise
                // exactly one message.
                object cost = TC.Scalar("select FO_PAY_SUMM from Main.FUND_OUT where FO_ID = @p0", foId);
                // Deleting sets STATUS to D instead of removing the row, which the final assert
                // reads back.
                TC.Action(requests, "Удалить");

                Assert.Equal(new[] { "Стоимость: 3000" }, Ui.Messages);
                Assert.Equal(new[] { well }, exported.Tables[Consts.BorehollKind.BoreHollWell.ToString()].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BH_ID"])));
                Assert.Equal(new[] { well }, boreholes.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BH_ID"])));
                Assert.Equal(TC.Scalar("select OR_INV_NUM from Main.ORDER_RESULT where OR_ID = @p0", orId), boreholes.Rows[0]["OR_INV_NUM"]);
                Assert.Null(TC.Scalar("select BH_ID from Main.BOREHOLL_FUND_OUT where FO_ID = @p0", foId));
                Assert.Equal(3000d, Convert.ToDouble(cost));
                Assert.Equal("D", TC.Scalar("select STATUS from Main.FUND_OUT where FO_ID = @p0", foId));
            });
        }

        [Fact]
        public void J73_J74_BillNumberAndPeriodReportsCountTheReceivedAndIssuedRequests()
        {
            Ui.Run(() =>
            {
                var rnd = new Random();
                // A random year and day make it unlikely that the one-day period catches requests
                // of other runs. Adding 3 to 364 days to the first of January keeps the date three
                // days earlier inside the same year.
                var issued = new DateTime(2030 + rnd.Next(0, 60), 1, 1).AddDays(rnd.Next(3, 365));
                // one request received on the day it is issued, one received three days before (in the same year)
                var made = new[] { Tuple.Create("И/7", 2, 1, 0), Tuple.Create("И/12", 1, 0, -3) }.Select(r =>
                {
                    var fo = new FundOut
                    {
                        FO_REQ_NMB = App.Unique("ВЫД"), FO_REQ_DATE = issued.AddDays(r.Item4), FO_DATE_OUT = issued,
                        FO_STATUS = Consts.ProcessingStatus.HISTORY, FO_BILL_REF_NMB = r.Item1, FO_DOC_COUNT = r.Item2,
                        FO_MAP_COUNT = r.Item3, USER_ID_EXEC = CommonUtils.CurrentUserID, CLT_ID_CUST_TYPE = 1
                    };
                    // Each request is written directly as history, issued on the same day by the
                    // current user, without the register's dialogs.
                    fo.SaveFundOut();
                    return fo;
                }).ToList();
                RegisterForm requests = Open("Заявки на выдачу материалов");
                Focus(requests, "FO_ID", made[0].FO_ID);
                // A null answer accepts the offered bill number. The assert expects И/13, one past
                // the И/12 held by the other request.
                Ask("Номер направления на счет", null);
                TC.Action(requests, "Направление на счет");
                // the period's report of issued requests (the question's default), then of received ones
                var shown = new System.Collections.Generic.Dictionary<string, DataTable>();
                // The first run keeps the default and lists issued requests; the second answers
                // Yes to Отчет по принятым and lists received ones. Each run stores the list
                // window and the Выдано summary window under their full captions.
                foreach (bool received in new[] { false, true })
                {
                    Ask("Начало периода", issued.ToShortDateString());
                    Ask("Конец периода", issued.ToShortDateString());
                    if (received) TC.AnswerMessage("Отчет по принятым", DialogResult.Yes);
                    TC.Answer<RegisterForm>(t => shown[t.Text] = (DataTable)t.Grid.DataSource, t => t.Text.Contains(" заявки за "));
                    TC.Answer<RegisterForm>(t => shown[t.Text] = (DataTable)t.Grid.DataSource, t => t.Text.StartsWith("Выдано"));
                    TC.Action(requests, "Отчет за период");
                }
                // Finds the one captured table whose caption starts with the text and returns its
                // request numbers sorted, so the grid order does not matter.
                Func<string, string[]> listed = caption => shown.Single(p => p.Key.StartsWith(caption)).Value.Rows.Cast<DataRow>()
                    .Select(r => r["FO_REQ_NMB"].ToString()).OrderBy(n => n).ToArray();
                string period = " за " + issued.ToShortDateString() + " - " + issued.ToShortDateString();

                Assert.Equal("И/13", TC.Scalar("select FO_BILL_REF_NMB from Main.FUND_OUT where FO_ID = @p0", made[0].FO_ID));
                Assert.Equal(made.Select(fo => fo.FO_REQ_NMB).OrderBy(n => n), listed("Выданные заявки" + period + ". Подписи:"));
                Assert.Equal(new[] { made[0].FO_REQ_NMB }, listed("Принятые заявки" + period));
                // The caption carries the totals: two requests issued, one of them received in the
                // period, 3 documents (2 + 1) and 1 map (1 + 0). Its rows' IN_PERIOD values,
                // sorted, must be 1 and 2.
                DataTable groups = shown["Выдано" + period + ": заявок 2, из них поступивших в периоде 1, документов 3, карт 1"];
                Assert.Equal(new[] { 1, 2 }, groups.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["IN_PERIOD"])).OrderBy(x => x));
                Assert.Equal("garvevel", new FundOut { USER_ID_EXEC = CommonUtils.CurrentUserID }.GetUserExecLogin());
                // The Отчет по принятым question is the only message allowed in this test.
                Assert.All(Ui.Messages, m => Assert.StartsWith("Отчет по принятым", m));
            });
        }

        [Fact]
        public void J133_ShowOnMapFlagsAreSetClearedAndAllClearedWhenTheProgramCloses()
        {
            Ui.Run(() =>
            {
                GC.KeepAlive(App.Main);
                string num = App.Unique("КАРТА");
                // Two marks are inserted with their own numbers and their identities read with
                // SCOPE_IDENTITY, so only this test's rows are checked.
                int[] marks = new[] { num + "-1", num + "-2" }.Select(n => Convert.ToInt32(
                    TC.Scalar("insert into Main.GBASE_MARK (GNM_NUM) values (@p0); select SCOPE_IDENTITY()", n))).ToArray();
                Func<int, object> flag = id => TC.Scalar("select SHOW_ON_MAP from Main.GBASE_MARK where ID = @p0", id);

                // Enabling takes a comma-separated id list and must set both flags to true.
                // Disabling the first id alone must turn its flag to null while the second stays
                // true.
                GarveVel.GeoItem.geoPointsDBHelper.EnableShowOnMap(marks[0] + "," + marks[1]);
                object[] shown = marks.Select(flag).ToArray();
                GarveVel.GeoItem.geoPointsDBHelper.DisableShowOnMap(marks[0].ToString());
                object[] one = marks.Select(flag).ToArray();
                // Showing and then closing a new MainForm must clear every SHOW_ON_MAP flag,
                // leaving both marks null.
                var main = new MainForm();
                main.Show();
                main.Close();

                Assert.Equal(new object[] { true, true }, shown);
                Assert.Equal(new object[] { DBNull.Value, true }, one);
                Assert.Equal(new object[] { DBNull.Value, DBNull.Value }, marks.Select(flag).ToArray());
            });
        }
    }
}
