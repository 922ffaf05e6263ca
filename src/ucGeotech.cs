/*
 * Edits the geotechnical elements of one order result in a grid, with a pop-up geoindex list and a
 * pop-up soil-description editor. The host must call ucInitComponent with the shared database
 * helper before ucReloadDataSource, which binds the grid and enables buttons from editability, row
 * count and ucBH_ID. Fields _sd_id, _geoindexID and _geoindexRTF cache the focused row's soil
 * description and geoindex; focus changes, the geoindex pop-up and new-row setup refresh them, and
 * color, texture and save logic read them. Edits go into the helper's dataset and, with auto-save
 * on, to the database followed by a reload; ucDataChanged reports changes to the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARARO_Utils.DBAccess;
using System.Data;
using DRARARO_Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_ClassifiersCore;
using DevExpress.XtraEditors.Controls;
using static DRARARO_Utils.DBAccess.Main;
using DevExpress.XtraEditors;
using DRARARO_Utils.CommonServices;
using AppContext = DRARARO_Utils.CommonServices.AppContext;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.GridEx;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;

namespace GarveVel
{
    public partial class ucGeotech : UserControl
    {
        #region Fields

        /// <summary>
        /// Order result id kept as a string, converted with Convert.ToInt32 wherever a number is
        /// needed and written as-is into new rows.
        /// </summary>
        private string _or_id;
        /// <summary>
        /// Soil description id of the focused row, concatenated into DataTable.Select filters and
        /// passed to SaveGeotechToDB.
        /// </summary>
        private string _sd_id;
        /// <summary>
        /// GI_CODE of the current geoindex; its first character decides the texture swap in
        /// UpdateTexture and SetGeotechColorAndCLT_ID.
        /// </summary>
        private string _geoindexRTF;
        /// <summary>
        /// GI_ID as a string; it is empty when the row's GI_ID is DBNull, since DBNull.ToString()
        /// returns an empty string.
        /// </summary>
        private string _geoindexID;
        /// <summary>
        /// Soil description id reserved in InitNewRow; CancelUpdateCurrentRowEx deletes the
        /// description with this id, so it must belong to the row being added.
        /// </summary>
        private int _new_sd_id;
        private int _new_gb_id;
        /// <summary>
        /// Reads the focused row's GB_ID into _intGB_ID by ref and returns that field, so whatever
        /// value the helper leaves there is the result.
        /// </summary>
        private int GB_ID
        {
            get { GridHelper.GetFocusedRowPK_ID(viewGeotech, "GB_ID", ref _intGB_ID); return _intGB_ID; }
        }
        private int _intGB_ID;

        /// <summary>
        /// Shared helper holding the dataset DS; null until ucInitComponent, and ucReloadDataSource
        /// does nothing while it is null.
        /// </summary>
        private MainDBHelper _dbhelper;
        /// <summary>
        /// When true, saves and reorders go straight to the database and the grid is reloaded; when
        /// false, changes stay in the dataset and reorders only raise ucDataChanged.
        /// </summary>
        bool _autoSave = true;
        bool _enableCopyButtons = true;

        /// <summary>
        /// Raised with the triggering sender and null event args after deletes, saves, copies and
        /// reorders made without auto-save.
        /// </summary>
        public event EventHandler ucDataChanged;

        #endregion

        /// <summary>
        /// Builds the designer controls, row colors and arrow images only; no data is loaded until
        /// ucInitComponent and ucReloadDataSource run.
        /// </summary>
        public ucGeotech()
        {
            InitializeComponent();
            GridHelper.SetRowColors(gridGeotech, false);
            GridHelper.SetRowColors(gridGeoindex);
            btnDown.Image = CommonUtils.GetImage(CommonUtils.ImageType.ArrowDown);
            btnUp.Image = CommonUtils.GetImage(CommonUtils.ImageType.ArrowUp);
        }

        /// <summary>
        /// Stores the helper, shows the Reports button only for the Prospecting application type,
        /// and fills the texture combos; this has to happen before ucReloadDataSource.
        /// </summary>
        public void ucInitComponent(MainDBHelper pDBHelper)
        {
            _dbhelper = pDBHelper;

            btnReports.Visible = AppContext.Current.AppType == AppType.Prospecting;

            InitGeotechCombos();
        }

        #region Свойства

        /// <summary>
        /// Borehole id; 0 makes ucReloadDataSource enable the copy-to-all-boreholes buttons, any
        /// other value the copy-to-this-borehole buttons.
        /// </summary>
        public int ucBH_ID { get; set; }

        /// <summary>
        /// Passed to GetStratumCountByGeotech when deciding whether a geotechnical element may be
        /// deleted.
        /// </summary>
        public int ucBS_ID { get; set; }
        
        public bool ucAutoSavingToDB
        {
            get { return _autoSave; }
            set { _autoSave = value; }
        }

        public bool ucEnableCopyButtons
        {
            get { return _enableCopyButtons; }
            set { _enableCopyButtons = value; }
        }

        #endregion

        #region Инициализация

        /// <summary>
        /// Texture kind 1 fills both the soil texture combo and the geoindex texture combo from
        /// imgListPatterns; kind 2 fills the refinement texture combo from imgListPatternsBore.
        /// Each item's image index is taken right after its image is added, so items and images
        /// stay paired.
        /// </summary>
        private void InitGeotechCombos()
        {
            repGeotechSoilTexture.Items.Clear();
            // A first item with a null value lets a cell hold no texture.
            repGeotechSoilTexture.Items.Add(new ImageComboBoxItem("<нет>", null));
            CL_SOIL.CL_TEXTUREDataTable dt = DBHelper.GetTextures((byte)1) as CL_SOIL.CL_TEXTUREDataTable;
            foreach (CL_SOIL.CL_TEXTURERow dr in dt.Rows)
            {
                // Textures without an image are skipped, so they never become choices.
                if (!dr.IsCLT_IMAGENull())
                {
                    imgListPatterns.Images.Add(dr.CLT_ID.ToString(), CommonUtils.ByteArray2Image(dr.CLT_IMAGE));
                    // The image index is Count - 1 just after Add, e.g. the third image added gets
                    // index 2; names longer than 100 characters are cut to their first 100.
                    repGeotechSoilTexture.Items.Add(new ImageComboBoxItem(dr.CLT_NAME.Substring(0, dr.CLT_NAME.Length > 100 ? 100 : dr.CLT_NAME.Length), dr.CLT_ID, imgListPatterns.Images.Count - 1));
                    repGeoindexTexture.Items.Add(new ImageComboBoxItem(dr.CLT_NAME.Substring(0, dr.CLT_NAME.Length > 100 ? 100 : dr.CLT_NAME.Length), dr.CLT_ID, imgListPatterns.Images.Count - 1));
                }
            }

            dt = DBHelper.GetTextures((byte)2) as CL_SOIL.CL_TEXTUREDataTable;
            repGeotechAdjTexture.Items.Clear();
            repGeotechAdjTexture.Items.Add(new ImageComboBoxItem("<нет>", null));
            if (dt != null)
            {
                foreach (CL_SOIL.CL_TEXTURERow dr in dt.Rows)
                {
                    if (!dr.IsCLT_IMAGENull())
                    {
                        imgListPatternsBore.Images.Add(dr.CLT_ID.ToString(), CommonUtils.ByteArray2Image(dr.CLT_IMAGE));
                        repGeotechAdjTexture.Items.Add(new ImageComboBoxItem(dr.CLT_NAME.Substring(0, dr.CLT_NAME.Length > 100 ? 100 : dr.CLT_NAME.Length), dr.CLT_ID, imgListPatternsBore.Images.Count - 1));
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Chooses a texture for the focused row from its soil classification, trying in turn the
        /// first base subkind with a CLT_ID, the base kind, the first filler subkind with a CLT_ID
        /// and the filler kind; the first non-empty value wins. The geoindex color is written to
        /// SD_COLOR first, then the texture's color overwrites it unless that color is empty or
        /// "255;255;255".
        /// </summary>
        private void SetGeotechColorAndCLT_ID()
        {
            string pattern = null;

            // The loop breaks after the first base subkind that has a CLT_ID, so later base
            // subkinds are never consulted.
            foreach (DataRow dr in _dbhelper.DS.SOIL_DESCR_SUBKIND_BASE.Select("SD_ID=" + _sd_id))
            {
                var subkind = _dbhelper.DS.CL_SOIL_SUBKIND.Select("SS_ID=" + dr["SS_ID"]);
                if (subkind.Length == 0)
                    continue;

                var dataRow = subkind[0];

                // A subkind whose CLT_ID is null or DBNull is skipped and the next base subkind is
                // tried.
                if (!(dataRow["CLT_ID"] != null && dataRow["CLT_ID"] != DBNull.Value))
                    continue;

                pattern = dataRow["CLT_ID"].ToString();

                // Without a geoindex code the subkind's pattern is kept unchanged.
                if (string.IsNullOrEmpty(_geoindexRTF))
                    break;

                // A code starting with g or G maps pattern 67 to 68 and 33 to 34; e.g. base
                // subkind texture 33 with a code starting with g yields 34, while other patterns
                // pass through.
                if (_geoindexRTF[0].ToString().ToLower() == "g")
                {
                    if (pattern == "67")
                        pattern = "68";
                    else if (pattern == "33")
                        pattern = "34";
                }

                break;
            }

            // Fallback to the texture of the description's base soil kind.
            if (string.IsNullOrEmpty(pattern) && _sd_id != null)
            {
                SOIL_DESCRIPTIONRow dr = _dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(_sd_id));
                if (dr != null && !dr.IsSK_ID_BASENull())
                {
                    var dataRow = _dbhelper.DS.CL_SOIL_KIND.FindBySK_ID(dr.SK_ID_BASE);
                    // Only null is checked here; a DBNull CLT_ID becomes an empty string, which
                    // the next IsNullOrEmpty test still treats as no pattern.
                    if (dataRow != null && dataRow["CLT_ID"] != null)
                        pattern = dataRow["CLT_ID"].ToString();
                }
            }

            // Filler subkinds are tried only if no base source gave a pattern, and the g-prefix
            // swap is not applied to them.
            if (string.IsNullOrEmpty(pattern)) //Берем из доп.классов грунтов
            {
                foreach (DataRow dr in _dbhelper.DS.SOIL_DESCR_SUBKIND_FILLER.Select("SD_ID=" + _sd_id))
                {
                    var subkind = _dbhelper.DS.CL_SOIL_SUBKIND.Select("SS_ID=" + dr["SS_ID"]);
                    if (subkind.Length == 0)
                        continue;

                    var dataRow = subkind[0];

                    if (dataRow["CLT_ID"] != null && dataRow["CLT_ID"] != DBNull.Value)
                    {
                        pattern = dataRow["CLT_ID"].ToString();
                        break;
                    }
                    
                }
            }

            // Last fallback is the filler soil kind, looked up through GetSoilClassKinds.
            if (string.IsNullOrEmpty(pattern) && _sd_id != null)
            {
                var soilDescr = _dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(_sd_id));
                if (soilDescr != null && !soilDescr.IsSK_ID_FILLERNull())
                {
                    DataRow[] rows = _dbhelper.GetSoilClassKinds().Select("SK_ID=" + soilDescr.SK_ID_FILLER);
                    DataRow dr = rows[0];
                    if (dr["CLT_ID"] != null)
                        pattern = dr["CLT_ID"].ToString();
                }
            }

            if (!string.IsNullOrEmpty(_geoindexID))
            {
                // The cached geoindex id must exist in the list bound to gridGeoindex, since the
                // first matching row is taken directly.
                DataRow dr = ((DataTable)gridGeoindex.DataSource).Select("GI_ID=" + _geoindexID)[0];
                viewGeotech.SetFocusedRowCellValue("SD_COLOR", dr[viewGeoIndex.Columns["GI_COLOR"].FieldName]);
            }

            if (!string.IsNullOrEmpty(pattern))
            {
                // CLT_ID is written even when the texture's color is then ignored.
                viewGeotech.SetFocusedRowCellValue("CLT_ID", pattern);

                string color = _dbhelper.GetTextureColor(Convert.ToInt32(pattern));
                // An empty or "255;255;255" texture color leaves SD_COLOR as it is, e.g. the
                // geoindex color set above.
                if (color.Length == 0 || color == "255;255;255")
                    return;

                viewGeotech.SetFocusedRowCellValue("SD_COLOR", color);
            }
        }

        /// <summary>
        /// Finds the row by primary key and refreshes the cached ids from it; focus itself is not
        /// moved, and an empty or unbound table does nothing.
        /// </summary>
        private void LocateFocusRowByID(int pGB_ID)
        {
            if (gridGeotech.DataSource == null)
                return;

            DataTable dt = gridGeotech.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
                return;

            DataRow row = dt.Rows.Find(pGB_ID);

            UpdateDataAfterRowChanged(row);
        }

        /// <summary>
        /// Caches SD_ID, GI_ID and GI_CODE as strings and points the soil description pop-up at
        /// this row, reloading it so the pop-up edits the focused row's description.
        /// </summary>
        private void UpdateDataAfterRowChanged(DataRow row)
        {
            if (row == null)
                return;

            _sd_id = row["SD_ID"].ToString();
            _geoindexID = row["GI_ID"].ToString();
            _geoindexRTF = row["GI_CODE"].ToString();
            ucSoilDescription1.ucSD_ID = _sd_id;
            ucSoilDescription1.GB_ID = GB_ID;
            ucSoilDescription1.ucLoadControl(_dbhelper);
        }

        /// <summary>
        /// Restores focus to the row with the given GB_ID after a reload; if that id is gone, Find
        /// gives null, IndexOf gives -1 and the last row is focused instead.
        /// </summary>
        private void SetFocusedRowAfterDSUpdates(int prevGbId)
        {
            DataTable dt = gridGeotech.DataSource as DataTable;
            int index = dt.Rows.IndexOf(dt.Rows.Find(prevGbId));
            if (index != -1)
                viewGeotech.FocusedRowHandle = viewGeotech.GetRowHandle(index);
            else
                viewGeotech.FocusedRowHandle = viewGeotech.RowCount - 1;
        }

        public void ucReloadDataSource(string OR_ID)
        {
            if (_dbhelper == null)
                return;

            _or_id = OR_ID;

            btnShowGeoLabs.Enabled = true;

            gridGeotech.BeginUpdate();
            gridGeotech.DataSource = _dbhelper.GetGeotechs(Convert.ToInt32(OR_ID));
            // Refreshes the cached ids for whatever GB_ID is focused after rebinding.
            LocateFocusRowByID(GB_ID);
            gridGeotech.EndUpdate();

            // SetControlsState applies editability to every control first, so the button
            // assignments below must come after it to override it.
            bool editable = GarveVel.Utils.IsOrderResultEditable(_dbhelper, Convert.ToInt32(_or_id));
            CommonUtils.SetControlsState(this, editable);

            // Printing stays available even when the order result is read-only.
            btnPrintGeotech.Enabled = true;
            
            // Moving needs at least two rows, e.g. one row disables both arrows.
            btnUp.Enabled = editable && viewGeotech.RowCount > 1;
            btnDown.Enabled = editable && viewGeotech.RowCount > 1;

            bool hasRows = viewGeotech.RowCount > 0;
            // With ucBH_ID = 0 only the copy-to-all buttons can be enabled; e.g. with ucBH_ID =
            // 15, an editable result and 3 rows, the copy-to-this-borehole buttons are on and the
            // copy-to-all and statistics buttons are off.
            if (ucBH_ID == 0)
            {
                btnCopySingleGbToSingleBh.Enabled = false;
                btnCopyAllGbToSingleBh.Enabled = false;
                btnCopySingleGbToAllBh.Enabled = editable && hasRows;
                btnCopyAllGbToAllBh.Enabled = editable && hasRows;
                btnShowGeoLabs.Enabled = hasRows;
                btnGeotechBhList.Enabled = hasRows;
            }
            else
            {
                btnCopySingleGbToSingleBh.Enabled = editable && hasRows;
                btnCopyAllGbToSingleBh.Enabled = editable && hasRows;
                btnCopySingleGbToAllBh.Enabled = false;
                btnCopyAllGbToAllBh.Enabled = false;
                btnShowGeoLabs.Enabled = false;
            }

            btnReports.Enabled = viewGeotech.RowCount > 0;

            // The geoindex list is rebound last, for the same order result.
            gridGeoindex.DataSource = DbQueries.GetGeoIndexesByOrderResult(Convert.ToInt32(_or_id));
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Copies the geoindex focused in the pop-up (code, id and color) into the focused geotech
        /// row, moves editing to the description column and adjusts the texture; with no geoindex
        /// focused only the column moves.
        /// </summary>
        private void SetGeoIndexSelection()
        {
            if (viewGeoIndex.FocusedRowHandle < 0 || viewGeoIndex.GetFocusedRow() == null)
            {
                viewGeotech.FocusedColumn = viewGeotech.Columns["SD_TEXT"];
                return;
            }

            _geoindexRTF = viewGeoIndex.GetFocusedRowCellValue(viewGeoIndex.Columns["GI_CODE"]).ToString();
            _geoindexID = viewGeoIndex.GetFocusedRowCellValue(viewGeoIndex.Columns["GI_ID"]).ToString();
           
            viewGeotech.SetFocusedRowCellValue("GI_CODE", _geoindexRTF);
            viewGeotech.SetFocusedRowCellValue("GI_ID", _geoindexID);
            // A DBNull geoindex color leaves the row's SD_COLOR untouched.
            if (viewGeoIndex.GetFocusedRowCellValue(viewGeoIndex.Columns["GI_COLOR"]) != DBNull.Value)
            {
                viewGeotech.SetFocusedRowCellValue("SD_COLOR", viewGeoIndex.GetFocusedRowCellValue(viewGeoIndex.Columns["GI_COLOR"]));
            }

            viewGeotech.FocusedColumn = viewGeotech.Columns["SD_TEXT"];

            // UpdateTexture reads the first character of the code, so it is only called when the
            // code is non-empty.
            if (!string.IsNullOrEmpty(_geoindexRTF))
                UpdateTexture();
        }

        /// <summary>
        /// Swaps texture pairs both ways: a code starting with g turns 67 into 68 and 33 into 34,
        /// any other code turns 68 into 67 and 34 into 33. E.g. replacing a g code with another
        /// code on a row with 68 writes 67. The cell is written only when a swap happened.
        /// </summary>
        private void UpdateTexture()
        {
            object pattern = viewGeotech.GetFocusedRowCellValue("CLT_ID");
            if (pattern == null)
                return;

            bool changed = false;
            string current = pattern.ToString();

            if (_geoindexRTF[0].ToString().ToLower() == "g")
            {
                if (current == "67")
                {
                    pattern = "68";
                    changed = true;
                }
                else if (current == "33")
                {
                    pattern = "34";
                    changed = true;
                }
            }
            else if (current == "68")
            {
                pattern = "67";
                changed = true;
            }
            else if (current == "34")
            {
                pattern = "33";
                changed = true;
            }

            if (changed)
                viewGeotech.SetFocusedRowCellValue("CLT_ID", pattern);
        }

        /// <summary>
        /// On Remove, a declined confirmation sets e.Handled to stop the grid's own removal. The
        /// pending edit is committed, then deletion is refused while any borehole stratum, in the
        /// dataset or counted by the helper for ucBS_ID, refers to the element.
        /// </summary>
        private void gridGeotech_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                if (ShowMessage.ShowYesNo("Удалить выбранную строку?", "Подтвердите удаление") != DialogResult.Yes)
                {
                    e.Handled = true;
                    return;
                }

                if (viewGeotech.GetFocusedRow() == null)
                    return;

                // Ending the edit first makes the dataset row reflect the grid before it is looked
                // up and deleted.
                if (((DataRowView)viewGeotech.GetFocusedRow()).IsEdit)
                    ((DataRowView)viewGeotech.GetFocusedRow()).EndEdit();

                GEOTECH_BODYRow gb_row = _dbhelper.DS.GEOTECH_BODY.FindByGB_ID(Convert.ToInt32(viewGeotech.GetFocusedRowCellValue("GB_ID").ToString()));

                if (_dbhelper.DS.BOREHOLL_STRATUM.Select("GB_ID=" + gb_row.GB_ID).Length > 0 || _dbhelper.GetStratumCountByGeotech(gb_row.GB_ID, ucBS_ID) > 0)
                {
                    ShowMessage.ShowWarning("Нельзя удалить строку. ИГЭ используется в слоях скважин");
                    e.Handled = true;
                    return;
                }

                gb_row.Delete();

                // The saved id is the cached _sd_id of the focused row.
                if (_autoSave)
                    _dbhelper.SaveGeotechToDB(_sd_id);

                if (ucDataChanged != null)
                    ucDataChanged(sender, null);
            }
        }

        /// <summary>
        /// SD_TEXT is edited through the soil description pop-up while display keeps the memo
        /// editor.
        /// </summary>
        private void viewGeotech_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName == "SD_TEXT")
            {
                e.RepositoryItem = repSoilDescrGridLookup;
            }
        }

        /// <summary>
        /// After a row is committed: skips rows missing from GEOTECH_BODY, fills the geoindex id
        /// from the soil description if none is cached, clears SK_ID_FILLER when the description
        /// has none, saves the description into the dataset, then saves the element and refreshes
        /// focus and the geoindex list.
        /// </summary>
        private void viewGeotech_RowUpdated(object sender, RowObjectEventArgs e)
        {
            if (e.Row == null)
                return;

            if (_dbhelper.DS.GEOTECH_BODY.FindByGB_ID(GB_ID) == null)
                return;

            if (string.IsNullOrEmpty(_geoindexID) && !_dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(_sd_id)).IsGI_IDNull())
                _geoindexID = _dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(_sd_id)).GI_ID.ToString();

            if (_dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(_sd_id)) != null && _dbhelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(_sd_id)).IsSK_ID_FILLERNull())
            {
                ((DataRowView)e.Row).Row["SK_ID_FILLER"] = DBNull.Value;
            }

            _dbhelper.SaveSoilDescriptionToDataset(((DataRowView)e.Row).Row, _geoindexID);
            
            // Captured before SaveGeotech, because with auto-save that call reloads the grid and
            // focus may move.
            int k_gb_id = GB_ID;
            SaveGeotech(sender);
            SetFocusedRowAfterDSUpdates(k_gb_id);
            gridGeoindex.DataSource = DbQueries.GetGeoIndexesByOrderResult(Convert.ToInt32(_or_id));
        }

        /// <summary>
        /// Copies GB_NAME into the dataset row; with auto-save it writes to the database and
        /// reloads, and in either case raises ucDataChanged.
        /// </summary>
        private void SaveGeotech(object sender)
        {
            _dbhelper.DS.GEOTECH_BODY.FindByGB_ID(GB_ID).GB_NAME = viewGeotech.GetFocusedRowCellValue("GB_NAME").ToString();

            if (_autoSave)
            {
                _dbhelper.SaveGeotechToDB(_sd_id);
                ucReloadDataSource(_or_id);
            }

            if (ucDataChanged != null)
                ucDataChanged(sender, null);
        }

        private void repSoilDescrGridLookup_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // The pop-up's value becomes the text the user composed in the soil description
            // control.
            e.Value = ucSoilDescription1.ucTextUser;
        }

        private void viewGeotech_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow row = viewGeotech.GetDataRow(e.FocusedRowHandle);
            // Negative handles, such as the new-item row, carry no data row and are ignored.
            if (e.FocusedRowHandle < 0 || row == null)
                return;

            UpdateDataAfterRowChanged(row);
        }

        private void viewGeoIndex_DoubleClick(object sender, EventArgs e)
        {
            SetGeoIndexSelection();
        }

        /// <summary>
        /// Sets up a new row: the helper's next number fills both GB_NMB and GB_NAME (e.g. 4 gives
        /// number 4 and name "4"), the geoindex cache is cleared, and a soil description id is
        /// reserved before the geotech id because GetNewGeotechID needs it. The pop-up is then
        /// loaded for the new description.
        /// </summary>
        private void viewGeotech_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            int gb_nmb = _dbhelper.GetGeotechNewNumber(_or_id);

            viewGeotech.GetFocusedDataRow()["OR_ID"] = _or_id;
            viewGeotech.GetFocusedDataRow()["GB_NMB"] = gb_nmb;
            viewGeotech.GetFocusedDataRow()["GB_NAME"] = gb_nmb;
            _geoindexID = null;
            _geoindexRTF = null;
            viewGeotech.GetFocusedDataRow()["GI_ID"] = DBNull.Value;
            _new_sd_id = _dbhelper.GetNewSoilDescriptionID();
            _sd_id = _new_sd_id.ToString();
            viewGeotech.GetFocusedDataRow()["SD_ID"] = _sd_id;

            _new_gb_id = _dbhelper.GetNewGeotechID(gb_nmb, _or_id, _new_sd_id);
            viewGeotech.GetFocusedDataRow()["GB_ID"] = _new_gb_id;

            ucSoilDescription1.ucSD_ID = _sd_id;
            ucSoilDescription1.ucLoadControl(_dbhelper);
        }

        private void viewGeotech_RowCountChanged(object sender, EventArgs e)
        {
            // These depend only on row count; editability is not rechecked here, unlike
            // ucReloadDataSource.
            btnUp.Enabled = viewGeotech.RowCount > 1;
            btnDown.Enabled = viewGeotech.RowCount > 1;
            btnGeotechBhList.Enabled = viewGeotech.RowCount > 0;
            btnShowGeoLabs.Enabled = viewGeotech.RowCount > 0;
            btnReports.Enabled = viewGeotech.RowCount > 0;
        }

        private void viewGeotech_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (e.Row == null)
                return;

            // An empty description blocks the commit; DBNull counts as empty because its ToString
            // is an empty string.
            if (((DataRowView)e.Row).Row["SD_TEXT"].ToString() == "")
            {
                e.ErrorText = "Не введено описание грунта.\n";
                e.Valid = false;
            }
        }

        private void viewGeotech_CancelUpdateCurrentRowEx(object sender, EventArgs e)
        {
            // Cancelling a new row removes the soil description reserved for it in InitNewRow,
            // together with its children.
            _dbhelper.DeleteSoilDescriptionWithAllChildren(_new_sd_id);
        }


        private void repGeotechSoilTexture_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "<нет>" item has a null value, which Convert.ToInt32 turns into 0.
            int pattern = Convert.ToInt32(((ImageComboBoxItem)((ImageComboBoxEdit)sender).SelectedItem).Value);
            string color = _dbhelper.GetTextureColor(pattern);

            // With an empty or "255;255;255" color neither SD_COLOR nor CLT_ID is written here.
            if (color.Length == 0 || color == "255;255;255")
                return;

            viewGeotech.SetFocusedRowCellValue("SD_COLOR", color);
            viewGeotech.SetFocusedRowCellValue("CLT_ID", pattern);
        }

        /// <summary>
        /// Writes the composed text, closes the pop-up and then derives texture and color from the
        /// edited description.
        /// </summary>
        private void ucSoilDescription1_ucClickOK(object sender, EventArgs e)
        {
            viewGeotech.SetFocusedRowCellValue("SD_TEXT", ucSoilDescription1.ucTextUser);
            popupContainerControl1.Hide();
            SetGeotechColorAndCLT_ID();
        }

        /// <summary>
        /// Moves the element one place using ChangeGeotechOrder with false (btnUp passes true);
        /// with auto-save it saves, reloads and refocuses the moved row, otherwise it only raises
        /// ucDataChanged.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (viewGeotech.GetFocusedDataRow() == null)
                return;

            int gb_nmb = Convert.ToInt32(viewGeotech.GetFocusedRowCellValue("GB_NMB"));
            _dbhelper.ChangeGeotechOrder(Convert.ToInt32(_or_id), Convert.ToInt32(viewGeotech.GetFocusedRowCellValue("GB_ID")), gb_nmb, false);

            if (_autoSave)
            {
                _dbhelper.SaveGeotechToDB(_sd_id);
                
                // Captured after saving but before the reload so focus can return to the moved
                // element.
                int gbid_bm = GB_ID;
                ucReloadDataSource(_or_id);
                SetFocusedRowAfterDSUpdates(gbid_bm);
            }
            else
            {
                if (ucDataChanged != null)
                    ucDataChanged(sender, null);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (viewGeotech.GetFocusedDataRow() == null)
                return;

            _dbhelper.ChangeGeotechOrder(Convert.ToInt32(_or_id),
                Convert.ToInt32(viewGeotech.GetFocusedRowCellValue("GB_ID")), Convert.ToInt32(viewGeotech.GetFocusedRowCellValue("GB_NMB")), true);

            if (_autoSave)
            {
                _dbhelper.SaveGeotechToDB(_sd_id);
                
                int gbid_bm = GB_ID;
                ucReloadDataSource(_or_id);
                SetFocusedRowAfterDSUpdates(gbid_bm);
            }
            else
            {
                if (ucDataChanged != null)
                    ucDataChanged(sender, null);
            }
        }

        #region event handlers for copy buttons

        /// <summary>
        /// Each copy handler asks for confirmation, calls the matching Utils copy with the order
        /// result, borehole or focused element, then raises ucDataChanged.
        /// </summary>
        private void btnCopySingleGbToSingleBh_Click(object sender, EventArgs e)
        {
            if (ShowMessage.ShowYesNo("Описание грунта выбранного ИГЭ будет скопировано в слои скважины.\nИнформация будет сохранена в базе данных.\nПродолжить?", "Внимание!") != DialogResult.Yes)
                return;

            Utils.CopyGbToBH(_dbhelper, Convert.ToInt32(_or_id), ucBH_ID, GB_ID);

            if (ucDataChanged != null)
                ucDataChanged(sender, null);
        }

        private void btnCopyAllGbToSingleBh_Click(object sender, EventArgs e)
        {
            if (ShowMessage.ShowYesNo("Описания грунтов всех ИГЭ будут скопированы в слои скважины.\nИнформация будет сохранена в базе данных.\nПродолжить?", "Внимание!") != DialogResult.Yes)
                return;

            Utils.CopyAllGbToBH(_dbhelper, ucBH_ID, Convert.ToInt32(_or_id));

            if (ucDataChanged != null)
                ucDataChanged(sender, null);
        }

        private void btnCopySingleGbToAllBh_Click(object sender, EventArgs e)
        {
            if (ShowMessage.ShowYesNo("Описание грунта выбранного ИГЭ будет скопировано в слои всех скважин задания.\nИнформация будет сохранена в базе данных.\nПродолжить?", "Внимание!") != DialogResult.Yes)
                return;

            Utils.CopyGbToAllBH(_dbhelper, Convert.ToInt32(_or_id), GB_ID);

            if (ucDataChanged != null)
                ucDataChanged(sender, null);
        }

        private void btnCopyAllGbToAllBh_Click(object sender, EventArgs e)
        {
            if (ShowMessage.ShowYesNo("Описания грунтов всех ИГЭ будут скопированы в слои всех скважин задания.\nИнформация будет сохранена в базе данных.\nПродолжить?", "Внимание!") != DialogResult.Yes)
                return;

            Utils.CopyAllGbToAllBH(_dbhelper, Convert.ToInt32(_or_id));

            if (ucDataChanged != null)
                ucDataChanged(sender, null);
        }

        #endregion

        /// <summary>
        /// Opens the statistics dialog in geo-engineering mode for this order result, loading its
        /// lab data before showing it modally; the wait cursor spans the load and the dialog.
        /// </summary>
        private void btnShowGeoLabs_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            var geotechLabData = new GeotechLabData
            {
                ucLabData1 = {
                    ucMode = AnaliticMode.GeoEngineering,
                    ucOR_ID = Convert.ToInt32(_or_id),
                    ucDBHelper = _dbhelper
                }
            };

            geotechLabData.ucLabData1.LoadLabs();
            geotechLabData.ucLabData1.ucSetControlState(false);

            geotechLabData.ShowDialog();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lists boreholes that use the focused element, titled with its GB_NAME.
        /// </summary>
        private void btnGeotechBhList_Click(object sender, EventArgs e)
        {
            if (viewGeotech.GetFocusedDataRow() == null)
                return;

            var geotechBhList = new ucGeotechBhList
            {
                Text = "Г.Э. " + viewGeotech.GetFocusedDataRow()["GB_NAME"],
                gridBhList = { DataSource = _dbhelper.GetBorehollsByGeotech(GB_ID) }
            };

            geotechBhList.ShowDialog(FindForm());
        }

        /// <summary>
        /// When the geoindex pop-up grid gets focus, the caches and the soil description pop-up are
        /// refreshed from the focused geotech row, and the geoindex grid moves to that row's
        /// geoindex if it has one.
        /// </summary>
        private void gridGeoindex_Enter(object sender, EventArgs e)
        {
            DataRow row = viewGeotech.GetFocusedDataRow();

            if (row == null)
                return;
            
            _sd_id = row["SD_ID"].ToString();
            _geoindexID = row["GI_ID"].ToString();
            _geoindexRTF = row["GI_CODE"].ToString();

            ucSoilDescription1.ucSD_ID = _sd_id;
            ucSoilDescription1.GB_ID = GB_ID;
            ucSoilDescription1.ucLoadControl(_dbhelper);

            if (!string.IsNullOrEmpty(_geoindexID))
                Utils.LocateFocusRowByPK_ID(gridGeoindex, Convert.ToInt32(_geoindexID));
        }

        /// <summary>
        /// Opens the reports dialog for the current order result, owned by the containing form.
        /// </summary>
        private void btnReports_Click(object sender, EventArgs e)
        {
            Reporting r = new Reporting(this._dbhelper, Convert.ToInt32(_or_id));
            r.ShowDialog(FindForm());
        }

        /// <summary>
        /// Shows a print preview of the geotechnical element grid as displayed.
        /// </summary>
        private void btnPrintGeotech_Click(object sender, EventArgs e)
        {
            gridGeotech.ShowPrintPreview();
        }

        #endregion

    }
}
