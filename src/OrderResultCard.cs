/*
 * Opens one order result as a card. The constructor looks up the result's order and loads both
 * into one shared MainDBHelper dataset. It then builds a tab for each borehole kind, plus tabs for
 * chains, groups, ИГЭ and report forms, all reading that same dataset. Toolbar commands are
 * registered through Action, which wraps each one in logging and an error message, so a failing
 * command leaves the card open. Reload and the chain and group handlers refill the dataset and
 * then re-initialise only their own controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using GarveVel.DataLoad;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel
{
    /// <summary>
    /// Карточка результата выполнения: по вкладке выработок на каждый вид выработки, цепочки, группы,
    /// ИГЭ и отчетные формы; панель действий над результатом выполнения.
    /// </summary>
    public class OrderResultCard : XtraForm
    {
        /// <summary>
        /// The card owns a single dataset. Every tab and dialog opened from here gets this helper,
        /// so a refill through it is seen by all of them.
        /// </summary>
        private readonly MainDBHelper _dbhelper = new MainDBHelper(new Main());
        private readonly XtraTabControl tabs = new XtraTabControl();
        private readonly ToolStrip tools = new ToolStrip();

        public int OR_ID { get; private set; }
        public int ORDER_ID { get; private set; }
        public MainDBHelper DBHelper { get { return _dbhelper; } }
        public List<ucBoreholls> Boreholls { get; private set; }
        public ucBorehollChains Chains { get; private set; }
        public ucGroupBH Groups { get; private set; }
        public ucGeotech Geotech { get; private set; }
        public ucOrderResultReports Reports { get; private set; }

        public OrderResultCard(int OR_ID)
        {
            this.OR_ID = OR_ID;
            // Rows[0] throws when OR_ID has no row, so the card cannot be built for an unknown
            // result. The order is resolved first because results are loaded per order.
            ORDER_ID = Convert.ToInt32(DBEngine.GetDataTable(CommandType.Text,
                "select ORDER_ID from Main.ORDER_RESULT where OR_ID = @OR_ID", new[] { "OR_ID" }, new object[] { OR_ID }).Rows[0][0]);
            // Набор данных без проверки ограничений, как его оставляет FillRecordsetWithOrders.
            _dbhelper.DS.EnforceConstraints = false;
            // Order results are filled before the single-result recordset. FindByOR_ID below only
            // finds rows already in the dataset and returns null otherwise, and then the title
            // line would throw.
            _dbhelper.FillOrderResults(ORDER_ID);
            _dbhelper.FillRecordsetForOrderResult(OR_ID);

            Main.ORDER_RESULTRow or = _dbhelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);
            Text = "Результат выполнения " + or.ORDERSRow["ORDER_PERM_NUM"] + " (" + or["OR_FIELD_NUM"] + ")";
            Width = 1200;
            Height = 800;
            StartPosition = FormStartPosition.CenterParent;

            Boreholls = new List<ucBoreholls>();
            // There is one ucBoreholls per enum member, in enum order, and Boreholls keeps the
            // same order as the tabs. The handler captures the uc declared inside the loop, so a
            // move refreshes only the list it came from.
            foreach (BorehollKind kind in Enum.GetValues(typeof(BorehollKind)))
            {
                var uc = new ucBoreholls();
                uc.BH_KIND = kind;
                uc.BorehollMovedToAnotherOR += () => uc.FillData(_dbhelper, OR_ID.ToString());
                AddTab(Consts.BorehollKindDict[kind], uc);
                uc.FillData(_dbhelper, OR_ID.ToString());
                Boreholls.Add(uc);
            }
            // ucOR_ID is set before ucInitControl, because ucInitControl receives only the helper.
            Chains = new ucBorehollChains();
            Chains.ucOR_ID = OR_ID;
            AddTab("Цепочки выработок", Chains);
            Chains.ucInitControl(_dbhelper);
            // Сохраненный профиль перечитывается из БД.
            Chains.NeedRefresh += (s, e) =>
            {
                // NeedRefresh refills the whole result recordset but re-initialises only the chain
                // tab. The borehole lists keep their bound data until Reload or their own refresh.
                _dbhelper.FillRecordsetForOrderResult(OR_ID);
                Chains.ucInitControl(_dbhelper);
            };
            Groups = new ucGroupBH();
            Groups.OR_ID = OR_ID;
            AddTab("Группы выработок", Groups);
            Groups.ucInitControl(_dbhelper);
            // Список скважин для групп перечитывается при переходе на вкладку: в нем и скважины, добавленные в карточке.
            tabs.SelectedPageChanged += (s, e) => { if (tabs.SelectedTabPage == Groups.Parent) Groups.ucInitControl(_dbhelper); };
            Geotech = new ucGeotech();
            AddTab("ИГЭ", Geotech);
            Geotech.ucInitComponent(_dbhelper);
            // The steps run in order: initialise, turn auto-save on, then load this result's data,
            // so auto-save is already set when the rows arrive.
            Geotech.ucAutoSavingToDB = true;
            Geotech.ucReloadDataSource(OR_ID.ToString());
            Reports = new ucOrderResultReports();
            AddTab("Отчетные формы", Reports);
            Reports.DbHelper = _dbhelper;
            Reports.OR_ID = OR_ID;

            // Only lists whose page is selected are printed. With any other tab active the loop
            // finds nothing and the command does nothing.
            Action("Печать списка выработок", () =>
            {
                foreach (ucBoreholls shown in Boreholls.Where(uc => uc.Parent == tabs.SelectedTabPage))
                    shown.Print_Boreholl_Table();
            });
            Action("Файлы", () =>
            {
                var files = new OrderResultFiles();
                files.LoadData(OR_ID);
                files.ShowDialog(this);
            });
            // Task access is checked once, when the card is built. A true result from
            // InventoryOrderResult closes the card.
            if (Utils.UserTaskAccess("t_P219"))
                Action("Инвентаризация", () => { if (Utils.InventoryOrderResult(_dbhelper, this, OR_ID)) Close(); });
            Action("Экспорт в ФОД Формуляр", () => Utils.ExportOrderResultToXML(_dbhelper, OR_ID));
            Action("Экспорт в ФОД ФГИС", () => new FGisFODExport { DBHelper = _dbhelper, OR_ID = OR_ID }.StartExport());
            Action("Импорт лаб. данных", () =>
            {
                // After an import, OrderDataUpdated runs Reload, so the borehole tabs show the
                // imported data.
                var import = new LabDataImportForOR(_dbhelper, OR_ID);
                import.OrderDataUpdated += Reload;
                import.ShowDialog(this);
            });
            Action("Типы испытаний", AddTestType);
            Action("Уведомление", () =>
            {
                var props = new OrderProps(_dbhelper, _dbhelper.DS.ORDERS.FindByORDER_ID(ORDER_ID), FormMode.Edit);
                props.ShowDialog(this);
            });
            // Акты ведутся по уведомлениям со сведениями ORDER_INFO (OrderActProps читает OI_TYPE).
            if (DbQueries.ExistsOrderInfo(ORDER_ID))
                Action("Акты", () => Registers.OrderActs(ORDER_ID).ShowDialog(this));
            // OrdersBackToFund gets a new helper object constructed from this card's DataSet
            // object.
            Action("Вернуть в архив", () => new OrdersBackToFund(new KGA_Utils.DBAccess.MainDBHelper(_dbhelper.DS)) { OR_ID = OR_ID }.ShowDialog(this));

            // tools is added after the filled tab control. WinForms docks the last-added control
            // first, so the strip takes the top edge and the tabs fill the rest.
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            Controls.Add(tools);
        }

        private void AddTab(string caption, Control control)
        {
            // Each control fills its own page, and the tab order follows the order of the AddTab
            // calls.
            var page = new XtraTabPage { Text = caption };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabs.TabPages.Add(page);
        }

        private void Action(string caption, Action action)
        {
            // Every command runs inside a try. On an exception the error is logged, its message is
            // shown with the command caption as the title, and the card stays open.
            tools.Items.Add(caption, null, (s, e) =>
            {
                try { action(); }
                catch (Exception ex)
                {
                    new ErrorLog().LogError(ex);
                    ShowMessage.ShowOK(ex.Message, caption, MessageBoxIcon.Error);
                }
            });
        }

        /// <summary>Перечитывает выработки результата выполнения после загрузки данных.</summary>
        private void Reload()
        {
            // Refills the recordset and then every borehole list in Boreholls order. Chains,
            // groups and ИГЭ are not re-initialised here.
            _dbhelper.FillRecordsetForOrderResult(OR_ID);
            foreach (ucBoreholls uc in Boreholls)
                uc.FillData(_dbhelper, OR_ID.ToString());
        }

        /// <summary>Добавляет результату выполнения тип испытаний, которого у него еще нет.</summary>
        private void AddTestType()
        {
            // The CLT_IDs already linked to this result, for example [2, 5], are handed to the
            // dialog before it opens.
            List<int> existed = DBEngine.GetDataTable(CommandType.Text,
                "select CLT_ID from Main.ORDER_RESULT_TEST_TYPE where OR_ID = @OR_ID", new[] { "OR_ID" }, new object[] { OR_ID })
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            var dlg = new OrderResultPropsTestType(_dbhelper, existed);
            // IsDisposed is checked first because ShowDialog on a disposed form throws. Any answer
            // but OK, or a result of -1, inserts nothing.
            if (dlg.IsDisposed || dlg.ShowDialog(this) != DialogResult.OK || dlg.result == -1)
                return;
            DBEngine.ExecCommand(CommandType.Text, "insert into Main.ORDER_RESULT_TEST_TYPE (OR_ID, CLT_ID) values (@OR_ID, @CLT_ID)",
                new[] { "OR_ID", "CLT_ID" }, new object[] { OR_ID, dlg.result });
        }
    }
}
