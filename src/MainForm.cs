/*
 * Main window that lists execution results, newest first, and a menu that opens the other
 * registers, loaders and dialogs. The constructor builds the menu and then loads the register. The
 * register is read again on Refresh, when a result card closes and when a modal dialog returns.
 * Every menu action runs through Item, which logs any exception and shows its message under the
 * item's caption, so a form that fails while being built does not escape the click handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using GarveVel.CoreClasses;
using GarveVel.DataLoad;
using GarveVel.GeoItem;
using GarveVel.GeoItem.GeoItemDS;
using GarveVel.TopoPlan;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel
{
    /// <summary>
    /// Главное окно: реестр результатов выполнения (ORDER_RESULT) и меню, из которого открываются
    /// реестры и формы загрузки данных, топографии, геодезии и фонда.
    /// </summary>
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// The inner join leaves out results without a matching order, and the left join leaves
        /// USER_EXEC null when there is no executor. OR_ID has no grid column but is read by
        /// OpenFocused.
        /// </summary>
        const string RegisterSql = @"select r.OR_ID, r.ORDER_ID, o.ORDER_PERM_NUM, o.ORDER_PERM_DATE, r.OR_FIELD_NUM, r.OR_INV_NUM,
  r.OR_STATUS, r.OR_DATE_CR, r.OR_DATE_PERF, u.SURNAME as USER_EXEC
from Main.ORDER_RESULT r
  inner join Main.ORDERS o on o.ORDER_ID = r.ORDER_ID
  left join Admin.USERS u on u.USER_ID = r.USER_ID_EXEC
where r.OR_STATUS <> 'D'
order by r.OR_ID desc";

        public MainForm()
        {
            InitializeComponent();
            Text = "GarveVel - архив изысканий (" + CommonUtils.CurrentUserLogin + ")";
            BuildMenu();
            LoadRegister();
            // При выходе снимаются отметки "показать на карте" с геопунктов.
            FormClosed += (s, e) => geoPointsDBHelper.DisableShowOnMapAll();
        }

        /// <summary>Строки реестра результатов выполнения.</summary>
        public DataTable Register
        {
            // The as-cast gives null rather than throwing if the data source is not a DataTable.
            get { return gridOR.DataSource as DataTable; }
        }

        /// <summary>Перечитывает реестр из БД.</summary>
        public void LoadRegister()
        {
            // Each call runs the whole query again and replaces the data source, so Register then
            // returns the new table.
            gridOR.DataSource = DBEngine.GetDataTable(RegisterSql);
        }

        /// <summary>Открывает карточку результата выполнения.</summary>
        public OrderResultCard OpenCard(int OR_ID)
        {
            var card = new OrderResultCard(OR_ID);
            // Reloading when the card closes makes its changes appear in the list. The card is
            // modeless and owned by this window.
            card.FormClosed += (s, e) => LoadRegister();
            card.Show(this);
            return card;
        }

        private void OpenFocused()
        {
            DataRow row = viewOR.GetFocusedDataRow();
            // Does nothing when no data row is focused, for example when the grid is empty.
            if (row != null) OpenCard(Convert.ToInt32(row["OR_ID"]));
        }

        private void BuildMenu()
        {
            ToolStripMenuItem m = Menu("Результаты выполнения");
            Item(m, "Открыть", OpenFocused);
            Item(m, "Обновить", LoadRegister);
            // Opened through Dialog, so the register reloads after the form closes, whatever its
            // result.
            Item(m, "Новое уведомление...", () => Dialog(new OrderProps(new MainDBHelper(new Main()), null, FormMode.Create)));

            m = Menu("Загрузка данных");
            Item(m, "Разрешения ОГГС (Paradox)...", () => Show(new DRARARORazrLoad()));
            Item(m, "Разрешения CALDANOR OBRERIA (Paradox)...", () => Show(new TORVELINRazrLoad()));
            Item(m, "Импорт ФОД ФГИС ГФ...", () => Show(new FGisFODLoad()));
            Item(m, "Обновление из ФОД ФГИС ГФ...", () => Show(new FGisFODLoadForUpdate()));
            Item(m, "Импорт ФОД Формуляр...", () => Show(new FormularFODLoad()));
            Item(m, "Обновление из ФОД Формуляр...", () => Show(new FormularFODLoadForUpdate()));
            Item(m, "Импорт из БД \"Формуляр\"...", () => Show(new FormularFODImportFromDB()));
            Item(m, "Экспорт в ФОД Формуляр...", () => Show(new FormularFODMassExport()));
            Item(m, "Импорт сведений об отчетах...", () => Show(new ReportsFODLoad()));
            Item(m, "Импорт паспортов выработок...", () => Show(new BorehollPassportFilesLoad()));

            m = Menu("Топография");
            Item(m, "Заказы ТПО", () => Show(new PlanOrders()));
            Item(m, "Реестр топографических планов", () => Show(Registers.TopoPlans()));
            Item(m, "Заявки на выдачу планов", () => Show(Registers.TopoFundOut()));
            Item(m, "Импорт планшетов (TAB)...", () => Show(new PlanImport()));
            Item(m, "Импорт архивных файлов планов...", () => Show(new PlanArchiveFilesImport()));

            m = Menu("Геодезия");
            Item(m, "Заказы геодезии", () => Show(Registers.GeodesyOrders()));
            Item(m, "Реестр геопунктов", () => Show(Registers.GeoItems()));
            Item(m, "Заявки на выдачу геопунктов", () => Show(Registers.GeodesyFundOut()));
            Item(m, "Геодезическая задача...", () =>
            {
                // Первый пункт задачи выбирается, как второй (btnSecondGeoSelect).
                var pick = new GeoItemSelect(string.Empty, false);
                // The count check also guards the index taken on the next line.
                if (pick.ShowDialog(this) != DialogResult.OK || pick.ListId.Count == 0)
                    return;
                var task = new GeoCoordTransform();
                // Data is loaded before the form is shown, from the first and only selected ID.
                task.LoadData(pick.ListId[0]);
                Show(task);
            });
            Item(m, "Импорт геопунктов (TAB)...", () => Show(new GeoMainDataImport()));
            Item(m, "Импорт справочников (TAB)...", () => Show(new GeoClassifDataImport()));
            Item(m, "Импорт ФОД геопунктов...", () => Show(new GeoItemFODImport()));
            Item(m, "Импорт заявки на выдачу...", () => Show(new GeoFundOutFODImport()));

            m = Menu("Фонд");
            Item(m, "Заявки на выдачу материалов", () => Show(Registers.FundOuts()));
            Item(m, "Акты списания", () => Show(Registers.RetirementActs()));
            Item(m, "Обзоры работ", () => Show(Registers.DataReviews()));
        }

        /// <summary>
        /// Each call appends a top-level menu, so the order of calls in BuildMenu is the order on
        /// screen.
        /// </summary>
        private ToolStripMenuItem Menu(string text)
        {
            var item = new ToolStripMenuItem(text);
            menuMain.Items.Add(item);
            return item;
        }

        private void Item(ToolStripMenuItem menu, string text, Action action)
        {
            menu.DropDownItems.Add(text, null, (s, e) =>
            {
                // The action also builds its form, so constructor errors land in this catch as
                // well.
                try { action(); }
                catch (Exception ex)
                {
                    new ErrorLog().LogError(ex);
                    ShowMessage.ShowOK(ex.Message, text, MessageBoxIcon.Error);
                }
            });
        }

        private void Show(Form form)
        {
            // Forms shown with this window as owner stay above it and close with it.
            form.Show(this);
        }

        private void Dialog(Form form)
        {
            form.ShowDialog(this);
            // Reloads even when the dialog was cancelled.
            LoadRegister();
        }

        private void viewOR_DoubleClick(object sender, EventArgs e)
        {
            // Double-click does the same as the menu's Open item.
            OpenFocused();
        }
    }
}
