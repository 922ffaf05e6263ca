/*
 * Tracks which lab grid has focus, pastes clipboard text into that grid's table as new rows, sets
 * up the group filter selector and reacts to it, and collects numbers from one grid row to build a
 * summary text. The grid Enter handlers set _currentGrid, and AddRow then writes into that grid's
 * DataTable. Choosing a different group stores the new _G_ID and reloads the grids through
 * RefreshGridsData. GetSdText reads eighteen cells from one row and passes them to
 * Utils.GetSdTextByLabsParams.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarveVel.CoreClasses;
using static DRARARO_Utils.Consts;


namespace GarveVel
{
    public partial class ucLabData : UserControl
    {
        /// <summary>
        /// Each Enter handler makes its grid the paste target and points the properties panel at
        /// that grid's view. Nothing clears them when the grid loses focus, so the grid entered
        /// last stays current.
        /// </summary>
        private void gridMOISTURE_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridMOISTURE;
            ucGridProps.gridview = viewMOISTURE;
        }

        private void gridPhysicalExp_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridPhysicalExp;
            ucGridProps.gridview = viewPhysicalExp;
        }
        
        private void gridPhysicalAnalyticExp_Enter(object sender, EventArgs e)
        {
            _currentGrid = gridPhysicalAnalyticExp;
            ucGridProps.gridview = viewPhysicalAnalyticExp;
        }

        private string ClipboardData
        {
            // Returns an empty string when the clipboard has no data object or holds no text, so
            // callers can split the result without a null check.
            get
            {
                IDataObject dataObject = Clipboard.GetDataObject();
                if (dataObject == null)
                {
                    return "";
                }
                return dataObject.GetDataPresent(DataFormats.Text) ? (string)dataObject.GetData(DataFormats.Text) : "";

            }
        }

        private void btnPasteRow_Click(object sender, EventArgs e)
        {
            string clipboardText = ClipboardData;
            // Splitting only on '\n' leaves a trailing '\r' on each line. AddRow also splits on
            // '\r', so a line such as "5\t7\r" gives the items "5", "7" and "".
            string[] data = clipboardText.Split('\n');
            if (data.Length < 1) return;
            // A trailing newline yields an empty final element, which AddRow skips.
            foreach (string row in data)
            {
                AddRow(row);
            }
        }

        private void AddRow(string data)
        {
            if (data ==string.Empty) return;
            GetCurrentGridView();
            // Falls back to gridPhysical when no grid has been entered yet.
            if (_currentGrid == null) _currentGrid = gridPhysical;
            var dt = _currentGrid.DataSource as DataTable;
            var items = data.Split(new char[] { '\r', '\t' });
            DataRow nr = dt.NewRow();
            var view = _currentGrid.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
            // Items map by position: item i goes to the i-th visible column. Items beyond the
            // column count stop the loop, and read-only or unbound columns leave that field at its
            // default.
            for (int i = 0; i < items.Length; i++)
            {
                if (i >= view.Columns.Count) break;
                var col = view.GetVisibleColumn(i);
                if (col == null || col.ReadOnly) continue;
                if (dt.Columns[col.FieldName] != null)
                {
                    // A value the column type cannot accept is dropped and the field keeps its
                    // default, so one bad cell does not stop the rest of the row.
                    try
                    {
                        nr[col.FieldName] = items[i];
                    }
                    catch (Exception) { }
                }
            }
            // The row is added even when none of its fields were set.
            dt.Rows.Add(nr);
        }

        private void ludGroupSelector_EditValueChanged(object sender, EventArgs e)
        {
            Console.WriteLine(Convert.ToString(ludGroupSelector.EditValue));
            // Reloads the grids only when the selected id actually changes, so picking the same
            // group again does nothing. Convert.ToInt32 turns a null EditValue into 0, the same id
            // as the "all" entry.
            if (_G_ID != Convert.ToInt32(ludGroupSelector.EditValue))
            {
                _G_ID = Convert.ToInt32(ludGroupSelector.EditValue);
                RefreshGridsData();
            }
        }

        private void initGroupMode()
        {
            // The selector is shown only in GeoEngineering mode and only when at least one group
            // exists; in every other case it is hidden.
            if (ucMode == AnaliticMode.GeoEngineering)
            {
                GroupBHDB groups = new GroupBHDB(ucOR_ID);
                var dt = (DataTable)groups.LoadListGroups();
                if (dt.Rows.Count > 0)
                {
                    lblGroupSelect.Visible = true;
                    this.ludGroupSelector.Visible = true;
                    this.ludGroupSelector.Enabled = true;
                    // Adds an entry with id 0 at the top to stand for all groups. Its five items
                    // must match the column layout of the table loaded above.
                    DataRow dr = dt.NewRow();
                    dr.ItemArray = new object[] {0,0,"<все>","",DBNull.Value };
                    dt.Rows.InsertAt(dr, 0);
                    ludGroupSelector.Properties.DataSource = dt;
                    ludGroupSelector.Properties.DisplayMember = "G_NAME";
                    ludGroupSelector.Properties.ValueMember = "G_ID";
                    // Selecting id 0 raises EditValueChanged, which reloads the grids only if
                    // _G_ID was not already 0.
                    ludGroupSelector.EditValue = 0;
                }
                else
                {
                    lblGroupSelect.Visible = false;
                    this.ludGroupSelector.Visible = false;
                }
            }
            else
            {
                lblGroupSelect.Visible = false;
                this.ludGroupSelector.Visible = false;
            }
        }
        private void tabLabData_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            GetOpenedTabPageGridView(e.Page);
        }

        private string GetSdText(DevExpress.XtraGrid.Views.Grid.GridView view, bool isAnalytic = false)
        {
            string sdText;
            double? [] values = new double? [18];
            var focusRH = view.FocusedRowHandle;
            if (isAnalytic)
            {
                // In analytic mode, a focused row whose Par_Type contains "вариац" is swapped for
                // the first row with the same GB_N whose Par_Type contains "арифм". If no such row
                // exists, the focused row is used.
                if (view.GetFocusedRowCellValue("Par_Type")!= null && view.GetFocusedRowCellValue("Par_Type").ToString().Contains("вариац"))
                {
                    string GBN;
                    if (view.GetFocusedRowCellValue("GB_N") != null)
                    {
                        GBN = view.GetFocusedRowCellValue("GB_N").ToString();
                    }
                    else
                    {
                        // Returns empty text when the focused row has no GB_N.
                        return string.Empty;
                    }
                    for (int i = 0; i < view.RowCount; i++)
                    {
                        if (view.GetRowCellValue(i, "Par_Type") != null && view.GetRowCellValue(i, "GB_N").ToString() == GBN && view.GetRowCellValue(i, "Par_Type").ToString().Contains("арифм"))
                        {
                            focusRH = i;
                            break;
                        }
                    }
                }
            }
            // The eighteen cells are positional input to GetSdTextByLabsParams, so this order must
            // be kept.
            values[0] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col172_"));
            values[1] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col34"));
            values[2] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col44"));
            values[3] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col43"));
            values[4] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col105"));
            values[5] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col106"));
            values[6] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col107"));
            values[7] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col108"));
            values[8] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col109"));
            values[9] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col110"));
            values[10] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col111"));
            values[11] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col112"));
            values[12] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col47"));
            values[13] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col171_"));
            values[14] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col31"));
            values[15] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col170_"));
            values[16] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col28"));
            values[17] = DBNullConvertToDouble(view.GetRowCellValue(focusRH, "col14"));
            Utils.GetSdTextByLabsParams(values, out sdText);

            return sdText;
        }

        private double? DBNullConvertToDouble(object o)
        {
            if (o == DBNull.Value) return null;
            return Convert.ToDouble(o);
        }
    }

}
