/*
 * Editor form logic for a geodetic mark record. It fills the form's lookup editors from classifier
 * terms, networks and map sheets, checks the required input, and handles OK and Cancel. EditCoords
 * writes dialog coordinates into both drMark and the coordinates grid. It then finds or creates
 * the 1:2000, 1:500 and 1:10000 sheets that contain the point and selects them in the three sheet
 * lookups. The sheet lookups must first be set up by FillPlanshet, because the UpdatePlanshet
 * methods only reload data and set the value. The Load handler presets the network, kind and class
 * or rank when adding a mark under a known network.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DRARARO_ClassifiersCore;
using GarveVel.TopoPlan;
using DRARARO_Utils;

namespace GarveVel.GeoItem
{
    public partial class frmGeoItemEditortp : DevExpress.XtraEditors.XtraForm
    {
        #region Методы

        /// <summary>
        /// Edits the mark's coordinates in a dialog, stores them, and then links the mark to sheets
        /// at three scales. When the user cancels the dialog, nothing changes.
        /// </summary>
        private void EditCoords()
        {
            CoordsEditor frmCoordsEditor;

            // An empty grid means no coordinates exist yet, so the dialog opens at zeros.
            // Otherwise it opens with drMark's values, passing COORD_2 first and COORD_1 second.
            if (viewCoords.RowCount == 0)
                frmCoordsEditor = new CoordsEditor(0, 0, 0);
            else
                frmCoordsEditor = new CoordsEditor(drMark.COORD_2, drMark.COORD_1, drMark.COORD_3);

            if (frmCoordsEditor.ShowDialog() == DialogResult.OK)
            {
                // The coordinate changes are bracketed by BeginEditRows/EndEditRows. The mapping
                // mirrors the constructor call: CoordY goes to COORD_1 and CoordX goes to COORD_2.
                BeginEditRows();
                drMark.COORD_1 = frmCoordsEditor.CoordY;
                drMark.COORD_2 = frmCoordsEditor.CoordX;
                drMark.COORD_3 = frmCoordsEditor.CoordZ;

                // Handle 0 targets the first existing row. With an empty grid, a new row is added
                // and its focused handle is used instead, so the grid never holds more than the
                // one row this method writes.
                int coordsRowHandle = 0;
                if (viewCoords.RowCount == 0)
                {
                    viewCoords.AddNewRow();
                    coordsRowHandle = viewCoords.FocusedRowHandle;
                }

                viewCoords.SetRowCellValue(coordsRowHandle, viewCoords.Columns["COORD_1"], frmCoordsEditor.CoordY);
                viewCoords.SetRowCellValue(coordsRowHandle, viewCoords.Columns["COORD_2"], frmCoordsEditor.CoordX);
                viewCoords.SetRowCellValue(coordsRowHandle, viewCoords.Columns["COORD_3"], frmCoordsEditor.CoordZ);

                // The modification date is stamped only when editing an existing mark, not when
                // adding one.
                if (mode == Mode.Edit)
                    viewCoords.SetRowCellValue(coordsRowHandle, viewCoords.Columns["DATE_MODIF"], DateTime.Now);

                // The number and name typed on the form are copied into the coordinates row, so
                // the row carries the current values even if they changed after it was created.
                viewCoords.SetRowCellValue(coordsRowHandle, viewCoords.Columns["GNM_NUM"], txtGNM_NUM.EditValue);
                viewCoords.SetRowCellValue(coordsRowHandle, viewCoords.Columns["GNM_NAME"], txtGNM_NAME.EditValue);

                // Commits the pending cell values of the row before the edit bracket is closed.
                viewCoords.UpdateCurrentRow();
                EndEditRows();

                // Sheet numbers for all three scales come from one lookup by COORD_1 and COORD_2.
                // A null result stops the method with a warning, though the coordinates are
                // already saved.
                DataRow drPlInfo = geoPointsDBHelper.GetPlanshetInfoByPoint(drMark.COORD_1, drMark.COORD_2);
                if (drPlInfo == null)
                {
                    ShowMessage.ShowWarning("Не удалось сформировать номер планшета.");
                    return;
                }

                string pl_num2000 = drPlInfo["PlNUM"].ToString();
                string pl_num500 = drPlInfo["PLNUM500"].ToString();
                string pl_num10000 = drPlInfo["PLNUM10000"].ToString();

                // A result of -1 means no sheet with this number exists at this scale. The user is
                // asked whether to create it. If the user declines, pl_id stays -1 and
                // UpdatePlanshet2000 clears the lookup.
                int pl_id = geoPointsDBHelper.GetPlanshetIdByNum(pl_num2000,2000);
                if (pl_id == -1)
                {
                    // The prompt's X value is filled from YLowerLeft and its Y value from
                    // XLowerLeft.
                    if (DialogResult.Yes == ShowMessage.ShowYesNo(String.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})", drPlInfo["PlNUM"], drPlInfo["YLowerLeft"], drPlInfo["XLowerLeft"]), "Добавление планшета"))
                    {
                        // The sheet is created from its number, the lower-left corner, the scale,
                        // and the constant 1000. A null return aborts the method, so the 1:500 and
                        // 1:10000 steps are skipped.
                        DataRow drPlCreated = geoPointsDBHelper.CreatePlanshet(drPlInfo["PlNUM"].ToString(), Convert.ToDouble(drPlInfo["XLowerLeft"]), Convert.ToDouble(drPlInfo["YLowerLeft"]), 2000, 1000);
                        if (drPlCreated == null)
                        {
                            ShowMessage.ShowWarning(String.Format("Не удалось сохранить планшет № {0} в БД.", drPlInfo["PlNUM"]));
                            return;
                        }

                        pl_id = Convert.ToInt32(drPlCreated["PL_ID"]);
                    }
                }

                // Runs for both found and newly created ids, so the reloaded list contains a
                // just-created sheet before it is selected.
                UpdatePlanshet2000(pl_id);

                // The same find-or-create sequence is repeated at 1:500, using the 500-suffixed
                // columns and the constant 250. A failure here leaves the 1:2000 selection already
                // applied.
                int pl_id_500 = geoPointsDBHelper.GetPlanshetIdByNum(pl_num500, 500);
                if (pl_id_500 == -1)
                {
                    if (DialogResult.Yes == ShowMessage.ShowYesNo(String.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})", drPlInfo["PLNUM500"], drPlInfo["YLowerLeft500"], drPlInfo["XLowerLeft500"]), "Добавление планшета"))
                    {
                        DataRow drPlCreated = geoPointsDBHelper.CreatePlanshet(drPlInfo["PLNUM500"].ToString(), Convert.ToDouble(drPlInfo["XLowerLeft500"]), Convert.ToDouble(drPlInfo["YLowerLeft500"]), 500, 250);
                        if (drPlCreated == null)
                        {
                            ShowMessage.ShowWarning(String.Format("Не удалось сохранить планшет № {0} в БД.", drPlInfo["PLNUM500"]));
                            return;
                        }

                        pl_id_500 = Convert.ToInt32(drPlCreated["PL_ID"]);
                    }
                }

                UpdatePlanshet500(pl_id_500);

                // The 1:10000 step uses the local pl_num10000 for the prompt and creation, with
                // the constant 4000.
                int pl_id_10000 = geoPointsDBHelper.GetPlanshetIdByNum(pl_num10000, 10000);
                if (pl_id_10000 == -1)
                {
                    if (DialogResult.Yes == ShowMessage.ShowYesNo(String.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})", pl_num10000, drPlInfo["YLowerLeft10000"], drPlInfo["XLowerLeft10000"]), "Добавление планшета"))
                    {
                        DataRow drPlCreated = geoPointsDBHelper.CreatePlanshet(pl_num10000, Convert.ToDouble(drPlInfo["XLowerLeft10000"]), Convert.ToDouble(drPlInfo["YLowerLeft10000"]), 10000, 4000);
                        if (drPlCreated == null)
                        {
                            ShowMessage.ShowWarning(String.Format("Не удалось сохранить планшет № {0} в БД.", pl_num10000));
                            return;
                        }

                        pl_id_10000 = Convert.ToInt32(drPlCreated["PL_ID"]);
                    }
                }

                UpdatePlanshet10000(pl_id_10000);
            }
        }

          
        /// <summary>
        /// Loads the two status choices, stored as codes "A" and "H", and selects the first one.
        /// </summary>
        private void FillStatus()
        {
            // 
            // cmbStatus
            //
            cmbStatus.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("активный", "A"));
            cmbStatus.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("исторический", "H"));
            cmbStatus.SelectedIndex = 0;

        }

        /// <summary>
        /// Configures a grid lookup over classifier terms of type CL_Termin. Values are CLT_ID and
        /// the display text is name_center. Each call adds new columns, so it should run once per
        /// editor.
        /// </summary>
        private void GridlookupTypeCenter(GridLookUpEdit gr, Int32 CL_Termin)
        {
           gr.Properties.DisplayMember = "name_center";
           gr.Properties.ValueMember = "CLT_ID";

           // The code column is added but hidden, so the popup shows only the name and the network
           // type.
           GridColumn tsColumn = gr.Properties.View.Columns.AddField("CLT_ID");
           tsColumn.VisibleIndex = 0;
           tsColumn.Caption = "Код";
           tsColumn.Visible = false;
           tsColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

           GridColumn name_center = gr.Properties.View.Columns.AddField("name_center");
           name_center.VisibleIndex = 1;
           name_center.Caption = "Наименование";
           name_center.Visible = true;
           name_center.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

           GridColumn gN_TYPE1 = gr.Properties.View.Columns.AddField("type_center");
           gN_TYPE1.VisibleIndex = 2;
           gN_TYPE1.Caption = "Тип сети";
           gN_TYPE1.Visible = true;
           // The type column shows names through repComboBox_GN_TYPE2, which must already be
           // filled. FillGNS_CENTER_GNS_TYPE fills it before its own calls.
           gN_TYPE1.ColumnEdit = repComboBox_GN_TYPE2;
           gN_TYPE1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

           // The popup is sized to match the editor, and an auto-filter row is shown for
           // searching.
           gr.Properties.DataSource = Utils.GetTermins(CL_Termin, true);
           gr.Properties.PopupFormSize = gr.Size;
           gr.Properties.View.OptionsView.ShowAutoFilterRow = true; 
        }
        /// <summary>
        /// Fills the shared network-type combo first, then builds the two lookups that display
        /// through it.
        /// </summary>
        private void FillGNS_CENTER_GNS_TYPE()
        { 
            // 
            // repComboBox_GN_TYPE
            //
            repComboBox_GN_TYPE2.BeginUpdate();
            foreach (DataRow dr in Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_NETWORK_TYPE).ToString()).Rows)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem GN_TYPE = new ImageComboBoxItem();
                GN_TYPE.Description = dr["name"].ToString();
                // Item values are stored as text here, while the network-type items in FillNetWork
                // keep the raw CLT_ID value.
                GN_TYPE.Value = Convert.ToString(dr["CLT_ID"]);
                repComboBox_GN_TYPE2.Items.Add(GN_TYPE);
            }
            repComboBox_GN_TYPE2.EndUpdate();

            // The classifier ids 10 and 11 are passed as-is to select the terms for each lookup.
            GridlookupTypeCenter(cmbGNS_CENTER, 10);

            GridlookupTypeCenter(cmbGNS_TYPE, 11);
       
        }
        /// <summary>
        /// Builds the mark class lookup through the same routine. Its type column also relies on
        /// repComboBox_GN_TYPE2 being filled.
        /// </summary>
        private void FillrepClass()
        {
            GridlookupTypeCenter(cmbGNM_CLASS, Convert.ToInt32(Consts.CL_Types.GBASE_MARK_CLASS));
        }
        /// <summary>
        /// Configures the network lookup with ID as value and GN_NAME as display. Its type, kind,
        /// class and rank columns show names through combo editors filled from classifier terms.
        /// </summary>
        private void FillNetWork()
        {
            NetWorkCombo.Properties.DisplayMember = "GN_NAME";
            NetWorkCombo.Properties.ValueMember = "ID";


            GridColumn ID = NetWorkCombo.Properties.View.Columns.AddField("ID");
            ID.VisibleIndex = 0;
            ID.Caption = "Код";
            ID.Visible = true;
            ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn GN_NAME = NetWorkCombo.Properties.View.Columns.AddField("GN_NAME");
            GN_NAME.VisibleIndex = 1;
            GN_NAME.Caption = "Наименование";
            GN_NAME.Visible = true;
            GN_NAME.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn GN_TYPE = NetWorkCombo.Properties.View.Columns.AddField("GN_TYPE");
            GN_TYPE.VisibleIndex = 2;
            GN_TYPE.Caption = "Тип";
            // GN_TYPE is attached to its editor only after repComboBox_GN_TYPE1 has been filled
            // below.
            GN_TYPE.Visible = true;

            //
            // repComboBox_GN_TYPE1
            //
            repComboBox_GN_TYPE1.BeginUpdate();
            foreach (DataRow dr in Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_NETWORK_TYPE).ToString()).Rows)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem typeItem = new ImageComboBoxItem();
                typeItem.Description = dr["name"].ToString();
                typeItem.Value = dr["CLT_ID"];
                repComboBox_GN_TYPE1.Items.Add(typeItem);
            }
            repComboBox_GN_TYPE1.EndUpdate();
            GN_TYPE.ColumnEdit = repComboBox_GN_TYPE1;
            GN_TYPE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn GN_KIND = NetWorkCombo.Properties.View.Columns.AddField("GN_KIND");
            GN_KIND.VisibleIndex = 3;
            GN_KIND.Caption = "Вид";
            GN_KIND.Visible = true;

            //
            // repComboBox_GN_KIND
            //
            repComboBox_GN_KIND.BeginUpdate();
            foreach (DataRow dr in Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_NETWORK_KIND).ToString()).Rows)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem kindItem = new ImageComboBoxItem();
                kindItem.Description = dr["name"].ToString();
                kindItem.Value = dr["CLT_ID"];
                repComboBox_GN_KIND.Items.Add(kindItem);
            }
            repComboBox_GN_KIND.EndUpdate();
            GN_KIND.ColumnEdit = repComboBox_GN_KIND;
            GN_KIND.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn GN_CLASS = NetWorkCombo.Properties.View.Columns.AddField("GN_CLASS");
            GN_CLASS.VisibleIndex = 4;
            GN_CLASS.Caption = "Класс";
            GN_CLASS.Visible = true;
            GN_CLASS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn GN_RANK = NetWorkCombo.Properties.View.Columns.AddField("GN_RANK");
            GN_RANK.VisibleIndex = 5;
            GN_RANK.Caption = "Разряд";
            GN_RANK.Visible = true;
            GN_RANK.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            //
            // repComboBox_GN_KlassRank
            //
            repComboBox_GN_KlassRank.BeginUpdate();
            // Class and rank both use the mark class terms. Their descriptions come from
            // name_center rather than name.
            foreach (DataRow dr in Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_MARK_CLASS).ToString()).Rows)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem GN_KlassRank = new ImageComboBoxItem();
                GN_KlassRank.Description = dr["name_center"].ToString();
                GN_KlassRank.Value = dr["CLT_ID"];
                repComboBox_GN_KlassRank.Items.Add(GN_KlassRank);
            }
            repComboBox_GN_KlassRank.EndUpdate();

            // Both columns share one editor, so a rank value is resolved against the same class
            // term list.
            GN_CLASS.ColumnEdit = repComboBox_GN_KlassRank;

            GN_RANK.ColumnEdit = repComboBox_GN_KlassRank;


            // Only Add mode passes true to GetNetWork. View, Edit and any other mode pass false.
            switch (this.mode)
            {
                case Mode.View:
                    NetWorkCombo.Properties.DataSource = geoPointsDBHelper.GetNetWork(false);
                    break;
                case Mode.Add:
                    NetWorkCombo.Properties.DataSource = geoPointsDBHelper.GetNetWork(true);
                    break;
                case Mode.Edit:
                    NetWorkCombo.Properties.DataSource = geoPointsDBHelper.GetNetWork(false);
                    break;
                default:
                    NetWorkCombo.Properties.DataSource = geoPointsDBHelper.GetNetWork(false);
                    break;
            }

            NetWorkCombo.Properties.PopupFormSize = NetWorkCombo.Size;
            NetWorkCombo.Properties.View.OptionsView.ShowAutoFilterRow = true;  
        }
        
        /// <summary>
        /// Sets up each sheet lookup's columns and members and loads its list. Each setup is
        /// wrapped in BeginUpdate/EndUpdate so the editor refreshes once. This must run before any
        /// UpdatePlanshet call, since those do not add columns.
        /// </summary>
        private void FillPlanshet()
        {
            //
            // обновление данных о планшете 1:500
            //
            lookupPlScale500.Properties.BeginUpdate();
            SelLookupPlanshetParams(lookupPlScale500);

            lookupPlScale500.Properties.DataSource = geoPointsDBHelper.GetPl500();

            lookupPlScale500.Properties.EndUpdate();

            //
            // обновление данных о планшете 1:2000
            //
            lookupPlScale2000.Properties.BeginUpdate();
            SelLookupPlanshetParams(lookupPlScale2000);

            lookupPlScale2000.Properties.DataSource = geoPointsDBHelper.GetPl2000();
 
            lookupPlScale2000.Properties.EndUpdate();

            //
            // обновление данных о планшете 1:10000
            //
            lookupPlScale10000.Properties.BeginUpdate();
            SelLookupPlanshetParams(lookupPlScale10000);

            lookupPlScale10000.Properties.DataSource = geoPointsDBHelper.GetPl10000();

            lookupPlScale10000.Properties.EndUpdate();
        }

        /// <summary>
        /// Reloads the 1:2000 list so a sheet created in EditCoords can be found, then selects
        /// pl_id. A value of -1 clears the selection.
        /// </summary>
        private void UpdatePlanshet2000(int pl_id)
        {
            //
            // обновление данных о планшете 1:2000
            //
            lookupPlScale2000.Properties.BeginUpdate();

            lookupPlScale2000.Properties.DataSource = geoPointsDBHelper.GetPl2000();
            lookupPlScale2000.Properties.EndUpdate();

            if (pl_id == -1)
                lookupPlScale2000.EditValue = null;
            else
                lookupPlScale2000.EditValue = pl_id;
        }

        /// <summary>
        /// Does the same as UpdatePlanshet2000 for the 1:500 lookup.
        /// </summary>
        private void UpdatePlanshet500(int pl_id)
        {
            //
            // обновление данных о планшете 1:500
            //
            lookupPlScale500.Properties.BeginUpdate();

            lookupPlScale500.Properties.DataSource = geoPointsDBHelper.GetPl500();
            lookupPlScale500.Properties.EndUpdate();

            if (pl_id == -1)
                lookupPlScale500.EditValue = null;
            else
                lookupPlScale500.EditValue = pl_id;
        }

        /// <summary>
        /// Does the same as UpdatePlanshet2000 for the 1:10000 lookup.
        /// </summary>
        private void UpdatePlanshet10000(int pl_id)
        {
            //
            // обновление данных о планшете 1:10000
            //
            lookupPlScale10000.Properties.BeginUpdate();

            lookupPlScale10000.Properties.DataSource = geoPointsDBHelper.GetPl10000();
            lookupPlScale10000.Properties.EndUpdate();

            if (pl_id == -1)
                lookupPlScale10000.EditValue = null;
            else
                lookupPlScale10000.EditValue = pl_id;
        }

        /// <summary>
        /// Sets the shared layout of a sheet lookup: PL_ID as the hidden value column and PL_NUM as
        /// the displayed sheet number. Calling it twice on one editor would duplicate the columns.
        /// </summary>
        private void SelLookupPlanshetParams(SearchLookUpEdit look)
        { 
            look.Properties.View.OptionsView.ShowAutoFilterRow = true;
            look.Properties.DisplayMember = "PL_NUM";
            look.Properties.ValueMember = "PL_ID";

            GridColumn coordsColumn = look.Properties.View.Columns.AddField("PL_ID");
            coordsColumn.Caption = "id";
            coordsColumn.Visible = false;


            GridColumn plNumColumn = look.Properties.View.Columns.AddField("PL_NUM");
            plNumColumn.VisibleIndex = 0;
            plNumColumn.Caption = "Номер планшета";
        }

        /// <summary>
        /// Keeps the modification date and status read-only on the form.
        /// </summary>
        private void SetControlState()
        {
            deDATE_MODIF.Enabled = false;

            cmbStatus.Enabled = false;
        }

        #endregion

        private void layoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
        }

        #region Ошибки

        /// <summary>
        /// Устанавливает размер примечания в соответствии с макетом
        /// </summary>
        private void SetMarkNoteSize()
        {
            // The note layout item is set to a fixed 854×36 size.
            layoutControlItem31.Size = new System.Drawing.Size(854, 36);
        }

        /// <summary>
        /// Marks a control with a critical error message and places the icon at its bottom-left.
        /// </summary>
        private void InitError(Control cnt, string error)
        {
            dxErrorProv.SetError(cnt, error);
            dxErrorProv.SetErrorType(cnt, ErrorType.Critical);
            dxErrorProv.SetIconAlignment(cnt, ErrorIconAlignment.BottomLeft);
        }

        /// <summary>
        /// Each required field is checked separately, so all empty fields are marked in one pass.
        /// The coordinates warning appears only when those fields are filled, which avoids a dialog
        /// on top of the markers. Text containing only spaces still passes.
        /// </summary>
        private bool CheckInputData()
        {
            bool ok = true;

            if (string.IsNullOrEmpty(txtGNM_NUM.Text))
            {
                InitError(txtGNM_NUM, "Введите значение");
                ok = false;
            }

            if (string.IsNullOrEmpty(txtGNM_NAME.Text))
            {
                InitError(txtGNM_NAME, "Введите значение");
                ok = false;
            }

            // The network counts as missing only when no value is selected; any non-null EditValue
            // passes.
            if (NetWorkCombo.EditValue == null)
            {
                InitError(NetWorkCombo, "Введите значение");
                ok = false;
            }

            if (ok && viewCoords.RowCount == 0)
            {
                ShowMessage.ShowWarning("Добавьте координаты!");
                ok = false;
            }

            return ok;
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // In view mode OK just closes with Cancel, so nothing is validated or saved.
            if (mode == Mode.View)
            {
                 DialogResult = DialogResult.Cancel;
                 Close();
                 return;
            }
            // When validation fails the form stays open with the error markers shown. UpdateRecord
            // runs before the result is set to OK.
            if (CheckInputData())
            { 
                UpdateRecord();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Pending row edits are rolled back before the form closes with Cancel.
            CancelEditRows();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmGeoItemEditortp_Load(object sender, EventArgs e)
        {
            // The record is loaded before the grids are initialised. The network preset below then
            // writes into the drMark that loading provides.
            LoadRecord();
            InitCoordGrid();
            InitMarkRelateGrid();

            // When adding a mark under a known network (net_id other than 0), the network is
            // preselected and focused in its popup. Its kind, and its class or rank, are also
            // copied onto the form and drMark.
            if(mode == Mode.Add && net_id!=0)
            {
                NetWorkCombo.EditValue = net_id;
                drMark.GB_NETWORK_ID = Convert.ToInt32(NetWorkCombo.EditValue);
                NetWorkCombo.Properties.View.SetFocusedValue(NetWorkCombo.EditValue);
                GarveVel.TopoPlan.TopoPlanDS.DSPlanOrders.GBASE_NETWORKRow drNetWork = _dbhelper.DS.GBASE_NETWORK.FindByID(drMark.GB_NETWORK_ID);
                if (drNetWork != null)
                {
                    if (!drNetWork.IsGN_KINDNull()) cmbGN_KIND.EditValue = drNetWork.GN_KIND;
                    if (!drNetWork.IsGN_TYPENull())
                    {
                        // A result of 0 means the type named here was not found, and then neither
                        // rank nor class is copied. If the network's type equals that id, its rank
                        // is copied; any other type copies its class. Each value is copied only
                        // when it is non-null.
                        int tNIVEL = geoPointsDBHelper.GetIdGN_TYPE("нивелирование");
                        if (tNIVEL != 0)
                        {
                            if (drNetWork.GN_TYPE == tNIVEL)
                            {
                                if (!drNetWork.IsGN_RANKNull())
                                {
                                    cmbGNM_RANK.EditValue = drNetWork.GN_RANK;
                                    drMark.GNM_RANK = drNetWork.GN_RANK;
                                }
                            }
                            else
                            {
                                if (!drNetWork.IsGN_CLASSNull())
                                {cmbGNM_CLASS.EditValue = drNetWork.GN_CLASS;
                                  drMark.GNM_CLASS = drNetWork.GN_CLASS;
                                }
                            }
                        }
 
                    }
                }

            }            
        }

         
    }
}
