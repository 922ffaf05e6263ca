/*
 * Shows two linked grids for one order result: the groups on the left and the BH rows assigned to
 * the focused group on the right. The caller sets OR_ID, then calls ucInitControl, which builds a
 * GroupBHDB for that id and fills both grids and the lookup list. Changing focus or the row count
 * in the group view reloads the right grid. Each row that passes ValidateRow is written to
 * GroupBHDB at once, and the navigator Remove buttons delete through it after the user confirms.
 * Editing is then switched on or off from Utils.IsOrderResultEditable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.GridEx;
using GarveVel.CoreClasses;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DRARARO_Utils.DBAccess;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace GarveVel
{
    public class ucGroupBH : UserControl
    {
        #region Свойства контрола

        /// <summary>
        /// Zero means no order result is set yet; ucInitControl stops early in that case.
        /// </summary>
        private int _or_id = 0;
        public int OR_ID
        {
            get { return (_or_id); }
            set { _or_id = value; }
        }

        #endregion

        /// <summary>
        /// Stored by ucInitControl and used here only for the editable check at the end of
        /// initialisation.
        /// </summary>
        private MainDBHelper _dbhelper;
        public ucGroupBH()
        {
            InitializeComponent();
        }

        #region Подготовка контрола

        /// <summary>
        /// Stays null until ucInitControl runs with a non-zero OR_ID, and every handler below calls
        /// it without a check, so initialisation must come first.
        /// </summary>
        private GroupBHDB MainDB;
        //Инициализация таблиц
        public void ucInitControl(MainDBHelper pDBHelper)
        {
            _dbhelper = pDBHelper;
           
            // Returning here leaves both grids unbound, the lookup empty and the control state
            // unchanged.
            if (_or_id == 0)
            {
                return;
            }
            MainDB = new GroupBHDB(_or_id);
            
            //Дочитываем данные в гриды
            gridGroups.BeginInit();
            gridBHs.BeginInit();

            // Both sources are cleared before rebinding, so a second call replaces the data rather
            // than keeping the old tables.
            gridGroups.DataSource = null;
            gridBHs.DataSource = null;

            // Подгружаем список групп
            gridGroups.DataSource = MainDB.LoadListGroups();

            // Прогружаем выработки
            if (viewGroups.RowCount > 0)
                reloadBHs(viewGroups.FocusedRowHandle);

            // The grids are closed in the reverse order they were opened, so the BH grid is filled
            // while the groups grid is still initialising.
            gridBHs.EndInit();
            gridGroups.EndInit();
           
            
            //Репозиторий для состава группы
            repBHs.DataSource = MainDB.LoadBHsbyOR_ID((int)_or_id);

            // Проверка закрытия ОР

            CommonUtils.SetControlsState(this, Utils.IsOrderResultEditable(_dbhelper, Convert.ToInt32(_or_id)));



        }
        

        #endregion


        #region Список групп
        /// <summary>
        /// Only Remove is handled. Setting e.Handled stops the navigator from removing the row.
        /// Otherwise the database delete runs first and the grid then drops the row itself.
        /// </summary>
        private void gridControlEx1_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            //Удаление группы
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                int g_id = Convert.ToInt32(viewGroups.GetFocusedRowCellValue("G_ID"));
                // A group that still holds any BH row is never deleted; the user must empty it
                // first.
                if (MainDB.LoadListBHbyG_ID(g_id).Rows.Count > 0)
                {
                    ShowMessage.ShowOK("Нельзя удалить группу.\nСуществуют включенные в нее скважины."
                                   , "Операция отменена", MessageBoxIcon.Warning);
                    e.Handled = true;
                    return;
                }
                if (DialogResult.Yes == ShowMessage.ShowYesNo("Удалить группу?", "Подтвердите удаление"))
                {

                    MainDB.DeleteGroup(g_id);
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Returns true when the focused group's name is non-empty. Otherwise it warns and moves
        /// focus to the name cell so the user can fix it.
        /// </summary>
        private bool checkRow(int pRowHandle)
        {
            object val;
            val = viewGroups.GetRowCellValue(pRowHandle, "G_NAME");
            if (val != null && val != DBNull.Value && val.ToString().Length > 0)
            {
                return (true);
            }
            ShowMessage.ShowWarning("Поле 'Наименование' не может быть пустым.\n");
            viewGroups.FocusedRowHandle = pRowHandle;
            viewGroups.FocusedColumn = viewGroups.Columns["G_NAME"];
            return (false);
        }

        /// <summary>
        /// Saves the row and then reloads it from the database, so a new row gets its generated
        /// G_ID and creation date. The copy is by position, so LoadGroupbyID must return G_ID,
        /// OR_ID, G_NAME, G_NOTE, G_DATE_CR in that order.
        /// </summary>
        private void SaveRow(int pRowHandle)
        {
            DataRow row = viewGroups.GetDataRow(pRowHandle);
            int g_id = MainDB.SaveGroup(row);
            // A zero id means the save failed. The grid row keeps its typed values, and validation
            // still passes because ValidateRow does not check the result.
            if (g_id == 0)
            {
                ShowMessage.ShowWarning("При сохранении группы произошла ошибка.");
                return;
            }
            DataTable newRow = MainDB.LoadGroupbyID(g_id);
            viewGroups.SetRowCellValue(pRowHandle, "G_ID", newRow.Rows[0].ItemArray[0]);
            viewGroups.SetRowCellValue(pRowHandle, "OR_ID", newRow.Rows[0].ItemArray[1]);
            viewGroups.SetRowCellValue(pRowHandle, "G_NAME", newRow.Rows[0].ItemArray[2]);
            viewGroups.SetRowCellValue(pRowHandle, "G_NOTE", newRow.Rows[0].ItemArray[3]);
            viewGroups.SetRowCellValue(pRowHandle, "G_DATE_CR", newRow.Rows[0].ItemArray[4]);
            gridGroups.Refresh();
        }

        //Перезагрузить выработки при изменении фокуса
        private void reloadBHs(int pRowHandle)
        {
            
            // The id comes from the focused row, not from pRowHandle. For a new unsaved row G_ID
            // is DBNull, Convert throws, and the catch turns the id into 0, so the query runs for
            // group 0.
            int g_id = 0;
            try
            {
                g_id = Convert.ToInt32(viewGroups.GetFocusedRowCellValue("G_ID"));
            }
            catch
            {
                g_id = 0;
            }
            // Wraps the rebind so the grid repaints once.
            gridBHs.BeginUpdate();
            gridBHs.DataSource = null;
            // With no focused row the right grid stays empty rather than showing group 0.
            if (viewGroups.GetFocusedRow() != null)
            {
                gridBHs.DataSource = MainDB.LoadBHsbyG_ID(g_id);
            }
            gridBHs.EndUpdate();
            
        }

        private void viewGroups_RowCountChanged(object sender, EventArgs e)
        {
            if (viewGroups.GetFocusedRow() == null)
                return;
            //т.к. проставляется фокус на первую запись
            reloadBHs(viewGroups.FocusedRowHandle);
        }

        private void viewGroups_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (viewGroups.GetFocusedRow() == null)
                return;
            // Runs on every focus move, so the right grid always follows the focused group.
            reloadBHs(viewGroups.FocusedRowHandle);
        }

        /// <summary>
        /// A valid name saves the row straight away, on each commit. An empty name marks the row
        /// invalid, and the grid shows ErrorText; the empty InvalidRowException handler leaves the
        /// grid's default reaction in place.
        /// </summary>
        private void viewGroups_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            object val = viewGroups.GetRowCellValue(e.RowHandle, "G_NAME");
            if (val != null &&  val != DBNull.Value && val.ToString().Length > 0)
            {
                SaveRow(e.RowHandle);
                return;
            }
            e.ErrorText = "Поле 'Наименование' не может быть пустым.\n";
            e.Valid = false;
        }

        private void viewGroups_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {

        }

        #endregion

        #region Состав группы

        /// <summary>
        /// Remove deletes the focused BH row from its group only after the user says yes; a no sets
        /// e.Handled so the row stays.
        /// </summary>
        private void gridBHs_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            //Удаление из группы
            if (e.Button.ButtonType == NavigatorButtonType.Remove && DialogResult.Yes == ShowMessage.ShowYesNo("Удалить выработку из группы?", "Подтвердите удаление"))
            {
                MainDB.DeleteBHfromGroup(viewBHs.GetFocusedDataRow());
            }
            else if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                e.Handled = true;
            }


            // Append is blocked when there are no groups, since a new BH row needs a group's G_ID.
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                //Блокирка на добавлении новой записи в состав
                if (viewGroups.RowCount == 0)
                {
                    e.Handled = true;
                }

            }
        }

        /// <summary>
        /// Same check as checkRow, for the BH_ID cell of the BH grid.
        /// </summary>
        private bool checkRowBH(int pRowHandle)
        {
            object val;
            val = viewBHs.GetRowCellValue(pRowHandle, "BH_ID");
            if (val != null && val != DBNull.Value && val.ToString().Length > 0)
            {
                return (true);
            }
            ShowMessage.ShowWarning("Необходимо выбрать выработку.\n");
            viewBHs.FocusedRowHandle = pRowHandle;
            viewBHs.FocusedColumn = viewBHs.Columns["BH_ID"];
            return (false);
        }

        /// <summary>
        /// Inserts the row into the focused group; a return of 0 means failure. The row is then
        /// read back by group id and BH_ID and copied by position, which also fills the read-only
        /// BH_DATE_BORE cell. BH_ID is taken from the focused BH row, not from pRowHandle.
        /// </summary>
        private void SaveRowBH(int pRowHandle)
        {
            DataRow row = viewBHs.GetDataRow(pRowHandle);
            if (MainDB.InsertBHinGroup(row, Convert.ToInt32(viewGroups.GetFocusedRowCellValue("G_ID"))) == 0)
            {
                ShowMessage.ShowWarning("При сохранении группы произошла ошибка.");
                return;
            }
            DataTable newRow = MainDB.LoadBH(Convert.ToInt32(viewGroups.GetFocusedRowCellValue("G_ID")), Convert.ToInt32(viewBHs.GetFocusedRowCellValue("BH_ID")));
            viewBHs.SetRowCellValue(pRowHandle, "G_ID", newRow.Rows[0].ItemArray[0]);
            viewBHs.SetRowCellValue(pRowHandle, "BH_ID", newRow.Rows[0].ItemArray[1]);
            viewBHs.SetRowCellValue(pRowHandle, "BH_DATE_BORE", newRow.Rows[0].ItemArray[2]);
        }
     
        /// <summary>
        /// Checks run in order: a BH is chosen, the focused group is saved, the BH is not already
        /// in the group, then save. For example, picking a BH already in the group makes
        /// CheckBHinGroup return more than 0, and the row stays invalid.
        /// </summary>
        private void viewBHs_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            object val = viewBHs.GetRowCellValue(e.RowHandle, "BH_ID");
            if (val != null && val != DBNull.Value && val.ToString().Length > 0)
            {
                object groupId = viewGroups.GetFocusedRowCellValue("G_ID");
                // A group row that has not been saved yet has a DBNull G_ID, and no BH row can be
                // linked to it.
                if (groupId == null || groupId == DBNull.Value)
                {
                    e.ErrorText = "Группа не сохранена.\n";
                    e.Valid = false;
                    return;
                }
                if (MainDB.CheckBHinGroup(viewBHs.GetDataRow(e.RowHandle), Convert.ToInt32(viewGroups.GetFocusedRowCellValue("G_ID"))) > 0)
                {
                    e.ErrorText = "Данная выработка уже есть в группе.\n";
                    e.Valid = false;
                    return;
                } SaveRowBH(e.RowHandle);
                return;
            }
            e.ErrorText = "Необходимо выбрать выработку.\n";
            e.Valid = false;
        }

        private void viewBHs_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {

        }
      #endregion

      #region Designer generated code

        /// <summary>
        /// Disposed with the control in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.PanelControl pnlLeft;
        private DevExpress.XtraEditors.PanelControl pnlRight;
        private GridControlEx gridGroups;
        private GridViewEx viewGroups;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private RepositoryItemTextEdit repG_NAME;
        private GridColumn gridColumn4;
        private RepositoryItemTextEdit repG_NOTE;
        private GridColumn gridColumn5;
        private GridControlEx gridBHs;
        private GridViewEx viewBHs;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private GridColumn clmnG_ID;
        private GridColumn clmnNAME;
        private GridColumn clmnDATE;
        /// <summary>
        /// Lookup editor for the Скважина column. It stores BH_ID and shows BH_NAME, from the list
        /// ucInitControl loads for the whole order result.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repBHs;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private GridColumn clmnBH_ID;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlLeft = new DevExpress.XtraEditors.PanelControl();
            this.gridGroups = new GridControlEx();
            this.viewGroups = new GridViewEx();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.repG_NAME = new RepositoryItemTextEdit();
            this.gridColumn4 = new GridColumn();
            this.repG_NOTE = new RepositoryItemTextEdit();
            this.gridColumn5 = new GridColumn();
            this.pnlRight = new DevExpress.XtraEditors.PanelControl();
            this.gridBHs = new GridControlEx();
            this.viewBHs = new GridViewEx();
            this.clmnG_ID = new GridColumn();
            this.clmnBH_ID = new GridColumn();
            this.clmnNAME = new GridColumn();
            this.repBHs = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmnDATE = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repG_NAME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repG_NOTE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBHs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBHs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBHs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.splitContainerControl1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(950, 390);
            this.pnlMain.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.pnlLeft);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.pnlRight);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(946, 386);
            this.splitContainerControl1.SplitterPosition = 422;
            this.splitContainerControl1.TabIndex = 3;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.gridGroups);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(422, 386);
            this.pnlLeft.TabIndex = 1;
            // 
            // gridGroups
            // 
            this.gridGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gridGroups.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridGroups.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridGroups.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridGroups.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridControlEx1_EmbeddedNavigator_ButtonClick);
            this.gridGroups.Location = new System.Drawing.Point(2, 2);
            this.gridGroups.MainView = this.viewGroups;
            this.gridGroups.Name = "gridGroups";
            this.gridGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repG_NAME,
            this.repG_NOTE});
            this.gridGroups.Size = new System.Drawing.Size(418, 382);
            this.gridGroups.TabIndex = 0;
            this.gridGroups.UseEmbeddedNavigator = true;
            this.gridGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewGroups});
            // 
            // viewGroups
            // 
            this.viewGroups.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewGroups.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.viewGroups.GridControl = this.gridGroups;
            this.viewGroups.Name = "viewGroups";
            this.viewGroups.OptionsDetail.AllowZoomDetail = false;
            this.viewGroups.OptionsDetail.EnableMasterViewMode = false;
            this.viewGroups.OptionsDetail.ShowDetailTabs = false;
            this.viewGroups.OptionsView.ShowDetailButtons = false;
            this.viewGroups.OptionsView.ShowGroupPanel = false;
            this.viewGroups.OptionsView.ShowViewCaption = true;
            this.viewGroups.ViewCaption = "Список групп";
            this.viewGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewGroups_FocusedRowChanged);
            this.viewGroups.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.viewGroups_InvalidRowException);
            this.viewGroups.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewGroups_ValidateRow);
            this.viewGroups.RowCountChanged += new System.EventHandler(this.viewGroups_RowCountChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "G_ID";
            this.gridColumn1.FieldName = "G_ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "OR_ID";
            this.gridColumn2.FieldName = "OR_ID";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Наименование";
            this.gridColumn3.ColumnEdit = this.repG_NAME;
            this.gridColumn3.FieldName = "G_NAME";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // repG_NAME
            // 
            this.repG_NAME.AutoHeight = false;
            this.repG_NAME.MaxLength = 100;
            this.repG_NAME.Name = "repG_NAME";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Комментарий";
            this.gridColumn4.ColumnEdit = this.repG_NOTE;
            this.gridColumn4.FieldName = "G_NOTE";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // repG_NOTE
            // 
            this.repG_NOTE.AutoHeight = false;
            this.repG_NOTE.MaxLength = 200;
            this.repG_NOTE.Name = "repG_NOTE";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Дата создания";
            this.gridColumn5.FieldName = "G_DATE_CR";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            // 
            // pnlRight
            // 
            this.pnlRight.Appearance.BackColor = System.Drawing.Color.Maroon;
            this.pnlRight.Appearance.BackColor2 = System.Drawing.Color.Gold;
            this.pnlRight.Appearance.BorderColor = System.Drawing.Color.Blue;
            this.pnlRight.Appearance.Options.UseBackColor = true;
            this.pnlRight.Appearance.Options.UseBorderColor = true;
            this.pnlRight.Controls.Add(this.gridBHs);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(0, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(519, 386);
            this.pnlRight.TabIndex = 0;
            // 
            // gridBHs
            // 
            this.gridBHs.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gridBHs.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridBHs.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridBHs.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridBHs.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridBHs_EmbeddedNavigator_ButtonClick);
            this.gridBHs.Location = new System.Drawing.Point(2, 2);
            this.gridBHs.MainView = this.viewBHs;
            this.gridBHs.Name = "gridBHs";
            this.gridBHs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repBHs});
            this.gridBHs.Size = new System.Drawing.Size(515, 382);
            this.gridBHs.TabIndex = 0;
            this.gridBHs.UseEmbeddedNavigator = true;
            this.gridBHs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBHs});
            // 
            // viewBHs
            // 
            this.viewBHs.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewBHs.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewBHs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmnG_ID,
            this.clmnBH_ID,
            this.clmnNAME,
            this.clmnDATE});
            this.viewBHs.GridControl = this.gridBHs;
            this.viewBHs.Name = "viewBHs";
            this.viewBHs.OptionsDetail.AllowZoomDetail = false;
            this.viewBHs.OptionsDetail.EnableMasterViewMode = false;
            this.viewBHs.OptionsDetail.ShowDetailTabs = false;
            this.viewBHs.OptionsView.ShowDetailButtons = false;
            this.viewBHs.OptionsView.ShowGroupPanel = false;
            this.viewBHs.OptionsView.ShowViewCaption = true;
            this.viewBHs.ViewCaption = "Состав группы";
            this.viewBHs.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.viewBHs_InvalidRowException);
            this.viewBHs.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewBHs_ValidateRow);
            // 
            // clmnG_ID
            // 
            this.clmnG_ID.Caption = "G_ID";
            this.clmnG_ID.FieldName = "G_ID";
            this.clmnG_ID.Name = "clmnG_ID";
            this.clmnG_ID.OptionsColumn.AllowEdit = false;
            this.clmnG_ID.OptionsColumn.AllowFocus = false;
            this.clmnG_ID.OptionsColumn.ReadOnly = true;
            // 
            // clmnBH_ID
            // 
            this.clmnBH_ID.Caption = "BH_ID";
            this.clmnBH_ID.FieldName = "BH_ID";
            this.clmnBH_ID.Name = "clmnBH_ID";
            this.clmnBH_ID.OptionsColumn.AllowEdit = false;
            this.clmnBH_ID.OptionsColumn.AllowFocus = false;
            this.clmnBH_ID.OptionsColumn.ReadOnly = true;
            // 
            // clmnNAME
            // 
            this.clmnNAME.Caption = "Скважина";
            this.clmnNAME.ColumnEdit = this.repBHs;
            this.clmnNAME.FieldName = "BH_ID";
            this.clmnNAME.Name = "clmnNAME";
            this.clmnNAME.Visible = true;
            this.clmnNAME.VisibleIndex = 0;
            // 
            // repBHs
            // 
            this.repBHs.AutoHeight = false;
            this.repBHs.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repBHs.DisplayMember = "BH_NAME";
            this.repBHs.Name = "repBHs";
            this.repBHs.NullText = "";
            this.repBHs.ValueMember = "BH_ID";
            this.repBHs.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // clmnDATE
            // 
            this.clmnDATE.Caption = "Дата бурения";
            this.clmnDATE.FieldName = "BH_DATE_BORE";
            this.clmnDATE.Name = "clmnDATE";
            this.clmnDATE.OptionsColumn.AllowEdit = false;
            this.clmnDATE.OptionsColumn.AllowFocus = false;
            this.clmnDATE.OptionsColumn.ReadOnly = true;
            this.clmnDATE.Visible = true;
            this.clmnDATE.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "BH_ID";
            this.gridColumn6.FieldName = "BH_ID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Выработка";
            this.gridColumn7.FieldName = "BH_NAME";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Дата бурения";
            this.gridColumn8.FieldName = "BH_DATE_BORE";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            // 
            // ucGroupBH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.Name = "ucGroupBH";
            this.Size = new System.Drawing.Size(950, 390);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repG_NAME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repG_NOTE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBHs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBHs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBHs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
