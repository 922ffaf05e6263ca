/*
 * Builds and fills the DevExpress grids of a lab-data control. PrepareGrid turns a table from
 * Utils.PrepareLabDataTable into typed, editable columns and loads the row and cell ignore
 * dictionaries for the lab type. PrepareGridAnalytic copies the rows the input grid currently
 * shows, blanks the ignored values and binds a read-only statistics table to a second grid.
 * LoadLabs loads data once per control unless forced, refreshes the grids and then makes the
 * non-fixed columns focusable again. The two spin-editor handlers share the field repSpinValue:
 * parsing writes it and validation compares against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.Common;
using DRARARO_Drawer_Proxy;
using DRARARO_Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DRARARO_ClassifiersCore;
using DRARARO_Utils.UIServices;

namespace GarveVel
{
    public partial class ucLabData : UserControl
    {
        #region Methods

        /// <summary>
        /// Builds the analytic output grid from the rows visible in the input grid. The data goes
        /// through four steps: a filtered, sorted copy of the input table; unbound values copied
        /// in; ignored values blanked; and Utils.PrepareAnalyticDataTable. The output columns
        /// mirror the input columns, with an added Par_Type column. It reads the ignore
        /// dictionaries that PrepareGrid filled, so PrepareGrid must have run for the same lab type
        /// first.
        /// </summary>
        [LongAction("Выполняется расчет...", true)]
        private void PrepareGridAnalytic(DevExpress.XtraGrid.GridControl GridIn, DevExpress.XtraGrid.GridControl GridOut, CommonUtils.LabTypes LabType)
        {
            // Key column for the statistics. Without it, or without rows, the method binds the raw
            // copy and skips the statistics.
            string itemID = "BS_ID";

            GridView viewIn = (GridIn.DefaultView as GridView);
            // Focused rows of both grids are saved here because rebinding resets focus. They are
            // restored at the end, but only on the full path.
            int focusedRowHandle = viewIn.FocusedRowHandle;

            DataView DV = (GridIn.DataSource as DataTable).DefaultView;
            // Turns the grid's active filter into a DataView where-clause, so the copy holds
            // exactly the rows the user sees. It is then sorted by BS_ID and then by depth.
            DV.RowFilter = DevExpress.Data.Filtering.CriteriaToWhereClauseHelper.GetDataSetWhere(viewIn.ActiveFilterCriteria);
            DV.Sort = itemID + ", SS_DEEP";
            DataTable dt = DV.ToTable();
            // The filter is cleared on the source table's shared DefaultView once the copy exists,
            // so other users of that view do not stay filtered.
            DV.RowFilter = String.Empty;

            GridView viewOut = (GridOut.DefaultView as GridView);
            int focusedRowHandleOut = viewOut.FocusedRowHandle;

            GridOut.Cursor = Cursors.WaitCursor;
            GridOut.BeginUpdate();

            // Unbound (expression) columns have no stored values in the table. For each one, the
            // table column is replaced by a float column, and the values the view computed are
            // written into the matching row of the copy.
            foreach (GridColumn col in viewIn.Columns)
            {
                if (!String.IsNullOrEmpty(col.UnboundExpression))
                {
                    dt.Columns.Remove(col.Name);
                    dt.Columns.Add(col.FieldName, typeof(float));

                    // rI is used as a row handle. For visible data rows these run from 0 to
                    // RowCount-1, the same rows that the filtered copy holds.
                    for (int rI = 0; rI < viewIn.RowCount; rI++)
                    {
                        object valueIn = viewIn.GetRowCellValue(rI, col.FieldName);
                        string FK_ID = viewIn.GetRowCellValue(rI, "SS_ID").ToString();
                        if (valueIn != DBNull.Value && !String.IsNullOrEmpty(FK_ID))
                        {
                            // Finds the copy's row by SS_ID, so each SS_ID in the view is expected
                            // to appear in the copy. DBNull values are skipped and leave the new
                            // column empty.
                            DataRow dr = dt.Select("SS_ID=" + FK_ID)[0];
                            // A null value becomes DBNull. Any other value goes through double to
                            // float to match the new column type, so 2.345678901 is stored with
                            // float precision.
                            if (valueIn == null) { dr[col.FieldName] = DBNull.Value; } else { float itemVal = (float)(Convert.ToDouble(valueIn)); dr[col.FieldName] = itemVal; }
                        }
                    }
                }
            }

            // удаляем игнорируемые значения
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // The three ID columns are kept as they are, because every later lookup in the
                // same row reads them. Blanking one would break the keys for the columns that
                // follow it.
                if (dt.Columns[i].ColumnName != "FP_ID"
                    && dt.Columns[i].ColumnName != "CT_ID"
                    && dt.Columns[i].ColumnName != "ST_ID")
                {
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        DataRow dr = dt.Rows[j];
                        dr.BeginEdit();
                        // Only the physical, compression and shearing lab types have ignore lists;
                        // rows of other types pass unchanged. A row key is the record ID alone,
                        // and a cell key is that ID followed directly by the column name. For
                        // example, FP_ID 15 and column ABC give the cell key "15ABC".
                        switch(LabType)
                        {
                            case CommonUtils.LabTypes.PhisMechSandClayHalf:
                            case CommonUtils.LabTypes.FizmehsvoistvaExp:

                            if (ldPhysicalIgnoreRows.ContainsKey(dr["FP_ID"].ToString()) ||
                                ldPhysicalIgnoreCells.ContainsKey(dr["FP_ID"] + dt.Columns[i].ColumnName))
                            {
                                dr[dt.Columns[i].ColumnName] = DBNull.Value;  
                            }
                            break;

                            case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:

                            if (ldCompressiveIgnoreRows.ContainsKey(dr["CT_ID"].ToString()) ||
                                ldCompressiveIgnoreCells.ContainsKey(dr["CT_ID"] + dt.Columns[i].ColumnName))
                            {
                                dr[dt.Columns[i].ColumnName] = DBNull.Value;
                            }
                            break;

                            case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:

                            if (ldShearingIgnoreRows.ContainsKey(dr["ST_ID"].ToString()) ||
                                ldShearingIgnoreCells.ContainsKey(dr["ST_ID"] + dt.Columns[i].ColumnName))
                            {
                                dr[dt.Columns[i].ColumnName] = DBNull.Value;
                            }
                            break;
                        }

                        dr.EndEdit();
                    }
                }
            }

            // The output columns are rebuilt each time as copies of the input columns, with
            // filtering and sorting turned off so the statistics order stays as computed.
            viewOut.Columns.Clear();

            foreach (GridColumn col in viewIn.Columns)
            {
                GridColumn colNew = new GridColumn
                {
                    Caption = col.Caption,
                    Name = col.Name,
                    FieldName = col.FieldName,
                    UnboundType = col.UnboundType,
                    OptionsFilter = { AllowFilter = false, AllowAutoFilter = false },
                    OptionsColumn = { AllowSort = DevExpress.Utils.DefaultBoolean.False },
                    Width = col.Width,
                    Visible = col.Visible,
                    VisibleIndex = col.VisibleIndex,
                    DisplayFormat =
                    {
                        FormatString = col.DisplayFormat.FormatString,
                        FormatType = col.DisplayFormat.FormatType
                    },
                    ToolTip = col.ToolTip,
                };

                // The depth column is pinned on the left and has a fixed size. Its caption depends
                // on the mode (layer number for a borehole, otherwise engineering-geological
                // element), and it gets a plain text editor in place of the input's editor.
                if (col.FieldName == "SS_DEEP")
                {
                    colNew.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    colNew.Caption = ucMode == AnaliticMode.Boreholl ? "№ слоя" : "Г.Э.";
                    colNew.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                    colNew.AppearanceCell.Options.UseTextOptions = true;
                    colNew.OptionsColumn.AllowSize = false;
                }

                viewOut.Columns.Add(colNew);
            }

            // Fixed width for the pinned first column. The SS_DEEP column must exist in the input
            // view for this indexer to return a column.
            viewOut.Columns["SS_DEEP"].Width = 60;

            // Adds a label column for the kind of statistic in each output row, pinned next to the
            // depth column. It is wider in GeoEngineering mode (170 instead of 90).
            viewOut.Columns.Add(new GridColumn
            {
                Caption = "Значение",
                Name = "Par_Type",
                FieldName = "Par_Type",
                UnboundType = DevExpress.Data.UnboundColumnType.Bound,
                Visible = true,
                VisibleIndex = 1,
                Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left,
                OptionsFilter = { AllowFilter = false, AllowAutoFilter = false },
                OptionsColumn = { AllowSort = DevExpress.Utils.DefaultBoolean.False },
                Width = ucMode == AnaliticMode.GeoEngineering ? 170 : 90
            });

            
            // With no rows or no BS_ID column, the plain copy is shown. Layout loading, read-only
            // setup and focus restore are all skipped on this path.
            if (dt.Rows.Count == 0 || !dt.Columns.Contains(itemID))
            {
                GridOut.DataSource = dt;
                GridOut.EndUpdate();
                GridOut.Cursor = Cursors.Default;
                return;
            }

            // заполнить статистические данные
            viewOut.OptionsBehavior.ReadOnly = true;
            // The statistics table is bound inside the same BeginUpdate/EndUpdate pair, so the
            // grid redraws once.
            GridOut.DataSource = Utils.PrepareAnalyticDataTable(dt, LabType, itemID, ucDBHelper, ucMode);
            GridOut.EndUpdate();
            GridOut.Cursor = Cursors.Default;

            // The layout is loaded after binding, and read-only is applied after the layout, so a
            // saved layout cannot re-enable editing.
            LoadLayout(GridOut.MainView as GridView);
            SetGridViewReadonly(GridOut.MainView as GridView);

            viewIn.FocusedRowHandle = focusedRowHandle;
            // The saved output focus is reapplied only if that row still exists in the new
            // statistics table.
            if (viewOut.RowCount > focusedRowHandleOut)
            {
                viewOut.FocusedRowHandle = focusedRowHandleOut;
            }
        }

        /// <summary>
        /// Rebuilds one lab grid from scratch: ignore dictionaries, data table, columns with
        /// editors, and then binding. PrepareGridAnalytic later reads the ignore dictionaries
        /// selected here for the same lab type.
        /// </summary>
        private void PrepareGrid(DevExpress.XtraGrid.GridControl Grid, CommonUtils.LabTypes LabType)
        {
            // Выбираем игнорируемые ячейки/строки
            Utils.clearDictinary();
            // setDictinary gets the pair of ignore dictionaries by ref, so it can replace the
            // instances themselves. Granulometric and Filtration get no pair.
            switch (LabType)
            {
                case CommonUtils.LabTypes.PhisMechSandClayHalf:
                case CommonUtils.LabTypes.FizmehsvoistvaExp:
                    Utils.setDictinary(ref ldPhysicalIgnoreRows, ref ldPhysicalIgnoreCells);
                    break;
                case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                    Utils.setDictinary(ref ldShearingIgnoreRows, ref ldShearingIgnoreCells);
                    break;
                case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                    Utils.setDictinary(ref ldCompressiveIgnoreRows, ref ldCompressiveIgnoreCells);
                    break;
            }

            DataTable dt = Utils.PrepareLabDataTable(LabType, ucBH_ID, ucMode, ucOR_ID, ucDBHelper, false, _G_ID);

            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repSpin;
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();

            GridView view = (Grid.DefaultView as GridView);

            // The data source is detached before the columns are cleared, and the table is bound
            // only after the new columns exist. BeginUpdate defers repaint until EndUpdate.
            Grid.BeginUpdate();
            Grid.DataSource = null;
            
            view.Columns.Clear();

            // One grid column per table column, in table order (VisibleIndex i). Later checks can
            // move, pin or resize a column.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn col = dt.Columns[i];
                GridColumn grCol = new GridColumn
                {
                    Caption = col.Caption,
                    Name = col.ColumnName,
                    FieldName = col.ColumnName,
                    UnboundType = DevExpress.Data.UnboundColumnType.Bound,
                    Visible = true,
                    VisibleIndex = i,
                    ToolTip = col.ExtendedProperties["COL_TOOLTIP"] == null ? "" : col.ExtendedProperties["COL_TOOLTIP"].ToString(),
                    OptionsColumn = { AllowSort = DevExpress.Utils.DefaultBoolean.False }
                };
                
                if (col.ColumnName == "BS_NMB")
                {
                    grCol.OptionsColumn.AllowFocus = false;
                }
                
                // Any name containing "_ID" counts as a key column: it is hidden and read-only.
                // All other columns start at width 100 before the per-type adjustments below.
                if (grCol.FieldName.Contains("_ID"))
                {
                    grCol.Visible = false;
                    grCol.OptionsColumn.ReadOnly = true;
                }
                else
                {
                    grCol.Width = 100;
                }

                // Per-lab-type presentation. Widths and indexes set here override the defaults
                // above, and the SS_DEEP pin and editor choice below apply to every type.
                switch (LabType)
                {
                    case CommonUtils.LabTypes.PhisMechSandClayHalf:
                    case CommonUtils.LabTypes.Granulometric:
                    case CommonUtils.LabTypes.FizmehsvoistvaExp:

                        if (col.ColumnName == "SS_DEEP")
                        {
                            grCol.Width = 90;
                        }

                        if (col.ColumnName == "BS_NMB")
                        {
                            // Row label column, pinned first and not editable. Its caption and
                            // alignment depend on the mode, and it is 140 wide in GeoEngineering
                            // mode versus 60 otherwise.
                            grCol.Caption = ucMode == AnaliticMode.Boreholl ? "№ слоя" : "Г.Э.";
                            grCol.OptionsColumn.ReadOnly = true;
                            grCol.VisibleIndex = 0;
                            grCol.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                            grCol.AppearanceCell.TextOptions.HAlignment = ucMode == AnaliticMode.Boreholl ? DevExpress.Utils.HorzAlignment.Center : DevExpress.Utils.HorzAlignment.Near;
                            grCol.AppearanceCell.Options.UseTextOptions = true;
                            grCol.OptionsColumn.AllowEdit = false;
                            grCol.OptionsColumn.AllowSize = false;
                            grCol.Width = ucMode == AnaliticMode.GeoEngineering ? 140 : 60;
                        }

                        if (ucMode == AnaliticMode.GeoEngineering && col.ColumnName == "BH_NUM_FIELD")
                        {
                            grCol.Caption = "Номер скважины";
                            grCol.OptionsColumn.ReadOnly = true;
                            grCol.VisibleIndex = 1;
                            grCol.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                            grCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                            grCol.AppearanceCell.Options.UseTextOptions = true;
                            grCol.OptionsColumn.AllowEdit = false;
                            grCol.OptionsColumn.AllowSize = false;
                        }

                        if (ucMode == AnaliticMode.GeoEngineering && col.ColumnName == "GB_N")
                        {
                            grCol.Caption = "Номер Г.Э.";
                            grCol.OptionsColumn.ReadOnly = true;
                            grCol.VisibleIndex = 1;
                            grCol.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                            grCol.OptionsColumn.AllowEdit = false;
                            grCol.OptionsColumn.AllowSize = false;
                        }

                        break;

                    case CommonUtils.LabTypes.Filtration:

                         if (col.ColumnName == "BS_NMB")
                        {
                            grCol.Caption = "№ слоя";
                            grCol.OptionsColumn.ReadOnly = true;
                            grCol.VisibleIndex = 0;
                            grCol.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                            grCol.AppearanceCell.TextOptions.HAlignment = ucMode == AnaliticMode.Boreholl ? DevExpress.Utils.HorzAlignment.Center : DevExpress.Utils.HorzAlignment.Near;
                            grCol.AppearanceCell.Options.UseTextOptions = true;
                            grCol.OptionsColumn.AllowEdit = false;
                            grCol.OptionsColumn.AllowSize = false;
                            grCol.Width = 60;
                        }
                        break;
                }

                // The depth column stays pinned and keeps the default editor. Every other column
                // gets an editor chosen by its data type and, for compression results, by its
                // field name.
                if (col.ColumnName == "SS_DEEP")
                {
                    grCol.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                }
                else
                {
                    if (col.DataType == typeof(bool))
                    {
                        // One check editor instance is shared by all boolean columns of this grid.
                        grCol.ColumnEdit = repCheckEdit;
                    }

                    // Each double column gets its own spin editor, because range, increment and
                    // mask come from that column's ExtendedProperties. Null input is allowed, and
                    // both handlers below are attached to it.
                    if (col.DataType == typeof(Double))
                    {
                        repSpin = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        repSpin.Buttons[0].Visible = false;
                        repSpin.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                        repSpin.Validating += new System.ComponentModel.CancelEventHandler(repSpin_Validating);
                        repSpin.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(repSpin_ParseEditValue);
                        if (col.ExtendedProperties.Count > 0)
                        {
                            // A bound is applied only when the stored value is not DBNull, so an
                            // unset bound keeps the editor's default.
                            if (col.ExtendedProperties["FT_VAL_MIN"] != DBNull.Value) repSpin.MinValue = Convert.ToDecimal(col.ExtendedProperties["FT_VAL_MIN"]);
                            if (col.ExtendedProperties["FT_VAL_MAX"] != DBNull.Value) repSpin.MaxValue = Convert.ToDecimal(col.ExtendedProperties["FT_VAL_MAX"]);
                            if (col.ExtendedProperties["FT_VAL_INCREMENT"] != DBNull.Value) repSpin.Increment = Convert.ToDecimal(col.ExtendedProperties["FT_VAL_INCREMENT"]);

                            int precision = col.ExtendedProperties["FT_VAL_PREC"] == DBNull.Value ? 0 : Convert.ToInt32(col.ExtendedProperties["FT_VAL_PREC"]);
                            int scale = col.ExtendedProperties["FT_VAL_SCALE"] == DBNull.Value ? 0 : Convert.ToInt32(col.ExtendedProperties["FT_VAL_SCALE"]);

                            if (precision > 0)
                            {
                                // The mask has precision digits in total, scale of them after the
                                // point, and one leading zero forced. For example, precision 5 and
                                // scale 2 gives "##0" + ".00" = "##0.00".
                                repSpin.EditMask = new string('#', precision - 1 - scale) + "0";
                            }

                            if (scale > 0)
                            {
                                repSpin.EditMask += "." + new string('0', scale);
                            }

                            repSpin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // The editor and the grid column both use the mask as a numeric format
                            // string, so a cell shows the same digits as its editor.
                            repSpin.DisplayFormat.FormatString = repSpin.EditMask;

                            grCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            grCol.DisplayFormat.FormatString = repSpin.DisplayFormat.FormatString;
                        }

                        grCol.ColumnEdit = repSpin;
                    }

                    if (col.DataType == typeof(DateTime))
                    {
                        grCol.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
                    }

                    // These name checks come after the type checks, so for matching compression
                    // columns the combo box replaces any editor set above.
                    if (LabType == CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия && grCol.FieldName.Contains("1010"))
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
                        // A fixed two-item list (porosity coefficient or relative deformation)
                        // whose stored values are the strings "156" and "157".
                        repEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem { Description = "Коэффициент пористости", Value = "156" });
                        repEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem { Description = "Относительная деформация", Value = "157" });
                        grCol.ColumnEdit = repEdit;
                        grCol.Width = 170;
                    }

                    if (LabType == CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия && grCol.FieldName.Contains("1020"))
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();

                        // Items come from DBHelper.GetAllTermins("21"): CLT_NAME is shown and
                        // CLT_ID is stored. A leading null item lets the cell be cleared, and
                        // NullText shows the same "<нет>" label for empty cells.
                        DataTable dtLookup = DBHelper.GetAllTermins("21");
                        repEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem { Description = "<нет>", Value = null });
                        foreach (DataRow dr in dtLookup.Rows)
                        {
                            repEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem { Description = dr["CLT_NAME"].ToString(), Value = dr["CLT_ID"] });
                        }

                        repEdit.NullText = "<нет>";
                        repEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;

                        grCol.ColumnEdit = repEdit;
                    }
                }

                view.Columns.Add(grCol);
            }

            view.CustomColumnSort += new CustomColumnSortEventHandler(view_CustomColumnSort);

            // The table is bound after all columns are in place, so the grid uses the prepared
            // columns.
            Grid.DataSource = dt;
            Grid.EndUpdate();
        }

        void view_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
        }

        /// <summary>
        /// Saves the typed number at parse time for repSpin_Validating. The field is shared by
        /// every spin editor, and text that does not parse leaves it at 0.
        /// </summary>
        private void repSpin_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value == null) return;
            decimal.TryParse(e.Value.ToString(), out repSpinValue);
        }

        /// <summary>
        /// Rejects a spin value whose Value no longer equals the number parsed from the typed text.
        /// For example, if typing 150 leaves Value at 100, the text is reset to 150, leaving the
        /// editor is cancelled and the allowed range is shown.
        /// </summary>
        private void repSpin_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit repSpin = sender as DevExpress.XtraEditors.SpinEdit;
            // Empty cells pass, matching AllowNullInput on these editors.
            if (repSpin.EditValue == null) return;
            if (repSpin.Value == repSpinValue) return;
            // Equal bounds, such as both left at zero when no range was set, skip the range check.
            if (repSpin.Properties.MinValue == repSpin.Properties.MaxValue) return;
            repSpin.Text= repSpinValue.ToString();

            e.Cancel = true;
            ((DevExpress.XtraEditors.BaseEdit)sender).ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
            ShowMessage.ShowOK("Ожидалось значение из диапазона от " + repSpin.Properties.MinValue.ToString() + " до " + repSpin.Properties.MaxValue.ToString() + ".", "Ошибка при вводе данных", MessageBoxIcon.Warning);
        }

        public void LoadLabs()
        {
            // Loads only once per control; LoadLabs(true) forces a reload.
            LoadLabs(false);
        }

        [LongAction("Загрузка данных...", true)]
        public void LoadLabs(bool ForceReload)
        {
            // The flag is set before loading starts, so an unforced call made during or after the
            // load returns at once.
            if (!ForceReload)
            {
                if (_isLabLoaded) return;
                else _isLabLoaded = true;
            }

            LoadPictures();

            // The database load for ucBH_ID happens before RefreshGridsData, which then shows the
            // newly loaded data.
            ucDBHelper.LoadLabsData(ucBH_ID);

            RefreshGridsData();

            ucSetControlState(_isEnable);
            // Runs last, so its focus settings apply to the columns that exist after the grids
            // were refreshed.
            PrepareForIgnore();
        }

        /// <summary>
        /// Sets up the eight ignore buttons, one cell button and one row button for each lab grid.
        /// The cell buttons use the Cursor image and the row buttons use Cursor2, centered.
        /// </summary>
        private void LoadPictures()
        {
            btnPhysicCellIgnore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnPhysicRowIgnore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnPhysicCellIgnoreExp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnPhysicRowIgnoreExp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnShearingCellIgnore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnShearingRowIgnore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnCompressiveCellIgnore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnCompressiveRowIgnore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnPhysicCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor);
            btnPhysicRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor2);
            btnPhysicCellIgnoreExp.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor);
            btnPhysicRowIgnoreExp.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor2);
            btnShearingCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor);
            btnShearingRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor2);
            btnCompressiveCellIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor);
            btnCompressiveRowIgnore.Image = CommonUtils.GetImage(CommonUtils.ImageType.Cursor2);
        }

        /// <summary>
        /// In the four lab views, every column not pinned to a side becomes focusable, so single
        /// cells can be selected. Fixed columns, such as the pinned BS_NMB, keep the focus setting
        /// they were built with.
        /// </summary>
        private void PrepareForIgnore()
        {
            for (int i = 0; i < viewPhysical.Columns.Count; i++)
                if (viewPhysical.Columns[i].Fixed == FixedStyle.None) viewPhysical.Columns[i].OptionsColumn.AllowFocus = true;
            for (int i = 0; i < viewPhysicalExp.Columns.Count; i++)
                if (viewPhysicalExp.Columns[i].Fixed == FixedStyle.None) viewPhysicalExp.Columns[i].OptionsColumn.AllowFocus = true;
            for (int i = 0; i < viewCompression.Columns.Count; i++)
                if (viewCompression.Columns[i].Fixed == FixedStyle.None) viewCompression.Columns[i].OptionsColumn.AllowFocus = true;
            for (int i = 0; i < viewShearing.Columns.Count; i++)
                if (viewShearing.Columns[i].Fixed == FixedStyle.None) viewShearing.Columns[i].OptionsColumn.AllowFocus = true;
        }

        #endregion

    }
}
