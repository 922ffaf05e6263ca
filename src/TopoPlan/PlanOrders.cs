/*
 * Runs the form for browsing print orders for topographic plan sheets. Two filter editors build
 * one SQL WHERE clause, and the orders grid is filled from it. The focused order then selects
 * which order results, geodesy points and plan sheets load into the dependent grids.
 * PlanOrders_Load must run first, because it creates the data-access helper and dataset that every
 * reload method reads and writes. ORDER_ID and OR_ID read the focused rows each time they are
 * used, so each reload step depends on which rows are focused when it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DRARARO_ClassifiersCore;
using DRARARO_Drawer_Proxy.GraphicalFormBuilders;
using DRARARO_Utils.Common;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.GridEx;
using DRARARO_Utils;
using DRARARO_Utils.UIServices;
using DRARARO_Domain.GeoItemEntities;
using GarveVel.GeoItem;
using DRARARO_Utils.CommonServices;
using AppContext = DRARARO_Utils.CommonServices.AppContext;

namespace GarveVel.TopoPlan
{
    /// <summary>
    /// Класс для оформления печати заявок на печать топопланшетов.
    /// </summary>
    public partial class PlanOrders : VelmelinXtraForm
    {
        /// <summary>
        /// Backing field for ORDER_ID; it is passed by ref to the grid helper, so it holds whatever
        /// value was last written into it.
        /// </summary>
        private int _order_id;
        /// <summary>
        /// Executor organisations with a non-empty geo_licnum, keyed on their first column; filled
        /// once in PlanOrders_Load.
        /// </summary>
        private DataTable _orgTabls;
        // выбранный результат заявки
        private int _or_id;
        // объект доступа к данным
        private TopoPlanDS.topoOrders _dbhelper;
        //id текущего пользователя
        private int iCurrentUserID;

        /// <summary>
        /// Context menu for the orders view; created in PlanOrders_Load and set up by
        /// OrderGridRowMenu.
        /// </summary>
        private GridViewMenu orderRowMenu;
        private GridViewMenu orResRowMenu;

        /// <summary>
        /// Built at the end of PlanOrders_Load with a callback that opens a geo item in a view-mode
        /// editor.
        /// </summary>
        CityMapLoader mapLoader;

        /// <summary>
        /// Application host window, used as the owner of the modal geo item editor.
        /// </summary>
        private Form host;

        private RepositoryItemImageComboBox ComboSType;
        private RepositoryItemImageComboBox ComboCenterType;
        private RepositoryItemImageComboBox ComboNetWorkKind;
        private RepositoryItemImageComboBox ComboOrg;
        private RepositoryItemImageComboBox ComboClass;
        private RepositoryItemImageComboBox ComboRank;

        /// <summary>
        /// The controls from here down are created by InitializeComponent.
        /// </summary>
        private IContainer components;
        private GroupControl groupControl1;
        private FilterControl filterPre2;
        private PanelControl panelControl1;
        private SimpleButton btnFilterApply;
        private FilterControl filterPre;
        private SplitterControl splitterControl1;
        private GridControlEx gridOrders;
        private GridViewEx viewOrders;
        private GridColumn gridColumn1;
        private GridColumn gridColumn32;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn gridColumn7;
        private GridColumn gridColumn28;
        private RepositoryItemGridLookUpEdit repCmbOrg;
        private GridView repositoryItemGridLookUpEdit1View;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn15;
        private RepositoryItemDateEdit repositoryItemDateEdit3;
        private GridColumn gridColumn31;
        private RepositoryItemGridLookUpEdit repCmbWorkType;
        private GridView gridView3;
        private GridColumn gridColumn3;
        private RepositoryItemImageComboBox repCmbOrderType;
        private GridColumn gridColumn4;
        private RepositoryItemImageComboBox repUserIDExec;
        private GridColumn gridColumn5;
        private RepositoryItemImageComboBox repCmbOrderResultStatus;
        private GridColumn gridColumn14;
        private RepositoryItemGridLookUpEdit repCmbObjectPurpose;
        private GridView gridView2;
        private GridColumn gridColumn16;
        private RepositoryItemImageComboBox repCmbOrderStatus;
        private GridView gridView1;
        private SplitterControl splitterControl3;
        private SplitterControl splitterControl2;
        private XtraTabControl TabPlanProp;
        private XtraTabPage Page1;
        private XtraTabPage Page2;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private GridControl grWorkGeo;
        private GridView viewWorkGeo;
        private GridColumn IDWorkGeo;
        private GridColumn GNM_NUM;
        private GridColumn GNM_NAME;
        private GridColumn gn_kind;
        private GridColumn s_type;
        private GridColumn h_calc;
        private GridColumn CEN_TYPE;
        private GridColumn status;
        private RepositoryItemImageComboBox repActiveStateCmb;
        private GridColumn DATE_LAYING;
        private GridColumn Org;
        private GridColumn CLASS;
        private RepositoryItemGridLookUpEdit repGrGN_CLASSRANK;
        private GridView gridView4;
        private GridColumn Rank_GNM;
        private GridColumn GNM_MAP_NMB;
        private GridColumn gridColumn6;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemImageComboBox repComboBox_GN_TYPE1;
        private GridControl gridPlan;
        private GridView viewPlan;
        private GridColumn TP_ID;
        private GridColumn PL_ID;
        private GridColumn TP_DATE;
        private RepositoryItemDateEdit repDate;
        private GridColumn gridColumn20;
        private RepositoryItemImageComboBox cmbSTATUS;
        private GridColumn CREATOR;
        private GridColumn DATE_CR;
        private RepositoryItemDateEdit repDate_g;
        private GridColumn TP_STORAGE_PATH;
        private GridColumn TP_EXECUTOR;
        private GridColumn TP_CHECKER;
        private GridColumn TP_MANAGER;
        private RepositoryItemImageComboBox cmbORG_LAYING;
        private RepositoryItemGridLookUpEdit repPL_NUM;
        private GridView gridView5;
        private GridColumn gridColumn29;
        private RepositoryItemImageComboBox ricmbGeoState;
        private GridColumn gridColumn33;
        private RepositoryItemImageComboBox repCLT_TOPO_TYPE;
        private GridControl gridOrderResults;
        private GridView viewOrderResults;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn19;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn22;
        private RepositoryItemImageComboBox repCmbOrStatuses;
        private GridColumn gridColumn23;
        private RepositoryItemImageComboBox repCmbOrResExecuter;
        private GridColumn gridColumn21;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private GridColumn gridColumn8;
        private GridColumn gridColumn11;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn30;
        private RepositoryItemCheckEdit repCheckOtherOrders;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private RepositoryItemImageComboBox repGN_TYPE;
        private RepositoryItemImageComboBox repGN_CLASS;

        //выбранный id заявки
        private int ORDER_ID
        {
            // Each read asks the grid helper for the ORDER_ID cell of the focused row in
            // viewOrders and returns the field afterwards; a caller that needs 0 when nothing is
            // focused zeroes _order_id first, as ReloadOrderResultControls does.
            get
            {
                GridHelper.GetFocusedRowPK_ID( viewOrders, "ORDER_ID", ref _order_id);
          
                return _order_id;
            }
        }

        //выбранный id результата заявки
        private int OR_ID
        {
            // Same pattern as ORDER_ID, reading OR_ID from the focused row of viewOrderResults
            // into _or_id.
            get
            {
                GridHelper.GetFocusedRowPK_ID(viewOrderResults, "OR_ID", ref _or_id);
         
                return _or_id;
            }
        }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public PlanOrders()
        {
            // Controls must exist before row colouring is attached to the grids; data is loaded
            // later, in PlanOrders_Load.
            InitializeComponent();
            GridHelper.SetRowColors(gridOrders);
            GridHelper.SetRowColors(gridOrderResults, false);
            GridHelper.SetRowColors(grWorkGeo, false);
            CreateGeoItemGrid();
        }
        #region Методы
        /// <summary>
        /// Обработчик кнопки применить
        /// </summary>
        private void btnFilterApply_Click(object sender, EventArgs e)
        {
            // Lookup lists are rebuilt first so the rows loaded next find current display values;
            // then orders are refetched with the current filters, and the dependent grids follow
            // the newly focused order.
            InitOrderComboboxes();
            InitOrderResultComboboxes();
            fillOrders();
            ReloadOrderResultControls();
        }
        /// <summary>
        ///  перезагрузка результатов заявки (и того, что с ней связано - геодезия, планшеты)
        /// </summary>
        private void ReloadOrderResultControls()
        {
            // Zeroing first means that when the refilled orders grid has no focused row, ORDER_ID
            // yields 0 instead of the previously selected order.
            _order_id = 0;
            _dbhelper.FillRecordsetWithORDER_RESULT_GEODESY(ORDER_ID);
            raiseORFocusedRowChanged = true;
            // Results are fetched by the order id passed as a string, and ORDER_ID is read again
            // here after the recordset fill above.
            gridOrderResults.DataSource = geoPointsDBHelper.GetOrderResults(ORDER_ID.ToString());
            // raiseORFocusedRowChanged was set to true just above, so this runs whenever the
            // rebound results grid has a focused row, giving the same refresh as a user moving
            // focus from row handle 0.
            if (viewOrderResults.FocusedRowHandle >= 0 && raiseORFocusedRowChanged)
            {
                //Эмулируем обработчик если нашли хотябы одну строку
                viewOrderResults_FocusedRowChanged(this, new FocusedRowChangedEventArgs(0, viewOrderResults.FocusedRowHandle));
            }

            // OR_ID is read after the results are rebound, so geodesy and plan sheets load for the
            // result focused now. If no row is focused, the ref field is reset to 0.
            _or_id = 0;
            // Geodesy and plan sheets follow the focused result: with result 17 focused both load
            // for 17, and with none focused both load for 0.
            grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);
            _dbhelper.FillRecordsetWithPlanshet(OR_ID);
            gridPlan.DataSource = _dbhelper.DS.TOPO_PLAN;
        }
        /// <summary>
        /// Обновление таблицы топопланов
        /// </summary>
        private void ReloadPlanControl()
        {
            // Reloads only the plan sheets of the currently focused result; orders and results are
            // left as they are.
            _dbhelper.FillRecordsetWithPlanshet(OR_ID);
            gridPlan.DataSource = _dbhelper.DS.TOPO_PLAN;
        }

        /// <summary>
        /// Перезагрузка результатов заявки
        /// </summary>
        private void ReloadOrderResults()
        {
            // The focused handle is saved before rebinding so the same row can be refreshed and
            // refocused afterwards.
            int currentRowHandle = viewOrderResults.FocusedRowHandle;
            // BeginUpdate holds repainting while results are refetched, rebound and the focus
            // handler runs; the matching EndUpdate comes after the handler call.
            gridOrderResults.BeginUpdate();
            _dbhelper.FillRecordsetWithORDER_RESULT_GEODESY(ORDER_ID);
            gridOrderResults.DataSource = geoPointsDBHelper.GetOrderResults(ORDER_ID.ToString());
            // Calls the focus handler directly with the saved handle, so the result-dependent
            // controls refresh for that row.
            viewOrderResults_FocusedRowChanged(viewOrderResults, new FocusedRowChangedEventArgs(0, currentRowHandle));
            gridOrderResults.EndUpdate();
            // Focus is restored after EndUpdate, and only then is OR_ID read to load the plan
            // sheets for that row.
            viewOrderResults.FocusedRowHandle = currentRowHandle;
            _dbhelper.FillRecordsetWithPlanshet(OR_ID);
            gridPlan.DataSource = _dbhelper.DS.TOPO_PLAN;
        }

        /// <summary>
        /// Set to true in ReloadOrderResultControls just before the results grid is rebound, and
        /// checked right after.
        /// </summary>
        bool raiseORFocusedRowChanged;

        bool cancelOrderRowChangeEvent;


        /// <summary>
        /// Событие Load для формы заявок на печать: инициализация данных, справочников,
        /// фильтров и загрузка заявок
        /// </summary>
        private void PlanOrders_Load(object sender, EventArgs e)
        {
            
            // The helper and its dataset must exist before fillOrders or any reload runs, since
            // all of them go through _dbhelper.
            _dbhelper = new TopoPlanDS.topoOrders( new TopoPlanDS.DSPlanOrders());
            // With constraints off, the dataset does not check keys or relations between its
            // tables while each recordset is filled separately.
            _dbhelper.DS.EnforceConstraints = false;

            orderRowMenu = new GridViewMenu(viewOrders);
            orResRowMenu = new GridViewMenu(viewOrderResults);

            OrderGridRowMenu();
            OrderResultGridRowMenu();
            InitPlanshetComboboxes();
            InitOrderComboboxes();
            InitOrderResultComboboxes();
            // Keeps only executors with a non-empty geo_licnum; if none match, CopyToDataTable
            // throws InvalidOperationException, so the form needs at least one such row to load.
            _orgTabls = Utils.GetTermins((int)Consts.CL_Types.ORDERS_EXECUTOR, false).Select("IsNull(geo_licnum,'')<>''").CopyToDataTable();
            _orgTabls.PrimaryKey = new System.Data.DataColumn[] { _orgTabls.Columns[0] };

            //узнаем id текущего пользователя
            iCurrentUserID = CommonUtils.CurrentUserID;

            // Saved filters are keyed by the form's type name plus a suffix, the same keys that
            // fillOrders saves under.
            string strPreFilter1 = LayoutHelper.GetPreFilterLayout(GetType()+"_preFilter1");
            string strPreFilter2 = LayoutHelper.GetPreFilterLayout(GetType() + "_preFilter2");
   
            // Filter columns come from viewOrders minus ORDER_ID, and both filter editors share
            // this one collection.
            ViewFilterColumnCollection cols = new ViewFilterColumnCollection(viewOrders);

            cols.Remove(cols["ORDER_ID"]);

            filterPre.SetFilterColumnsCollection(cols, gridOrders.MenuManager);
            filterPre.FilterString = strPreFilter1;

            // Defaults apply only when neither filter has a saved layout: for current user 42,
            // filterPre becomes "(USER_ID_EXEC=42)" and filterPre2 is limited to OR_STATUS 'A' or
            // 'E'. If either saved string is non-empty, both editors keep their saved strings,
            // even an empty one.
            if ( strPreFilter1 == string.Empty  && strPreFilter2 == string.Empty)
            {
                filterPre.FilterString = string.Format("(USER_ID_EXEC={0})", iCurrentUserID.ToString());
            }

            filterPre2.SetFilterColumnsCollection(cols, gridOrders.MenuManager);
            filterPre2.FilterString = strPreFilter2;

            if (strPreFilter1 == string.Empty && strPreFilter2 == string.Empty)  
            {
                filterPre2.FilterString = "(OR_STATUS='A' OR OR_STATUS='E')";
            }
            
            // Gives filterPre half of its parent's width.
            filterPre.Width = filterPre.Parent.Width / 2;

            // Orders are fetched before the grid is bound to DS.ORDERS.
            fillOrders();

            // These columns are hidden from the customization form but are still offered in the
            // filter editors, whose default filters use them.
            viewOrders.Columns["USER_ID_EXEC"].OptionsColumn.ShowInCustomizationForm = false;
            viewOrders.Columns["OR_STATUS"].OptionsColumn.ShowInCustomizationForm = false;
            gridOrders.DataSource = _dbhelper.DS.ORDERS;

            host = AppContext.Current.Host;

            Action<GeoItemOrderResultInfo> showCallback =
                       (giInfo) =>
                       {
                           // The editor opens in View mode for the item id from the callback
                           // argument and is shown modally over the host window.
                           frmGeoItemEditor frm = new frmGeoItemEditor(null, giInfo.GeoItemId, -1, frmGeoItemEditor.Mode.View, false);
                           frm.ShowDialog(host);   
                       };

            mapLoader = new CityMapLoader(showCallback);
        }
        #endregion

        [LongAction(null)]
        private void fillOrders()
        {
            // Builds one MS SQL WHERE clause from both editors. Criteria A in filterPre and B in
            // filterPre2 give "(A) and (B)". With only the second set, the result is "(B)", and
            // with only the first it is A as converted. When both editors are empty, an empty
            // clause is passed on.
            string filter = "";
            if (filterPre.FilterString != string.Empty)
            {
                filter = CriteriaToWhereClauseHelper.GetMsSqlWhere(filterPre.FilterCriteria);
                // The date correction for ORDER_PERM_DATE runs after each part is added, so when
                // both filters are set the combined clause goes through it a second time.
                filter = CommonUtils.FilterDate_Correct("datetime", "\"ORDER_PERM_DATE\"", filter);
            }
            if (filterPre2.FilterString != string.Empty)
            {
                if (!string.IsNullOrEmpty(filter))
                    filter = "(" + filter + ") and ";
                filter += "(" + CriteriaToWhereClauseHelper.GetMsSqlWhere(filterPre2.FilterCriteria) + ")";
                filter = CommonUtils.FilterDate_Correct("datetime", "\"ORDER_PERM_DATE\"", filter);
            }
            _dbhelper.FillRecordsetWithOrders(filter);

            // Filter strings are saved after every fetch, so the next PlanOrders_Load restores
            // them.
            LayoutHelper.SavePreFilterLayout(GetType() + "_preFilter1", filterPre.FilterString);
            LayoutHelper.SavePreFilterLayout(GetType() + "_preFilter2", filterPre2.FilterString);
        }
        /// <summary>
        /// Called once from PlanOrders_Load; cmbSTATUS and repCLT_TOPO_TYPE are appended to without
        /// clearing, so a second call would duplicate their items.
        /// </summary>
        private void InitPlanshetComboboxes()
        {
            //репозитарий с номерами планшетов, которые понадобятся для добавления новых записей в топопланы
            repPL_NUM.BeginUpdate();
            //добавляем поле PL_ID в грид
            GridColumn colPL_ID = repPL_NUM.View.Columns.AddField("PL_ID");
            // PL_ID is kept as a hidden column of the lookup, and PL_NUM is the column shown.
            colPL_ID.VisibleIndex = 0;
            colPL_ID.Caption = "id";
            colPL_ID.Visible = false;

            GridColumn colPL_NUM = repPL_NUM.View.Columns.AddField("PL_NUM");
            colPL_NUM.VisibleIndex = 1;
            colPL_NUM.Caption = "Номер планшета";
            repPL_NUM.DataSource = topoplanDBHelper.Get_PL_NUM_combo();

            repPL_NUM.EndUpdate();
            // Plan sheet statuses are stored as the single-letter codes F, A and H.
            cmbSTATUS.Items.Add(new ImageComboBoxItem("сформированный", "F"));
            cmbSTATUS.Items.Add(new ImageComboBoxItem("активный", "A"));
            cmbSTATUS.Items.Add(new ImageComboBoxItem("исторический", "H"));  
            FillComboFromTermin(repCLT_TOPO_TYPE, (int)Consts.CL_Types.Topo_Type, true);
        }

        // заполняет комбо значениями из классификатора
        private void FillComboFromTermin(RepositoryItemImageComboBox cmb, int cl_id, bool hasNullValue=false)
        {
            // Each classifier row becomes an item that shows CLT_NAME and has CLT_ID as its value;
            // items are appended, so a combo filled more than once must be cleared by the caller.
            DataTable dt = DBHelper.GetAllTermins(cl_id.ToString());
            string  displayName = "CLT_NAME";
            string  value = "CLT_ID";

            // The empty entry has a null value and is added first, so it heads the list.
            if (hasNullValue)
                cmb.Items.Add(new ImageComboBoxItem("<нет>", null)); 

            foreach(DataRow r in dt.Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = r[displayName].ToString();
                item.Value = r[value];
                cmb.Items.Add(item);
            }
        }

        private void InitOrderComboboxes()
        {
            ////репозитарий с id и именами организаций
            repCmbOrg.DataSource = Utils.GetTermins((int)Consts.CL_Types.ORDERS_EXECUTOR,true);
            // Hides the first column of the lookup's view; the other columns of the executor table
            // stay visible.
            repCmbOrg.View.Columns[0].Visible = false;

            //репозитарий с id и именами классификаторов назначения объекта
            repCmbObjectPurpose.DataSource = Utils.GetTermins((int)Consts.CL_Types.ORDERS_OBJ_PURP, true);
            repCmbObjectPurpose.View.PopulateColumns(repCmbObjectPurpose.DataSource);
            // Columns are generated from the data source so the first three can be hidden, which
            // requires the classifier table to have at least three columns.
            repCmbObjectPurpose.View.Columns[0].Visible =
            repCmbObjectPurpose.View.Columns[1].Visible =
            repCmbObjectPurpose.View.Columns[2].Visible = false;


            repCmbWorkType.DataSource = Utils.GetTermins((int)Consts.CL_Types.ORDERS_WORK_KIND, true);
            repCmbWorkType.View.PopulateColumns(repCmbWorkType.DataSource);
            repCmbWorkType.View.Columns[0].Visible =
            repCmbWorkType.View.Columns[1].Visible =
            repCmbWorkType.View.Columns[2].Visible = false;

            //репозитарий с типами заявки
            repCmbOrderType.Items.Clear();
            // Values are stored as byte, because a boxed int does not equal a boxed byte and would
            // not match byte cell values.
            foreach (CommonUtils.CmbItem t in CommonUtils.GetOrderTypes())
                repCmbOrderType.Items.Add(new ImageComboBoxItem() { Description = t.name, Value = (byte)t.key});
            
            //репозитарий с возможными статусами результата заявки
            repCmbOrderResultStatus.Items.Clear();

            //репозитарий с возможными статусами заявки (отсекаем ненужные)
            repCmbOrderStatus.Items.Clear();
            // Both status combos are cleared above, so repeated calls do not duplicate items.
            // Canceled and Created are left out of both. The result-status combo gets every other
            // status except Active, and the order-status combo gets only Active, CommitProcessing
            // and ColectionCreated.
            foreach (KeyValuePair<Consts.ProcessingStatus, string> item in Consts.ProcessingStatusDict)
            {
                if (item.Key != Consts.ProcessingStatus.Canceled && item.Key != Consts.ProcessingStatus.Created)
                {
                    if (item.Key != Consts.ProcessingStatus.Active)
                        repCmbOrderResultStatus.Items.Add(new ImageComboBoxItem() { Description = item.Value, Value = Consts.GetProcessingStatus((int)item.Key) });

                    if (item.Key == Consts.ProcessingStatus.Active || item.Key == Consts.ProcessingStatus.CommitProcessing || item.Key == Consts.ProcessingStatus.ColectionCreated)
                        repCmbOrderStatus.Items.Add(new ImageComboBoxItem() { Description = item.Value, Value = Consts.GetProcessingStatus((int)item.Key) });
                }
            }
         
            //репозитарий с исполнителями (нужен для выбора)
            repUserIDExec.Items.Clear();
            // User items show FIO and keep the USER_ID cell value as it comes from the table.
            foreach (DataRow r in DbQueries.GetUsers().Rows)
                repUserIDExec.Items.Add(new ImageComboBoxItem{Description = r["FIO"].ToString(), Value = r["USER_ID"]});

        }

        private void InitOrderResultComboboxes()
        {
            
            // Unlike repUserIDExec, executor values here are converted to int through their string
            // form, so a non-numeric user_id throws a FormatException.
            DataTable orRes = DbQueries.GetUsers();
            //репозитарий с исполнителями
            repCmbOrResExecuter.Items.Clear();
            foreach (DataRow r in orRes.Rows)
                repCmbOrResExecuter.Items.Add(new ImageComboBoxItem() { Description = r["fio"].ToString(), Value = Convert.ToInt32(r["user_id"].ToString()) });

            repGN_TYPE.Items.Clear();
            // Network types show the classifier "name" column, with CLT_ID as the value.
            DataTable gnType = Utils.GetTermins(((int)Consts.CL_Types.GBASE_NETWORK_TYPE).ToString());
            foreach(DataRow dr in gnType.Rows)
            {
                var comboItem = new ImageComboBoxItem();

                comboItem.Description = dr["name"].ToString();
                comboItem.Value = dr["CLT_ID"];

                repGN_TYPE.Items.Add(comboItem);
            }
            //репозитарий с возможными статусами результата заявки
            repCmbOrStatuses.Items.Clear();
            // Result statuses are limited to CommitProcessing, PictureCreated, ColectionCreated
            // and HISTORY.
            foreach (KeyValuePair<Consts.ProcessingStatus, string> stat in Consts.ProcessingStatusDict)
                if (stat.Key == Consts.ProcessingStatus.CommitProcessing || stat.Key == Consts.ProcessingStatus.PictureCreated || stat.Key == Consts.ProcessingStatus.ColectionCreated || stat.Key == Consts.ProcessingStatus.HISTORY)
                    repCmbOrStatuses.Items.Add(new ImageComboBoxItem() { Description = stat.Value, Value = Consts.GetProcessingStatus((int)stat.Key) });

            //репозитарий с возможными типами сетей
            repGN_CLASS.Items.Clear();
            // Mark classes show name_center instead of name, with CLT_ID as the value.
            DataTable ntKind = Utils.GetTermins(((int)Consts.CL_Types.GBASE_MARK_CLASS).ToString());
            foreach(DataRow row in ntKind.Rows)
            {
                var gn = new ImageComboBoxItem();
                gn.Description = row["name_center"].ToString();
                gn.Value = row["CLT_ID"];
                repGN_CLASS.Items.Add(gn);
            }
            
            // GN_KIND in the results view is edited through the ComboNetWorkKind field.
            viewOrderResults.Columns["GN_KIND"].ColumnEdit = ComboNetWorkKind;

        }
    }
}
