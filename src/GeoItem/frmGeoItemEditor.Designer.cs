using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using DRARARO_ClassifiersCore;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

using DRARARO_Utils;


namespace GarveVel.GeoItem
{
    partial class frmGeoItemEditor
    {
        private String MakesqlAddCoords()
        {
            String parLink = GetAllChildren();
            if (!Mark.IsPARENT_IDNull())
            {
                if (parLink == "")
                    parLink += GetAllParents();
                else
                    parLink += ", " + GetAllParents();
            }
            return parLink;
        }

        private void InitCoordGrid()
        {
            if(mode != Mode.Add)
                gridCoords.DataSource = geoPointsDBHelper.GetCoords(MakesqlAddCoords());
            else
                gridCoords.DataSource = geoPointsDBHelper.GetCoords("");
        }

        private void viewCoords_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle < 0) 
                return;
            if (Mark.ID < 0)
                return;
            if (viewCoords.GetRowCellValue(e.RowHandle, "ID") == DBNull.Value)
                return;
            if (Convert.ToInt32(viewCoords.GetRowCellValue(e.RowHandle, "ID")) == Mark.ID)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void viewCoords_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Menu.GridViewMenu coordMenu = SetCoordRowMenu();
            if(coordMenu != null)
                gridCoords.MenuManager.ShowPopupMenu(coordMenu, gridCoords, e.Point);
        }

        private void InitCoordSys()
        {
            DRARARO_ClassifiersCore.Utils.FillComboFromTermin(cmbCoordSysH, 17, true, "CLT_ID");
            
            String textField = "CLU_NOTE";
            String valueField = "CLU_ID";
            foreach (DataRow row in DRARARO_ClassifiersCore.Utils.GetUnitsForCoordSys().Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = row[textField].ToString();
                item.Value = row[valueField];
                cmbCoordSysUnit.Items.Add(item);
            }

            textField = "CS_NAME";
            valueField = "ID";
            foreach (DataRow row in DRARARO_ClassifiersCore.Utils.GetSysTypeForCoordSys().Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = row[textField].ToString();
                item.Value = row[valueField];
                cmbCoordSysType.Items.Add(item);
            }

            grdCoordSys.DataSource = _dbhelper.DS.GBASE_MARK_COORDSYS;
        }

        private void viewCoordSys_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == "colCoordSysGIName")
            {
                e.Value = txtGNM_NAME.Text;
            }
        }

        private void viewCoordSys_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            if (cmbCoordSysUnit.Items.Count > 0)
            {
                viewCoordSys.SetRowCellValue(e.RowHandle, "CLU_ID", cmbCoordSysUnit.Items[0].Value);
            }
            if (cmbCoordSysType.Items.Count > 0)
            {
                viewCoordSys.SetRowCellValue(e.RowHandle, "CL_CS_ID", cmbCoordSysType.Items[0].Value);
            }

        }

        private void viewCoordSys_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRow editRow = ((DataRowView)e.Row).Row;
            if (editRow.RowState == DataRowState.Modified)
                editRow["DATE_MODIF"] = DateTime.Now;
        }

        private void viewCoordSys_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_1"] ||
                viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_2"])
            {
                int val;
                if (e.Value != null && Int32.TryParse(e.Value.ToString(), out val))
                {
                    if (val < 0)
                    {
                        e.ErrorText = "Значение не может быть отрицательным";
                        e.Valid = false;
                        return;
                    }
                }
            }

            if (viewCoordSys.FocusedColumn == viewCoordSys.Columns["CL_CS_ID"])
            {
                int newVal;
                if (e.Value != null && Int32.TryParse(e.Value.ToString(), out newVal))
                {
                    for (int i = 0; i < viewCoordSys.RowCount; i++)
                    {
                        object val = viewCoordSys.GetRowCellValue(i, "CL_CS_ID");
                        int intVal;
                        if (i != viewCoordSys.FocusedRowHandle &&
                            val != null &&
                            Int32.TryParse(val.ToString(), out intVal))
                        {
                            if (intVal == newVal)
                            {
                                e.ErrorText = "Координаты для данной СК уже введены";
                                e.Valid = false;
                            }
                        }
                    }
                }
                return;
            }
            // ограничение в 9 цифр для каждой из координат
            if (viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_1"] ||
                viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_2"] ||
                viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_3"])
            {
                if (e.Value != null && e.Value.ToString().Length > 9)
                {
                    e.ErrorText = "Значение слишком велико";
                    e.Valid = false;
                }
            }
        }

        private void viewCoordSys_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DataRow row = ((DataRowView)e.Row).Row;

            // проверка на единичность выделений для координат в данной системе
            if (row["CL_CS_ID"] != DBNull.Value)
            {
                int newVal;
                if (Int32.TryParse(row["CL_CS_ID"].ToString(), out newVal))
                {
                    for (int i = 0; i < viewCoordSys.RowCount; i++)
                    {
                        object val = viewCoordSys.GetRowCellValue(i, "CL_CS_ID");
                        int intVal;
                        if (i != e.RowHandle &&
                            val != null && 
                            Int32.TryParse(val.ToString(), out intVal))
                        {
                            if (intVal == newVal)
                            {
                                e.ErrorText = "Координаты для данной СК уже введены.";
                                e.Valid = false;
                            }
                        }
                    }
                }
            }
        }

        private void viewCoordSys_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (mode == Mode.View)
                return;
            DevExpress.XtraGrid.Menu.GridViewMenu coordMenu = new DevExpress.XtraGrid.Menu.GridViewMenu(viewCoordSys);
            DevExpress.Utils.Menu.DXMenuItem addItem = new DevExpress.Utils.Menu.DXMenuItem("добавить строку");
            DevExpress.Utils.Menu.DXMenuItem delItem = new DevExpress.Utils.Menu.DXMenuItem("удалить строку");
            addItem.Click += (sender1, e1) => grdCoordSys.EmbeddedNavigator.Buttons.DoClick(grdCoordSys.EmbeddedNavigator.Buttons.Append);
            delItem.Click += (sender1, e1) => grdCoordSys.EmbeddedNavigator.Buttons.DoClick(grdCoordSys.EmbeddedNavigator.Buttons.Remove);
            addItem.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            delItem.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);
            coordMenu.Items.Add(addItem);
            if (viewCoordSys.RowCount > 0)
                coordMenu.Items.Add(delItem);
            grdCoordSys.MenuManager.ShowPopupMenu(coordMenu, grdCoordSys, e.Point);
        }

        private void ceTagSave_CheckedChanged(object sender, EventArgs e)
        {
            deDateSave.Enabled = ceTagSave.Checked;
            lookupOrgSave.Enabled = ceTagSave.Checked;

            if (!ceTagSave.Checked)
            {
                deDateSave.EditValue = null;
                lookupOrgSave.EditValue = null;
            }
        }

        private void ceTagObserve_CheckedChanged(object sender, EventArgs e)
        {
            deDateObserve.Enabled = ceTagObserve.Checked;
            lookupOrgObserve.Enabled = ceTagObserve.Checked;
            
            if (!ceTagObserve.Checked)
            {
                deDateObserve.EditValue = null;
                lookupOrgObserve.EditValue = null;
            }
        }

        private void ceDestr_CheckedChanged(object sender, EventArgs e)
        {
            deDATE_DESTR.Enabled = ceDestr.Checked;
            lookupOrgDestr.Enabled = ceDestr.Checked;
            txtACT_DESTR.Enabled = ceDestr.Checked;

            if (!ceDestr.Checked)
            {
                deDATE_DESTR.EditValue = null;
                lookupOrgDestr.EditValue = null;
                txtACT_DESTR.EditValue = null;
            }
        }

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
    }
}
