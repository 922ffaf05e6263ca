/*
 * Opens an editor for one geodetic point, made of a mark row, its linked station row and the
 * station's address row, all held in a typed DataSet. The constructor either creates and links new
 * mark and station rows (markId -1) or finds existing ones and loads their related data, closing
 * with Cancel if either row is missing. It then sets the title by mode, fills the combos and
 * organisation lookups, and sets control state, with View mode switching editors to read-only
 * last. Context menus for the coordinate and relation grids are rebuilt on each request from the
 * mode, the mark's ID and the focused row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Menu;
using DRARARO_ClassifiersCore;
using GarveVel.TopoPlan.TopoPlanDS;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace GarveVel.GeoItem
{
    public partial class frmGeoItemEditortp : DevExpress.XtraEditors.XtraForm
    {		
        /// <summary>
        /// DataSet wrapper whose tables hold drMark, drStation and drAddress; when the caller
        /// passes null, the constructor builds one and fills it for the requested mark.
        /// </summary>
        topoOrders _dbhelper;
        /// <summary>
        /// Point row being edited; its ID also decides which coordinate rows SetCoordRowMenu offers
        /// for editing.
        /// </summary>
        private DSPlanOrders.GBASE_MARKRow drMark;
        public DSPlanOrders.GBASE_MARKRow Mark
        {
            get { return drMark; }
        }
        /// <summary>
        /// Station row reached through the mark's GBASE_STATIONRow relation; its ADR_ID selects the
        /// address data to load, and its ADDRESSRow becomes drAddress.
        /// </summary>
        private DSPlanOrders.GBASE_STATIONRow drStation;
        public DSPlanOrders.GBASE_STATIONRow Station
        {
            get { return drStation; }
        }
        private DSPlanOrders.ADDRESSRow drAddress;
        Mode mode;

        private bool fromReestr;   // открытие из реестра
        private bool filesLoaded = false;

        /// <summary>
        /// Organisation classifier table shared as DataSource by all seven organisation lookups;
        /// InitCombo keys it on its first column.
        /// </summary>
        DataTable dtOrgs;
        private int OR_ID = 0;

        bool isEditing = false;

        /// <summary>
        /// Repository combo editors created once in InitCombo, before the fill methods that follow
        /// them there.
        /// </summary>
        RepositoryItemImageComboBox repComboBox_GN_TYPE1;
        RepositoryItemImageComboBox repComboBox_GN_TYPE2;
        RepositoryItemImageComboBox repComboBox_GN_KIND;
        RepositoryItemImageComboBox repComboBox_GN_KlassRank;
        private int net_id = 0;

        public int Net_id
        {
            get { return net_id; }
            set
            {
                try
                {
                    net_id = value;
                }
                catch (Exception ex)
                {
                    net_id = 0;
                }
            }
        }

        private bool notUpdated = true;

        /// <summary>
        /// markId -1 creates a new point; any other value must match an existing GBASE_MARK row, or
        /// the form closes with DialogResult.Cancel, leaving the rest of the constructor unrun.
        /// </summary>
        public frmGeoItemEditortp(topoOrders _dbhelper, int markId, int OR_ID, Mode mode, bool fromReestr = false)
        {
            InitializeComponent();

            ucGeoItemFiles1.SetMode(ucGeoItemFiles.Mode.GeoItem);

            if (_dbhelper == null)
            {
                _dbhelper = new GarveVel.TopoPlan.TopoPlanDS.topoOrders(new DSPlanOrders());
                // Constraints are off so rows loaded without their related parent or child rows do
                // not raise constraint exceptions.
                _dbhelper.DS.EnforceConstraints = false;
                _dbhelper.FillRecordsetWithGeoForReestr(markId);
            }
            this._dbhelper = _dbhelper;

            this.mode = mode;
            this.OR_ID = OR_ID;

            this.fromReestr = fromReestr;

            // New point: both rows get IDs from geoPointsDBHelper and are added to their tables,
            // then linked, and the related data is cleared instead of loaded.
            if (markId == -1)
            {
                this.drMark = _dbhelper.DS.GBASE_MARK.NewGBASE_MARKRow();
                this.drMark.ID = geoPointsDBHelper.GetMarkIdForInsert();
                this.drStation = _dbhelper.DS.GBASE_STATION.NewGBASE_STATIONRow();
                this.drStation.ID = geoPointsDBHelper.GetStationIdForInsert();
                _dbhelper.DS.GBASE_MARK.AddGBASE_MARKRow(drMark);
                _dbhelper.DS.GBASE_STATION.AddGBASE_STATIONRow(drStation);
                drMark.GBASE_STATIONRow = drStation;
                _dbhelper.ClearDataForGeo();
            }
            else
            {
                this.drMark = _dbhelper.DS.GBASE_MARK.FindByID(markId);
                if (this.drMark == null)
                {
                    // DialogResult is set before Close so a caller can see the cancel, and the
                    // return skips address setup and control initialisation.
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    ShowMessage.ShowWarning("Пункт не найден!");
                    return;
                }
                this.drStation = this.drMark.GBASE_STATIONRow;
                if (this.drStation == null)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    ShowMessage.ShowWarning("Знак пункта не найден!");
                    return;
                }
                // Stays null when the station has no address, so FillDataForGeo receives no
                // address id.
                int? ADR_ID = null;
                if (!drStation.IsADR_IDNull()) ADR_ID = drStation.ADR_ID;
                _dbhelper.FillDataForGeo(drMark.ID, ADR_ID, true);
            }

            // Null when the station has no related ADDRESS row.
            this.drAddress = this.drStation.ADDRESSRow;

            switch (mode)
            {
                case Mode.Add:
                    this.Text = "Создание геопункта";
                    break;
                case Mode.Edit:
                    this.Text = "Редактирование геопункта";
                    break;
                case Mode.View:
                    this.Text = "Просмотр геопункта";
                    break;
                // Any other mode gets the view title, but only Mode.View below makes controls
                // read-only.
                default:
                    this.Text = "Просмотр геопункта";
                    break;
            }

            InitCombo();
            InitCoordSys();
            SetControlState();

            // Read-only is applied after SetControlState, so no later step in the constructor
            // changes it.
            if (mode == Mode.View)
            {
                SetControlsReadOnly();
            }
        }
        
        /// <summary>
        /// Walks only top-level layout groups and their direct items: editors become read-only and
        /// WinForms buttons disabled. Grids and the address control are not editors, so their
        /// buttons are switched off one by one afterwards.
        /// </summary>
        private void SetControlsReadOnly()
        {
            foreach (Object item in layoutControl1.Items)
            {
                // работаем только с GROUPS
                if (item is LayoutControlGroup)
                {
                    foreach (Object item1 in ((LayoutControlGroup)item).Items)
                    {
                        if (item1 is LayoutControlItem)
                        {
                            LayoutControlItem lci = (LayoutControlItem)item1;
                            if (lci.Control is BaseEdit) ((BaseEdit)lci.Control).ReadOnly = true;
                            if (lci.Control is Button) ((Button)lci.Control).Enabled = false;
                        }
                    }
                }
            }
            // кнопка добавить в гриде MarkRelate
            grdGbaseMarkRelate.EmbeddedNavigator.Buttons.Append.Enabled = false;

            grdGbaseMarkRelate.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            grdCoordSys.EmbeddedNavigator.Buttons.Append.Enabled = false;
            grdCoordSys.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            grdCoordSys.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            grdCoordSys.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            grdCoordSys.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            btnAddRelate.Enabled = false;
            DRARARO_Utils.CommonUtils.SetControlsState(ucAddress1, false);
        }

        private void InitCombo()
        {
            Utils.FillComboFromTermin(cmbGNM_RANK, 12, true);
            Utils.FillComboFromTermin(cmbGN_KIND, (int)Consts.CL_Types.GBASE_NETWORK_KIND, false);
            Utils.FillComboFromTermin(cmbGeoState, (int)Consts.CL_Types.GBASE_MARK_STATE, true);
            FillStatus();
            repComboBox_GN_TYPE1 = new RepositoryItemImageComboBox();
            repComboBox_GN_KIND = new RepositoryItemImageComboBox();
            repComboBox_GN_KlassRank = new RepositoryItemImageComboBox();
            repComboBox_GN_TYPE2 = new RepositoryItemImageComboBox();

            FillNetWork();
            layoutControlItem5.Enabled = false;
            FillGNS_CENTER_GNS_TYPE();
            FillrepClass();

            // организации из классификатора
            dtOrgs = Utils.GetTermins((int)Consts.CL_Types.ORDERS_EXECUTOR, false);

            // Gives dtOrgs a key on its first column so its rows can be found by that value.
            dtOrgs.PrimaryKey = new DataColumn[] { dtOrgs.Columns[0] };

            InitLookUp(lookupCLT_ORG_CALC_ID);
            InitLookUp(lookupCLT_ORG_LAYING_ID);
            InitLookUp(lookupCadOrg);
            InitLookUp(lookupCLT_ORG_H_CALC_ID);
            InitLookUp(lookupOrgDestr);
            InitLookUp(lookupOrgObserve);
            InitLookUp(lookupOrgSave);

            FillPlanshet();

            // First address district item has a null value so the district can be left unset; each
            // row of the district query then adds ADM_NAME as text and ADM_ID as value.
            ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem() { Description = "<не указан>", Value = null });

			foreach (DataRow r in DRARARO_Utils.DBAccess.DbQueries.Get_CL_ADM_DISTRICT().Rows)
			{
			    ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem()
			    {
			        Description = r["ADM_NAME"].ToString(),
			        Value = r["ADM_ID"]
			    });
			}

            #region ДОПОЛНИТЕЛЬНО
            // Relation types are stored as strings: "<нет>" writes DBNull, "смежный пункт" writes
            // "1", "репер" writes "2".
            ImageComboBoxItem mNoneItem = new ImageComboBoxItem();
            mNoneItem.Description = "<нет>";
            mNoneItem.Value = DBNull.Value;
            ricmbRelateType.Items.Add(mNoneItem);

            ImageComboBoxItem mClose = new ImageComboBoxItem();
            mClose.Description = "смежный пункт";
            mClose.Value = "1";
            ricmbRelateType.Items.Add(mClose);

            ImageComboBoxItem mReference = new ImageComboBoxItem();
            mReference.Description = "репер";
            mReference.Value = "2";
            ricmbRelateType.Items.Add(mReference); 
            #endregion
        }

        /// <summary>
        /// Builds the lookup's columns from the CL_Struct XML of the first classifier row, hides
        /// address, licence, contact and bank columns, sets widths, and strips the buttons from
        /// nested grid-lookup and date cell editors. The type checks use exact GetType() equality,
        /// so subclasses of those editors keep their buttons.
        /// </summary>
        private void InitLookUp(SearchLookUpEdit lookUp)
        {
            int id = 1; //admin.CL_ORGS
            string columnsXml = DRARARO_ClassifiersCore.DBHelper.GetClassifiers(id.ToString()).Tables[0].Rows[0]["CL_Struct"].ToString();
            Utils.GetClassifierColumns(lookUp.Properties.View.Columns, columnsXml);

            foreach (GridColumn col in lookUp.Properties.View.Columns)
            {
                if (col.FieldName == "address" || col.FieldName == "str_licnum" || col.FieldName == "str_licdate" || col.FieldName == "inp_date" || col.FieldName == "contacts"
                    || col.FieldName == "banks")
                {
                    col.Visible = false;
                }
                if (col.FieldName == "name")
                {
                    // Filtering by name matches any substring rather than only the start.
                    col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                    col.Width = 140;
                }
                if (col.FieldName == "geo_licnum") col.Width = 95;
                if (col.FieldName == "geo_licdate") col.Width = 95;
                if (col.FieldName == "type") col.Width = 55;
                if (col.ColumnEdit != null)
                {
                    if (col.ColumnEdit.GetType() == typeof(RepositoryItemGridLookUpEdit))
                    {
                        ((RepositoryItemGridLookUpEdit)col.ColumnEdit).Buttons.Clear();
                    }
                    if (col.ColumnEdit.GetType() == typeof(RepositoryItemDateEdit))
                    {
                        ((RepositoryItemDateEdit)col.ColumnEdit).Buttons.Clear();
                    }
                }
            }

            // Bound after the columns are configured; every lookup shares the same dtOrgs
            // instance.
            lookUp.Properties.DataSource = dtOrgs;
        }

        /// <summary>
        /// заполняем грид с реперами и смежными пунктами
        /// </summary>
        private void InitMarkRelateGrid()
        {
            // Queries the database by drMark.ID on each call and replaces the grid's previous
            // DataSource.
            grdGbaseMarkRelate.DataSource = geoPointsDBHelper.GetMarkRelate(drMark.ID);
        }

        /// <summary>
        /// создается меню для грида координат
        /// </summary>
        /// <returns></returns>
        private GridViewMenu SetCoordRowMenu()
        {
            // View mode gets no menu at all.
            if (mode == Mode.View)
            {
                return null;
            }

            // A new menu is built on each call, so its items always reflect the focused row at
            // that moment. Both items call EditCoords.
            GridViewMenu menu = new GridViewMenu(viewCoords);

            DXMenuItem miAddCoord = new DXMenuItem("добавить");
            DXMenuItem miEditCoord = new DXMenuItem("редактировать");

            miAddCoord.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);

            miEditCoord.Image = CommonUtils.GetImage(CommonUtils.ImageType.Modify);

            miAddCoord.Click += (sender, e) => EditCoords();
            miEditCoord.Click += (sender, e) => EditCoords();

            // When the mark's ID is negative, only a focused row with a null ID can be edited. For
            // an existing mark, a focused row whose ID equals the mark's is also editable: with
            // mark 57, a row with ID 57 gets "редактировать", while a row with ID 60 gets an empty
            // menu.
            if (this.Mark.ID < 0)
            {
                // An empty grid offers only "добавить", whatever the mark's ID.
                if (viewCoords.RowCount == 0)
                    menu.Items.Add(miAddCoord);
                else
                {
                    if (viewCoords.GetFocusedDataRow()["ID"] == DBNull.Value)
                        menu.Items.Add(miEditCoord);
                }
            }
            else
            {
                if (viewCoords.RowCount == 0)
                    menu.Items.Add(miAddCoord);
                else
                {
                    if (viewCoords.GetFocusedDataRow()["ID"] == DBNull.Value || Convert.ToInt32(viewCoords.GetFocusedDataRow()["ID"]) == this.Mark.ID)
                        menu.Items.Add(miEditCoord);
                }
            }

            return menu;
        }

        /// <summary>
        /// добавляем меню строк грида реперов и смежных пунктов
        /// </summary>
        /// <returns></returns>
        private GridViewMenu SetMarkRelateRowMenu()
        {
            // View mode gets no menu, matching the disabled navigator buttons in
            // SetControlsReadOnly.
            if (mode == Mode.View) { return null; }

            GridViewMenu menu = new GridViewMenu(viewCoords);

            DXMenuItem miAdd = new DXMenuItem("добавить");
            DXMenuItem miDelete = new DXMenuItem("удалить");

            miAdd.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            miDelete.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);

            miAdd.Click += (sender, e) => AddMarkRelate();
            miDelete.Click += (sender, e) => DeleteMarkRelate();

            menu.Items.Add(miAdd);
            // "удалить" appears only when the relation grid has at least one row, so an empty grid
            // offers only "добавить".
            if (viewGbaseMarkRelate.RowCount != 0) menu.Items.Add(miDelete);

            return menu;
        }
        }
}
