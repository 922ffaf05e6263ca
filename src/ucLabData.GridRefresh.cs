/*
 * Prepares, lays out and validates the lab-data grids of the control. RefreshGridsData runs each
 * grid through PrepareGrid, then LoadLayout, then the column-menu setup; for the physical,
 * shearing and compressive grids it then builds a companion analytic or statistics grid from the
 * already prepared main grid. ValidateNewLabRow checks an edited lab row against the dataset's
 * soil samples for the current borehole (ucBH_ID) and may create a sample for a new depth.
 * ShowObjectSD_TEXT fills text and label controls from a row's stratum or geotechnical body, and
 * the viewCorrosive handlers keep co_id in step with the focused row so that validation can tell a
 * new row from an edited one.
 */
namespace GarveVel
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DRARARO_Utils;
    using static DRARARO_Utils.Consts;
    using DRARARO_Utils.DBAccess;
    using static DRARARO_Utils.DBAccess.Main;
    using DRARARO_Utils.GridEx;

    public partial class ucLabData : UserControl
    {
        /// <summary>
        /// Order matters within each block: PrepareGrid comes first, then LoadLayout, and
        /// PrepareGridAnalytic runs only after its main grid is prepared, because it takes that
        /// grid as its source. Column tooltips are added last, once every grid has its data source
        /// and layout.
        /// </summary>
        public void RefreshGridsData()
        {
            this.PrepareGrid(this.gridPhysical, CommonUtils.LabTypes.PhisMechSandClayHalf);
            this.LoadLayout(this.gridPhysical.MainView as GridView);
            ShowColumnExpressionEditor(this.gridPhysical.MainView as GridView);
            this.PrepareGridAnalytic(this.gridPhysical, this.gridPhysicalAnalytic, CommonUtils.LabTypes.PhisMechSandClayHalf);
            this.LoadLayout(this.gridPhysicalAnalytic.MainView as GridView);

            this.PrepareGrid(this.gridPhysicalExp, CommonUtils.LabTypes.FizmehsvoistvaExp);
            this.LoadLayout(this.gridPhysicalExp.MainView as GridView);
            ShowColumnExpressionEditor(this.gridPhysicalExp.MainView as GridView);
            this.PrepareGridAnalytic(this.gridPhysicalExp, this.gridPhysicalAnalyticExp,
                CommonUtils.LabTypes.FizmehsvoistvaExp);
            this.LoadLayout(this.gridPhysicalAnalyticExp.MainView as GridView);

            this.PrepareGrid(this.gridChemicalWater, CommonUtils.LabTypes.ChemicalWater);
            this.LoadLayout(this.gridChemicalWater.MainView as GridView);
            ShowColumnExpressionEditor(this.gridChemicalWater.MainView as GridView);

            this.PrepareGrid(this.gridChemicalWaterExtr, CommonUtils.LabTypes.ChemicalWaterExtr);
            this.LoadLayout(this.gridChemicalWaterExtr.MainView as GridView);
            ShowColumnExpressionEditor(this.gridChemicalWaterExtr.MainView as GridView);

            this.PrepareGrid(this.gridShearing, CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний);
            this.LoadLayout(this.gridShearing.MainView as GridView);
            ShowColumnExpressionEditor(this.gridShearing.MainView as GridView);
            // Copies spin-editor formats onto the shearing view's own columns first; the two-view
            // call after the statistics grid is built then copies the same formats onto matching
            // statistics columns.
            this.RefreshDisplayFormat(this.viewShearing);
            this.PrepareGridAnalytic(this.gridShearing, this.gridShearingStat, CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний);
            this.LoadLayout(this.gridShearingStat.MainView as GridView);
            // The statistics grid is made read-only after its layout is restored, so the restored
            // layout does not leave it editable.
            SetGridViewReadonly(this.gridShearingStat.MainView as GridView);
            this.RefreshDisplayFormat(this.viewShearing, this.viewShearingStat);

            this.PrepareGrid(this.gridCompressive, CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия);
            this.LoadLayout(this.gridCompressive.MainView as GridView);
            ShowColumnExpressionEditor(this.gridCompressive.MainView as GridView);
            this.RefreshDisplayFormat(this.viewCompression);
            this.PrepareGridAnalytic(this.gridCompressive, this.gridCompressiveStat, CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия);
            this.LoadLayout(this.gridCompressiveStat.MainView as GridView);
            SetGridViewReadonly(this.gridCompressiveStat.MainView as GridView);
            this.RefreshDisplayFormat(this.viewCompression, this.viewCompressiveStat);

            this.PrepareGrid(this.gridCorrosive, CommonUtils.LabTypes.Corrosive);
            this.LoadLayout(this.gridCorrosive.MainView as GridView);
            ShowColumnExpressionEditor(this.gridCorrosive.MainView as GridView);

            this.PrepareGrid(this.gridMOISTURE, CommonUtils.LabTypes.Moisture);
            this.LoadLayout(this.gridMOISTURE.MainView as GridView);
            ShowColumnExpressionEditor(this.gridMOISTURE.MainView as GridView);

            this.PrepareGrid(this.gridGroundWater, CommonUtils.LabTypes.GroundWaterAnalysis);
            this.LoadLayout(this.gridGroundWater.MainView as GridView);
            // Only the ground-water view uses repGW_DEPTH as its depth editor, and it is assigned
            // after the layout restore.
            viewGroundWater.Columns["SS_DEEP"].ColumnEdit = repGW_DEPTH;
            ShowColumnExpressionEditor(this.gridGroundWater.MainView as GridView);

            this.PrepareGrid(this.gridFiltration, CommonUtils.LabTypes.Filtration);
            this.LoadLayout(this.gridFiltration.MainView as GridView);
            ShowColumnExpressionEditor(this.gridFiltration.MainView as GridView);

            this.SetCluInToolTip();
        }

        #region ShowClu in ToolTip for Columns

        /// <summary>
        /// Only these five grids get the extra classification text in their column tooltips; the
        /// shearing, compressive, moisture, ground-water and filtration grids do not.
        /// </summary>
        private void SetCluInToolTip()
        {
            this.SetCluInToolTip(gridPhysical);
            this.SetCluInToolTip(gridPhysicalExp);
            this.SetCluInToolTip(gridChemicalWater);
            this.SetCluInToolTip(gridChemicalWaterExtr);
            this.SetCluInToolTip(gridCorrosive);
        }

        /// <summary>
        /// Factor columns are named "col" plus a factor id, so "col112" gives id 112, and only ids
        /// below 1000 are looked up. The text is appended only when the tooltip has no ';' yet, so
        /// a second RefreshGridsData does not add it again.
        /// </summary>
        private void SetCluInToolTip(GridControl grid)
        {
            var gridView = grid.MainView as GridView;
            if (gridView == null)
            {
                return;
            }

            // Walks the DataTable's columns rather than the view's, so a column may have no view
            // counterpart; the null check below skips it.
            foreach (DataColumn curDataColumn in (grid.DataSource as DataTable).Columns)
            {
                var columnName = curDataColumn.ColumnName;
                if (columnName.StartsWith("col"))
                {
                    // Everything after the "col" prefix must parse as an integer.
                    int factorId = Convert.ToInt32(columnName.Substring(3));
                    if (factorId < 1000)
                    {
                        string cluTest = ucDBHelper.GetFactorClu(factorId);
                        // Text that is empty, or made only of spaces and dashes (for example " --
                        // "), is treated as having no value.
                        if (!string.IsNullOrEmpty(cluTest) && !string.IsNullOrEmpty(cluTest.Trim().Trim('-')))
                        {
                            if (gridView.Columns[columnName] != null)
                            {
                                if (!gridView.Columns[columnName].ToolTip.Contains(';'))
                                    gridView.Columns[columnName].ToolTip += @"; " + cluTest;
                            }
                        }
                    }
                }
            }
        }


        #endregion
        /// <summary>
        /// Hides the unbound-expression menu on every column of the view.
        /// </summary>
        private static void ShowColumnExpressionEditor(GridView view)
        {
            foreach (GridColumn column in view.Columns)
                column.ShowUnboundExpressionMenu = false;
        }
        /// <summary>
        /// Only columns whose editor is exactly RepositoryItemSpinEdit are changed, because
        /// GetType() is compared and subclasses do not match. Each such column then shows its
        /// values with the editor's own numeric format string.
        /// </summary>
        private void RefreshDisplayFormat(GridView view)
        {
            foreach (GridColumn column in view.Columns)
            {
                if (column.ColumnEdit != null &&
                    column.ColumnEdit.GetType() == typeof(RepositoryItemSpinEdit))
                {
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    column.DisplayFormat.FormatString = (column.ColumnEdit as RepositoryItemSpinEdit).DisplayFormat.FormatString;
                }
            }
        }
        /// <summary>
        /// For each statistics column, this finds the lab column with the same FieldName that has a
        /// spin editor and copies that editor's format. The break stops the inner loop at the first
        /// match, so a field is formatted once.
        /// </summary>
        private void RefreshDisplayFormat(GridView LabView, GridView StatView)
        {
            foreach (GridColumn StatColumn in StatView.Columns)
                foreach (GridColumn LabColumn in LabView.Columns)
                    if(StatColumn.FieldName == LabColumn.FieldName)
                        if (LabColumn.ColumnEdit != null &&
                            LabColumn.ColumnEdit.GetType() == typeof(RepositoryItemSpinEdit))
                        {
                            StatColumn.DisplayFormat.FormatType = FormatType.Numeric;
                            StatColumn.DisplayFormat.FormatString = (LabColumn.ColumnEdit as RepositoryItemSpinEdit).DisplayFormat.FormatString;
                            break;
                        }
        }
        private static void SetGridViewReadonly(GridView view)
        {
            view.OptionsBehavior.ReadOnly = true;
        }
        /// <summary>
        /// Returns an empty string when the row is acceptable, or else one message ending in a
        /// newline. The checks run in this order: depth present, depth not already taken by another
        /// record of this lab type, and the granulometric pair rule. Only after these pass does it
        /// fetch or create the soil sample. FactorID is the id of the record being edited and is 0
        /// for a new row.
        /// </summary>
        private string ValidateNewLabRow(CommonUtils.LabTypes LabType, DataRow Row, int FactorID)
        {
            string s = "";
            if (Row == null)
                return s;
            // The borehole kind is used only by the physical case below.
            int kind = ucDBHelper.GetBorehollKind(ucBH_ID);
            if (Row["SS_DEEP"] == DBNull.Value)
            {
                s = "Введите новое или выберите из списка значение глубины.\n";
                return s;
            }

            var oSoilSamples = ucDBHelper.DS.SOIL_SAMPLE;
            // Finds the current borehole's soil samples at the row's depth; the depth is formatted
            // by Utils.GetSqlStringFromDouble for the filter expression.
            var rows = (SOIL_SAMPLERow[])oSoilSamples.Select("BH_ID=" + ucBH_ID.ToString() + " and SS_DEEP=" + Utils.GetSqlStringFromDouble(Row["SS_DEEP"]));
            if (rows.Length != 0)
            {
                // busy means the sample at this depth already holds a record of this lab type with
                // a different id. For example, if the sample at 2.5 has compressive test CT_ID 7,
                // editing that record (FactorID 7) passes, but a new row (FactorID 0) fails.
                bool busy = false;
                switch (LabType)
                {
                    case CommonUtils.LabTypes.PhisMechSandClayHalf:
                        // For kind 4, physical records whose after-test flag is null or false
                        // count as the standard set; for other kinds, only records with a null
                        // flag do. The Exp case below counts only records with the flag set true.
                        var rowsFactor = from row in rows[0].GetSOIL_FACTOR_PHYSICALRows() where kind == 4 ? (row.IsFP_DATA_AFTER_TESTNull() || !row.FP_DATA_AFTER_TEST) : row.IsFP_DATA_AFTER_TESTNull() select row;
                        if (rowsFactor.Count() > 0)
                            busy = rowsFactor.First().FP_ID != FactorID;
                        break;
                    case CommonUtils.LabTypes.FizmehsvoistvaExp:
                        var rowsFactorExp = from row in rows[0].GetSOIL_FACTOR_PHYSICALRows() where !row.IsFP_DATA_AFTER_TESTNull() && row.FP_DATA_AFTER_TEST select row;
                        if (rowsFactorExp.Count() > 0)
                            busy = rowsFactorExp.First().FP_ID != FactorID;
                        break;
                    case CommonUtils.LabTypes.ChemicalWater:
                        // The chemical cases check every sample at this depth, with FC_TYPE 1 for
                        // ChemicalWater and 2 for ChemicalWaterExtr, and the loop stops at the
                        // first conflicting sample.
                        foreach(var row in rows)
                            if (row.GetSOIL_FACTOR_CHEMICALRows().Where(r => r.FC_TYPE == 1).Count() > 0)
                            {
                                busy = row.GetSOIL_FACTOR_CHEMICALRows().Where(_r => _r.FC_TYPE == 1).ToArray()[0].FC_ID != FactorID;
                                if (busy)
                                    break;
                            }
                        break;
                    case CommonUtils.LabTypes.ChemicalWaterExtr:
                        foreach (var row in rows)
                            if (row.GetSOIL_FACTOR_CHEMICALRows().Where(r => r.FC_TYPE == 2).Count() > 0)
                            {
                                busy = row.GetSOIL_FACTOR_CHEMICALRows().Where(_r => _r.FC_TYPE == 2).ToArray()[0].FC_ID != FactorID;
                                if (busy)
                                    break;
                            }
                        break;
                    // The remaining types look only at the first matching sample and its first
                    // record of that type.
                    case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                        if (rows[0].GetSOIL_FACTOR_COMPRESSIVE_TESTRows().Length != 0)
                            busy = rows[0].GetSOIL_FACTOR_COMPRESSIVE_TESTRows()[0].CT_ID != FactorID;
                        break;
                    case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                        if (rows[0].GetSOIL_FACTOR_SHEARING_TESTRows().Length != 0)
                            busy = rows[0].GetSOIL_FACTOR_SHEARING_TESTRows()[0].ST_ID != FactorID;
                        break;
                    case CommonUtils.LabTypes.Moisture:
                        if (rows[0].GetSOIL_FACTOR_MOISTURERows().Length != 0)
                            busy = rows[0].GetSOIL_FACTOR_MOISTURERows()[0].SM_ID != FactorID;
                        break;
                    case CommonUtils.LabTypes.Corrosive:
                        if (rows[0].GetSOIL_FACTOR_CORROSIVERows().Length != 0)
                            busy = rows[0].GetSOIL_FACTOR_CORROSIVERows()[0].CO_ID != FactorID;
                        break;
                    case CommonUtils.LabTypes.Filtration:
                        if (rows[0].GetSOIL_FACTOR_FILTRATIONRows().Length != 0)
                            busy = rows[0].GetSOIL_FACTOR_FILTRATIONRows()[0].FF_ID != FactorID;
                        break;
                }
                if (busy)
                {
                    s = string.Format("Данные по глубине '{0}' уже введены.\n", Row["SS_DEEP"]);
                    return s;
                }
            }

            // The pairs col112/col47 and col113/col49 exclude each other: a value in either column
            // of the first pair together with a value in either column of the second pair is
            // rejected.
            if (LabType == CommonUtils.LabTypes.PhisMechSandClayHalf || LabType == CommonUtils.LabTypes.FizmehsvoistvaExp)
            {
                if (!(Row["col112"] == DBNull.Value && Row["col47"] == DBNull.Value))
                {
                    if (!(Row["col113"] == DBNull.Value && Row["col49"] == DBNull.Value))
                    {
                        s = "Для гранулометрического состава грунта не могут быть одновременно заполнены показатели\n для диапазонов 0,01-0,005; <0.005 и 0,002 - 0,01; <0,002. \n";
                        return s;
                    }
                }
            }

            // If the returned sample has a negative SS_ID, that id is written into the row and the
            // depth dropdown's source is reloaded.
            SOIL_SAMPLERow ss = ucDBHelper.GetSoilSample(ucBH_ID, Row["SS_DEEP"].ToString());
            if (ss.SS_ID < 0)
            {
                Row["SS_ID"] = ss.SS_ID;
                this.gridDeep.DataSource = ucDBHelper.GetBorehollsSampleDepths(ucBH_ID, LabType);
            }
            return s;
        }
        /// <summary>
        /// Applies only to the SS_DEEP column. The depth list is reloaded for this lab type each
        /// time the editor is requested, and then repDeep is used as the cell editor.
        /// </summary>
        private void SetComboDeepToGrid(CustomRowCellEditEventArgs e, CommonUtils.LabTypes LabType)
        {
            if (e.Column.FieldName != "SS_DEEP") return;
            this.gridDeep.DataSource = ucDBHelper.GetBorehollsSampleDepths(ucBH_ID, LabType);
            e.RepositoryItem = repDeep;
        }
        /// <summary>
        /// Saves the focused row handle, then restores the layout stored under the form name plus
        /// the view name, for example "FormName_viewShearing". It also turns off sorting for every
        /// factor column ("col" prefix) and refocuses the saved row if that row still exists.
        /// </summary>
        private void LoadLayout(GridView View)
        {
            if (View == null) return;

            int currentRow = View.FocusedRowHandle;

            GridHelper.RestoreGridLayout(View, this.FindForm().Name + "_" + View.Name);

            foreach (GridColumn column in View.Columns)
                if (column.FieldName.StartsWith("col"))
                    column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            if (View.RowCount > currentRow)
                View.FocusedRowHandle = currentRow;
        }
        /// <summary>
        /// Only tab pages whose Tag holds a GridControlEx change the current grid and view; other
        /// pages leave both as they were.
        /// </summary>
        private void GetOpenedTabPageGridView(XtraTabPage tPage)
        {
            if (tPage.Tag is GridControlEx)
            {
                _currentGrid = tPage.Tag as GridControlEx;
                this.GetCurrentGridView();
            }
        }
        private void GetCurrentGridView()
        {
            if (_currentGrid != null)
            {
                _currentView = _currentGrid.DefaultView as GridView;
            }
        }
        /// <summary>
        /// Rejects a row with no depth and puts a message in the row's error text.
        /// </summary>
        private void CheckSoilSampleDeep(ValidateRowEventArgs e)
        {
            DataRow dr = ((DataRowView)e.Row).Row;
            if (dr == null)
                return;

            if (dr["SS_DEEP"] == DBNull.Value)
            {
                e.ErrorText = "Не введена глубина образца.\n";
                e.Valid = false;
                return;
            }
        }
        /// <summary>
        /// The geo-index labels are cleared only for the two classification text boxes. A
        /// SimpleLabelItem gets a single space, not an empty string.
        /// </summary>
        private void ShowObjectSD_TEXTEmpty(TextEdit TextControl, Object Label)
        {
            if (TextControl == txtPhysSD_TEXTClassif)
                lblGeoIndex.Text = string.Empty;

            if (TextControl == txtPhysSD_TEXTClassifExp)
                lblGeoIndexExp.Text = string.Empty;

            TextControl.Text = string.Empty;
            TextControl.ToolTip = string.Empty;

            if (Label is Label)
                (Label as Label).Text = string.Empty;
            else
                (Label as DevExpress.XtraLayout.SimpleLabelItem).Text = " ";
        }
        /// <summary>
        /// In GeoEngineering mode the row's BS_ID is looked up as a geotechnical body id; in other
        /// modes it is looked up as a stratum id. If a lookup or the description fails, the method
        /// returns early and leaves the controls unchanged; only a missing row or BS_ID clears
        /// them.
        /// </summary>
        private void ShowObjectSD_TEXT(DataRow row, TextEdit TextControl, Object Label)
        {
            if (row == null || row["BS_ID"] == DBNull.Value)
            {
                this.ShowObjectSD_TEXTEmpty(TextControl, Label);
                return;
            }
            int BS_ID = Convert.ToInt32(row["BS_ID"]);

            GEOTECH_BODYRow gb = null;
            BOREHOLL_STRATUMRow bs = null;
            // Stays "Нет" when the stratum has no geotechnical body or the body has no name.
            string s = "Нет";

            if (ucMode == AnaliticMode.GeoEngineering)
            {
                gb = ucDBHelper.DS.GEOTECH_BODY.FindByGB_ID(BS_ID);
                if (gb == null || gb.IsGB_NAMENull())
                    return;
            }
            else
            {
                bs = ucDBHelper.DS.BOREHOLL_STRATUM.FindByBS_ID(BS_ID);
                if (bs == null)
                    return;
                if (!bs.IsGB_IDNull())
                {
                    gb = ucDBHelper.DS.GEOTECH_BODY.FindByGB_ID(bs.GB_ID);
                    if (gb != null && !gb.IsGB_NAMENull())
                        s = gb.GB_NAME;
                }
            }

            // gb is non-null in GeoEngineering mode and bs is non-null otherwise, because the
            // returns above guarantee it.
            SOIL_DESCRIPTIONRow sd = ucMode == AnaliticMode.GeoEngineering ? gb.SOIL_DESCRIPTIONRow : bs.SOIL_DESCRIPTIONRow;

            if (sd == null || sd.IsSD_TEXTNull())
                return;

            TextControl.Text = sd.SD_TEXT;
            TextControl.ToolTip = sd.SD_TEXT;

            CL_GEO_INDEXRow geoIndexRow = sd.CL_GEO_INDEXRow;
            if (TextControl == txtPhysSD_TEXTClassif)
                if (geoIndexRow == null)
                    lblGeoIndex.Text = string.Empty;
                else
                    lblGeoIndex.Text = geoIndexRow.GI_CODE;
            if (TextControl == txtPhysSD_TEXTClassifExp)
                if (geoIndexRow == null)
                    lblGeoIndexExp.Text = string.Empty;
                else
                    lblGeoIndexExp.Text = geoIndexRow.GI_CODE;

            // For the classification boxes the label ends with "; Геоиндекс: ", and the code
            // itself goes into the separate geo-index label. For example, stratum 3 with no body
            // gives "Слой: 3;  Г.Э.: Нет; Геоиндекс: ".
            string geoIndex = (TextControl == txtPhysSD_TEXTClassif || TextControl == txtPhysSD_TEXTClassifExp) ? "; Геоиндекс: " : string.Empty;
            string str = ucMode == AnaliticMode.GeoEngineering ? "Г.Э.: " + gb.GB_NAME + geoIndex :
                                                               "Слой: " + bs.BS_NMB + ";  Г.Э.: " + s + geoIndex;

            if (Label is Label)
                (Label as Label).Text = str;
            else
                (Label as DevExpress.XtraLayout.SimpleLabelItem).Text = str;
        }
        /// <summary>
        /// Only the two physical lab types have an analytic grid; every other type returns null.
        /// </summary>
        public GridControlEx getAnalyticControl(CommonUtils.LabTypes pLabType)
        {
            switch (pLabType)
            {
                case CommonUtils.LabTypes.PhisMechSandClayHalf: return this.gridPhysicalAnalytic;
                case CommonUtils.LabTypes.FizmehsvoistvaExp: return this.gridPhysicalAnalyticExp;
                default: return null;
            }
        }
        /// <summary>
        /// Only PhisMechSandClayHalf has a main grid or ignore dictionaries exposed here; this
        /// method and the two below return null for any other lab type.
        /// </summary>
        public GridControlEx getMainControl(CommonUtils.LabTypes pLabType)
        {
            if (pLabType == CommonUtils.LabTypes.PhisMechSandClayHalf)
                return this.gridPhysical;
            else return null;
        }
        public Dictionary<string, int> getIgnoredCells(CommonUtils.LabTypes pLabType)
        {
            if (pLabType == CommonUtils.LabTypes.PhisMechSandClayHalf)
                return ldPhysicalIgnoreCells;
            else return null;
        }
        public Dictionary<string, int> getIgnoredRows(CommonUtils.LabTypes pLabType)
        {
            if (pLabType == CommonUtils.LabTypes.PhisMechSandClayHalf)
                return ldPhysicalIgnoreRows;
            else return null;
        }


        /// <summary>
        /// Setting co_id to 0 marks the new row as not yet saved, so ValidateNewLabRow reports a
        /// conflict for any corrosive record already on that depth.
        /// </summary>
        private void viewCorrosive_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            co_id = 0;
        }
        /// <summary>
        /// Keeps co_id equal to the focused row's CO_ID; rows with no CO_ID leave the previous
        /// value in place.
        /// </summary>
        private void viewCorrosive_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow dr = viewCorrosive.GetFocusedDataRow();
            if (dr == null || dr["CO_ID"] == DBNull.Value)
                return;
            co_id = Convert.ToInt32(dr["CO_ID"]);
        }
        /// <summary>
        /// Does the same as the focus handler, because adding or removing rows can change the
        /// focused row without raising a focus change.
        /// </summary>
        private void viewCorrosive_RowCountChanged(object sender, EventArgs e)
        {
            DataRow dr = viewCorrosive.GetFocusedDataRow();
            if (dr == null || dr["CO_ID"] == DBNull.Value)
                return;
            co_id = Convert.ToInt32(dr["CO_ID"]);
        }
        /// <summary>
        /// On the new-item row, editors raise value changes in buffered mode.
        /// </summary>
        private void viewCorrosive_ShownEditor(object sender, EventArgs e)
        {
            if (viewCorrosive.FocusedRowHandle == GridControl.NewItemRowHandle)
                viewCorrosive.ActiveEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        }
        /// <summary>
        /// When validation fails, focus moves to the depth column, which is the field that most of
        /// the messages refer to.
        /// </summary>
        private void viewCorrosive_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRow Row = viewCorrosive.GetFocusedDataRow();
            if (Row == null) return;
            string s = ValidateNewLabRow(CommonUtils.LabTypes.Corrosive, Row, co_id);
            if (s.Length > 0)
            {
                e.ErrorText = s;
                e.Valid = false;
                viewCorrosive.FocusedColumn = viewCorrosive.Columns["SS_DEEP"];
            }
        }
    }
}
