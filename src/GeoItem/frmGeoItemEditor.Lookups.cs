/*
 * This part of the geo item editor form fills the status, classifier, network and planshet lookup
 * editors, and edits a mark's coordinates. After a coordinate edit it looks up, or offers to
 * create, the planshets at scales 2000, 500 and 10000 that contain the point. It also validates
 * input and handles the OK, Cancel and Load events. Its methods share the form's `mode`, the
 * current mark row `drMark`, the coordinate grid view `viewCoords` and `geoPointsDBHelper`.
 * Coordinate edits are bracketed by `BeginEditRows`/`EndEditRows`, and a cancel reverts them
 * through `CancelEditRows`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using GarveVel.GeoItem.GeoItemDS;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DRARARO_ClassifiersCore;
using DRARARO_Utils;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils;

namespace GarveVel.GeoItem
{
    public partial class frmGeoItemEditor : XtraForm
    {
        #region Кросслинк
        /// <summary>
        /// Builds the add/delete context menu and returns null in View mode, so no menu appears for
        /// a read-only record. The menu is built on `viewCoords`, while whether the delete item is
        /// offered depends on the row count of `viewGbaseMarkRelate`.
        /// </summary>
        private GridViewMenu SetMarkRelateRowMenu() //метод добавления выпадающего меню (добавить, удалить)
        {
            if (mode == Mode.View)
                return null;
            GridViewMenu menu = new GridViewMenu(viewCoords);
            DevExpress.Utils.Menu.DXMenuItem itmAdd = new DevExpress.Utils.Menu.DXMenuItem("добавить");
            DevExpress.Utils.Menu.DXMenuItem itmDelete = new DevExpress.Utils.Menu.DXMenuItem("удалить");

            itmAdd.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            itmDelete.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);
            // The menu items only forward to `AddMarkRelate` and `DeleteMarkRelate`, so the add
            // and delete logic lives in those methods.
            itmAdd.Click += (sender, e) => { AddMarkRelate(); }; 
            itmDelete.Click += (sender, e) => {DeleteMarkRelate(); };

            menu.Items.Add(itmAdd);
            // "удалить" is added only when `viewGbaseMarkRelate` has at least one row; with zero
            // rows the menu holds just "добавить".
            if (viewGbaseMarkRelate.RowCount != 0)
            {
                menu.Items.Add(itmDelete);
            }
            return menu;
        }

        /// <summary>
        /// Opens `CoordsEditor`. On OK it writes the result into `drMark` and the coordinate grid
        /// row, then resolves the three planshet lookups from the new point.
        /// </summary>
        private void EditCoords()
        {
            CoordsEditor frm;
            // The editor is seeded with zeros when the grid is empty, otherwise with `COORD_2`,
            // `COORD_1` and `COORD_3` in that order. Its `CoordY` result goes back into `COORD_1`
            // and `CoordX` into `COORD_2`, so `COORD_1` holds the Y value and `COORD_2` the X
            // value.
            if (viewCoords.RowCount == 0) frm = new CoordsEditor(0d, 0d, 0d);
            else frm = new CoordsEditor(drMark.COORD_2, drMark.COORD_1, drMark.COORD_3);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Grid and row changes are made between `BeginEditRows` and `EndEditRows`, so a
                // later `CancelEditRows` from the Cancel button can revert them.
                BeginEditRows();
                drMark.COORD_1 = frm.CoordY;
                drMark.COORD_2 = frm.CoordX;
                drMark.COORD_3 = frm.CoordZ;
                // When a row exists, handle 0 is used, which treats the grid as holding at most
                // one coordinate row. When the grid is empty, a new row is added and its focused
                // handle is used instead.
                int rowHandle = 0;
                if (viewCoords.RowCount == 0)
                {
                    viewCoords.AddNewRow();
                    rowHandle = viewCoords.FocusedRowHandle;
                }
                viewCoords.SetRowCellValue(rowHandle, viewCoords.Columns["COORD_1"], frm.CoordY);
                viewCoords.SetRowCellValue(rowHandle, viewCoords.Columns["COORD_2"], frm.CoordX);
                viewCoords.SetRowCellValue(rowHandle, viewCoords.Columns["COORD_3"], frm.CoordZ);

                // The modification date is stamped only in Edit mode; a newly added mark gets no
                // `DATE_MODIF` here.
                if (mode == Mode.Edit)
                    viewCoords.SetRowCellValue(rowHandle, viewCoords.Columns["DATE_MODIF"], DateTime.Now);

                // The mark number and name are copied from the text boxes into the coordinate row,
                // so the row carries the values currently typed on the form.
                viewCoords.SetRowCellValue(rowHandle, viewCoords.Columns["GNM_NUM"], txtGNM_NUM.EditValue);
                viewCoords.SetRowCellValue(rowHandle, viewCoords.Columns["GNM_NAME"], txtGNM_NAME.EditValue);
                // `UpdateCurrentRow` commits the cell values to the row before the edit bracket is
                // closed.
                viewCoords.UpdateCurrentRow();
                EndEditRows();

                // Planshet data is requested with `COORD_1` (Y) first and `COORD_2` (X) second. If
                // no row comes back, the method warns and returns: the grid keeps the new
                // coordinates, but none of the three planshet lookups is changed.
                DataRow rPlanshtInfo = geoPointsDBHelper.GetPlanshetInfoByPoint(drMark.COORD_1, drMark.COORD_2);
                if (rPlanshtInfo == null)
                {
                    ShowMessage.ShowWarning("Не удалось сформировать номер планшета.");
                    return;
                }
                string planshetNum = rPlanshtInfo["PlNUM"].ToString();
                string planshetNum500 = rPlanshtInfo["PLNUM500"].ToString();
                string planshetNum10000 = rPlanshtInfo["PLNUM10000"].ToString();
                // -1 means no planshet with that number exists at scale 2000. If the user answers
                // No, the id stays -1 and `UpdatePlanshet2000` then clears the lookup instead of
                // selecting anything.
                int planshetId = geoPointsDBHelper.GetPlanshetIdByNum(planshetNum, 2000);
                // Получаем ID для Планшета 2000
                if (planshetId == -1)
                {
                    // The prompt prints the `YLowerLeft` value after "X =" and the `XLowerLeft`
                    // value after "Y =", matching the swapped axis naming used for the COORD
                    // fields.
                    if (DialogResult.Yes == ShowMessage.ShowYesNo(string.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})", rPlanshtInfo["PlNUM"], rPlanshtInfo["YLowerLeft"], rPlanshtInfo["XLowerLeft"]), "Добавление планшета"))
                    {
                        // The scale value 2000 passed here is the same one used in the
                        // `GetPlanshetIdByNum` lookup just above. A null result means the insert
                        // failed; the method then returns, and the 500 and 10000 planshets are not
                        // processed at all.
                        DataRow rNewPlanshet = geoPointsDBHelper.CreatePlanshet(rPlanshtInfo["PlNUM"].ToString(), Convert.ToDouble(rPlanshtInfo["XLowerLeft"]), Convert.ToDouble(rPlanshtInfo["YLowerLeft"]), 2000, 1000);
                        if (rNewPlanshet == null)
                        {
                            ShowMessage.ShowWarning(string.Format("Не удалось сохранить планшет № {0} в БД.", rPlanshtInfo["PlNUM"]));
                            return;
                        }
                        // The new id is read from the `PL_ID` column of the returned row, the same
                        // column the planshet lookups use as their value member.
                        planshetId = Convert.ToInt32(rNewPlanshet["PL_ID"]);
                    }
                }
                // This call is made even when the id is still -1, so declining the creation prompt
                // leaves the 2000 lookup empty rather than keeping a stale selection.
                UpdatePlanshet2000(planshetId);
                // Получаем ID для Планшета 500
                int planshetId500 = geoPointsDBHelper.GetPlanshetIdByNum(planshetNum500, 500);
                // The same find-or-create sequence is repeated for scale 500, using the `PLNUM500`
                // and `*LowerLeft500` columns of the same info row.
                if (planshetId500 == -1)
                {
                    if (DialogResult.Yes == ShowMessage.ShowYesNo(string.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})", rPlanshtInfo["PLNUM500"], rPlanshtInfo["YLowerLeft500"], rPlanshtInfo["XLowerLeft500"]), "Добавление планшета"))
                    {
                        DataRow rNewPlanshet = geoPointsDBHelper.CreatePlanshet(rPlanshtInfo["PLNUM500"].ToString(), Convert.ToDouble(rPlanshtInfo["XLowerLeft500"]), Convert.ToDouble(rPlanshtInfo["YLowerLeft500"]), 500, 250);
                        if (rNewPlanshet == null)
                        {
                            ShowMessage.ShowWarning(string.Format("Не удалось сохранить планшет № {0} в БД.", rPlanshtInfo["PLNUM500"]));
                            return;
                        }
                        planshetId500 = Convert.ToInt32(rNewPlanshet["PL_ID"]);
                    }
                }
                UpdatePlanshet500(planshetId500);
                // Получаем ID для Планшета 10000
                int planshetId10000 = geoPointsDBHelper.GetPlanshetIdByNum(planshetNum10000, 10000);
                if (planshetId10000 == -1)
                {
                    // The 10000 branch formats and creates from the local `planshetNum10000`,
                    // which holds the same value as `rPlanshtInfo["PLNUM10000"]`.
                    if (DialogResult.Yes == ShowMessage.ShowYesNo(String.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})", planshetNum10000, rPlanshtInfo["YLowerLeft10000"], rPlanshtInfo["XLowerLeft10000"]), "Добавление планшета"))
                    {
                        DataRow rNewPlanshet = geoPointsDBHelper.CreatePlanshet(planshetNum10000, Convert.ToDouble(rPlanshtInfo["XLowerLeft10000"]), Convert.ToDouble(rPlanshtInfo["YLowerLeft10000"]), 10000, 4000);
                        if (rNewPlanshet == null)
                        {
                            ShowMessage.ShowWarning(string.Format("Не удалось сохранить планшет № {0} в БД.", planshetNum10000));
                            return;
                        }
                        planshetId10000 = Convert.ToInt32(rNewPlanshet["PL_ID"]);
                    }
                }
                // When the 10000 planshet is settled, all three lookups have been rebound to fresh
                // data and point at the resolved ids.
                UpdatePlanshet10000(planshetId10000);
            }
        }
         
        #endregion

        /// <summary>
        /// Status codes F, A and H are stored as item values, with the Russian captions as display
        /// text. Index 0 is selected, so a new form defaults to "F".
        /// </summary>
        private void FillStatus()
        {
            cmbStatus.Properties.Items.Add(new ImageComboBoxItem("формирующийся", "F"));
            cmbStatus.Properties.Items.Add(new ImageComboBoxItem("активный", "A"));
            cmbStatus.Properties.Items.Add(new ImageComboBoxItem("исторический", "H"));
            cmbStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Заполняем таблицами GridLookup значения классификаторов GNS_TYPE, GNS_CENTER, GNM_CLASS
        /// </summary>
        private void GridlookupTypeCenter(GridLookUpEdit gr, int CL_Termin)
        {
            // The lookup shows `name_center` while its `EditValue` is the `CLT_ID` of the chosen
            // term.
            gr.Properties.DisplayMember = "name_center";
            gr.Properties.ValueMember = "CLT_ID";
            
            // The code column is added but hidden. Users see and filter only the name and network
            // type columns.
            GridColumn ID = gr.Properties.View.Columns.AddField("CLT_ID");
            ID.VisibleIndex = 0;
            ID.Caption = "Код";
            ID.Visible = false;
            ID.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            GridColumn NAME = gr.Properties.View.Columns.AddField("name_center");
            NAME.VisibleIndex = 1;
            NAME.Caption = "Наименование";
            NAME.Visible = true;
            NAME.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            GridColumn TYPE = gr.Properties.View.Columns.AddField("type_center");
            TYPE.VisibleIndex = 2;
            TYPE.Caption = "Тип сети";
            TYPE.Visible = true;
            // Type values are shown through `repComboBox_GN_TYPE2`, whose items are added in
            // `FillGNS_CENTER_GNS_TYPE`. Without those items the column shows raw codes.
            TYPE.ColumnEdit = this.repComboBox_GN_TYPE2;
            TYPE.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;

            // The terms for the classifier number passed in `CL_Termin` become the data source.
            // The popup is then sized to the editor, and an auto-filter row is shown for
            // searching.
            gr.Properties.DataSource = DRARARO_ClassifiersCore.Utils.GetTermins(CL_Termin, true);
            gr.Properties.PopupFormSize = gr.Size;
            gr.Properties.View.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>
        /// Класфикаторы для центров и типа сети
        /// </summary>
        private void FillGNS_CENTER_GNS_TYPE()
        {
            // Items are added between `BeginUpdate` and `EndUpdate`. Each value is stored as a
            // string via `Convert.ToString`, whereas `repComboBox_GN_TYPE1` in `FillNetWork`
            // stores the raw `CLT_ID` object.
            repComboBox_GN_TYPE2.BeginUpdate();
            foreach (DataRow r in DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_NETWORK_TYPE).ToString()).Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = r["name"].ToString();
                item.Value = Convert.ToString(r["CLT_ID"]);
                repComboBox_GN_TYPE2.Items.Add(item);
            }
            repComboBox_GN_TYPE2.EndUpdate();

            // The type combo is filled before the two grid lookups are configured, so their type
            // column already has captions to show.
            GridlookupTypeCenter(cmbGNS_CENTER, 10);
            GridlookupTypeCenter(cmbGNS_TYPE, 11);
        }

        /// <summary>
        /// Классификаторы для класса
        /// </summary>
        private void FillrepClass()
        {
            // Reuses the same column layout for the class lookup, including the network type
            // column that depends on `repComboBox_GN_TYPE2`.
            GridlookupTypeCenter(cmbGNM_CLASS, 12);
        }

        /// <summary>
        /// Классификатор для Сетей
        /// </summary>
        private void FillNetWork()
        {
            #region Классификатор для Сетей
            // The network lookup shows `GN_NAME` and yields the network `ID` as its `EditValue`.
            // `frmGeoItemEditor_Load` relies on this when it assigns `net_id` and looks the row up
            // with `FindByID`.
            NetWorkCombo.Properties.DisplayMember = "GN_NAME";
            NetWorkCombo.Properties.ValueMember = "ID";

            GridColumn ID = NetWorkCombo.Properties.View.Columns.AddField("ID");
            ID.VisibleIndex = 0;
            ID.Caption = "Код";
            ID.Visible = true;
            ID.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            GridColumn NAME = NetWorkCombo.Properties.View.Columns.AddField("GN_NAME");
            NAME.VisibleIndex = 1;
            NAME.Caption = "Наименование";
            NAME.Visible = true;
            NAME.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            GridColumn GNTYPE = NetWorkCombo.Properties.View.Columns.AddField("GN_TYPE");
            GNTYPE.VisibleIndex = 2;
            GNTYPE.Caption = "Тип";
            GNTYPE.Visible = true;
            #region "Классификатор для Типа в Сети"
            repComboBox_GN_TYPE1.BeginUpdate();
            // The `GN_TYPE` column gets its captions from the network type classifier, with raw
            // `CLT_ID` values so they can be compared with the column's cell values.
            foreach (DataRow r in DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_NETWORK_TYPE).ToString()).Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = r["name"].ToString();
                item.Value = r["CLT_ID"];
                this.repComboBox_GN_TYPE1.Items.Add(item);
            }
            this.repComboBox_GN_TYPE1.EndUpdate();
            GNTYPE.ColumnEdit = this.repComboBox_GN_TYPE1;
            GNTYPE.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            #endregion
            #region Классификатор для Вида в Сети
            GridColumn GNKIND = NetWorkCombo.Properties.View.Columns.AddField("GN_KIND");
            GNKIND.VisibleIndex = 3;
            GNKIND.Caption = "Вид";
            GNKIND.Visible = true;
            this.repComboBox_GN_KIND.BeginUpdate();
            foreach (DataRow r in DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_NETWORK_KIND).ToString()).Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = r["name"].ToString();
                item.Value = r["CLT_ID"];
                this.repComboBox_GN_KIND.Items.Add(item);
            }
            this.repComboBox_GN_KIND.EndUpdate();
            GNKIND.ColumnEdit = this.repComboBox_GN_KIND;
            GNKIND.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            #endregion
            #region Классификатор для Класса
            GridColumn GNCLASS = NetWorkCombo.Properties.View.Columns.AddField("GN_CLASS");
            GNCLASS.VisibleIndex = 4;
            GNCLASS.Caption = "Класс";
            GNCLASS.Visible = true;
            GNCLASS.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            #endregion
            #region Классификатор для Разряд в Сети
            GridColumn GNRANK = NetWorkCombo.Properties.View.Columns.AddField("GN_RANK");
            GNRANK.VisibleIndex = 5;
            GNRANK.Caption = "Разряд";
            GNRANK.Visible = true;
            GNRANK.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.repComboBox_GN_KlassRank.BeginUpdate();
            // Mark class terms are shown by `name_center` and serve both `GN_CLASS` and `GN_RANK`,
            // as the shared assignment below shows.
            foreach (DataRow r in DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToByte(Consts.CL_Types.GBASE_MARK_CLASS).ToString()).Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = r["name_center"].ToString();
                item.Value = r["CLT_ID"];
                this.repComboBox_GN_KlassRank.Items.Add(item);
            }
            this.repComboBox_GN_KlassRank.EndUpdate();
            #endregion
            GNCLASS.ColumnEdit = GNRANK.ColumnEdit = this.repComboBox_GN_KlassRank;
            #endregion

            // Only Add mode asks `GetNetWork` for `true`; View and every other mode, Edit
            // included, pass `false`.
            switch (mode)
            {
                case Mode.View:
                    NetWorkCombo.Properties.DataSource = geoPointsDBHelper.GetNetWork(false);
                    break;
                case Mode.Add:
                    NetWorkCombo.Properties.DataSource = geoPointsDBHelper.GetNetWork(true);
                    break;
                default:
                    NetWorkCombo.Properties.DataSource = geoPointsDBHelper.GetNetWork(false);
                    break;
            }

            // The popup width follows the editor's current size, and the auto-filter row lets
            // users search networks by any column.
            NetWorkCombo.Properties.PopupFormSize = NetWorkCombo.Size;
            NetWorkCombo.Properties.View.OptionsView.ShowAutoFilterRow = true;
        }


        /// <summary>
        /// Заполнение таблицами lookup для выбора планшетов 2000 500 10000
        /// </summary>
        private void FillPlanshet()
        {
            // Each lookup gets its columns and bindings from `SelLookupPlanshetParams` before its
            // data is bound, inside `BeginUpdate`/`EndUpdate`. The `UpdatePlanshet` methods later
            // only rebind data and do not add columns.
            lookupPlScale500.Properties.BeginUpdate();
            SelLookupPlanshetParams(lookupPlScale500);
            lookupPlScale500.Properties.DataSource = geoPointsDBHelper.GetPl500();
            lookupPlScale500.Properties.EndUpdate();
            lookupPlScale2000.Properties.BeginUpdate();
            SelLookupPlanshetParams(lookupPlScale2000);
            lookupPlScale2000.Properties.DataSource = geoPointsDBHelper.GetPl2000();
            lookupPlScale2000.Properties.EndUpdate();
            lookupPlScale10000.Properties.BeginUpdate();
            SelLookupPlanshetParams(lookupPlScale10000);
            lookupPlScale10000.Properties.DataSource = geoPointsDBHelper.GetPl10000();
            lookupPlScale10000.Properties.EndUpdate();
        }

        /// <summary>
        /// The data source is reloaded first, so a planshet just created in `EditCoords` is present
        /// before its id is selected. -1 clears the selection.
        /// </summary>
        private void UpdatePlanshet2000(int pl_id)
        {
            lookupPlScale2000.Properties.BeginUpdate();
            lookupPlScale2000.Properties.DataSource = geoPointsDBHelper.GetPl2000();
            lookupPlScale2000.Properties.EndUpdate();
            if (pl_id == -1)
            {
                lookupPlScale2000.EditValue = null;
                return;
            }
            lookupPlScale2000.EditValue = pl_id;
        }

        /// <summary>
        /// Same reload-then-select sequence as the 2000 version, for the 500 lookup.
        /// </summary>
        private void UpdatePlanshet500(int pl_id)
        {
            lookupPlScale500.Properties.BeginUpdate();
            lookupPlScale500.Properties.DataSource = geoPointsDBHelper.GetPl500();
            lookupPlScale500.Properties.EndUpdate();
            if (pl_id == -1)
            {
                lookupPlScale500.EditValue = null;
                return;
            }
            lookupPlScale500.EditValue = pl_id;
        }

        /// <summary>
        /// Same reload-then-select sequence, for the 10000 lookup.
        /// </summary>
        private void UpdatePlanshet10000(int pl_id)
        {
            lookupPlScale10000.Properties.BeginUpdate();
            lookupPlScale10000.Properties.DataSource = geoPointsDBHelper.GetPl10000();
            lookupPlScale10000.Properties.EndUpdate();
            if (pl_id == -1)
            {
                lookupPlScale10000.EditValue = null;
                return;
            }
            lookupPlScale10000.EditValue = pl_id;
        }
        /// <summary>
        /// Установка параметров выборок lookup редакторов для планшетов
        /// </summary>
        private void SelLookupPlanshetParams(SearchLookUpEdit look)
        {
            // The lookup displays `PL_NUM` and stores `PL_ID`. This lets the `UpdatePlanshet`
            // methods select a planshet by assigning its id to `EditValue`.
            look.Properties.View.OptionsView.ShowAutoFilterRow = true;
            look.Properties.DisplayMember = "PL_NUM";
            look.Properties.ValueMember = "PL_ID";
            GridColumn cId = look.Properties.View.Columns.AddField("PL_ID");
            cId.Caption = "id";
            cId.Visible = false;
            GridColumn cNum = look.Properties.View.Columns.AddField("PL_NUM");
            cNum.VisibleIndex = 0;
            cNum.Caption = "Номер планшета";
        }

        /// <summary>
        /// The modification date and status are never user-editable through these editors; they are
        /// set only by code.
        /// </summary>
        private void SetControlState()
        {
            deDATE_MODIF.Enabled = false;
            cmbStatus.Enabled = false;
        }

        private void layoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {

        }
        /// <summary>
        /// Составной редактор Примечания
        /// </summary>

        private void SetMarkNoteSize()
        {
            // Gives the note's layout item a fixed 854×36 size.
            layoutControlItem31.Size = new System.Drawing.Size(854, 36);
        }

        /// <summary>
        /// Обработка ошибок на форме
        /// </summary>
        private void InitError(Control cnt, string error)
        {
            // Marks the control with a critical error and places the icon at its bottom-left
            // corner.
            dxErrorProv.SetError(cnt, error);
            dxErrorProv.SetErrorType(cnt, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            dxErrorProv.SetIconAlignment(cnt, ErrorIconAlignment.BottomLeft);
        }

        /// <summary>
        /// Проверкф корректности ввода данных в форму
        /// </summary>
        private bool CheckInputData()
        {
            bool bRes = true;
            if (string.IsNullOrEmpty(txtGNM_NUM.Text))
            {
                InitError(txtGNM_NUM, "Введите значение");
                bRes = false;
            }
            if (string.IsNullOrEmpty(txtGNM_NAME.Text))
            {
                InitError(txtGNM_NAME, "Введите значение");
                bRes = false;
            }
            // The network is checked for a null `EditValue` rather than for text, so typed text
            // that matches no network still counts as empty.
            if (NetWorkCombo.EditValue == null)
            { 
                InitError(NetWorkCombo, "Введите значение");
                bRes = false;
            }
            if (bRes)
            {
                if (viewCoords.RowCount == 0)
                {
                    ShowMessage.ShowWarning("Добавьте координаты!");
                    bRes = false;
                }
            }
            return bRes;
        }

        #region Событие обработчики
        /// <summary>
        /// In View mode OK behaves like Cancel and nothing is saved. Otherwise a failed validation
        /// keeps the form open with the errors shown, and `UpdateRecord` runs only after validation
        /// passes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (mode == Mode.View)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            if (CheckInputData())
            {
                UpdateRecord();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Pending grid edits are reverted before the form closes with Cancel.
            CancelEditRows();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Loads the record and prepares both grids. Then, when a new mark is added inside a
        /// network (`net_id` not 0), it copies that network's parameters onto the mark.
        /// </summary>
        private void frmGeoItemEditor_Load(object sender, EventArgs e)
        {
            // Заполняем данные на форме
            LoadRecord();
            // Приводим Грид с координатами к необходимому представлению
            InitCoordGrid();
            // Приводим Грид со связанными метками к необходимому представлению
            InitMarkRelateGrid();
            // Если добавили в зоне, то некачественная или фигурная метка установленная в зоне наследует ее параметры
            if (mode == Mode.Add && net_id != 0)
            {
                // The network id is set on the combo, on `drMark` and as the popup's focused
                // value, so the three stay consistent.
                NetWorkCombo.EditValue = net_id;
                drMark.GB_NETWORK_ID = Convert.ToInt32(NetWorkCombo.EditValue);
                NetWorkCombo.Properties.View.SetFocusedValue(NetWorkCombo.EditValue);
                // The network row is looked up in the dataset's `GBASE_NETWORK` table; when no row
                // is found, nothing else is inherited.
                DSOrders.GBASE_NETWORKRow r_net = this._dbhelper.DS.GBASE_NETWORK.FindByID(drMark.GB_NETWORK_ID);
                if (r_net != null)
                {
                    if (!r_net.IsGN_KINDNull())
                    {
                        // The network's kind is copied to the kind combo only; `drMark` is not
                        // changed here.
                        cmbGN_KIND.EditValue = r_net.GN_KIND;
                    }
                    if (!r_net.IsGN_TYPENull())
                    {
                        // The id of the term "нивелирование" decides which field is inherited.
                        // When it is 0 (not found), neither rank nor class is copied. A network of
                        // that type passes its `GN_RANK` to the mark, and any other type passes
                        // its `GN_CLASS`.
                        int gn_type = geoPointsDBHelper.GetIdGN_TYPE("нивелирование");
                        if (gn_type != 0)
                        {
                            if (r_net.GN_TYPE == gn_type)
                            {
                                if (!r_net.IsGN_RANKNull())
                                {
                                    cmbGNM_RANK.EditValue = r_net.GN_RANK;
                                    drMark.GNM_RANK = r_net.GN_RANK;
                                }
                            }
                            else
                            {
                                if (!r_net.IsGN_CLASSNull())
                                {
                                    cmbGNM_CLASS.EditValue = r_net.GN_CLASS;
                                    drMark.GNM_CLASS = r_net.GN_CLASS;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
