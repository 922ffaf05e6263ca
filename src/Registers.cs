/*
 * Builds each register as a RegisterForm with commands chained through AddAction; the load
 * function reruns after every command. Most commands read the focused row's key column with Id and
 * reload the entity or typed row before acting. Registers that keep a dataset object in a local
 * share it between the load function and their commands. This way the rows in the grid are the
 * same typed rows the commands cast and save. Nested registers open modally, with the parent as
 * owner.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using GarveVel.CoreClasses;
using GarveVel.GeoItem;
using GarveVel.GeoItem.GeoItemDS;
using GarveVel.TopoPlan;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel
{
    /// <summary>
    /// Реестры, которые открываются из главного окна и карточки результата выполнения: заявки на выдачу,
    /// акты списания, обзоры работ, заказы геодезии, геопункты, акты уведомления.
    /// </summary>
    public static class Registers
    {
        /// <summary>
        /// Convert.ToInt32 throws on DBNull or on a missing column. AddAction catches this and
        /// shows it as the command's error.
        /// </summary>
        private static int Id(DataRow row, string column)
        {
            return Convert.ToInt32(row[column]);
        }

        /// <summary>Заявки на выдачу материалов Фонда (геология).</summary>
        public static RegisterForm FundOuts()
        {
            // An empty filter string is passed to get the full list.
            var f = new RegisterForm("Заявки на выдачу материалов", () => new FundOut().GetFundOuts(string.Empty));
            // The object is saved only when the property editor returns OK. Edits made in the grid
            // stay on the object either way.
            Action<FundOut> edit = fo => { if (RegisterForm.Edit(fo, "Заявка на выдачу")) fo.SaveFundOut(); };
            // Builds a FundOut that holds only its id and fills it from the database, so each
            // command works on current values, not on the grid row.
            Func<DataRow, FundOut> load = r => { var fo = new FundOut { FO_ID = Id(r, "FO_ID") }; fo.LoadFundOut(); return fo; };
            // Create runs without a focused row and starts from a Created status and the current
            // user as executor.
            return f.AddAction("Создать", r => edit(new FundOut { FO_STATUS = Consts.ProcessingStatus.Created, USER_ID_EXEC = CommonUtils.CurrentUserID }), false)
                .AddAction("Изменить", r => edit(load(r)))
                .AddAction("Удалить", r => load(r).DeleteFundOut())
                .AddAction("Выработки", r =>
                {
                    FundOut fo = load(r);
                    // The nested register's load function is fo.GetBoreholls, so each Reload there
                    // asks the same loaded FundOut.
                    var bhs = new RegisterForm("Выработки заявки", fo.GetBoreholls);
                    // DeleteBHFundOut исключает выработки списка, когда у заявки задана выработка (BH_ID).
                    bhs.AddAction("Исключить", b =>
                    {
                        fo.BH_ID = Id(b, "BH_ID");
                        // The selected ids are joined with commas, for example rows with BH_ID 12
                        // and 15 give "12,15".
                        fo.DeleteBHFundOut(string.Join(",", bhs.SelectedRows.Select(s => s["BH_ID"])));
                    }).ShowDialog(f);
                })
                .AddAction("Добавить выработку", r =>
                {
                    string bh = RegisterForm.Ask("Идентификатор выработки (BH_ID)", "");
                    // An empty or cancelled prompt adds nothing. Non-numeric text makes
                    // Convert.ToInt32 throw, which is shown as the command error.
                    if (!string.IsNullOrEmpty(bh)) load(r).AddBorehollToFundOut(Convert.ToInt32(bh));
                })
                .AddAction("Экспорт выработок", r =>
                {
                    // По таблице на вид выработок, в порядке планшетов и номеров.
                    FundOut fo = load(r);
                    var data = new DataSet("FUND_OUT");
                    foreach (Consts.BorehollKind kind in Enum.GetValues(typeof(Consts.BorehollKind)))
                    {
                        // Each table is named after its enum member, so the XML has one element
                        // set per borehole kind.
                        DataTable t = fo.GetBorehollsForExportOrdered(kind);
                        t.TableName = kind.ToString();
                        data.Tables.Add(t);
                    }
                    var dlg = new SaveFileDialog { Filter = "XML (*.xml)|*.xml", FileName = "fo_" + fo.FO_REQ_NMB + ".xml" };
                    if (dlg.ShowDialog(f) == DialogResult.OK)
                        data.WriteXml(dlg.FileName, XmlWriteMode.WriteSchema);
                })
                .AddAction("Стоимость", r =>
                {
                    FundOut fo = load(r);
                    // Missing map or document counts are treated as zero before the cost is
                    // computed. The cost is saved to the request and then shown.
                    fo.FO_PAY_SUMM = fo.GetOrderCost(fo.FO_MAP_COUNT ?? 0, fo.FO_DOC_COUNT ?? 0);
                    fo.SaveFundOut();
                    ShowMessage.ShowOK("Стоимость: " + fo.FO_PAY_SUMM, "Заявка " + fo.FO_REQ_NMB);
                })
                .AddAction("Направление на счет", r =>
                {
                    // Предлагается следующий номер года заявки (пусто, если пользователь не ведет выдачу).
                    FundOut fo = load(r);
                    string next = fo.GetNextBillRefNmb(fo.FO_REQ_DATE.Year);
                    // An empty proposal stays empty. Otherwise the prefix is added, for example
                    // next "15" is offered as "И/15".
                    string nmb = RegisterForm.Ask("Номер направления на счет", next == string.Empty ? next : "И/" + next);
                    // Cancel or an empty answer leaves the number unchanged.
                    if (string.IsNullOrEmpty(nmb))
                        return;
                    fo.FO_BILL_REF_NMB = nmb;
                    fo.SaveFundOut();
                })
                .AddAction("Отчет за период", r =>
                {
                    // Принятые заявки отбираются по дате заявки, выданные - по дате выдачи; итоги - по выданным.
                    DateTime start, end;
                    // A cancelled prompt returns null, so TryParse fails and the report stops.
                    // Because of the short-circuit, the end prompt is not shown when the start
                    // date fails.
                    if (!DateTime.TryParse(RegisterForm.Ask("Начало периода", new DateTime(DateTime.Today.Year, 1, 1).ToShortDateString()), out start)
                        || !DateTime.TryParse(RegisterForm.Ask("Конец периода", DateTime.Today.ToShortDateString()), out end))
                        return;
                    bool received = ShowMessage.ShowYesNo("Отчет по принятым заявкам? (Нет - по выданным)", "Отчет за период") == DialogResult.Yes;
                    int all, docs, maps, inPeriod;
                    // Both report calls write all and inPeriod. The values shown are the ones from
                    // GetReportParams2, which runs last; docs and maps come only from the first
                    // call.
                    FundOut.GetReportParams(start, end, true, out all, out docs, out maps, out inPeriod);
                    DataTable groups = FundOut.GetReportParams2(start, end, true, out all, out inPeriod);
                    string period = " за " + start.ToShortDateString() + " - " + end.ToShortDateString();
                    // The two result tables open one after the other, each modal, and the second
                    // appears after the first is closed.
                    RegisterForm.ShowTable(f, (received ? "Принятые" : "Выданные") + " заявки" + period + ". Подписи: "
                        + FundOut.GetIGSDir() + ", " + FundOut.GetGGOKGADir(), new FundOut().GetFundOutsForReport(start, end, true, received));
                    RegisterForm.ShowTable(f, "Выдано" + period + ": заявок " + all + ", из них поступивших в периоде " + inPeriod
                        + ", документов " + docs + ", карт " + maps, groups);
                }, false);
        }

        /// <summary>Акты списания (выбытия) отчетов.</summary>
        public static RegisterForm RetirementActs()
        {
            // An empty filter string lists all acts.
            var f = new RegisterForm("Акты списания", () => ActRetirementDB.GetRetirementActs(string.Empty));
            // Collects the OR_IDs already in the act, for activation.
            Func<DataRow, List<int>> actORs = r => ActRetirementDB.GetOrdersInRetAct(Id(r, "RET_ID")).Rows.Cast<DataRow>().Select(o => Id(o, "OR_ID")).ToList();
            // Акт в истории не изменяется.
            Func<Action<DataRow>, Action<DataRow>> notHist = edit => r =>
            {
                if (ActRetirementDB.IsRetirementActHist(Id(r, "RET_ID"))) ShowMessage.ShowWarning("Акт в истории не изменяется.");
                else edit(r);
            };
            // Only Cancel stops creation. An empty number is accepted, and the act is dated today.
            return f.AddAction("Создать", r =>
                {
                    string reg = RegisterForm.Ask("Регистрационный номер акта", "");
                    if (reg != null) ActRetirementDB.InsertRetirementAct(DateTime.Today, reg);
                }, false)
                .AddAction("Изменить номер", notHist(r =>
                {
                    string reg = RegisterForm.Ask("Регистрационный номер акта", r["RET_ACT_REG_NUM"].ToString());
                    // Only the number changes; the act date is passed back as read from the row.
                    if (reg != null) ActRetirementDB.UpdateRetirementAct(Id(r, "RET_ID"), Convert.ToDateTime(r["RET_ACT_DATE"]), reg);
                }))
                .AddAction("Удалить", notHist(r => ActRetirementDB.DeleteRetirementAct(Id(r, "RET_ID"))))
                .AddAction("В историю", r => ActRetirementDB.HistorizeRetirementAct(Id(r, "RET_ID")))
                .AddAction("Отчеты акта", r =>
                {
                    int ret = Id(r, "RET_ID");
                    string dir, ggoDir, mainSpec, leadSpec;
                    ActRetirementDB.GetDRARAROStaffNames(out dir, out ggoDir, out mainSpec, out leadSpec);
                    var acts = new RegisterForm("Отчеты акта " + r["RET_ACT_NMB"] + ". Утверждает: " + dir + ". Подписи: " + ggoDir + ", " + mainSpec + ", " + leadSpec,
                        () => ActRetirementDB.GetOrdersInRetAct(ret));
                    // Editing is switched on only for acts not in history. The save and remove
                    // commands exist only then.
                    acts.View.OptionsBehavior.Editable = !ActRetirementDB.IsRetirementActHist(ret);
                    if (acts.View.OptionsBehavior.Editable)
                        acts.AddAction("Сохранить сведения", o => ActRetirementDB.UpdateORInActValues(o, ret))
                            .AddAction("Исключить", o => ActRetirementDB.DeleteORFromRetAct(acts.SelectedRows.Select(s => Id(s, "OR_ID")).ToList(), ret));
                    acts.ShowDialog(f);
                })
                .AddAction("Добавить отчеты", notHist(r =>
                {
                    int ret = Id(r, "RET_ID");
                    var pick = new RegisterForm("Инвентаризованные отчеты", () => ActRetirementDB.GetOrderResultsSelectionData(string.Empty));
                    // The ids come from the selection, not the focused row; the focused row only
                    // has to exist.
                    pick.AddAction("Добавить выбранные", o => ActRetirementDB.AddORsToRetirementAct(pick.SelectedRows.Select(s => Id(s, "OR_ID")).ToList(), ret))
                        .ShowDialog(f);
                }))
                .AddAction("Активировать", notHist(r => ActRetirementDB.ActivateRetAct(actORs(r), Id(r, "RET_ID"))));
        }

        /// <summary>Обзоры работ (выборки выработок, слоев и образцов) и их статистика.</summary>
        public static RegisterForm DataReviews()
        {
            // An empty filter string lists all reviews.
            var f = new RegisterForm("Обзоры работ", () => new DataReviewDB().GetDataReviewList(string.Empty));
            Func<DataRow, DataReviewDB> load = r => { var dr = new DataReviewDB { DR_ID = Id(r, "DR_ID") }; dr.LoadDataReview(); return dr; };
            // Shared prompt for the three add commands. An empty or cancelled answer adds nothing,
            // and non-numeric text throws into the command's error message.
            Action<DataRow, string, Func<DataReviewDB, int, int>> add = (r, what, addOne) =>
            {
                string id = RegisterForm.Ask(what, "");
                if (!string.IsNullOrEmpty(id)) addOne(load(r), Convert.ToInt32(id));
            };
            // Create asks for the name first; Cancel creates nothing, while an empty name is
            // accepted.
            return f.AddAction("Создать", r =>
                {
                    string name = RegisterForm.Ask("Наименование обзора", "");
                    if (name == null) return;
                    var dr = new DataReviewDB();
                    dr.LoadDataReview();
                    dr.DR_NAME = name;
                    dr.USER_ID_EXEC = CommonUtils.CurrentUserID;
                    dr.SaveDataReview();
                }, false)
                .AddAction("В работу", r => load(r).toWorkDataReview())
                .AddAction("В историю", r => load(r).toHistoryDataReview())
                .AddAction("Удалить", r => load(r).DeleteDataReview())
                .AddAction("Добавить выработку", r => add(r, "Идентификатор выработки (BH_ID)", (dr, id) => dr.AddBorehollToDateReview(id)))
                .AddAction("Добавить слой", r => add(r, "Идентификатор слоя (BS_ID)", (dr, id) => dr.AddStratumToDateReview(id)))
                .AddAction("Добавить образец", r => add(r, "Идентификатор образца (SS_ID)", (dr, id) => dr.AddSampleToDateReview(id)))
                .AddAction("Состав", r =>
                {
                    DataReviewDB dr = load(r);
                    // Окно части состава исключает из обзора выбранные строки.
                    Action<string, Func<DataTable>, string, Func<string, int>> part = (caption, rows, id, delete) =>
                    {
                        var t = new RegisterForm(caption, rows);
                        // The delete function gets the selected ids joined with commas, for
                        // example "3,8".
                        t.AddAction("Исключить", o => delete(string.Join(",", t.SelectedRows.Select(s => s[id])))).ShowDialog(f);
                    };
                    // The three part windows open in sequence. Each opens only after the previous
                    // one is closed.
                    part("Выработки", dr.GetBoreholls, "BH_ID", dr.DeleteBorehollsFromDataReview);
                    part("Слои", dr.GetStratums, "BS_ID", dr.DeleteStratumsFromDataReview);
                    part("Образцы", dr.GetSamples, "SS_ID", dr.DeleteSamplesFromDataReview);
                })
                .AddAction("Статистика", r =>
                {
                    DataReviewDB dr = load(r);
                    // The keys are both the captions shown in the list and the lookup keys for
                    // Show, so a caption must stay unique.
                    var reports = new Dictionary<string, Func<DataTable>>
                    {
                        { "Физические свойства", dr.getPhysicalReport }, { "Химический анализ (тип 1)", dr.getChemicalType1Report },
                        { "Химический анализ (тип 2)", dr.getChemicalType2Report }, { "Коррозионная агрессивность", dr.getCorrosiveReport },
                        { "Компрессионные испытания", dr.getCompressiveReport }, { "Сдвиговые испытания", dr.getShearingReport },
                        { "Геологические индексы", dr.getGeoIndexReport }, { "Грунты (основа)", dr.getSoilBaseReport },
                        { "Грунты (заполнитель)", dr.getSoilFillerReport }, { "Мощности", dr.getThicknessReport },
                        { "Типы выработок", dr.getTypesReport }, { "Глубины", dr.getDepthReport },
                        { "Даты бурения", dr.getDateBoreReport }, { "Выработки по видам", dr.getCountBHbyKind }
                    };
                    var table = new DataTable();
                    table.Columns.Add("REPORT", typeof(string));
                    foreach (string name in reports.Keys) table.Rows.Add(name);
                    new RegisterForm("Статистика обзора " + dr.DR_NAME, () => table)
                        .AddAction("Показать", o => RegisterForm.ShowTable(f, o[0].ToString(), reports[o[0].ToString()]()))
                        .ShowDialog(f);
                });
        }

        /// <summary>Акты уведомления (ORDER_ACT).</summary>
        public static RegisterForm OrderActs(int ORDER_ID)
        {
            var helper = new orderReestrDbHelper();
            // Rows[0] throws when the order does not exist. The left join keeps the order even
            // without ORDER_INFO.
            DataRow order = DBEngine.GetDataTable(CommandType.Text,
                "select o.*, i.* from Main.ORDERS o left join Main.ORDER_INFO i on i.ORDER_ID = o.ORDER_ID where o.ORDER_ID = @ORDER_ID",
                new[] { "ORDER_ID" }, new object[] { ORDER_ID }).Rows[0];
            var f = new RegisterForm("Акты уведомления " + order["ORDER_PERM_NUM"], () =>
            {
                // The typed table is cleared and refilled on each load. AcceptChanges marks the
                // merged rows as unchanged, and the same table instance is returned every time.
                helper.DS.ORDER_ACT.Clear();
                helper.DS.ORDER_ACT.Merge(DBEngine.GetDataTable(CommandType.Text, "select * from Main.ORDER_ACT where ORDER_ID = @ORDER_ID",
                    new[] { "ORDER_ID" }, new object[] { ORDER_ID }));
                helper.DS.ORDER_ACT.AcceptChanges();
                return helper.DS.ORDER_ACT;
            });
            // Create passes a null row. The form gets the order row and id captured when the
            // register was built.
            Action<DataRow, FormMode> open = (r, mode) => new OrderActProps(helper, r, mode) { OrderRow = order, OrderId = ORDER_ID }.ShowDialog(f);
            return f.AddAction("Создать", r => open(null, FormMode.Create), false)
                .AddAction("Изменить", r => open(r, FormMode.Edit))
                .AddAction("Просмотр", r => open(r, FormMode.Browse));
        }

        /// <summary>Заказы (уведомления) геодезии и их результаты выполнения.</summary>
        public static RegisterForm GeodesyOrders()
        {
            // ds is shared by this register, its commands and the nested results register.
            var ds = new geoPointsDS(new DSOrders());
            var f = new RegisterForm("Заказы геодезии", () => { ds.FillRecordsetWithOrders(string.Empty); return ds.DS.ORDERS; });
            return f.AddAction("Создать", r => new GeoItemOrderProps(ds, null, FormMode.Create).ShowDialog(f), false)
                .AddAction("Изменить", r => new GeoItemOrderProps(ds, r, FormMode.Edit).ShowDialog(f))
                .AddAction("Удалить", r => ds.DeleteOrder(Id(r, "ORDER_ID")))
                .AddAction("Результаты выполнения", r => GeodesyOrderResults(ds, Id(r, "ORDER_ID")).ShowDialog(f));
        }

        private static RegisterForm GeodesyOrderResults(geoPointsDS ds, int ORDER_ID)
        {
            // The result rows load into ds, which orRow then searches. A row not loaded there
            // gives null.
            var f = new RegisterForm("Результаты выполнения геодезии", () => ds.FillRecordsetWithORDER_RESULT_GEODESY(ORDER_ID));
            Func<DataRow, DSOrders.ORDER_RESULT_GEODESYRow> orRow = r => ds.DS.ORDER_RESULT_GEODESY.FindByOR_ID(Id(r, "OR_ID"));
            // The new result is built for this order and saved immediately.
            return f.AddAction("Создать", r => ds.SaveOrderResultToDB(ds.GetNewOrderResult(ORDER_ID)), false)
                .AddAction("Удалить", r => ds.DeleteOrderResult(orRow(r)))
                .AddAction("Новый геопункт", r =>
                {
                    // Карточка меняет строки набора данных; сохраняет вызывающий (как PlanOrders.GeoAdd).
                    ds.FillRecordsetWithGeo(Id(r, "OR_ID"));
                    // The recordset is filled before the editor opens, because the editor works on
                    // ds. A disposed editor is not shown, and only OK saves.
                    var ed = new frmGeoItemEditor(ds, -1, Id(r, "OR_ID"), frmGeoItemEditor.Mode.Add);
                    if (!ed.IsDisposed && ed.ShowDialog(f) == DialogResult.OK) ds.SaveGeoEntityToDB(ed.Mark, ed.Station, Id(r, "OR_ID"));
                })
                .AddAction("Импорт из Excel", r => new GeoItemExcelImport(Id(r, "OR_ID")).ShowDialog(f))
                .AddAction("Инвентаризация", r =>
                {
                    ds.FillRecordsetWithGeo(Id(r, "OR_ID"));
                    // The geo recordset is filled before Inventory works on it.
                    ds.Inventory(Id(r, "OR_ID"));
                })
                .AddAction("Экспорт в ФОД", r =>
                {
                    // The file name uses the result id, for example OR_ID 42 gives gd_42.xml.
                    var dlg = new SaveFileDialog { Filter = "ФОД (*.xml)|*.xml", FileName = "gd_" + r["OR_ID"] + ".xml" };
                    if (dlg.ShowDialog(f) == DialogResult.OK)
                        ds.GetFullDataSetForExport(orRow(r), false).WriteXml(dlg.FileName, XmlWriteMode.WriteSchema);
                });
        }

        /// <summary>Реестр геопунктов.</summary>
        public static RegisterForm GeoItems()
        {
            // An empty filter string lists all geopoints.
            var f = new RegisterForm("Реестр геопунктов", () => geoPointsDBHelper.GetgrWorkGeoReestr(string.Empty));
            Action<DataRow, frmGeoItemEditor.Mode> open = (r, mode) =>
            {
                // Карточка меняет строки набора данных; сохраняет реестр.
                var ds = new geoPointsDS(new DSOrders());
                // Constraints are off because only the rows for one point are loaded.
                ds.DS.EnforceConstraints = false;
                ds.FillRecordsetWithGeoForReestr(Id(r, "ID"));
                var ed = new frmGeoItemEditor(ds, Id(r, "ID"), -1, mode, true);
                // Saved with -1 as the result id; only OK saves.
                if (!ed.IsDisposed && ed.ShowDialog(f) == DialogResult.OK) ds.SaveGeoEntityToDB(ed.Mark, ed.Station, -1);
            };
            return f.AddAction("Просмотр", r => open(r, frmGeoItemEditor.Mode.View))
                .AddAction("Изменить", r => open(r, frmGeoItemEditor.Mode.Edit))
                .AddAction("Примечание", r => open(r, frmGeoItemEditor.Mode.PartialEdit))
                .AddAction("Геодезическая задача", r =>
                {
                    var task = new GeoCoordTransform();
                    task.LoadData(Id(r, "ID"));
                    task.ShowDialog(f);
                });
        }

        /// <summary>Реестр топографических планов (съемок планшетов).</summary>
        public static RegisterForm TopoPlans()
        {
            var f = new RegisterForm("Реестр топографических планов", () => topoplanDBHelper.GetPlanReestr(string.Empty));
            Action<DataRow, PlanReestrEdit.Mode> open = (r, mode) =>
            {
                // A fresh dataset per open, with constraints off for the partial load of one plan.
                var ds = new TopoPlan.TopoPlanDS.topoOrders(new TopoPlan.TopoPlanDS.DSPlanOrders());
                ds.DS.EnforceConstraints = false;
                ds.FillRecordsetWithPlansForReestr(Id(r, "TP_ID"));
                var edit = new PlanReestrEdit(mode, ds.DS.TOPO_PLAN.FindByTP_ID(Id(r, "TP_ID")), ds.DS);
                // FindByTP_ID returns null if the plan was not loaded into the dataset. Only OK
                // saves the plan row from the editor.
                if (edit.ShowDialog(f) == DialogResult.OK) ds.SavePlanshetToDB(-1, edit.Plrow);
            };
            return f.AddAction("Просмотр", r => open(r, PlanReestrEdit.Mode.View))
                .AddAction("Изменить", r => open(r, PlanReestrEdit.Mode.Edit));
        }

        /// <summary>Заявки на выдачу топографических планов: планы заявки, их количество по видам и стоимость.</summary>
        public static RegisterForm TopoFundOut()
        {
            // ds is shared by the register and all commands; the grid shows the typed FUND_OUT
            // table itself.
            var ds = new TopoPlan.TopoPlanDS.topoOut(new TopoPlan.TopoPlanDS.DSOut());
            var f = new RegisterForm("Заявки на выдачу планов", () => { ds.FillRecordsetWithFUND_OUT(string.Empty); return ds.DS.FUND_OUT; });
            // The cast holds because the register's rows come from ds.DS.FUND_OUT and are typed
            // rows.
            Func<DataRow, TopoPlan.TopoPlanDS.DSOut.FUND_OUTRow> row = r => (TopoPlan.TopoPlanDS.DSOut.FUND_OUTRow)r;
            // Виды выдачи плана: столбец TOPO_PLAN_FUND_OUT и его подпись.
            var kinds = new Dictionary<string, string> { { "RASTER", "Растр" }, { "VECTOR", "Вектор" }, { "PAPER", "Бумага" }, { "EXPLICATION", "Экспликация" }, { "SET_COUNT", "Комплект" } };
            return f.AddAction("Создать", r =>
                {
                    // Cancel or an empty number stops creation. The row is filled and then added
                    // through ds.
                    string nmb = RegisterForm.Ask("Номер заявки", "");
                    if (string.IsNullOrEmpty(nmb))
                        return;
                    var fo = ds.DS.FUND_OUT.NewFUND_OUTRow();
                    fo.FO_TYPE = 3;
                    fo.FO_REQ_NMB = nmb;
                    fo.FO_REQ_DATE = DateTime.Today;
                    fo.USER_ID_EXEC = CommonUtils.CurrentUserID;
                    fo.STATUS = Consts.GetProcessingStatus(Consts.ProcessingStatus.Created);
                    fo.CREATOR = CommonUtils.CurrentUserLogin;
                    fo.DATE_CR = DateTime.Now;
                    ds.AddFUNDout(fo);
                }, false)
                .AddAction("Удалить", r => ds.DeleteFundOut(row(r)))
                .AddAction("Планы", r =>
                {
                    int fo = Id(r, "FO_ID");
                    var plans = new RegisterForm("Планы заявки " + r["FO_REQ_NMB"], () => topoplanDBHelper.GetPlanFundOut(fo));
                    plans.AddAction("Добавить", p =>
                    {
                        ds.FillDSWithPlans(fo);
                        // The TP_IDs already linked to the request, as strings, are hidden from
                        // the choice list.
                        List<string> shown = ds.PlanIdsNotShow(fo);
                        var pick = new RegisterForm("Выбор планов", () =>
                        {
                            DataTable offer = topoplanDBHelper.GetPlanSelect(string.Empty, string.Empty, true);
                            // Matching rows are copied to a list first, because removing rows
                            // while enumerating Rows would throw.
                            foreach (DataRow tp in offer.Rows.Cast<DataRow>().Where(plan => shown.Contains(plan["TP_ID"].ToString())).ToList())
                                offer.Rows.Remove(tp);
                            return offer;
                        });
                        // Each selected plan is added, then the chooser closes. AddAction's Reload
                        // still runs on the closing form.
                        pick.AddAction("Выбрать", s => { foreach (DataRow tp in pick.SelectedRows) ds.AddPlanToList(Id(tp, "TP_ID"), fo); pick.Close(); });
                        pick.ShowDialog(plans);
                    }, false)
                        .AddAction("Исключить", p => ds.DeletePlan(Id(p, "TP_ID"), fo));
                    // One button per issue kind. The lambda captures the loop's own kind, so each
                    // button edits its own column.
                    foreach (var kind in kinds)
                        plans.AddAction(kind.Value, p =>
                        {
                            // The prompt is prefilled with the current count of the focused plan.
                            // Cancel or an empty answer changes nothing.
                            string count = RegisterForm.Ask(kind.Value + ": количество", p[kind.Key].ToString());
                            if (!string.IsNullOrEmpty(count)) topoplanDBHelper.UpdatePlanFundOutRASTER(fo, Id(p, "TP_ID"), count, kind.Key);
                        });
                    plans.ShowDialog(f);
                })
                .AddAction("Стоимость", r =>
                {
                    // Количество по видам выдачи и масштабу планов заявки (1:500 и 1:2000).
                    DataRow[] plans = topoplanDBHelper.GetPlanFundOut(Id(r, "FO_ID")).Rows.Cast<DataRow>().ToArray();
                    // Sums one kind for one scale, skipping null cells. For example, two 1:500
                    // plans with RASTER 2 and 3 give FO_RASTER_500 = 5.
                    Func<string, int, int> sum = (kind, scale) => plans
                        .Where(p => Convert.ToInt32(p["SCALE_ID"]) == scale && p[kind] != DBNull.Value).Sum(p => Convert.ToInt32(p[kind]));
                    var fo = row(r);
                    fo.FO_RASTER_500 = sum("RASTER", 500); fo.FO_VECTOR_500 = sum("VECTOR", 500); fo.FO_PAPER_500 = sum("PAPER", 500);
                    fo.FO_EXPLICATION_500 = sum("EXPLICATION", 500); fo.FO_SET_500 = sum("SET_COUNT", 500);
                    fo.FO_RASTER_2000 = sum("RASTER", 2000); fo.FO_VECTOR_2000 = sum("VECTOR", 2000); fo.FO_PAPER_2000 = sum("PAPER", 2000);
                    fo.FO_SET_2000 = sum("SET_COUNT", 2000);
                    // The cost is computed from the counts just set, then saved with the modifier
                    // and time.
                    fo.FO_PAY_SUMM = topoplanDBHelper.GetOrderCost_ForFundOut_Topo(fo.FO_RASTER_500, fo.FO_VECTOR_500, fo.FO_PAPER_500, fo.FO_EXPLICATION_500,
                        fo.FO_RASTER_2000, fo.FO_VECTOR_2000, fo.FO_PAPER_2000, fo.FO_SET_2000, fo.FO_SET_500);
                    fo.MODIFIER = CommonUtils.CurrentUserLogin;
                    fo.DATE_MODIF = DateTime.Now;
                    ds.SaveFUNDout(fo);
                    ShowMessage.ShowOK("Стоимость: " + fo.FO_PAY_SUMM, "Заявка " + fo.FO_REQ_NMB);
                });
        }

        /// <summary>Заявки на выдачу геопунктов.</summary>
        public static RegisterForm GeodesyFundOut()
        {
            // ds is shared by the register and its commands, so the rows in the grid are the typed
            // rows the commands cast.
            var ds = new geoOutDS(new DSOut());
            var f = new RegisterForm("Заявки на выдачу геопунктов", () => { ds.FillRecordsetWithFUND_OUT(string.Empty); return ds.DS.FUND_OUT; });
            Func<DataRow, DSOut.FUND_OUTRow> row = r => (DSOut.FUND_OUTRow)r;
            // Форма заявки заполняет строку FUND_OUT; добавляет и сохраняет ее реестр.
            return f.AddAction("Создать", r =>
                {
                    var props = new Geo_outProps(FOMode.Common, ds.DS);
                    // The row is added only when the form returns OK.
                    if (props.ShowDialog(f) == DialogResult.OK) ds.AddFUNDout(props._FUND_OUTRow);
                }, false)
                .AddAction("Изменить", r =>
                {
                    // The status is converted from the row's STATUS text, and only OK saves the
                    // row.
                    if (new Geo_outProps(FormMode.Edit, FOMode.Common, row(r), Consts.GetProcessingStatus(r["STATUS"].ToString()),
                        Id(r, "FO_ID")).ShowDialog(f) == DialogResult.OK) ds.SaveFUNDout(row(r));
                })
                .AddAction("Удалить", r => ds.DeleteFundOut(row(r)))
                .AddAction("Геопункты", r =>
                {
                    int fo = Id(r, "FO_ID");
                    var marks = new RegisterForm("Геопункты заявки " + r["FO_REQ_NMB"], () =>
                    {
                        // Every reload refills the point-to-request links and the points of this
                        // request.
                        ds.FillMARK_FUND_OUT();
                        ds.FillRecordsetWithGeo(fo);
                        return ds.DS.GBASE_MARK;
                    });
                    marks.AddAction("Добавить", m =>
                        {
                            // Points already linked to the request are passed so they are not
                            // offered. Only OK adds the chosen ids, one by one.
                            var pick = new GeoItemSelect(ds.IdMark_donotshow(fo), true);
                            if (pick.ShowDialog(marks) == DialogResult.OK)
                                foreach (int id in pick.ListId) ds.AddMarkToList(id, fo);
                        }, false)
                        .AddAction("Исключить", m => ds.DeleteMarkFundOut(Id(m, "ID"), fo))
                        .ShowDialog(f);
                })
                .AddAction("Экспорт в ФОД", r =>
                {
                    // The file name uses the request number, for example FO_REQ_NMB 17 gives
                    // fo_17.xml.
                    var dlg = new SaveFileDialog { Filter = "ФОД (*.xml)|*.xml", FileName = "fo_" + r["FO_REQ_NMB"] + ".xml" };
                    if (dlg.ShowDialog(f) == DialogResult.OK)
                        ds.GetFullDataSetForExport(row(r)).WriteXml(dlg.FileName, XmlWriteMode.WriteSchema);
                });
        }
    }
}
