/*
 * Shows, in a DevExpress grid, the boreholes of one kind linked to one OR_ID, and offers row
 * actions through a rebuilt context menu. The host sets BH_KIND first and then calls FillData.
 * FillData loads rows through MainDBHelper by that kind, binds the grid, captures the first row
 * into _dataRow and sets control state from edit rights. Focus changes, row count changes and
 * popup requests all call BorehollGridRowMenu, which re-reads rights and statuses and builds a
 * fresh menu. Each action opens a dialog or runs database commands, then usually calls FillData
 * again and refocuses the affected row through LocateFocusRowByID.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraPrinting;
using DRARARO_ClassifiersCore;
using DRARARO_Drawer_Proxy.GraphicalFormBuilders;
using GarveVel.CoreClasses;
using DRARARO_Reporting.BorehollReports;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Domain.GeoEntities;
using DRARARO_Drawer_Proxy;
using DRARARO_Utils.Common;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;
using ProcessingStatus = DRARARO_Utils.Consts.ProcessingStatus;
using AppType = DRARARO_Utils.Consts.AppType;
using AnaliticMode = DRARARO_Utils.Consts.AnaliticMode;
using ImageType = DRARARO_Utils.CommonUtils.ImageType;
using LabTypes = DRARARO_Utils.CommonUtils.LabTypes;

#endregion

namespace GarveVel
{
    /// <summary>
    /// ucBoreholls element control of boreholls signs
    /// (i.e., well, sounding point, ... holes)
    /// </summary>
    public class ucBoreholls : UserControl
    {
        #region Fields

        /// <summary>
        /// Assigned only in FillData, and every action reads DS, rights and statuses through it, so
        /// FillData must run before any menu or grid handler does.
        /// </summary>
        private MainDBHelper _dbhelper;
        /// <summary>
        /// Cached BH_ID of the focused row. The BH_ID and Selected_Boreholl_ID getters refresh it
        /// from focus, and FillData sets it to the first row's id, or to 0 when there is none. The
        /// menu enables row items only while it is nonzero.
        /// </summary>
        private int _bh_id;

        /// <summary>
        /// Typed row used by show, edit, map and the fund-marking click. FillData may leave it as a
        /// detached copy of grid row 0. BorehollGridRowMenu replaces it with DS.BOREHOLL's row for
        /// the focused BH_ID, which is null when FindByBH_ID finds nothing.
        /// </summary>
        private BOREHOLLRow _dataRow;
        
        /// <summary>Borehole Kind. <see cref="BorehollKind"/></summary>
        private BorehollKind _bh_kind;

        private const bool _needClearDataset = false;

        /// <summary>
        /// Recreated on each BorehollGridRowMenu call; the popup handler and the embedded navigator
        /// use whichever instance was built last.
        /// </summary>
        private GridViewMenu bhRowMenu;

        /// <summary>
        /// Built in FillData with a callback that opens BorehollProps in Browse mode for the
        /// borehole and OR id chosen on the map, parented to host.
        /// </summary>
        private CityMapLoader mapLoader;

        /// <summary>
        /// Form that contains this control, captured in FillData and again in ShowOnMap. The map
        /// callback reads the field when it runs, so it gets the latest value.
        /// </summary>
        private Form host; 
        #endregion

        /// <summary>Called after menu refreshing: refresh + focused row change</summary>
        public event EventHandler ucMenuRefreshed;

        /// <summary>
        /// Raised by BorehollMoveToAnotherOR once BorehollMove has returned and its result message
        /// has been shown.
        /// </summary>
        public event Action BorehollMovedToAnotherOR;

        public ucBoreholls()
        {
            // InitializeComponent must run first, because the next lines reach gridBoreholls and
            // viewBoreholls, which it creates.
            this.InitializeComponent();

            // Routes print setup through gridBoreholls_PrintInitialize, so both
            // Print_Boreholl_Table and any other print of the main view come out landscape.
            gridBoreholls.MainView.PrintInitialize += gridBoreholls_PrintInitialize;
            GridHelper.SetRowColors(this.gridBoreholls);
            // ForceDoubleClick lets viewBoreholls_DoubleClick fire on cells too, which is how a
            // double-click opens edit or browse.
            this.viewBoreholls.ForceDoubleClick = true;
        }

        /// <summary>
        /// Kept as a string and turned into an int at each use. Convert.ToInt32 gives 0 for null
        /// and throws on non-numeric text. ShowPassport treats null as the fund case, and ShowOnMap
        /// treats null or empty as no id.
        /// </summary>
        public string OR_ID { get; private set; }

        /// <summary>
        /// Must be set before FillData, which loads rows by this kind. BorehollGridRowMenu,
        /// BorehollAdd and BorehollAddFromFund also read the kind to choose items and dialogs.
        /// </summary>
        public BorehollKind BH_KIND
        {
            get { return _bh_kind; }
            set
            {
                _bh_kind = value;
                // Wells and the test kinds (stamp, hydrogeological, pressiometer) hide the equipment column. Every other kind
                // hides the lab date column instead. Neither branch ever shows a column again, so
                // setting the kind twice with different values leaves both columns hidden.
                if (_bh_kind == BorehollKind.BoreHollWell || _bh_kind == BorehollKind.ШтампИспытание
                    || _bh_kind == BorehollKind.ГидрогеологИспытание || _bh_kind == BorehollKind.PressiometrTests)
                {
                    this.viewBoreholls.Columns["BH_EQUIOMENT"].Visible = false;
                }
                else
                {
                    this.viewBoreholls.Columns["BH_DATE_LAB"].Visible = false;
                }
            }
        }

        ///<summary>Идентификатор скважины</summary>
        public int BH_ID
        {
            // Each read refreshes _bh_id from the focused row's BH_ID cell, so reading this
            // property also updates the cached field as a side effect.
            get
            {
                GridHelper.GetFocusedRowPK_ID(viewBoreholls, "BH_ID", ref _bh_id);
                return _bh_id;
            }
        }

        public string Selected_Boreholl_ID
        {
            get
            {
                GridHelper.GetFocusedRowPK_ID(viewBoreholls, "BH_ID", ref _bh_id);
                return (_bh_id.ToString());
            }
            // Converting null gives 0, which LocateFocusRowByID ignores, so focus stays where it
            // was.
            set
            {
                _bh_id = Convert.ToInt32(value);
                LocateFocusRowByID(_bh_id);
            }
        }
       
        private bool IsOrderResultStatusEdit
        {
            // Queried again on every access, and it reads OR_ID, so it gives a result only after
            // FillData has set OR_ID.
            get { return Utils.IsOrderResultStatusEdit(_dbhelper, Convert.ToInt32(OR_ID)); }
        }

        /// <summary>
        /// Fills the STATUS column's image combo, which the designer leaves empty, with six status
        /// values and their display names. Clearing first stops repeated FillData calls from adding
        /// the items twice.
        /// </summary>
        private void FillStatuses()
        {
            repositoryItemImageComboBox3.Items.Clear();
            repositoryItemImageComboBox3.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
            {
                Value = Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.ТочкаЗадания)),
                Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.ТочкаЗадания))),
            });
            repositoryItemImageComboBox3.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
            {
                Value = Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Active)),
                Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Active))),
            });
            repositoryItemImageComboBox3.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
            {
                Value = Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.CommitProcessing)),
                Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.CommitProcessing))),
            });
            repositoryItemImageComboBox3.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
            {
                Value = Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Canceled)),
                Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Canceled))),
            });
            repositoryItemImageComboBox3.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
            {
                Value = Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.EditProcessing)),
                Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.EditProcessing))),
            });
            repositoryItemImageComboBox3.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
            {
                Value = Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Outer)),
                Description = Consts.GetObjectStatusName(Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Outer))),
            });
        }

        public DataTable DataSource { get; private set; }

        public bool EditEnabled { get; private set; }

        /// <summary>
        /// Главный метод заполнения данными компонента
        /// </summary>
        /// <param name="pDBHelper">DBHelper that refers to the same underlying connection</param>
        /// <param name="pOrID">OrderResult id</param>
        public void FillData(MainDBHelper pDBHelper, string pOrID)
        {
            // The host form and the map loader are replaced on each FillData, so reloads after
            // actions also rebuild the map callback.
            host = this.FindForm();
            _dbhelper = pDBHelper;
            mapLoader = new CityMapLoader(bhOrdInfo =>
            {
                new BorehollProps(_dbhelper, bhOrdInfo.BorehollId, bhOrdInfo.OrderResultId, CommonUtils.FormMode.Browse)
                    .ShowDialog(host);
            });

            OR_ID = pOrID;
            int orId = Convert.ToInt32(OR_ID);
            FillStatuses();
            // Loaded by the current BH_KIND; with a kind never set, the enum's default value is
            // used.
            DataSource = _dbhelper.GetBorehollsByBhKind(BH_KIND, orId);
            
            gridBoreholls.DataSource = DataSource;

            // Only wells show BH_TYPE. Nothing here turns the column back on, the same as with the
            // columns in the BH_KIND setter.
            if(BH_KIND != BorehollKind.BoreHollWell)
            viewBoreholls.Columns["BH_TYPE"].Visible = false;

            // Row 0 is the first row in the view's sort order (PL_NUM, BH_NUM_PL, BH_NUM_ALL,
            // BH_NUM_FIELD), not the first row of DataSource.
            if (gridBoreholls.DataSource != null && viewBoreholls.RowCount > 0)
            {
                var dr = viewBoreholls.GetDataRow(0);

                if (dr != null)
                {
                    // When the query returns plain DataRows, a new BOREHOLLRow is made from
                    // DS.BOREHOLL, and columns that exist in both tables are copied by name;
                    // others are skipped. The new row is never added to the table, so it stays
                    // Detached, and ShowOnMap checks for that state.
                    if (!(dr is BOREHOLLRow))
                    {
                        _dataRow = _dbhelper.DS.BOREHOLL.NewBOREHOLLRow();        
                        foreach (DataColumn column in dr.Table.Columns)
                        {
                            if (_dataRow.Table.Columns.Contains(column.ColumnName))
                                _dataRow[column.ColumnName] = dr[column.ColumnName];
                        }                    
                    }
                    else                        
                        _dataRow = (BOREHOLLRow)dr;

                    // Seeds the cache with the first row's id. Focus events and BH_ID reads later
                    // overwrite it.
                    _bh_id = _dataRow.BH_ID;
                }
                else
                {
                    _dataRow = null;
                    _bh_id = 0;
                }

            }
            else
            {
                _dataRow = null;
                _bh_id = 0;
            }

            // Enables or disables this control's child controls from whether the OR_ID is
            // editable. It runs after every reload, so rights changes show up after each action.
            CommonUtils.SetControlsState(this, Utils.IsOrderResultEditable(_dbhelper, orId));
        }

        /// <summary>
        /// Moves grid focus to the row whose key equals id. DataRowCollection.Find needs a primary
        /// key, so when the table has none the first column becomes the key. If the id is not
        /// found, Find returns null, IndexOf gives -1, and that index goes to GetRowHandle.
        /// GetRowHandle maps a data-source index to the view's sorted handle; for example,
        /// DataSource index 3 may appear at handle 0.
        /// </summary>
        private void LocateFocusRowByID(int id)
        {
            if (id == 0 || gridBoreholls.DataSource == null) return;

            if (DataSource == null) return;
            if (DataSource.PrimaryKey.Length == 0) DataSource.PrimaryKey = new DataColumn[] {DataSource.Columns[0]};
            var rowIndex = DataSource.Rows.IndexOf(DataSource.Rows.Find(id));
            viewBoreholls.FocusedRowHandle = viewBoreholls.GetRowHandle(rowIndex);
        }

        /// <summary>
        /// Builds the row context menu from scratch for the focused borehole. It loads that
        /// borehole into DS, reads OR and borehole edit rights, then sets each item's Enabled and
        /// Visible state and decides which items are added at all. It also pushes the menu into the
        /// embedded navigator and raises ucMenuRefreshed. Every call queries the database, and it
        /// runs on each focus and row count change.
        /// </summary>
        private void BorehollGridRowMenu()
        {
            // BH_ID is read from focus on each use here, so this line and the next work on the
            // same focused row. DS must hold the row before FindByBH_ID can return it.
            _dbhelper.AppendBorehollToDatasetEx(BH_ID, Convert.ToInt32(OR_ID));
            _dataRow = _dbhelper.DS.BOREHOLL.FindByBH_ID(BH_ID);

            bool rightsOrderResult = Utils.IsOrderResultEditable(_dbhelper, Convert.ToInt32(OR_ID));
            bool rightsBoreholl = Utils.IsBorehollEditable(_dbhelper, BH_ID);

            bhRowMenu = new GridViewMenu(viewBoreholls);

            var item_BH_show = new DevExpress.Utils.Menu.DXMenuItem("показать");
            var item_BH_edit = new DevExpress.Utils.Menu.DXMenuItem("редактировать");
            var item_BH_del = new DevExpress.Utils.Menu.DXMenuItem("удалить");
            var item_BH_add = new DevExpress.Utils.Menu.DXMenuItem("добавить новую");
            var item_BH_add_from_fund = new DevExpress.Utils.Menu.DXMenuItem("добавить из Фонда...");
            var itemGetEdit = new DevExpress.Utils.Menu.DXMenuItem("взять на корректировку");
            var itemReturnFund = new DevExpress.Utils.Menu.DXMenuItem("вернуть в Фонд");
            var itemMoveToAnotherOR = new DevExpress.Utils.Menu.DXMenuItem("перенести в отчет...");
            var itemShowOnMap = new DevExpress.Utils.Menu.DXMenuItem("показать на карте");
            var itemPrint = new DevExpress.Utils.Menu.DXMenuItem("печать");
            var itemShearTest = new DevExpress.Utils.Menu.DXMenuItem("сдвиговые испытания");
            var itemRigidTest = new DevExpress.Utils.Menu.DXMenuItem("компрессионное сжатие");
            var itemExportSounding = new DevExpress.Utils.Menu.DXMenuItem("экспорт данных зондирования");

            itemGetEdit.BeginGroup = true;
            itemReturnFund.BeginGroup = true;
            itemExportSounding.BeginGroup = true;
            itemGetEdit.Click += (sender, args) => SetStatus(ProcessingStatus.EditProcessing);
            itemReturnFund.Click += (sender, args) => SetStatus(ProcessingStatus.CommitProcessing);

            item_BH_add.Tag = ImageType.Plus;
            item_BH_edit.Tag = ImageType.Modify;
            item_BH_del.Tag = ImageType.Subtract;

            // Both lab items are visible only for wells. Their Enabled state is set further down.
            itemShearTest.Visible = _bh_kind == BorehollKind.BoreHollWell;
            itemRigidTest.Visible = _bh_kind == BorehollKind.BoreHollWell;

            // With no _dataRow, every item that needs a row is disabled. Add and add-from-fund
            // still depend only on OR rights and status.
            if (_dataRow == null)
            {
                item_BH_show.Enabled = false;
                item_BH_edit.Enabled = false;
                item_BH_del.Enabled = false;
                itemShowOnMap.Enabled = false;
                itemPrint.Enabled = false;
                itemShearTest.Enabled = false;
                itemRigidTest.Enabled = false;
                itemMoveToAnotherOR.Enabled = false;
            }
            else
            {
                item_BH_show.Enabled = _bh_id != 0;
                itemShowOnMap.Enabled = _bh_id != 0;
                itemPrint.Enabled = _bh_id != 0;
                itemShearTest.Enabled = _bh_id != 0;
                itemRigidTest.Enabled = _bh_id != 0;
                itemMoveToAnotherOR.Enabled = _bh_id != 0;

                // Edit needs both the OR_ID and the borehole to be editable. Delete also needs the
                // borehole not to be in edit status.
                item_BH_edit.Enabled = rightsOrderResult & rightsBoreholl;
                item_BH_del.Enabled = rightsOrderResult & rightsBoreholl && !Utils.IsBorehollStatusEdit(_dbhelper, BH_ID); 
            }

            // Lets the host read whether editing is allowed, based on the menu built most
            // recently.
            EditEnabled = item_BH_edit.Enabled;            
            
            // Add is enabled when the OR_ID is editable, or when its status is edit, even without
            // edit rights.
            item_BH_add.Enabled = false;
            if (rightsOrderResult) item_BH_add.Enabled = true;
            if (IsOrderResultStatusEdit) item_BH_add.Enabled = true;
            
            // Example: editable OR_ID in edit status gives add enabled and add-from-fund disabled.
            // Editable and not in edit status enables both.
            item_BH_add_from_fund.Enabled = rightsOrderResult && !IsOrderResultStatusEdit;

            itemPrint.Caption = _bh_kind == BorehollKind.BoreHollWell ? "печать паспорта" : "печать графика зондирования";

            item_BH_edit.BeginGroup = true;
            item_BH_add.BeginGroup = true;
            item_BH_del.BeginGroup = true;
            itemPrint.BeginGroup = true;

            itemShowOnMap.BeginGroup = true;
            itemMoveToAnotherOR.BeginGroup = true;

            item_BH_show.Image = CommonUtils.GetImage(ImageType.Preview);
            item_BH_edit.Image = CommonUtils.GetImage(ImageType.Modify);
            item_BH_add.Image = CommonUtils.GetImage(ImageType.Plus);
            item_BH_del.Image = CommonUtils.GetImage(ImageType.Subtract);
            item_BH_add_from_fund.Image = CommonUtils.GetImage(ImageType.FromFundAdd);
            itemGetEdit.Image = CommonUtils.GetImage(ImageType.Outer);
            itemReturnFund.Image = CommonUtils.GetImage(ImageType.Outer);
            itemPrint.Image = CommonUtils.GetImage(ImageType.Print);
            itemRigidTest.Image = CommonUtils.GetImage(ImageType.Sample);
            itemShearTest.Image = CommonUtils.GetImage(ImageType.Print);
            itemMoveToAnotherOR.Image = CommonUtils.GetImage(ImageType.Move);
            itemShowOnMap.Image = CommonUtils.GetImage(ImageType.NavigateToMap);
            itemExportSounding.Image = CommonUtils.GetImage(ImageType.TableImage);

            item_BH_show.Click += (sender, e) => BorehollShow();
            item_BH_edit.Click += (sender, e) => BorehollEdit();
            item_BH_add.Click += (sender, e) => BorehollAdd();
            item_BH_add_from_fund.Click += (sender, e) => BorehollAddFromFund();
            item_BH_del.Click += (sender, e) => BorehollRemove();
            itemShowOnMap.Click += (sender, e) => ShowOnMap();
            itemPrint.Click += (sender, e) => ShowPassport();
            itemRigidTest.Click += (sender, e) => PrintLabReport(LabTypes.РезультатыКомпрессионногоСжатия);
            itemShearTest.Click += (sender, e) => PrintLabReport(LabTypes.РезультатыСдвиговыхИспытаний);
            itemMoveToAnotherOR.Click += (sender, e) => BorehollMoveToAnotherOR();
            itemExportSounding.Click += (sender, e) => Utils.ExportStaticProbeDataGEO(_dbhelper, BH_ID.ToString(), OR_ID);

            bhRowMenu.Items.Add(item_BH_show);
            bhRowMenu.Items.Add(item_BH_edit);
            bhRowMenu.Items.Add(item_BH_add);
            bhRowMenu.Items.Add(item_BH_add_from_fund);
            bhRowMenu.Items.Add(item_BH_del);

            // The status items need a focused row and OR rights. A row in EditProcessing can be
            // returned to the fund. Otherwise take-for-correction is offered only when the OR_ID
            // row in DS.ORDER_RESULT is in EditProcessing and the borehole is not Outer.
            if (viewBoreholls.GetFocusedDataRow() != null && rightsOrderResult)
            {
                string borehollStatus = viewBoreholls.GetFocusedDataRow()["STATUS"].ToString();
                if (borehollStatus == Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.EditProcessing)))
                    bhRowMenu.Items.Add(itemReturnFund);
                else
                if (_dbhelper.DS.ORDER_RESULT.FindByOR_ID(Convert.ToInt32(OR_ID)).OR_STATUS == Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.EditProcessing)) &&
                             borehollStatus != Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Outer)))
                    bhRowMenu.Items.Add(itemGetEdit);
            }
            
            bhRowMenu.Items.Add(itemShowOnMap);

            // Moving to another OR_ID is offered only while the borehole is in edit status.
            if (Utils.IsBorehollStatusEdit(_dbhelper, BH_ID)) bhRowMenu.Items.Add(itemMoveToAnotherOR);

            // Wells always get passport print and compressive test. The two sounding kinds get the
            // print item only through ExecManager.ExecuteCode with AppType.Prospecting, so whether
            // it is added is decided there.
            if (_bh_kind == BorehollKind.BoreHollWell)
            {
                bhRowMenu.Items.Add(itemPrint);
                bhRowMenu.Items.Add(itemRigidTest);
            }
            else if (_bh_kind == BorehollKind.СтатическоеЗондирование || _bh_kind == BorehollKind.ДинамическоеЗондирование)
                ExecManager.ExecuteCode(() => bhRowMenu.Items.Add(itemPrint), AppType.Prospecting);

            // Code handed to ExecManager for AppType.Admin. The items are already in the menu, so
            // they are hidden by setting Visible rather than left out.
            ExecManager.ExecuteCode(() =>
                {
                    itemShowOnMap.Visible = false;
                    itemGetEdit.Visible = false;
                    itemReturnFund.Visible = false;
                    itemMoveToAnotherOR.Visible = false;
                    if (_bh_kind != BorehollKind.BoreHollWell)
                    {
                        itemPrint.Visible = false;
                    }
                }, AppType.Admin);
            // Also handed to ExecManager for AppType.Admin. It builds the mark-as-fund item,
            // enabled only when the borehole status is ТочкаЗадания. TBoreholl is built here for
            // the focused BH_ID each time the menu is rebuilt.
            ExecManager.ExecuteCode(() =>
            {
                var boreholl = new TBoreholl(_dbhelper, BH_ID);
                var item_BH_addtoFund = new DevExpress.Utils.Menu.DXMenuItem("отметить как Фонд")
                {
                    BeginGroup = true,
                    Enabled = boreholl.STATUS() == ProcessingStatus.ТочкаЗадания,
                    Image = CommonUtils.GetImage(ImageType.Outer)
                };
                item_BH_addtoFund.Click += (sender, args) =>
                    {
                        // The stored procedure sets the borehole to CommitProcessing for this
                        // OR_ID. The local row is updated too, and then the grid is reloaded and
                        // refocused on the same BH_ID.
                        DBEngine.ExecCommand(CommandType.StoredProcedure, "uspFormularSetBorehollStatus",
                                              new[] {"OR_ID", "BH_ID", "Status"},
                                              new object[]
                                                  {
                                                      OR_ID, BH_ID,
                                                      Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.CommitProcessing))
                                                  }
                            );
                        _dataRow.STATUS = Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.CommitProcessing));

                        gridBoreholls.BeginUpdate();
                        FillData(_dbhelper, OR_ID);
                        LocateFocusRowByID(BH_ID);
                        gridBoreholls.EndUpdate();

                    };
                bhRowMenu.Items.Add(item_BH_addtoFund);
            }, AppType.Admin);

            // Sounding data export is added only for static and dynamic sounding points.
            if (_bh_kind == BorehollKind.ДинамическоеЗондирование || _bh_kind == BorehollKind.СтатическоеЗондирование)
                bhRowMenu.Items.Add(itemExportSounding);

            // The grid's embedded navigator buttons take their state from this menu, so they
            // follow the same rights.
            CommonUtils.Set_GridEmbeddedNavigatorButtons_FromMenu(gridBoreholls, bhRowMenu);

            // Raised after every rebuild with null event args, so subscribers learn of both focus
            // changes and refreshes.
            if (ucMenuRefreshed != null) ucMenuRefreshed.Invoke(this, null);
        }

        /// <summary>
        ///  Показывает диалоговое окно с информацией о скважине
        /// </summary>
        private void BorehollShow()
        {
            // Refresh repaints before the wait cursor and modal dialog. The dialog shows _dataRow
            // from the last menu build, not a fresh lookup.
            Refresh();
            Cursor = Cursors.WaitCursor;

            var bhPropsForm = new BorehollProps(_dbhelper, _dataRow, CommonUtils.FormMode.Browse, OR_ID, false);
            bhPropsForm.ShowDialog(this.FindForm());
            
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Диалоговое окно для установки статуса выработки
        /// </summary>
        private void SetStatus(ProcessingStatus Status)
        {
            // The id is captured once before the dialogs, so the status change targets the row
            // that was focused when the command started.
            int BH_ID = this.BH_ID;

            if (ShowMessage.ShowYesNo(Status == ProcessingStatus.EditProcessing ? "Взять выработку на корректировку?" : "Вернуть выработку в Фонд?", "Подтвердите смену состояния") != DialogResult.Yes) return;

            List<SqlCommand> commands = new List<SqlCommand>();
            int userId = _dbhelper.GetCurrentUserID();
            OrdersArchiveGetBC_NOTE f = new OrdersArchiveGetBC_NOTE();
            // The dialog's result is not checked; the BC_NOTE text is read however the form
            // closes.
            f.ShowDialog(this.FindForm());
            
            // Two commands in one transaction: the correction record (its flag is true when
            // returning to the fund) and the new status. The local DS row changes only if ExecTran
            // reports success, but the grid reloads either way.
            commands.Add(_dbhelper.SetBorehollsCorrection(userId, BH_ID, f.BC_NOTE.Text, Status == ProcessingStatus.CommitProcessing));
            commands.Add(_dbhelper.SetBorehollsStatus(BH_ID.ToString(), Status));
            
            if (DBEngine.ExecTran(commands))                
                _dbhelper.DS.BOREHOLL.FindByBH_ID(BH_ID).STATUS = Consts.GetProcessingStatus(Status);

            gridBoreholls.BeginUpdate();
            FillData(_dbhelper, OR_ID); 
            LocateFocusRowByID(Convert.ToInt32(BH_ID));            
            gridBoreholls.EndUpdate();

        }

        /// <summary>
        /// Добавление новых скважин из фонда скважин в текущий отчет 
        /// открывается диалоговое окно для выбора выработок 
        /// после выбора выработки есть возможность скопировать основные данные скважины
        /// </summary>
        private void BorehollAddFromFund()
        {
            Refresh();
            Cursor = Cursors.WaitCursor;
            
            // The collector raises ucBorehollsToAdd with the chosen ids and a full-copy flag. The
            // work happens in frm_ucBorehollsToAdd.
            var borehollCollector = new BorehollCollector(_dbhelper, BH_KIND);
            borehollCollector.ucBorehollsToAdd += frm_ucBorehollsToAdd;
            borehollCollector.ShowDialog(this);
            
            Cursor = Cursors.Default;
        }

        // вызывается после закрытия диалогового окна с выбранными выработками для добавления существующих на карту данных
        private void frm_ucBorehollsToAdd(bool IsFullCopy, List<int> IDs)
        {
            Refresh();
            Cursor = Cursors.WaitCursor;

            int orId = Convert.ToInt32(OR_ID);
            foreach (int borehollId in IDs)
            {
                _dbhelper.CopyBorehollToOrderResult(borehollId, orId, IsFullCopy);
            }

            gridBoreholls.BeginUpdate();
            FillData(_dbhelper, OR_ID);
            LocateFocusRowByID(Convert.ToInt32(BH_ID));

            foreach (int borehollId in IDs)
            {
                _dbhelper.AppendBorehollToDatasetEx(borehollId, orId);
            }

            gridBoreholls.EndUpdate();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Диалоговое окно редактирования выработки
        /// </summary>
        private void BorehollEdit()
        {
            Refresh();
            Cursor = Cursors.WaitCursor;
            
            // Opens edit on _dataRow. After the dialog closes, the grid is reloaded and focused on
            // the id the form reports, then scrolled to that row.
            var bhPropsForm = new BorehollProps(_dbhelper, _dataRow, CommonUtils.FormMode.Edit, OR_ID, false);
            bhPropsForm.ShowDialog(this.FindForm());
            
            gridBoreholls.BeginUpdate();
            FillData(_dbhelper, OR_ID);
            LocateFocusRowByID(Convert.ToInt32(bhPropsForm.BH_ID));
            gridBoreholls.EndUpdate();
            viewBoreholls.MakeRowVisible(viewBoreholls.FocusedRowHandle);

            Cursor = Cursors.Default;
        }

        private void ShowPassport()
        {
            Refresh();
            Cursor = Cursors.WaitCursor;

            // Null OR_ID builds the borehole from the fund; otherwise it is built for this OR_ID.
            // A null result ends the method quietly.
            Boreholl boreholl = OR_ID == null
                ? Utils.CreateBorehollFromFund(_dbhelper, BH_ID, null)
                : Utils.CreateBoreholl(_dbhelper, Convert.ToInt32(OR_ID), BH_ID, null);
            if (boreholl == null)
            {
                Cursor = Cursors.Default;
                return;
            }
            var ltDataTables = new Dictionary<LabTypes, DataTable>(
                CommonUtils.passportLabTypes.Count);
            
            // Lab tables are gathered only for wells, one per type in passportLabTypes. Other
            // kinds pass an empty dictionary to the passport creator.
            if (boreholl.BorehollKind == BorehollKind.BoreHollWell)
            {
                foreach (LabTypes lt in CommonUtils.passportLabTypes)
                {
                    DataTable dataTable = Utils.PrepareLabDataTable(lt, boreholl.Id, AnaliticMode.Boreholl, Convert.ToInt32(OR_ID), _dbhelper, true);
                    ltDataTables.Add(lt, dataTable);
                }
            }

            var creator = new BorehollPassportCreator();
            creator.Create(boreholl, ltDataTables);

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Печать результатов компрессионного сжатия
        /// </summary>
        private void PrintLabReport(LabTypes LabType)
        {
            Refresh();
            Cursor = Cursors.WaitCursor;

            // Reads the order's permit number and executor organization from the ORDERS row
            // related to the OR_ID row in DS.ORDER_RESULT.
            var order = this._dbhelper.DS.ORDER_RESULT.FindByOR_ID(Convert.ToInt32(OR_ID)).ORDERSRow;

            string orderPermNum = order.ORDER_PERM_NUM;
            string orgTypeAndName = DBHelper.GetOrgTypeAndName(order.CLT_ID_EXECUTOR);

            DataTable LabrefFRM_GR40_3 = Utils.PrepareLabDataTable(LabType, this.BH_ID, AnaliticMode.Boreholl, Convert.ToInt32(OR_ID), _dbhelper, true); //получение датасета для уведомления об аналитических работах

            LabGridHelper labgrid = new LabGridHelper { BH_ID = BH_ID, DBHelper = this._dbhelper };
            DataTable LabBuilder = labgrid.GetData(AnaliticMode.Boreholl, LabType, Convert.ToInt32(OR_ID));
            // Only РезультатыКомпрессионногоСжатия builds and previews a report; for any other lab
            // type the data is fetched and the method just resets the cursor.
            if (LabType == LabTypes.РезультатыКомпрессионногоСжатия)
            {
                var report = new CompressiveTestReport();
                report.BindData(Convert.ToInt32(OR_ID), LabBuilder, LabrefFRM_GR40_3, orderPermNum, orgTypeAndName);
                CommonUtils.ShowPreview(report);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Отображает выработку на карте (в блокноте)
        /// </summary>
        private void ShowOnMap()
        {
            // No row, no map. The row used may be the detached copy FillData made, or a row found
            // in DS.
            if (_dataRow == null) return;

            Refresh();
            Cursor = Cursors.WaitCursor;

            // A detached copy is not in DS, so the borehole is loaded into DS and its real row
            // replaces the copy.
            if (_dataRow.RowState == DataRowState.Detached)
            {
                _dbhelper.AppendBorehollToDatasetEx(BH_ID, Convert.ToInt32(OR_ID));
                _dataRow = _dbhelper.DS.BOREHOLL.FindByBH_ID(BH_ID);
            }

            // A null BH_NAME makes it look the row up again in DS by the focused BH_ID.
            if (_dataRow.IsBH_NAMENull())
            {
                _dataRow = _dbhelper.DS.BOREHOLL.FindByBH_ID(BH_ID);
            }

            host = this.FindForm();

            int? orderResultId;
            // Null or empty OR_ID gives a null OrderResultId. Otherwise int.Parse is used, which
            // throws on non-numeric text.
            if (!String.IsNullOrEmpty(OR_ID))
            {
                orderResultId = int.Parse(OR_ID);
            }
            else
            {
                orderResultId = default(int?);
            }
            // Shows one borehole, with an empty profile list and an empty string as the last
            // argument.
            mapLoader.ShowBorehollOnMap(host, new List<BorehollOrderResultInfo>
            {
                new BorehollOrderResultInfo
                {
                    BorehollId = _dataRow.BH_ID,
                    OrderResultId = orderResultId
                }
            }, new List<Profile>(), "");

            Cursor = Cursors.Default;

        }

        #region privare handlers

        /// <summary>
        /// Пункт меню "удалить"
        /// </summary>
        private void BorehollRemove()
        {
            if (DialogResult.Yes ==
                ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
            {
                int currentRowHandle = viewBoreholls.FocusedRowHandle;

                // DeleteBoreholl returning exactly 1 is success; any other value shows
                // LastErrorMessage.
                if (1 == _dbhelper.DeleteBoreholl(OR_ID, BH_ID))
                {
                    FillData(_dbhelper, OR_ID);

                    //устанавливаем новое положение фокуса строки
                    viewBoreholls.FocusedRowHandle = currentRowHandle < 2 ? 0 : currentRowHandle - 1;
                }
                else
                {
                    ShowMessage.ShowOK(_dbhelper.LastErrorMessage, "Ошибка при удалении", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Пункт меню "добавить"
        /// </summary>
        private void BorehollAdd()
        {
            Refresh();
            Cursor = Cursors.WaitCursor;

            // The props form is created in Create mode before the branch, so both paths open it.
            var bhPropsForm = new BorehollProps(_dbhelper, null, CommonUtils.FormMode.Create, OR_ID, _bh_kind);
            // When the OR_ID is in edit status, a BorehollNew dialog first collects coordinates,
            // plate and kind; cancelling it ends the method without opening the props form.
            if (IsOrderResultStatusEdit)
            {
                var bhNewForm = new BorehollNew(_bh_kind, _dbhelper);
                if (bhNewForm.ShowDialog(this) != DialogResult.OK)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                bhPropsForm.NewBhInfo = new BorehollInfo
                {
                    BH_COORD_X = Convert.ToDouble(bhNewForm.BH_COORD_X.Value),
                    BH_COORD_Y = Convert.ToDouble(bhNewForm.BH_COORD_Y.Value),
                    PL_ID = bhNewForm.PL_ID,
                    BH_KIND = _bh_kind
                };
                // The plate number is optional. Empty text leaves it unset, and non-numeric text
                // makes Convert.ToInt32 throw.
                if (!String.IsNullOrEmpty(bhNewForm.BH_NUM_PL.Text))
                {
                    bhPropsForm.NewBhInfo.BH_NUM_PL = Convert.ToInt32(bhNewForm.BH_NUM_PL.Text);
                }
            }
            bhPropsForm.ShowDialog(this.FindForm());

            //выборка всех данных в момент добавления записи заново
            gridBoreholls.BeginUpdate();
            FillData(_dbhelper, OR_ID);
            LocateFocusRowByID(Convert.ToInt32(bhPropsForm.BH_ID));            
            gridBoreholls.EndUpdate();
            viewBoreholls.MakeRowVisible(viewBoreholls.FocusedRowHandle);

            Cursor = Cursors.Default;
            // The menu is rebuilt after the reload so its items reflect the new row set and focus.
            BorehollGridRowMenu();
        }

        private void BorehollMoveToAnotherOR()
        {
            // BH_ID is 0 or less when no valid row is focused.
            if (BH_ID <= 0) return;
            // Проверяем, что для слоёв выработки не заданы привязки к ГЭС. Если есть - выводим предупреждение
            bool bGESfound = false;
            // Looks through the strata of every ORDER_RESULT_BOREHOLL row of this borehole for a
            // non-null GB_ID. The break leaves only the inner loop, but once set the flag stays
            // true.
            foreach (ORDER_RESULT_BOREHOLLRow obj in _dbhelper.DS.BOREHOLL.FindByBH_ID(BH_ID).GetORDER_RESULT_BOREHOLLRows())
            {
                foreach (BOREHOLL_STRATUMRow stratumRow in obj.GetBOREHOLL_STRATUMRows())
                {
                    if (!stratumRow.IsGB_IDNull())
                    {
                        bGESfound = true;
                        break;
                    }
                }
            }
            if (bGESfound)
            {
                DialogResult asnwer = ShowMessage.ShowYesNo(
                    "Существуют слои выработки, содержащие привязку к Г. Э.\r\nПри переносе выработки эти связи будут потеряны. Продолжить операцию?",
                    "Внимание!");
                if (asnwer != DialogResult.Yes) return;
            }
            var dlg = new BorehollMove();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string sRetVal = _dbhelper.BorehollMove(BH_ID, dlg.InvNum);
                // Processes pending window messages so the grid repaints before the modal result
                // message appears.
                Application.DoEvents();
                ShowMessage.ShowOK(sRetVal, "Результат операции");
                BorehollMovedToAnotherOR();
            }
        }

        private void viewBoreholls_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only Row-type menus on negative handles (rows that hold no data) are blocked. In
            // every other case, headers included, the row menu is rebuilt and shown at the click
            // point.
            if ((e.HitInfo.RowHandle < 0) &&
                (e.MenuType == GridMenuType.Row))
            {
                e.Allow = false;
                return;
            }

            BorehollGridRowMenu();
            (gridBoreholls).MenuManager.ShowPopupMenu(bhRowMenu, gridBoreholls, e.Point);
        }

        private void viewBoreholls_DoubleClick(object sender, EventArgs e)
        {
            // Edit opens only when the OR_ID and the borehole are both editable; otherwise browse.
            // The single & evaluates both calls.
            if (viewBoreholls.FocusedRowHandle < 0 || viewBoreholls.GetFocusedDataRow() == null) return;

            bool rightsBoreholl = Utils.IsBorehollEditable(_dbhelper, BH_ID);
            if (Utils.IsOrderResultEditable(_dbhelper, Convert.ToInt32(OR_ID)) & rightsBoreholl)
                BorehollEdit();             
            else
                BorehollShow();
        }

        private void gridBoreholls_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Append and Remove are marked handled so the grid does not add or delete rows itself;
            // Edit opens the dialog without setting Handled.
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                BorehollAdd();
                e.Handled = true;
            }
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                BorehollRemove();
                e.Handled = true;
            }
            if (e.Button.ButtonType == NavigatorButtonType.Edit) BorehollEdit();
        }

        private void viewBoreholls_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Each focus change rebuilds the menu, which reloads the borehole into DS and
            // re-queries rights.
            BorehollGridRowMenu();
        }

        private void viewBoreholls_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;
            // Rows in CommitProcessing are bold, and also italic when OSB_IS_MAIN is false. Other
            // statuses keep the default font.
            if (viewBoreholls.GetRowCellValue(e.RowHandle, "STATUS").ToString() == Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.CommitProcessing)))
            {
                if (!Convert.ToBoolean(viewBoreholls.GetRowCellValue(e.RowHandle, "OSB_IS_MAIN")))
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Italic);
                else e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }

        #endregion

        private void viewBoreholls_RowCountChanged(object sender, EventArgs e)
        {
            // A row count change, such as after filtering or a reload, rebuilds the menu for the
            // row that now has focus.
            BorehollGridRowMenu();            
        }

        #region печать таблиц выработок

        public void Print_Boreholl_Table()
        {
            // An empty grid opens no preview. Header text wraps in print so long captions fit.
            if (viewBoreholls.RowCount == 0) return;
            viewBoreholls.AppearancePrint.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            gridBoreholls.ShowPrintPreview();
        }

        private void gridBoreholls_PrintInitialize(object sender, PrintInitializeEventArgs e)
        {
            (e.PrintingSystem as PrintingSystemBase).PageSettings.Landscape = true;
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.Grid.GridView viewBoreholls;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Left without items here; FillStatuses fills it at runtime so STATUS values get display
        /// names.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.XtraGrid.Columns.GridColumn colORDER_PERM_NUM;
        public DevExpress.XtraGrid.Columns.GridColumn colOR_INV_NUM;
        private DevExpress.XtraGrid.GridControl gridBoreholls;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components, including barManager1, before the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, view and editors. The view is read-only, with the auto-filter row on
        /// and master-detail off. It sorts by PL_NUM, BH_NUM_PL, BH_NUM_ALL and BH_NUM_FIELD, all
        /// ascending, which decides what FillData treats as row 0. The column captioned X binds
        /// BH_COORD_Y and the one captioned Y binds BH_COORD_X. The view's events are wired to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridBoreholls = new DevExpress.XtraGrid.GridControl();
            this.viewBoreholls = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colORDER_PERM_NUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOR_INV_NUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoreholls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoreholls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBoreholls
            // 
            this.gridBoreholls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridBoreholls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBoreholls.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridBoreholls.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridBoreholls.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridBoreholls_EmbeddedNavigator_ButtonClick);
            this.gridBoreholls.Location = new System.Drawing.Point(0, 0);
            this.gridBoreholls.MainView = this.viewBoreholls;
            this.gridBoreholls.MenuManager = this.barManager1;
            this.gridBoreholls.Name = "gridBoreholls";
            this.gridBoreholls.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2,
            this.repositoryItemImageComboBox3,
            this.repositoryItemDateEdit1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoEdit2,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3});
            this.gridBoreholls.Size = new System.Drawing.Size(630, 602);
            this.gridBoreholls.TabIndex = 1;
            this.gridBoreholls.UseEmbeddedNavigator = true;
            this.gridBoreholls.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBoreholls});
            // 
            // viewBoreholls
            // 
            this.viewBoreholls.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewBoreholls.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewBoreholls.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewBoreholls.ColumnPanelRowHeight = 50;
            this.viewBoreholls.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.colORDER_PERM_NUM,
            this.colOR_INV_NUM,
            this.gridColumn3,
            this.gridColumn8,
            this.gridColumn19,
            this.gridColumn9,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn18,
            this.gridColumn17,
            this.gridColumn12,
            this.gridColumn20,
            this.gridColumn21});
            this.viewBoreholls.CustomizationFormBounds = new System.Drawing.Rectangle(464, 427, 208, 308);
            this.viewBoreholls.GridControl = this.gridBoreholls;
            this.viewBoreholls.Name = "viewBoreholls";
            this.viewBoreholls.OptionsBehavior.ReadOnly = true;
            this.viewBoreholls.OptionsDetail.AllowZoomDetail = false;
            this.viewBoreholls.OptionsDetail.EnableMasterViewMode = false;
            this.viewBoreholls.OptionsDetail.ShowDetailTabs = false;
            this.viewBoreholls.OptionsView.RowAutoHeight = true;
            this.viewBoreholls.OptionsView.ShowAutoFilterRow = true;
            this.viewBoreholls.OptionsView.ShowDetailButtons = false;
            this.viewBoreholls.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn19, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn9, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn8, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn7, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.viewBoreholls.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.viewBoreholls_RowStyle);
            this.viewBoreholls.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewBoreholls_PopupMenuShowing);
            this.viewBoreholls.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewBoreholls_FocusedRowChanged);
            this.viewBoreholls.DoubleClick += new System.EventHandler(this.viewBoreholls_DoubleClick);
            this.viewBoreholls.RowCountChanged += new System.EventHandler(this.viewBoreholls_RowCountChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Идентификатор выработки";
            this.gridColumn1.FieldName = "BH_ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Идентификатор планшета";
            this.gridColumn2.FieldName = "PL_ID";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Вид";
            this.gridColumn4.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gridColumn4.FieldName = "BH_KIND";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("скважина", ((byte)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("точка статического зондирования", ((byte)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("точка динамического зондирования", ((byte)(3)), -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // colORDER_PERM_NUM
            // 
            this.colORDER_PERM_NUM.Caption = "Номер уведомления (задания)";
            this.colORDER_PERM_NUM.FieldName = "ORDER_PERM_NUM";
            this.colORDER_PERM_NUM.Name = "colORDER_PERM_NUM";
            this.colORDER_PERM_NUM.OptionsColumn.ReadOnly = true;
            // 
            // colOR_INV_NUM
            // 
            this.colOR_INV_NUM.Caption = "Инвентарный номер";
            this.colOR_INV_NUM.FieldName = "OR_INV_NUM";
            this.colOR_INV_NUM.Name = "colOR_INV_NUM";
            this.colOR_INV_NUM.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Наименование";
            this.gridColumn3.FieldName = "BH_NAME";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Width = 85;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Порядковый номер";
            this.gridColumn8.FieldName = "BH_NUM_ALL";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Номер планшета";
            this.gridColumn19.FieldName = "PL_NUM";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.ReadOnly = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 0;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Порядковый номер по планшету";
            this.gridColumn9.FieldName = "BH_NUM_PL";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Тип";
            this.gridColumn5.ColumnEdit = this.repositoryItemImageComboBox2;
            this.gridColumn5.FieldName = "BH_TYPE";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("не определен", null, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("простая", ((byte)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("геотехническая", ((byte)(2)), -1)});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Статус";
            this.gridColumn6.ColumnEdit = this.repositoryItemImageComboBox3;
            this.gridColumn6.FieldName = "STATUS";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 90;
            // 
            // repositoryItemImageComboBox3
            // 
            this.repositoryItemImageComboBox3.AutoHeight = false;
            this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Полевой номер";
            this.gridColumn7.FieldName = "BH_NUM_FIELD";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "X";
            this.gridColumn13.DisplayFormat.FormatString = "f3";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "BH_COORD_Y";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.ReadOnly = true;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 5;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Y";
            this.gridColumn14.DisplayFormat.FormatString = "f3";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "BH_COORD_X";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.ReadOnly = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 6;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Абсолютная отметка устья";
            this.gridColumn15.DisplayFormat.FormatString = "f2";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "BH_COORD_Z";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.ReadOnly = true;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 7;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Глубина";
            this.gridColumn16.DisplayFormat.FormatString = "f2";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "BH_DEPTH";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.ReadOnly = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Дата бурения";
            this.gridColumn10.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumn10.FieldName = "BH_DATE_BORE";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.ReadOnly = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Дата лабораторных работ";
            this.gridColumn11.FieldName = "BH_DATE_LAB";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.ReadOnly = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            this.gridColumn11.Width = 83;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Данные проверены";
            this.gridColumn18.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn18.FieldName = "BH_DATA_VERIFIED";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.ReadOnly = true;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 11;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Тип оборудования";
            this.gridColumn17.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn17.FieldName = "BH_EQUIOMENT";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.ReadOnly = true;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 12;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Примечание";
            this.gridColumn12.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn12.FieldName = "BriefNOTE";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.ReadOnly = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 13;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Снесенная";
            this.gridColumn20.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn20.FieldName = "BH_TAKED";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Текущие данные";
            this.gridColumn21.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridColumn21.FieldName = "OSB_IS_MAIN";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(630, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 602);
            this.barDockControlBottom.Size = new System.Drawing.Size(630, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 602);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(630, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 602);
            // 
            // ucBoreholls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridBoreholls);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucBoreholls";
            this.Size = new System.Drawing.Size(630, 602);
            ((System.ComponentModel.ISupportInitialize)(this.gridBoreholls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoreholls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
