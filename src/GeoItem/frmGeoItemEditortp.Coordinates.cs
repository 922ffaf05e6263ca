using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Validating;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_ClassifiersCore;
using DRARARO_Domain;
using GarveVel.TopoPlan.TopoPlanDS;
using DRARARO_Utils;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;

namespace GarveVel.GeoItem
{
    /// <summary>
    /// Редактор элемента ГочБазы
    /// </summary>
    public partial class frmGeoItemEditortp : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Создает строку с условием для запроса 
        /// координат в окошке ввода координат
        /// </summary>
        /// <returns>Возвращает строку с условием</returns>
        private string MakesqlAddCoords()
        {
            string str = GetAllChildren();
            if (!Mark.IsPARENT_IDNull())
            {
                // The comma goes in only when children already filled the string, so the list
                // never starts with a separator. With no children and no parent, the result is an
                // empty string.
                if (str == "")
                {
                    str += GetAllParents();
                }
                else
                {
                    str += ", " + GetAllParents();
                }
            }
            return str;
        }
        
        /// <summary>
        /// Инициализация грида координат
        /// </summary>
        private void InitCoordGrid()
        {
            if (mode == Mode.Add)
            {
                // A mark being added has no relations yet, so no condition is passed.
                gridCoords.DataSource = geoPointsDBHelper.GetCoords("");
            }
            else
            {
                gridCoords.DataSource = geoPointsDBHelper.GetCoords(MakesqlAddCoords());
            }
        }

        /// <summary>
        /// Форматирование выбранных полей
        /// координат в таблице координат
        /// </summary>
        private void viewCoords_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles are not data rows and have no ID to compare.
            if (e.RowHandle < 0) return;
            // A negative mark ID is never compared, so no row is highlighted.
            if (Mark.ID < 0) return;
            // Convert.ToInt32 throws on DBNull, so rows without an ID are skipped before the
            // comparison.
            if (viewCoords.GetRowCellValue(e.RowHandle, "ID") == DBNull.Value) return;
            if (Convert.ToInt32(viewCoords.GetRowCellValue(e.RowHandle, "ID")) == Mark.ID)
            {
                // The new font keeps the family and size of the current one and only adds bold.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Отображение контекстного меню в окошке ввода координат
        /// </summary>
        private void viewCoords_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridViewMenu menu = SetCoordRowMenu();
            // When SetCoordRowMenu returns null, no menu is shown.
            if (menu != null)
            {
                gridCoords.MenuManager.ShowPopupMenu(menu, gridCoords, e.Point);
            }
        }

        /// <summary>
        /// Инициализация таблицы с
        /// СК, высотами, измеренными в
        /// разных единицах
        /// </summary>
        private void InitCoordSys()
        {
            // наполнение комбобокса с высотами
            Utils.FillComboFromTermin(cmbCoordSysH, 17, true, "CLT_ID");

            // наполнение комбобокса  с единицами измерения
            foreach (DataRow dr in Utils.GetUnitsForCoordSys().Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = dr["CLU_NOTE"].ToString();
                // The raw ID object is stored as the item value, and InitNewRow writes it into new
                // rows.
                item.Value = dr["CLU_ID"];
                cmbCoordSysUnit.Items.Add(item);
            }

            // наполнение комбобокса для типа СК
            foreach (DataRow dr in Utils.GetSysTypeForCoordSys().Rows)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = dr["CS_NAME"].ToString();
                item.Value = dr["ID"];
                cmbCoordSysType.Items.Add(item);
            }
            grdCoordSys.DataSource = _dbhelper.DS.GBASE_MARK_COORDSYS;
        }

        /// <summary>
        /// Вычисляемое поле с названием точки или горного отвода
        /// </summary>
        private void viewCoordSys_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == "colCoordSysGIName")
            {
                e.Value = txtGNM_NAME.Text;
            }
        }

        /// <summary>
        /// Инициализация новой записи в таблице с СК и высотами
        /// в разных единицах измерения
        /// </summary>
        private void viewCoordSys_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // New rows default to the first unit and the first coordinate system type. If a list
            // is empty, that cell stays unset.
            if (cmbCoordSysUnit.Items.Count > 0)
                viewCoordSys.SetRowCellValue(e.RowHandle, "CLU_ID", cmbCoordSysUnit.Items[0].Value);
            if (cmbCoordSysType.Items.Count > 0)
                viewCoordSys.SetRowCellValue(e.RowHandle, "CL_CS_ID", cmbCoordSysType.Items[0].Value);
        }

        /// <summary>
        /// Обновление записи в таблице с СК и высотами
        /// в разных единицах измерения
        /// </summary>
        private void viewCoordSys_RowUpdated(object sender, RowObjectEventArgs e)
        {
            System.Data.DataRow dr = ((DataRowView)e.Row).Row;

            // Only rows in the Modified state get a timestamp. Added rows keep their DATE_MODIF
            // unchanged.
            if (dr.RowState == System.Data.DataRowState.Modified)
            {
                dr["DATE_MODIF"] = DateTime.Now;
            }
        }
 
        /// <summary>
        /// Валидирование ввода в таблице с координами и высотами
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewCoordSys_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            int num;

            if (viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_1"] ||
                viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_2"])
            {
                // координата отрицательна
                if (e.Value != null && Int32.TryParse(e.Value.ToString(), out num) && num < 0)
                {
                    e.ErrorText = "Значение не может быть отрицательным";
                    e.Valid = false;
                    // A negative value returns here, so the length check is not also run for it.
                    return;
                }
            }

            // координаты для СК уже введены
            if (viewCoordSys.FocusedColumn == viewCoordSys.Columns["CL_CS_ID"]
                && e.Value != null && Int32.TryParse(e.Value.ToString(), out num))
            {
                // Loop indices are used as row handles. Every row is scanned even after a match,
                // and the focused row is left out so it does not match itself.
                for (int i = 0; i < viewCoordSys.RowCount; i++)
                {
                    object result = viewCoordSys.GetRowCellValue(i, "CL_CS_ID");

                    int existingCS_ID;
                    // пропускается проверка текущей строки
                    if (i != viewCoordSys.FocusedRowHandle && result != null 
                            && Int32.TryParse(result.ToString(), out existingCS_ID)
                            && existingCS_ID == num)
                    {
                        e.ErrorText = "Координаты для данной СК уже введены";
                        e.Valid = false;
                    }
                }
                // Returning here means the coordinate-system column never reaches the length check
                // below.
                return;
            }


            if (viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_1"] ||
                viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_2"] ||
                viewCoordSys.FocusedColumn == viewCoordSys.Columns["COORD_3"])
            {
                // длина числа превышает 9
                if (e.Value != null && e.Value.ToString().Length > 9)
                {
                    e.ErrorText = "Значение слишком велико";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Валидирование строки в таблице с СК и высотами
        /// в разных ед. изм., проверка, что не заполнены
        /// высоты/координаты для разных ед. измерения
        /// </summary>
        private void viewCoordSys_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            System.Data.DataRow dr = ((DataRowView)e.Row).Row;
            int currCS;
            int gridCS;
            
            // This repeats the duplicate check when the row is committed. It also catches a
            // coordinate system that InitNewRow set through SetRowCellValue, which never passes
            // through ValidatingEditor.
            if (dr["CL_CS_ID"] != DBNull.Value && Int32.TryParse(dr["CL_CS_ID"].ToString(), out currCS))
            {
                for (int i = 0; i < viewCoordSys.RowCount; i++)
                {
                    object result = viewCoordSys.GetRowCellValue(i, "CL_CS_ID");

                    // пропускается проверка текущей строки
                    if (i != e.RowHandle && result != null && Int32.TryParse(result.ToString(), out gridCS) && gridCS == currCS)
                    { 
                        e.ErrorText = "Координаты для данной СК уже введены.";
                        e.Valid = false;
                    }
                }
            }
        }
    
        /// <summary>
        /// Контекстное меню для грида с координами,
        /// высотами, проекциями и др. в разных
        /// единицах и СК измерения
        /// </summary>
        private void viewCoordSys_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // In view mode the grid gets no context menu at all.
            if (mode == Mode.View) return;
            GridViewMenu menu = new GridViewMenu(viewCoordSys);
            DXMenuItem itemAddRow = new DXMenuItem("добавить строку");
            DXMenuItem itemDelRow = new DXMenuItem("удалить строку");
            itemAddRow.Click += (sender1, e1) =>
            {
                // Adding and removing go through the embedded navigator, so they follow the same
                // path as its buttons, including InitNewRow.
                grdCoordSys.EmbeddedNavigator.Buttons.DoClick(grdCoordSys.EmbeddedNavigator.Buttons.Append);
            };
            itemDelRow.Click += (sender1, e1) =>
            {
                grdCoordSys.EmbeddedNavigator.Buttons.DoClick(grdCoordSys.EmbeddedNavigator.Buttons.Remove);
            };
            itemAddRow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            itemDelRow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);
            menu.Items.Add(itemAddRow);
            // The delete item is offered only when there is a row to delete.
            if (viewCoordSys.RowCount > 0)
            {
                menu.Items.Add(itemDelRow);
            }
            grdCoordSys.MenuManager.ShowPopupMenu(menu, grdCoordSys, e.Point);
        }


        /// <summary>
        /// Изменение состояния входных полей, относящихся к достоверности
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ceTagSave_CheckedChanged(object sender, EventArgs e)
        {
            deDateSave.Enabled = ceTagSave.Checked;
            lookupOrgSave.Enabled = ceTagSave.Checked;
            // Unchecking the tag clears the date and organisation, so no values stay behind in the
            // disabled editors. Checking it again starts them empty.
            if (!ceTagSave.Checked)
            {
                deDateSave.EditValue = null;
                lookupOrgSave.EditValue = null;
            }
        }

        /// <summary>
        /// Изменение состояния входных полей, относящихся к достоверности
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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


        /// <summary>
        /// Изменение состояния входных полей, относящихся к ликвидации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ceDestr_CheckedChanged(object sender, EventArgs e)
        {
            deDATE_DESTR.Enabled = ceDestr.Checked;
            lookupOrgDestr.Enabled = ceDestr.Checked;
            txtACT_DESTR.Enabled = ceDestr.Checked;
            // As with the other tags, clearing destruction also empties the act field along with
            // the date and organisation.
            if (!ceDestr.Checked)
            {
                deDATE_DESTR.EditValue = null;
                lookupOrgDestr.EditValue = null;
                txtACT_DESTR.EditValue = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
