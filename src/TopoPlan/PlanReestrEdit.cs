/*
 * Provides the dialog that shows, creates or edits one TOPO_PLAN row of a DSPlanOrders dataset,
 * chosen by a Mode passed to the constructor. The constructor stores the mode, row and dataset,
 * and View mode disables the inputs. On Load the tablet lookup and survey type list are filled,
 * then the row's values are copied into the controls. OK checks the required fields, then SaveData
 * writes the controls back into the row and sets DialogResult. In Add mode SaveData first creates
 * the row and adds it to the table, and callers read the result through Plrow. The Files tab loads
 * its control only once, on its first selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using KGA_ClassifiersCore;
using KGA_Utils;

namespace GarveVel.TopoPlan
{
    public partial class PlanReestrEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fixed in the constructor; it drives the title suffix, read-only state, the branches in
        /// SaveData and how the Files tab loads.
        /// </summary>
        private Mode formMode;
        private TopoPlanDS.DSPlanOrders _ds;
        /// <summary>
        /// May be null on entry, in which case Load skips GetData. In Add mode SaveData replaces it
        /// with the newly created row.
        /// </summary>
        private TopoPlanDS.DSPlanOrders.TOPO_PLANRow _row;

        public PlanReestrEdit(Mode m, TopoPlanDS.DSPlanOrders.TOPO_PLANRow r, TopoPlanDS.DSPlanOrders dstopo)
        {
            InitializeComponent();
            // Starts on the properties page, so the Files tab's lazy load only runs once the user
            // switches tabs.
            tabProperties.SelectedTabPageIndex = 0;
            ucGeoItemFiles1.SetMode(GeoItem.ucGeoItemFiles.Mode.TopoPlan);

            formMode = m;
            _row = r;
            _ds = dstopo;
            switch (formMode)
            {
                case Mode.View:
                    Text = Text + @" - просмотр";
                    SetFormReadOnly();
                    break;
                case Mode.Add:
                    Text = Text + @" - создание";
                    break;
                case Mode.Edit:
                    Text = Text + @" - редактирование";
                    break;
                // Any mode value outside the enum is treated like View: the form is read-only.
                default:
                    Text = Text + @" - просмотр";
                    SetFormReadOnly();
                    break;
            }
        }

        /// <summary>
        /// Режим работы формы
        /// </summary>
        public enum Mode
        {
            View = 0,
            Add = 1,
            Edit = 2
        }

        #region Properties
        /// <summary>
        /// After OK in Add mode this returns the row SaveData created and added to the table, not
        /// the one passed in.
        /// </summary>
        public TopoPlanDS.DSPlanOrders.TOPO_PLANRow Plrow
        {
            get { return _row; }
        }
        #endregion
        //------------------------------------------------------------------------
        #region SetFormReadOnly
        /// <summary>
        /// Установка режима только просмотр
        /// </summary>
        private void SetFormReadOnly()
        {
            // btnOpenExplorer is left enabled here, so the storage folder can still be opened in
            // view mode.
            PL_NUM.Enabled = TP_DATE.Enabled = CREATOR.Enabled = DATE_CR.Enabled = TP_STORAGE_PATH.Enabled = TP_EXECUTOR.Enabled = TP_CHECKER.Enabled = TP_MANAGER.Enabled = false;
            btnSTORAGE_PATH.Enabled = false;
            btnOK.Visible = false;
            btnCancel.Text = @"Выход";
            CLT_TOPO_TYPE.Enabled = chTP_GIS_KGA.Enabled = false;
        }
        #endregion
        #region PlanReestrEdit_Load
        private void PlanReestrEdit_Load(object sender, EventArgs e)
        {
            // Removes the error marks the designer preset on three labels, so a form opens without
            // error icons.
            errorProvider1.Clear();
            // The lookup sources are filled before GetData so the key values assigned there have
            // items to match.
            InitPL_NUM();
            InitCLT_TOPO_TYPE();
            if (_row != null)
            {
                GetData();
            }
            if (formMode == Mode.Add)
            {
                // In Add mode the creation date is set to the current time after GetData,
                // overriding any value copied from a passed row.
                DATE_CR.EditValue = DateTime.Now;
            }
        }
        #endregion
        //------------------------------------------------------------
        #region Init Controls
        private void InitPL_NUM()
        {
            // EditValue holds PL_ID while the editor shows PL_NUM. SetData and GeneratePath both
            // read it as the integer id.
            PL_NUM.Properties.DisplayMember = "PL_NUM";
            PL_NUM.Properties.ValueMember = "PL_ID";

            GridColumn gridCol = PL_NUM.Properties.View.Columns.AddField("PL_ID");
            gridCol.VisibleIndex = 0;
            gridCol.Caption = @"id";
            gridCol.Visible = false;

            gridCol = PL_NUM.Properties.View.Columns.AddField("PL_NUM");
            gridCol.VisibleIndex = 1;
            gridCol.Caption = @"Номер планшета";

            gridCol = PL_NUM.Properties.View.Columns.AddField("SCALE_ID");
            gridCol.VisibleIndex = 2;
            gridCol.Caption = @"Масштаб планшета";
            // Groups the dropdown rows by SCALE_ID, so tablets are listed per scale.
            PL_NUM.Properties.View.Columns["SCALE_ID"].Group();
            PL_NUM.Properties.View.Columns["SCALE_ID"].GroupIndex = 0;
            PL_NUM.Properties.View.OptionsView.ShowAutoFilterRow = true;
            PL_NUM.Properties.View.OptionsView.ShowGroupPanel = true;

            PL_NUM.Properties.DataSource = topoplanDBHelper.Get_PL_NUM_Grid();
        }
        private void InitCLT_TOPO_TYPE()
        {
            DataTable types = Utils.GetTermins(Convert.ToInt32(Consts.CL_Types.Topo_Type));
            // The first item has an empty caption and null value. Choosing it makes EditValue
            // null, and SetData then leaves CLT_TOPO_TYPE in the row unchanged.
            CLT_TOPO_TYPE.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("",null));
            foreach (DataRow row in types.Rows)
            {
                CLT_TOPO_TYPE.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem( row["name"].ToString(), row["CLT_ID"]));
            }
        }
        #endregion
        //------------------------------------------------------------
        #region Формы передачи информации
        /// <summary>
        /// Заполнение контролов формы данными строки
        /// </summary>
        private void GetData()
        {
            CommonUtils.GetDataToControls(pnlDataControls, _row);
            // Assigning the key raises PL_NUM_EditValueChanged. If TP_STORAGE_PATH is still empty
            // at that moment, a generated path is filled in.
            PL_NUM.EditValue = _row.PL_ID;
            // Typed dataset accessors throw on DBNull, so nullable columns are checked with their
            // Is...Null methods before they are read.
            if (!_row.IsTP_GIS_KGANull())
            {
                chTP_GIS_KGA.Checked = _row.TP_GIS_KGA;
            }
            else
            {
                chTP_GIS_KGA.Checked = false;
            }
            if (!_row.IsCLT_TOPO_TYPENull())
            {
                CLT_TOPO_TYPE.EditValue = _row.CLT_TOPO_TYPE;
            }

        }
        #endregion
        //------------------------------------------------------------
        #region SetData
        /// <summary>
        /// Заполнение строки данными из контролов формы
        /// </summary>
        private void SetData()
        {
            CommonUtils.SetDataToDataRow(pnlDataControls, _row);
            // ExistsInputErrors has already rejected a null EditValue, so this conversion runs on
            // a chosen id.
            _row.PL_ID = Convert.ToInt32(PL_NUM.EditValue);
            _row.TP_GIS_KGA = chTP_GIS_KGA.Checked;
            if (CLT_TOPO_TYPE.EditValue != null)
            {
                _row.CLT_TOPO_TYPE = Convert.ToInt32(CLT_TOPO_TYPE.EditValue);
            }
        }
        #endregion
        //------------------------------------------------------------
        #region AcceptedData
        /// <summary>
        /// Запись в набор данных
        /// </summary>
        private void SaveData()
        {
            // In Add mode the row is created only here, on save, so cancelling leaves the dataset
            // untouched.
            if (formMode == Mode.Add)
            {
                _row = _ds.TOPO_PLAN.NewTOPO_PLANRow();
            }

            SetData();
            // The new row is added to the table after SetData, so it enters the table already
            // filled.
            if (formMode == Mode.Add)
            {
                _row.STATUS = @"F"; 
                _ds.TOPO_PLAN.AddTOPO_PLANRow(_row);
            }
            // Only edits stamp the modification date and the current user's login. New rows get
            // STATUS instead.
            if (formMode == Mode.Edit)
            {
                _row.DATE_MODIF = DateTime.Now;
                _row.MODIFIER = CommonUtils.CurrentUserLogin;
            }
        }
        #endregion
        //------------------------------------------------------------
        #region btnOK_Click
        /// <summary>
        /// OK_Click
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Guards the handler even though SetFormReadOnly hides the button in View mode.
            if (formMode == Mode.View)
                return;

            if (ExistsInputErrors()) return;
            SaveData();
            // Setting DialogResult on a modal form closes it with OK.
            DialogResult = DialogResult.OK;
        }
        #endregion
        //------------------------------------------------------------
        #region CheckEmptyField
        /// <summary>
        /// Проверка заполнения обязательных полей (true - есть ошибки)
        /// </summary>
        private bool ExistsInputErrors()
        {
            errorProvider1.Clear();
            // Tag works as an error flag: "0" here, and each failed check sets it to "1" through
            // InitError. All three checks run, so every missing field is marked in one pass.
            errorProvider1.Tag = @"0";
            if (PL_NUM.EditValue == null) InitError(lblPL_NUM, @"Выберите номер планшета");
            if (string.IsNullOrEmpty(CREATOR.Text)) InitError(lblCREATOR, @"Введите значение");
            if (DATE_CR.EditValue == null) InitError(lblDATE_CR, @"Введите значение");
            // Returns true when at least one field failed its check.
            return errorProvider1.Tag.ToString() == @"1";
        }
        #endregion
        //------------------------------------------------------------
        #region InitError
        private void InitError(Control cnt, string error)
        {
            errorProvider1.SetError(cnt, error);
            errorProvider1.SetIconAlignment(cnt, ErrorIconAlignment.BottomRight);
            errorProvider1.SetIconPadding(cnt, 2);
            errorProvider1.Tag = @"1";
        }
        #endregion
        //------------------------------------------------------------
        #region btnCancel_Click
        /// <summary>
        /// Отмена
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
        //------------------------------------------------------------
        #region tabProperties_SelectedPageChanged
        private void tabProperties_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Latch: after the first load, later tab switches do nothing.
            if (filesLoaded)
                return;

            if (e.Page.Name == "pageFiles")
            {
                if (formMode == Mode.Add)
                {
                    // No TP_ID exists yet in Add mode, so -1 is passed, with the second argument
                    // true as in View mode.
                    ucGeoItemFiles1.LoadData(-1, true);
                    filesLoaded = true;
                }
                else
                {
                    // The second argument is true only in View mode.
                    ucGeoItemFiles1.LoadData(_row.TP_ID, (formMode == Mode.View));
                    filesLoaded = true;
                }
            }
        }

        private bool filesLoaded;
        #endregion
        //------------------------------------------------------------
        #region SetPath
        /// <summary>
        /// кнопочка "указать путь"
        /// </summary>
        private void btnSTORAGE_PATH_Click(object sender, EventArgs e)
        {
            // Paths chosen in the dialog longer than 500 characters are rejected with a warning.
            const int max_size = 500;
            // Opens the folder dialog at the current path when that folder exists.
            if (!string.IsNullOrEmpty(TP_STORAGE_PATH.Text) && System.IO.Directory.Exists(TP_STORAGE_PATH.Text))
            {
                oFDSTORAGE_PATH.SelectedPath = TP_STORAGE_PATH.Text;
            }
            if (oFDSTORAGE_PATH.ShowDialog() == DialogResult.OK)
            {
                // The selected folder is checked again after the dialog closes. A missing folder
                // gives a warning and leaves the text unchanged.
                if (System.IO.Directory.Exists(oFDSTORAGE_PATH.SelectedPath))
                {
                    if (oFDSTORAGE_PATH.SelectedPath.ToCharArray().Length > max_size)
                    {
                        ShowMessage.ShowWarning(@"Выбранный путь превышает разрешенное количество символов");
                    }
                    else
                    {
                        TP_STORAGE_PATH.Text = oFDSTORAGE_PATH.SelectedPath;
                    }
                }
                else
                {
                    ShowMessage.ShowWarning(@"Указанный файл или путь не существует");
                }
            }
        }
        #endregion
        //------------------------------------------------------------
        #region TP_STORAGE_PATH_MouseHover
        private void TP_STORAGE_PATH_MouseHover(object sender, EventArgs e)
        {
            // The tooltip shows the full path, which can be wider than the text box.
            TP_STORAGE_PATH.ToolTip = TP_STORAGE_PATH.Text;
        }
        #endregion
        //------------------------------------------------------------
        #region PL_NUM_EditValueChanged
        private void PL_NUM_EditValueChanged(object sender, EventArgs e)
        {
            // A path is generated only when the box is empty, so a typed or loaded path is never
            // overwritten.
            if (PL_NUM.EditValue!=null && string.IsNullOrEmpty(TP_STORAGE_PATH.Text))
            {
                string path = GeneratePath();
                TP_STORAGE_PATH.Text = path;
            }
        }

        private string GeneratePath()
        {
            // Builds the path from the tablet's displayed number and the SCALE_ID of the lookup
            // row behind the same key. Both are passed to Utils.GeneratePlanshetPath.
            int pl_id = Convert.ToInt32(PL_NUM.EditValue);
            string plnum = PL_NUM.Properties.GetDisplayValueByKeyValue(pl_id).ToString();
            int scaleid = Convert.ToInt32(((DataRowView) PL_NUM.Properties.GetRowByKeyValue(pl_id)).Row["SCALE_ID"]);
            return Utils.GeneratePlanshetPath(plnum, scaleid);
        }       
        #endregion
        //------------------------------------------------------------
        #region btnOpenExplorer
        private void btnOpenExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                // Quotes inside the text are removed and the path is wrapped in quotes, so a path
                // containing spaces reaches Explorer as one argument. Any failure to start the
                // process shows a warning instead of throwing.
                System.Diagnostics.Process.Start("explorer.exe", "\"" + TP_STORAGE_PATH.Text.Replace("\"", "") + "\"");
            }
            catch
            {
                ShowMessage.ShowWarning(@"Невозможно открыть папку.");
            }
        }
        #endregion
    }
}
