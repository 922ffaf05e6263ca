/*
 * Edits a single geodetic point held as a GBASE_MARK row and its related GBASE_STATION row inside
 * a shared DSOrders dataset wrapped by geoPointsDS. The constructor either creates and links a new
 * mark and station pair, or finds an existing mark by id and follows its relation to the station
 * and address. It then fills the helper's geo data, sets the title from the Mode, fills the combos
 * and lookups (InitCombo), and locks controls for View and PartialEdit. PartialEdit reopens the
 * note editor and the files group and detaches three grid popup handlers. SetCoordRowMenu builds
 * the coordinate grid's add/edit menu from the focused row's ID compared with the mark's ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DRARARO_ClassifiersCore;
using GarveVel.GeoItem.GeoItemDS;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
#pragma warning disable 612

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Форма Редактора геопунктов
    /// </summary>
    public partial class frmGeoItemEditor : XtraForm
    {
        /// <summary>
        /// Запись в GBASE_MARK
        /// </summary>
        private DSOrders.GBASE_MARKRow drMark;

        /// <summary>
        /// Запись в GBASE_MARK
        /// </summary>
        public DSOrders.GBASE_MARKRow Mark
        {
            // Returns the row that the constructor found or created. It is null when the
            // constructor found no GBASE_MARK row for the requested id.
            get { return drMark; }
        }

        /// <summary>
        /// Запись в GBASE_STATION
        /// </summary>
        private DSOrders.GBASE_STATIONRow drStation;

        /// <summary>
        /// Запись в GBASE_STATION
        /// </summary>
        public DSOrders.GBASE_STATIONRow Station
        {
            // Null when the mark was not found, because the early return skips the assignment.
            // Also null when the mark has no related GBASE_STATION row.
            get { return drStation; }
        }

        /// <summary>
        /// Запись адреса
        /// </summary>
        private DSOrders.ADDRESSRow drAddress;

        /// <summary>
        /// Датасет
        /// </summary>
        private geoPointsDS _dbhelper;

        /// <summary>
        /// Режим работы окна
        /// </summary>
        private Mode mode;

        /// <summary>
        /// Открыто из реестра
        /// </summary>
        private bool fromReestr;

        /// <summary>
        /// загружены Файлы
        /// </summary>
        private bool filesLoaded;

        private bool notUpdated = true;

        /// <summary>
        /// Organisation classifier terms, loaded once in InitCombo and bound as DataSource to seven
        /// search lookups. The first column is made the primary key, so rows can be located by key
        /// value.
        /// </summary>
        private DataTable dtOrgs;

        private int OR_ID;

        private bool isEditing;

        /// <summary>
        /// The four repository items are created in InitCombo just before FillNetWork is called.
        /// Until InitCombo runs, they are null.
        /// </summary>
        private RepositoryItemImageComboBox repComboBox_GN_TYPE1;
        private RepositoryItemImageComboBox repComboBox_GN_TYPE2;
        private RepositoryItemImageComboBox repComboBox_GN_KIND;
        private RepositoryItemImageComboBox repComboBox_GN_KlassRank;

        private int net_id;

        public int Net_id
        {
            get { return net_id; }
            set
            {
                try
                {
                    net_id = value;
                }
                catch (Exception)
                {
                    net_id = 0;
                }
            }
        }

        /// <summary>
        /// Form constructor
        /// </summary>
        /// <param name="markId">Mark ID</param>
        /// <param name="fromReestr">[Optional] Open From Geo Reestr</param>
        public frmGeoItemEditor(geoPointsDS _dbhelper, int markId, int OR_ID, Mode mode, bool fromReestr = false)
        {
            // Must run first, because every later step reads or writes designer-created controls.
            InitializeComponent();
            ucGeoItemFiles1.SetMode(ucGeoItemFiles.Mode.GeoItem);

            // With no helper passed in, a new one is built over a fresh DSOrders and filled for
            // markId, so the form can work on its own. Turning off EnforceConstraints lets the
            // partly loaded tables hold rows whose related rows are not loaded.
            if (_dbhelper == null)
            {
                _dbhelper = new geoPointsDS(new DSOrders());
                _dbhelper.DS.EnforceConstraints = false;
                _dbhelper.FillRecordsetWithGeoForReestr(markId);
            }
            // The parameter shadows the field, so all steps above operate on the parameter. This
            // line is where it is finally stored for the rest of the form.
            this._dbhelper = _dbhelper;
            this.mode = mode;
            this.OR_ID = OR_ID;
            this.fromReestr = fromReestr;

            // A markId of -1 selects the add path. The new rows get their IDs from
            // geoPointsDBHelper before being added, so they enter the tables under their final
            // keys and FindByID can locate them later.
            if (markId == -1)// добавление геопункта
            {
                drMark = _dbhelper.DS.GBASE_MARK.NewGBASE_MARKRow();
                drMark.ID = geoPointsDBHelper.GetMarkIdForInsert();
                drStation = _dbhelper.DS.GBASE_STATION.NewGBASE_STATIONRow();
                drStation.ID = geoPointsDBHelper.GetStationIdForInsert();
                _dbhelper.DS.GBASE_MARK.AddGBASE_MARKRow(drMark);
                _dbhelper.DS.GBASE_STATION.AddGBASE_STATIONRow(drStation);
                // Linking comes after both Add calls, so both rows already belong to the dataset
                // that owns the relation. It sets the mark's reference to the new station, and
                // drMark.GBASE_STATIONRow returns it afterwards.
                drMark.GBASE_STATIONRow = drStation;
                _dbhelper.ClearDataForGeo();
            }
            else
            {

                // FindByID returns null when no row with that key is loaded. Both failure branches
                // set DialogResult to Cancel, close, warn and return before any combo or title
                // setup, so callers can detect the case through DialogResult.Cancel.
                drMark = _dbhelper.DS.GBASE_MARK.FindByID(markId);
                if (drMark == null)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    ShowMessage.ShowWarning("Пункт не найден!");
                    return;
                }
                drStation = drMark.GBASE_STATIONRow;
                if (drStation == null)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    ShowMessage.ShowWarning("Знак пункта не найден!");
                    return;
                }
                // Typed row getters throw on DBNull, hence the IsADR_IDNull check. If the station
                // has no address, KladrAddressId stays null and FillDataForGeo receives null
                // instead of an id.
                int? KladrAddressId = null;
                if (!drStation.IsADR_IDNull())
                {
                    KladrAddressId = drStation.ADR_ID;
                }
                _dbhelper.FillDataForGeo(drMark.ID, KladrAddressId,true);
            }
            // Follows the station's address relation. The result is null when the station has no
            // address id or the address row is not loaded, which is the usual state for a newly
            // created station.
            drAddress = drStation.ADDRESSRow;
            // Only Add and Edit get their own titles. View, PartialEdit and any other value all
            // show the viewing title.
            switch (mode)
            {
                case Mode.Add:
                    this.Text = @"Создание геопункта";
                    break;
                case Mode.Edit:
                    this.Text = @"Редактирование геопункта";
                    break;
                case Mode.View:
                    this.Text = @"Просмотр геопункта";
                    break;
                case Mode.PartialEdit:
                    this.Text = @"Просмотр геопункта";
                    break;
                default:
                    this.Text = @"Просмотр геопункта";
                    break;
            }
            InitCombo();
            InitCoordSys();
            SetControlState();
            
            // Locking runs after the combos, coordinate systems and control state are set up.
            // PartialEdit goes through the same lock and then reopens selected pieces below.
            if (mode == Mode.View || mode == Mode.PartialEdit)
            {
                SetControlsReadOnly();
            }

            //если Мод=ПартиалЭдит, разрешить редактирование Примечания, снять корректировки над еще юзабельными для него гридами
            if (mode == Mode.PartialEdit)
            {
                // Only the note memo becomes editable again. Removing the handlers with new
                // delegate instances works because delegates compare equal by target and method,
                // so the three grids stop running the form's PopupMenuShowing handlers.
                meNote.Enabled = true;
                meNote.ReadOnly = false;
                viewCoords.PopupMenuShowing -= new PopupMenuShowingEventHandler(viewCoords_PopupMenuShowing);
                viewCoordSys.PopupMenuShowing -= new PopupMenuShowingEventHandler(viewCoordSys_PopupMenuShowing);
                viewGbaseMarkRelate.PopupMenuShowing -= new PopupMenuShowingEventHandler(viewGbaseMarkRelate_PopupMenuShowing);
            }
        }

        /// <summary>
        /// Дизаблим(рид-онли) контролов
        /// </summary>
        private void SetControlsReadOnly()
        {
            // Only items that are LayoutControlGroup instances are examined. In each group, only
            // direct LayoutControlItem children are affected: BaseEdit editors become read-only
            // and WinForms Button controls are disabled.
            foreach (BaseLayoutItem item in layoutControl1.Items)
            {
                if (item is LayoutControlGroup)
                {
                    #region LayoutControlGroup
                    var group = item as LayoutControlGroup;

                    // In PartialEdit the files group is skipped, so its editors stay usable; it is
                    // locked only in View mode.
                    if (group.Name == "lcgFiles" && mode != Mode.View)
                        continue;

                    foreach (BaseLayoutItem subItem in group.Items)
                    {
                        if (subItem is LayoutControlItem)
                        {
                            var controlItem = subItem as LayoutControlItem;
                            if (controlItem.Control is BaseEdit)
                            {
                                (controlItem.Control as BaseEdit).ReadOnly = true;
                            }

                            // DevExpress SimpleButton does not derive from
                            // System.Windows.Forms.Button, so this check misses it. That is why
                            // btnAddRelate is disabled by name further down.
                            if (controlItem.Control is Button)
                            {
                                (controlItem.Control as Button).Enabled = false;
                            }
                        }
                    }
                    #endregion LayoutControlGroup
                }
            }


            // Chained assignment: every listed navigator button gets false. The relation grid
            // loses Append and Remove, while the coordinate systems grid below also loses Edit,
            // EndEdit and CancelEdit.
            grdGbaseMarkRelate.EmbeddedNavigator.Buttons.Append.Enabled =
                grdGbaseMarkRelate.EmbeddedNavigator.Buttons.Remove.Enabled = false;

            grdCoordSys.EmbeddedNavigator.Buttons.Append.Enabled =
                grdCoordSys.EmbeddedNavigator.Buttons.Remove.Enabled =
                    grdCoordSys.EmbeddedNavigator.Buttons.Edit.Enabled =
                        grdCoordSys.EmbeddedNavigator.Buttons.EndEdit.Enabled =
                            grdCoordSys.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;

            btnAddRelate.Enabled = false;

            // The address user control is switched off as a whole through CommonUtils rather than
            // editor by editor.
            CommonUtils.SetControlsState(ucAddress1, false);
        }

        /// <summary>
        /// Initializing of combo boxes controls
        /// </summary>
        private void InitCombo()
        {

            // Three image combos are filled from classifier terms. The first uses a literal
            // classifier id, the other two use Consts.CL_Types values.
            Utils.FillComboFromTermin(cmbGNM_RANK,12,true);
            Utils.FillComboFromTermin(cmbGN_KIND,(int)Consts.CL_Types.GBASE_NETWORK_KIND,false);
            Utils.FillComboFromTermin(cmbGeoState,(int)Consts.CL_Types.GBASE_MARK_STATE,true);
            FillStatus();
            repComboBox_GN_TYPE1 = new RepositoryItemImageComboBox();
            repComboBox_GN_KIND = new RepositoryItemImageComboBox();
            repComboBox_GN_KlassRank = new RepositoryItemImageComboBox();
            repComboBox_GN_TYPE2 = new RepositoryItemImageComboBox();
            FillNetWork();
            // This layout item is disabled in every mode, not only in the read-only ones.
            layoutControlItem5.Enabled = false;

            FillGNS_CENTER_GNS_TYPE();
            FillrepClass();
            // The shared organisation table must be loaded and keyed before the InitLookUp calls,
            // because each call binds it as that lookup's DataSource.
            dtOrgs = Utils.GetTermins((int)Consts.CL_Types.ORDERS_EXECUTOR,false);
            dtOrgs.PrimaryKey = new DataColumn[]{dtOrgs.Columns[0]};
            // Each of the seven calls queries the classifier structure again and rebuilds that
            // lookup's columns independently.
            InitLookUp(lookupCLT_ORG_CALC_ID);
            InitLookUp(lookupCLT_ORG_LAYING_ID);
            InitLookUp(lookupCadOrg);
            InitLookUp(lookupCLT_ORG_H_CALC_ID);
            InitLookUp(lookupOrgDestr);
            InitLookUp(lookupOrgObserve);
            InitLookUp(lookupOrgSave);
            FillPlanshet();// комбобокс планшет

            // The leading item has a null Value, so the district can be left unset. Each row of
            // Get_CL_ADM_DISTRICT then adds one item, with ADM_NAME as the text and ADM_ID as the
            // value.
            ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem {Description = "<не указан>", Value = null});
            foreach (DataRow dr in DbQueries.Get_CL_ADM_DISTRICT().Rows)
            {
                ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem { Description = dr["ADM_NAME"].ToString(), Value = dr["ADM_ID"] });
            }

            // The relation type items use DBNull.Value for "none", matching how an empty DataTable
            // cell is stored. The other two values are the strings "1" and "2", so a cell value is
            // only described when it equals one of these strings.
            ImageComboBoxItem relateTypeNull = new ImageComboBoxItem();
            relateTypeNull.Description = "<нет>";
            relateTypeNull.Value = DBNull.Value;
            ricmbRelateType.Items.Add(relateTypeNull);
            ImageComboBoxItem relateType1 = new ImageComboBoxItem();
            relateType1.Description = "смежный пункт";
            relateType1.Value = "1";
            ricmbRelateType.Items.Add(relateType1);
            ImageComboBoxItem relateType2 = new ImageComboBoxItem();
            relateType2.Description = "репер";
            relateType2.Value = "2";
            ricmbRelateType.Items.Add(relateType2);

        }

        /// <summary>
        /// Инициализация справочника организаций
        /// </summary>
        /// <param name="lookUp"></param>
        private void InitLookUp(SearchLookUpEdit lookUp)
        {
            // Reads CL_Struct from the first row of the first table returned for classifier id 1.
            // If that query returns no rows, indexing Rows[0] throws before any column is built.
            int classifierId = 1;
            string columnList = DBHelper.GetClassifiers(classifierId.ToString()).Tables[0].Rows[0]["CL_Struct"].ToString();
            Utils.GetClassifierColumns(lookUp.Properties.View.Columns, columnList);
            //Настройка отображения колонок
            foreach (GridColumn column in lookUp.Properties.View.Columns)
            {
                // Hides the address, licence, input date, contact and bank columns, leaving a
                // compact search list.
                if (column.FieldName == "address" || column.FieldName == "str_licnum" || column.FieldName == "str_licdate" || column.FieldName == "inp_date" || column.FieldName == "contacts" || column.FieldName == "banks")
                    column.Visible = false;
                // With the Contains condition, the auto-filter on the name column matches text
                // anywhere in the name, not just at its start.
                if (column.FieldName == "name")
                {
                    column.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                    column.Width = 140;
                }
                if (column.FieldName == "geo_licnum")
                    column.Width = 95;

                if (column.FieldName == "geo_licdate")
                    column.Width = 95;

                if (column.FieldName == "type")
                    column.Width = 55;

                // Embedded grid lookup and date editors lose their buttons, so those cells act as
                // display only inside the search popup. The exact type comparison leaves
                // subclasses of these repository items untouched.
                if (column.ColumnEdit != null)
                {
                    if (column.ColumnEdit.GetType() == typeof(RepositoryItemGridLookUpEdit))
                        (column.ColumnEdit as RepositoryItemGridLookUpEdit).Buttons.Clear();
                    if (column.ColumnEdit.GetType() == typeof(RepositoryItemDateEdit))
                        (column.ColumnEdit as RepositoryItemDateEdit).Buttons.Clear();
                }
            }
            // The DataSource is bound after the columns are configured, so the shared table is
            // shown with the settings above.
            lookUp.Properties.DataSource = dtOrgs;
        }

        /// <summary>
        /// инициализация грида отношений знака
        /// </summary>
        private void InitMarkRelateGrid()
        {
            // Relies on drMark already being set by the constructor, because drMark.ID selects
            // which relations the helper returns.
            grdGbaseMarkRelate.DataSource = geoPointsDBHelper.GetMarkRelate(drMark.ID);
        }

       
        /// <summary>
        /// контекстное меню на грид Координат
        /// </summary>
       /// <returns></returns>
        private GridViewMenu SetCoordRowMenu()
        {
            // Returns null in View mode, so callers must handle a missing menu. In other modes it
            // may return a menu with no items.
            if (mode == Mode.View) return null;
            GridViewMenu menu = new GridViewMenu(viewCoords);
            DXMenuItem itemAdd = new DXMenuItem("добавить");
            DXMenuItem itemEdit = new DXMenuItem("редактировать");
            itemAdd.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            itemEdit.Image = CommonUtils.GetImage(CommonUtils.ImageType.Modify);
            // Both items run the same EditCoords routine; only the caption and image differ.
            itemAdd.Click += delegate { EditCoords(); };
            itemEdit.Click += delegate { EditCoords(); };
            // An empty grid always offers "add". For a negative mark ID, "edit" appears only when
            // the focused row's ID is DBNull. Otherwise it also appears when the ID equals the
            // mark's: for Mark.ID 57, a focused ID of 57 adds "edit", while an ID of 12 leaves the
            // menu empty.
            if (Mark.ID < 0)
            {
                if (viewCoords.RowCount == 0)
                    menu.Items.Add(itemAdd);
                else if (viewCoords.GetFocusedDataRow()["ID"] == DBNull.Value)
                    menu.Items.Add(itemEdit);
            }
            else
            {
                if (viewCoords.RowCount == 0)
                    menu.Items.Add(itemAdd);
                else if (viewCoords.GetFocusedDataRow()["ID"] == DBNull.Value ||
                    Convert.ToInt32(viewCoords.GetFocusedDataRow()["ID"]) == Mark.ID)
                    menu.Items.Add(itemEdit);
            }

            return menu;
        }

        /// <summary>
        /// Designer-created fields built by InitializeComponent. The code above refers to several
        /// of them directly by field name.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtGNM_NUM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// SetControlsReadOnly recognises this group by its Name string "lcgFiles", so the designer
        /// name must stay the same for PartialEdit to keep the files group editable.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup lcgFiles;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGN_KIND;
        private DevExpress.XtraEditors.TextEdit txtGNM_NAME;
        private DevExpress.XtraEditors.SpinEdit spinH_CALC;
        private DevExpress.XtraEditors.DateEdit deDATE_LAYING;
        private DevExpress.XtraLayout.LayoutControlGroup lcgAddress;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbStatus;
        private DevExpress.XtraGrid.GridControl gridCoords;
        /// <summary>
        /// Source of the focused row whose ID column SetCoordRowMenu compares with the mark's ID.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewCoords;
        private DevExpress.XtraEditors.DateEdit deDATE_MODIF;
        private DevExpress.XtraEditors.TextEdit txtMapNmb;
        /// <summary>
        /// Filled in InitCombo from classifier terms selected by a literal id.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGNM_RANK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.SpinEdit spinCadCost;
        private DevExpress.XtraEditors.DateEdit deCadDate;
        private DevExpress.XtraEditors.TextEdit txtCadNum;
        /// <summary>
        /// Its navigator's Append and Remove buttons are disabled in View and PartialEdit.
        /// InitMarkRelateGrid binds it to the relations of the current mark.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdGbaseMarkRelate;
        private DevExpress.XtraGrid.Views.Grid.GridView viewGbaseMarkRelate;
        private DevExpress.XtraLayout.LayoutControlGroup lcgGbaseMarkRelate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCoord;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProv;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// The only editor reopened after locking in PartialEdit mode.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// Its ADM_ID combo receives the district list in InitCombo, and the whole control is
        /// disabled in the read-only modes.
        /// </summary>
        private ucAddress ucAddress1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Put into GeoItem mode right after InitializeComponent, before any data is loaded.
        /// </summary>
        private ucGeoItemFiles ucGeoItemFiles1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.GridLookUpEdit NetWorkCombo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.GridLookUpEdit cmbGNS_CENTER;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit cmbGNS_TYPE;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlGroup lcgKadastr;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        /// <summary>
        /// One of the seven organisation lookups that share the dtOrgs table and the column setup
        /// from InitLookUp.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCadOrg;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit4View;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCLT_ORG_LAYING_ID;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit3View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCLT_ORG_CALC_ID;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
        private DevExpress.XtraEditors.DateEdit deXY_CALC_DATE;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCLT_ORG_H_CALC_ID;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.DateEdit deDATE_H_CALC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        /// <summary>
        /// Disabled explicitly in SetControlsReadOnly because the Button check in the layout loop
        /// does not match a SimpleButton.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAddRelate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        /// <summary>
        /// Holds three items from InitCombo: DBNull for none, then the strings "1" and "2".
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricmbRelateType;
        private DevExpress.XtraEditors.GridLookUpEdit cmbGNM_CLASS;
        private DevExpress.XtraBars.BarManager barManager3;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        /// <summary>
        /// Five of its navigator buttons are turned off in View and PartialEdit: Append, Remove,
        /// Edit, EndEdit and CancelEdit.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdCoordSys;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCoordSys;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCoordSystems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem78;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn colCoordSysGIName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn47;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cmbCoordSysType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cmbCoordSysUnit;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cmbCoordSysH;
        private DevExpress.XtraLayout.LayoutControlGroup lcgGeoItemState;
        private DevExpress.XtraEditors.CheckEdit ceDestr;
        private DevExpress.XtraEditors.CheckEdit ceTagObserve;
        private DevExpress.XtraEditors.DateEdit deDateSave;
        private DevExpress.XtraEditors.CheckEdit ceTagSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem104;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem105;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem106;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem109;
        private DevExpress.XtraEditors.TextEdit txtACT_DESTR;
        private DevExpress.XtraEditors.DateEdit deDATE_DESTR;
        private DevExpress.XtraBars.BarManager barManager5;
        private DevExpress.XtraBars.BarDockControl barDockControl13;
        private DevExpress.XtraBars.BarDockControl barDockControl14;
        private DevExpress.XtraBars.BarDockControl barDockControl15;
        private DevExpress.XtraBars.BarDockControl barDockControl16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem153;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem129;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupOrgDestr;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit15View;
        private DevExpress.XtraEditors.DateEdit deDateObserve;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupOrgObserve;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit14View;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupOrgSave;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit13View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem130;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem103;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem107;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem108;
        private DevExpress.XtraEditors.TextEdit txtStateNote;
        /// <summary>
        /// Filled in InitCombo from the GBASE_MARK_STATE classifier terms.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGeoState;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Disabled unconditionally in InitCombo.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem102;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem110;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem200;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupPlScale500;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem154;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupPlScale10000;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView35;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupPlScale2000;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    }
}
