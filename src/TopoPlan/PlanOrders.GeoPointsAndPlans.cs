/*
 * Manages two grids tied to the focused order result, whose key is OR_ID: the geo items attached
 * to that result (grWorkGeo/viewWorkGeo) and its plans (gridPlan/viewPlan). Geo items are added
 * from a selection dialog or from a map selection that reports back through a callback, and they
 * can also be removed or shown on the map. After each geo change the grid is rebound from
 * geoPointsDBHelper.GetgrWorkGeo(OR_ID). Plans open in a PlanReestrEdit dialog over the shared
 * dataset _dbhelper.DS, reached from navigator buttons, a popup menu or a double click. A status
 * of "H" on the order result or on the focused row disables editing, and the enabled state is
 * recomputed whenever focus changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Drawer_Proxy.GraphicalFormBuilders;
using GarveVel.GeoItem;
using DRARARO_Utils;
using DRARARO_Utils.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DRARARO_Domain.BusinessEntities;
using DRARARO_Domain.GeoItemEntities;

namespace GarveVel.TopoPlan
{
    public partial class PlanOrders : VelmelinXtraForm
    {
        /// <summary>
        /// Shows the focused geo item on the map as a one-element list that pairs the item with the
        /// current OR_ID. EnableShowOnMap is called for the item before the map is asked to display
        /// it.
        /// </summary>
        private void ShowOnMapGeoItem()
        {
            if (viewWorkGeo.RowCount == 0)
                return;

            int id = 0;
            GridHelper.GetFocusedRowPK_ID(viewWorkGeo, "IDWorkGeo", ref id);
            // GetFocusedRowPK_ID leaves id at 0 when it can read no key, so 0 means nothing is
            // selected and nothing is sent to the map.
            if (id == 0) return;
            List<GeoItemOrderResultInfo> l = new List<GeoItemOrderResultInfo>();
          l.Add(new GeoItemOrderResultInfo() { GeoItemId = id, OrderResultId = OR_ID });
            Cursor = Cursors.WaitCursor;
            geoPointsDBHelper.EnableShowOnMap(id.ToString());
            mapLoader.ShowGeoItemOnMap(host, l);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Refresh repaints the form before the wait cursor and the modal dialog appear. The grid
        /// is rebound only when the dialog returns OK, so a cancel leaves the data untouched.
        /// </summary>
        private void AddFromList()
        {
            Refresh();
            Cursor = Cursors.WaitCursor;
            var _geoItemSelect = new GeoItemSelect(_dbhelper.IdMark_donotshow(), true);
            if (_geoItemSelect.ShowDialog(this) == DialogResult.OK)
            {
                // Each chosen id is linked to the current order result one call at a time.
                foreach (var geoItemId in _geoItemSelect.ListId)
                {

                    _dbhelper.AddExistingMark(geoItemId, OR_ID);
                }
                grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the map in selection mode and returns at once. The chosen ids arrive later through
        /// GeoItemsSelected, which does the linking and the rebinding.
        /// </summary>
        private void AddFromMegaMap()
        {
            Refresh();
            Cursor = Cursors.WaitCursor;
            var dctExceptIds=_dbhelper.DS.GBASE_MARK.Cast<TopoPlanDS.DSPlanOrders.GBASE_MARKRow>().Select(_row => _row.ID).ToList();
            mapLoader.ShowGeoItemsToSelect(this, null, GeoItemsSelected, null);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Callback for the map selection. It links each returned id to OR_ID unless the dataset
        /// already holds a link for it. For example, if obj is [5, 7] and 5 is already linked to
        /// this order result, only 7 is added. The grid is rebound once at the end, even if nothing
        /// was added.
        /// </summary>
        private void GeoItemsSelected(List<int> obj)
        {
            Refresh();
            Cursor = Cursors.WaitCursor;
            foreach (var i in obj)
            {
                // Looks for a work row with this order result and this id in the local dataset. A
                // count of 0 means the item is not linked yet.
                var _count = _dbhelper.DS.ORDER_RESULT_GEODESY_WORK.Where(el => el.OR_ID == OR_ID && el.ID == i).Count();
                if (_count == 0)
                {
                    _dbhelper.AddExistingMark(i, OR_ID);
                }
            }
            grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Removes the focused work row's geo item from the order result. The caller must have a
        /// data row focused, because its IDWorkGeo is read without a check.
        /// </summary>
        private void RemoveGeoFromWork()
        {
            int f = viewWorkGeo.FocusedRowHandle;
            _dbhelper.RemoveGeoFromWork(Convert.ToInt32(viewWorkGeo.GetFocusedDataRow()["IDWorkGeo"]), OR_ID);
            // Reloads the dataset's geo records for this order result before rebinding, so the
            // grid does not show the removed item.
            _dbhelper.FillRecordsetWithGeo(OR_ID, false);
            grWorkGeo.DataSource = geoPointsDBHelper.GetgrWorkGeo(OR_ID);
        }

        /// <summary>
        /// Starts with all three buttons enabled and then only disables them. Because of this
        /// reset, buttons turned off for a previously focused row come back on. An order result
        /// with status "H" disables everything, and having no order results disables Append. A
        /// focused geo row with status "H" blocks Edit and Remove, while "A" blocks only Edit. For
        /// example, an active order result with a work row in status "A" leaves Append and Remove
        /// on and turns Edit off.
        /// </summary>
        private void SetGeoItemNavigatorCommands()
        {
            grWorkGeo.EmbeddedNavigator.Buttons.Append.Enabled = true;
            grWorkGeo.EmbeddedNavigator.Buttons.Remove.Enabled = true;
            grWorkGeo.EmbeddedNavigator.Buttons.Edit.Enabled = true;
            if (viewOrderResults.GetFocusedRowCellValue("OR_STATUS") != null &&
               viewOrderResults.GetFocusedRowCellValue("OR_STATUS").ToString() == "H")
            {
                grWorkGeo.EmbeddedNavigator.Buttons.Append.Enabled = false;
                grWorkGeo.EmbeddedNavigator.Buttons.Remove.Enabled = false;
                grWorkGeo.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            }
            if (viewOrderResults.RowCount == 0) { grWorkGeo.EmbeddedNavigator.Buttons.Append.Enabled = false; }
            if (viewWorkGeo.GetFocusedRowCellValue("STATUS") != null)
            {
                if (viewWorkGeo.GetFocusedRowCellValue("STATUS").ToString() == "H")
                {
                    grWorkGeo.EmbeddedNavigator.Buttons.Edit.Enabled = false;
                    grWorkGeo.EmbeddedNavigator.Buttons.Remove.Enabled = false;
                }
                else if (viewWorkGeo.GetFocusedRowCellValue("STATUS").ToString() == "A")
                {
                    grWorkGeo.EmbeddedNavigator.Buttons.Edit.Enabled = false;
                }
            }
        }

        private void viewWorkGeo_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetGeoItemNavigatorCommands();
        }

        /// <summary>
        /// Opens the focused plan read-only. The TOPO_PLAN row is looked up by TP_ID in the shared
        /// dataset, and the dialog result is ignored.
        /// </summary>
        private void PlanShow()
        {
            if (viewPlan.RowCount == 0)

                return;

            int id = 0;
            GridHelper.GetFocusedRowPK_ID(viewPlan, "TP_ID", ref id);
            if (id == 0) return;
            var PlanForm = new PlanReestrEdit(PlanReestrEdit.Mode.View, _dbhelper.DS.TOPO_PLAN.FindByTP_ID(Convert.ToInt32(viewPlan.GetFocusedDataRow()["TP_ID"])), _dbhelper.DS);
            PlanForm.ShowDialog(this);
        }

        /// <summary>
        /// Needs at least one order result, because a new plan is saved against the current OR_ID.
        /// </summary>
        private void PlanAdd()
        {
            if (viewOrderResults.RowCount == 0)
                return;

            var PlanForm = new PlanReestrEdit(PlanReestrEdit.Mode.Add, null, _dbhelper.DS);
            PlanForm.ShowDialog(this);
            if (PlanForm.DialogResult == DialogResult.OK)
            {
                _dbhelper.SavePlanshetToDB(OR_ID, PlanForm.Plrow);
                // After saving, scans the grid for the new row's TP_ID and focuses it. The loop
                // does not stop at a match, so if several rows match, the last one keeps focus.
                for (int i = 0; i < viewPlan.RowCount; i++)
                {
                    if (Convert.ToInt32(viewPlan.GetRowCellValue(i, viewPlan.Columns["TP_ID"])) == PlanForm.Plrow.TP_ID)
                    {
                        viewPlan.FocusedRowHandle = i;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the focused plan for editing. On OK it saves with -1 in the order id argument,
        /// whereas PlanAdd passes OR_ID.
        /// </summary>
        private void PlanEdit()
        {
            if (viewPlan.RowCount == 0)

                return;

            int id = 0;
            GridHelper.GetFocusedRowPK_ID(viewPlan, "TP_ID", ref id);
            if (id == 0) return;
            var PlanForm = new PlanReestrEdit(PlanReestrEdit.Mode.Edit, _dbhelper.DS.TOPO_PLAN.FindByTP_ID(Convert.ToInt32(viewPlan.GetFocusedDataRow()["TP_ID"])), _dbhelper.DS);
            PlanForm.ShowDialog(this);
            if (PlanForm.DialogResult == DialogResult.OK)
            {
                _dbhelper.SavePlanshetToDB(-1, PlanForm.Plrow);
            }
        }

        /// <summary>
        /// Asks for confirmation before acting. Removal does not delete the row from the dataset
        /// here: it sets the row's STATUS to "H" and hands the row to TopoRowToHistory.
        /// </summary>
        private void PlanRemove()
        {
            if (viewPlan.RowCount == 0) return;

            int id = 0;
            GridHelper.GetFocusedRowPK_ID(viewPlan, "TP_ID", ref id);
            if (id == 0) return;
            if (DialogResult.Yes == ShowMessage.Show("Удалить выбранную строку?", "Подтвердите удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                TopoPlanDS.DSPlanOrders.TOPO_PLANRow _row = _dbhelper.DS.TOPO_PLAN.FindByTP_ID(id);
                _row.STATUS = "H";
                _dbhelper.TopoRowToHistory(_row);
            }
        }

        /// <summary>
        /// Rebuilds the menu on every right click so its items match the current focus and
        /// statuses.
        /// </summary>
        private void viewPlan_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridViewMenu menu = gridPlanRowMenu();
            gridPlan.MenuManager.ShowPopupMenu(menu, gridPlan, e.Point);
        }

        /// <summary>
        /// Remove and Edit set Handled before any early return, so the grid's built-in action never
        /// runs even when the click is ignored. Rows with status "H" ignore these two buttons.
        /// Append goes straight to PlanAdd, which does its own check for an order result.
        /// </summary>
        private void gridPlan_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                e.Handled = true;
                if (viewPlan.RowCount == 0) return;
                if (Object.Equals(viewPlan.GetFocusedRowCellValue("STATUS"), "H")) return;
                PlanRemove();
            }
            else if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                PlanAdd();
                e.Handled = true;
            }
            else if (e.Button.ButtonType == NavigatorButtonType.Edit)
            {
                e.Handled = true;
                if (viewPlan.RowCount == 0) return;
                if (Object.Equals(viewPlan.GetFocusedRowCellValue("STATUS"), "H")) return;
                PlanEdit();
            }
        }

        /// <summary>
        /// Builds a context menu for the plan grid. When there are no order results the menu is
        /// returned empty. Add appears only if the focused order result is not "H". Show needs a
        /// focused plan with a non-negative row handle. Edit and Delete further require that
        /// neither the plan row nor the order result is "H". Every item's click handler calls the
        /// same method as the matching navigator action.
        /// </summary>
        private GridViewMenu gridPlanRowMenu()
        {
            GridViewMenu menu = new GridViewMenu(viewPlan);

            DXMenuItem itemShow = new DXMenuItem("показать");
            DXMenuItem itemAdd = new DXMenuItem("добавить");
            DXMenuItem itemModify = new DXMenuItem("редактировать");
            DXMenuItem itemDel = new DXMenuItem("удалить");

            itemShow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Preview);
            itemAdd.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            itemDel.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);
            itemModify.Image = CommonUtils.GetImage(CommonUtils.ImageType.Modify);

            itemShow.Click += (sender, e) => { PlanShow(); };
            itemAdd.Click += (sender, e) => { PlanAdd(); };
            itemModify.Click += (sender, e) => { PlanEdit(); };
            itemDel.Click += (sender, e) => { PlanRemove(); };

            if (viewOrderResults.RowCount != 0)
            {
                if (!Object.Equals(viewOrderResults.GetFocusedRowCellValue("OR_STATUS"), "H"))
                {
                    menu.Items.Add(itemAdd);
                }
                if (viewPlan.RowCount > 0 && viewPlan.FocusedRowHandle >= 0)
                {
                    menu.Items.Add(itemShow);

                    if (!Object.Equals(viewPlan.GetFocusedRowCellValue("STATUS"), "H") &&
                         !Object.Equals(viewOrderResults.GetFocusedRowCellValue("OR_STATUS"), "H"))
                    {
                        menu.Items.Add(itemModify);
                        menu.Items.Add(itemDel);
                    }
                }
            }
            return menu;
        }

        /// <summary>
        /// Opens plans in status "H" read-only and all other plans for editing.
        /// </summary>
        private void viewPlan_DoubleClick(object sender, EventArgs e)
        {
            if (viewPlan.RowCount == 0) return;
            if (Object.Equals(viewPlan.GetFocusedRowCellValue("STATUS"), "H"))
            {
                PlanShow();
            }
            else { PlanEdit(); }
        }
        private void viewPlan_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetPlanNavigatorCommands();
        }

        /// <summary>
        /// Follows the same reset-then-disable rules as SetGeoItemNavigatorCommands, but plan rows
        /// have no "A" case: only a plan status of "H" blocks Edit and Remove.
        /// </summary>
        private void SetPlanNavigatorCommands()
        {
            gridPlan.EmbeddedNavigator.Buttons.Append.Enabled = true;
            gridPlan.EmbeddedNavigator.Buttons.Remove.Enabled = true;
            gridPlan.EmbeddedNavigator.Buttons.Edit.Enabled = true;
            if (viewOrderResults.GetFocusedRowCellValue("OR_STATUS") != null &&
               viewOrderResults.GetFocusedRowCellValue("OR_STATUS").ToString() == "H")
            {
                gridPlan.EmbeddedNavigator.Buttons.Append.Enabled = false;
                gridPlan.EmbeddedNavigator.Buttons.Remove.Enabled = false;
                gridPlan.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            }
            if (viewOrderResults.RowCount == 0)
            { gridPlan.EmbeddedNavigator.Buttons.Append.Enabled = false; }
            if (viewPlan.GetFocusedRowCellValue("STATUS") != null)
            {
                if (viewPlan.GetFocusedRowCellValue("STATUS").ToString() == "H")
                {
                    gridPlan.EmbeddedNavigator.Buttons.Edit.Enabled = false;
                    gridPlan.EmbeddedNavigator.Buttons.Remove.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, and then always
        /// lets the base form release its own resources.
        /// </summary>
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
