/*
 * Order and order-result commands for the PlanOrders form. Grid context menus, embedded navigator
 * buttons and double-clicks call add, edit, show and remove methods, which open modal property
 * dialogs over the typed dataset held by _dbhelper. The focused order is read through
 * _order_id/ORDER_ID and the focused result through OR_ID. The cancelOrderRowChangeEvent flag
 * gates the focus-change handler that reloads the dependent result controls. Status codes drive
 * behaviour: an order with status H loses its edit and delete commands, and inventory moves topo
 * plan rows from F to A and from A to H. Map commands collect geo item ids from the dataset and
 * hand them to mapLoader, and the area-drawing path returns GML that SaveORInfo turns into WKT
 * text before storing it.
 */
using DRARARO_Drawer_Proxy.GraphicalFormBuilders;
using DRARARO_Utils;
using DRARARO_Utils.Common;
using DRARARO_Utils.GridEx;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DRARARO_Drawer_Proxy;
using System.Collections.Generic;
using DRARARO_Utils.UIServices;
using DRARARO_Domain.GeoItemEntities;
using DRARARO_ClassifiersCore;

namespace GarveVel.TopoPlan
{
	public partial class PlanOrders : VelmelinXtraForm
	{
		#region Ордера
		/// <summary>
		/// Добавить ордер
		/// </summary>
		private void OrderAdd()
		{
			// Raising the flag makes viewOrders_FocusedRowChanged return early, so grid refreshes
			// while the order is being created do not reload the result controls.
			cancelOrderRowChangeEvent = true;

			// Keeps only executor terms whose geo_licnum is non-empty. CopyToDataTable throws
			// InvalidOperationException when no row passes the filter. The resulting table is
			// stored in _orgTabls, which OrderEdit and OrderShow also pass to their dialogs.
			_orgTabls = ((DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToInt32(Consts.CL_Types.ORDERS_EXECUTOR), false).Select("IsNull(geo_licnum,'')<>''").CopyToDataTable()));
			// Keys the table on its first column, so Rows.Find works on it.
			_orgTabls.PrimaryKey = new DataColumn[] { _orgTabls.Columns[0] };

			OrderPropsGG frm = new OrderPropsGG(_dbhelper, null, null, _orgTabls, CommonUtils.FormMode.Create);
			(frm as Form).ShowDialog(this);
			// The dialog reports the id of the order it created. That id becomes the current order
			// and is used below to refocus the grid.
			_order_id = frm.OrderId;

			// The flag is cleared before refocusing, so moving to the new row does trigger the
			// focus handler and reload its results.
			cancelOrderRowChangeEvent = false;
			Utils.LocateFocusRowByPK_ID(gridOrders, _order_id);
		}

		/// <summary>
		/// Изменить ордер
		/// </summary>
		private void OrderEdit()
		{
			// Returns when the grid is empty or ORDER_ID is 0, before any lookup in the dataset.
			if (viewOrders.RowCount == 0) return;
			if (ORDER_ID == 0) return;

			TopoPlanDS.DSPlanOrders.ORDERSRow ord = _dbhelper.DS.ORDERS.FindByORDER_ID(_order_id);
			// Looks the order up a second time to get its info rows. Only the first info row is
			// used, and null is passed to the dialog when there are none.
			TopoPlanDS.DSPlanOrders.ORDER_INFORow[] info = _dbhelper.DS.ORDERS.FindByORDER_ID(_order_id).GetORDER_INFORows();
			TopoPlanDS.DSPlanOrders.ORDER_INFORow ordInfo = null;
			if (info.Length > 0)
			{
				ordInfo = info[0];
			}
			OrderPropsGG frm = new OrderPropsGG(_dbhelper, ord, ordInfo, _orgTabls, CommonUtils.FormMode.Edit);
			(frm as Form).ShowDialog(this);
		}

		/// <summary>
		/// просмотреть свойства ордера
		/// </summary>
		private void OrderShow()
		{
			// Uses stricter guards than OrderEdit: a focused handle below zero or a missing data
			// row also returns, so group and empty rows open nothing.
			if (viewOrders.RowCount == 0) return;
			if (viewOrders.FocusedRowHandle < 0) return;
			if (viewOrders.GetFocusedDataRow() == null) return;

			TopoPlanDS.DSPlanOrders.ORDERSRow ord = _dbhelper.DS.ORDERS.FindByORDER_ID(_order_id);
			TopoPlanDS.DSPlanOrders.ORDER_INFORow[] info = _dbhelper.DS.ORDERS.FindByORDER_ID(_order_id).GetORDER_INFORows();
			TopoPlanDS.DSPlanOrders.ORDER_INFORow ordInfo = null;
			if (info.Length > 0)
			{
				ordInfo = info[0];
			}
			OrderPropsGG frm = new OrderPropsGG(_dbhelper, ord, ordInfo, _orgTabls, CommonUtils.FormMode.Browse);
			(frm as Form).ShowDialog(this);
		}

		/// <summary>
		/// удалить ордер
		/// </summary>
		private void OrderRemove()
		{
			if (viewOrders.RowCount == 0) return;
			if (ORDER_ID == 0) return;

			if (DialogResult.Yes != ShowMessage.Show(
				"Удалить выбранную строку?",
				"Подтвердите удаление",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question)) return;
			
			// The focused handle is saved before deletion because fillOrders reloads the grid.
			int rh = viewOrders.FocusedRowHandle;
			// Result codes: 1 is success, -1 means execution results still reference the order,
			// and any other value is a generic failure.
			int res = _dbhelper.DeleteOrder(_order_id);
			if (res == 1)
			{
				fillOrders();
				// Moves focus one row up once the grid has been refilled. For example, rh 3
				// becomes 2 and rh 1 becomes 0; rh 0 stays 0.
				viewOrders.FocusedRowHandle = rh >= 2 ? rh - 1 : 0;
			}
			else if (res == -1)
			{
				ShowMessage.ShowOK("Нельзя удалить запись.\nСуществуют результаты выполнения.", "Ошибка при удалении", MessageBoxIcon.Error);
			}
			else
			{
				ShowMessage.ShowOK("Запись не была удалена", "Ошибка при удалении", MessageBoxIcon.Error);
			}
		}

		private void viewOrders_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// A row menu opened over no data row (negative handle) is suppressed entirely.
			if (e.HitInfo.RowHandle < 0 && e.MenuType == GridMenuType.Row)
			{
				e.Allow = false;
				return;
			}
            // Item indices follow the order in which OrderGridRowMenu adds them: 0 show, 1 add, 2
            // edit, 3 delete, 4 show on map. An empty grid leaves only add and map enabled.
            if (viewOrders.RowCount == 0)
            {
                orderRowMenu.Items[0].Enabled = false;
                orderRowMenu.Items[2].Enabled = false;
                orderRowMenu.Items[3].Enabled = false;
            }
            // Orders with status H cannot be edited or deleted. SetOrderNavigatorCommands applies
            // the same rule to the navigator buttons.
            if (viewOrders.GetFocusedRowCellValue("STATUS") != null && viewOrders.GetFocusedRowCellValue("STATUS").ToString() == "H")
            {
                orderRowMenu.Items[2].Enabled = orderRowMenu.Items[3].Enabled = false;
            }
			gridOrders.MenuManager.ShowPopupMenu(orderRowMenu, gridOrders, e.Point);
            // Every item is re-enabled after showing, so the disabling above is re-evaluated on
            // each opening rather than persisting.
            for (int i = 0; i < orderRowMenu.Items.Count; i++)
            {
                orderRowMenu.Items[i].Enabled = true;
            }
		}

        /// <summary>
        /// показать на карте все геопункты из ордера
        /// </summary>
        private void ShowOnMapOrder()
        {            
            var itemIds = new List<GeoItemOrderResultInfo>(); 
             
            string arrPointIds = string.Empty;
            // Column 0 of each returned row is the order result id and column 1 is the geo item
            // id.
            foreach (DataRow dr in (GarveVel.GeoItem.geoPointsDBHelper.GetGeoItemsInfoForOrders(ORDER_ID).Rows))
            {
                itemIds.Add(new GeoItemOrderResultInfo() { GeoItemId = Convert.ToInt32(dr[1]), OrderResultId = Convert.ToInt32(dr[0]) });
                // Builds a comma list. For example, ids 5 and 9 give "5,9,", which TrimEnd reduces
                // to "5,9" before it is passed on.
                arrPointIds += dr[1] + ",";
            }
            // Unlike ShowOnMapOR, an order with no geo items produces a warning and the map is not
            // opened.
            if (itemIds.Count == 0)
            {
                ShowMessage.ShowWarning("Отсутствуют ГеоПункты для просмотра на карте.");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            GarveVel.GeoItem.geoPointsDBHelper.EnableShowOnMap(arrPointIds.TrimEnd(','));
            mapLoader.ShowGeoItemOnMap(host, itemIds, "");
            this.Cursor = Cursors.Default;
        }

        private void OrderGridRowMenu()
        {
        	// The order of Items.Add below fixes the indices that viewOrders_PopupMenuShowing
        	// enables and disables by number. Inserting an item shifts those indices.
        	orderRowMenu = new GridViewMenu(viewOrders);
            DevExpress.Utils.Menu.DXMenuItem miOrderShow = new DevExpress.Utils.Menu.DXMenuItem("показать");
            DevExpress.Utils.Menu.DXMenuItem miOrderAdd = new DevExpress.Utils.Menu.DXMenuItem("добавить");
            DevExpress.Utils.Menu.DXMenuItem miOrderEdit = new DevExpress.Utils.Menu.DXMenuItem("редактировать");
            DevExpress.Utils.Menu.DXMenuItem miOrderDelete = new DevExpress.Utils.Menu.DXMenuItem("удалить");
            // The Tag is set only on add, edit and delete, and the menu is later passed to
            // Set_GridEmbeddedNavigatorButtons_FromMenu together with gridOrders.
            miOrderAdd.Tag = CommonUtils.ImageType.Plus;
            miOrderEdit.Tag = CommonUtils.ImageType.Modify;
            miOrderDelete.Tag = CommonUtils.ImageType.Subtract;
            miOrderShow.BeginGroup = true;
            miOrderEdit.BeginGroup = true;
            miOrderDelete.BeginGroup = true;
            miOrderShow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Preview);
            miOrderAdd.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            miOrderDelete.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);
            miOrderEdit.Image = CommonUtils.GetImage(CommonUtils.ImageType.Modify);
            miOrderShow.Click += (object sender, EventArgs e) => OrderShow();
            miOrderAdd.Click += (object sender, EventArgs e) =>  OrderAdd();
            miOrderEdit.Click += (object sender, EventArgs e) => OrderEdit();
            miOrderDelete.Click += (object sender, EventArgs e) => OrderRemove();
            orderRowMenu.Items.Add(miOrderShow);
            orderRowMenu.Items.Add(miOrderAdd);  
            orderRowMenu.Items.Add(miOrderEdit);
            orderRowMenu.Items.Add(miOrderDelete);

            //сформировать пункт меню для показа на карте
            DevExpress.Utils.Menu.DXMenuItem miShowOnMapOrder = new DevExpress.Utils.Menu.DXMenuItem("показать на карте");
            miShowOnMapOrder.BeginGroup = true;
            miShowOnMapOrder.Image = CommonUtils.GetImage(CommonUtils.ImageType.ShowOnMapSelect);
            miShowOnMapOrder.Click += (object sender, EventArgs e) => ShowOnMapOrder();
            orderRowMenu.Items.Add(miShowOnMapOrder);

            // Passes the finished menu and gridOrders to
            // Set_GridEmbeddedNavigatorButtons_FromMenu, so every item must be added before this
            // call.
            CommonUtils.Set_GridEmbeddedNavigatorButtons_FromMenu(gridOrders, orderRowMenu);
        }

        #region Реакция на взаимодействие с нижней управляющей панелью грида

        private void gridOrders_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Remove, Append and Edit are routed to this form's methods. Setting Handled stops the
            // grid's default navigator action on the data. Other buttons keep their default
            // behaviour.
            switch (e.Button.ButtonType)
            {
                case NavigatorButtonType.Remove: OrderRemove(); e.Handled = true; break;
                case NavigatorButtonType.Append: OrderAdd(); e.Handled = true; break;
                case NavigatorButtonType.Edit: OrderEdit(); e.Handled = true; break;
            }
        }
        #endregion

        /// <summary>
        /// Двойной клик по табл. ордеров (для редактирования)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewOrders_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a group row or empty area (negative handle or no data row) does
            // nothing.
            if (viewOrders.FocusedRowHandle < 0 || viewOrders.GetFocusedDataRow() == null) return;
            OrderEdit();
                }

        /// <summary>
        /// Показать запросы, при фокусе на таблице ордеров
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewOrders_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Ignored while OrderAdd holds the flag. Otherwise a valid focused data row reloads
            // its results and updates the navigator buttons.
            if (cancelOrderRowChangeEvent) return;
            if (e.FocusedRowHandle >= 0 && viewOrders.GetFocusedDataRow() != null)
            {
                ReloadOrderResultControls();
                SetOrderNavigatorCommands();
            }
        }

        /// <summary>
        /// При отсутствии записей (указать/удалить)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewOrders_RowCountChanged(object sender, EventArgs e)
        {
            // Toggles Append on the results grid, not the orders grid: a result cannot be added
            // without an order, which OrderResultAdd also checks.
            if (viewOrders.RowCount == 0)
            {
                gridOrderResults.EmbeddedNavigator.Buttons.Append.Enabled = false;
            }
            else
            {
                gridOrderResults.EmbeddedNavigator.Buttons.Append.Enabled = true;
            }
        }

        /// <summary>
        /// Для строк acrive - Italic grey
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewOrders_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;
            if (viewOrders.GetRowCellValue(e.RowHandle, "STATUS") == null) return;
            // The status string for the active state comes from Consts.GetProcessingStatus.
            // Matching rows are drawn in grey italics with a new Font built from the current
            // appearance font.
            if (viewOrders.GetRowCellValue(e.RowHandle, "STATUS").ToString() == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Active)))
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Italic);
                e.Appearance.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Задание актив/черновик/код неучтенного задания
        /// </summary>
        private void SetOrderNavigatorCommands()
        {
            // Both buttons are first re-enabled, so moving from an H order to another order
            // restores them.
            gridOrders.EmbeddedNavigator.Buttons.Remove.Enabled = true;
            gridOrders.EmbeddedNavigator.Buttons.Edit.Enabled = true;
            if (viewOrders.GetFocusedRowCellValue("STATUS") != null && viewOrders.GetFocusedRowCellValue("STATUS").ToString() == "H")
            {
                gridOrders.EmbeddedNavigator.Buttons.Remove.Enabled = false;
                gridOrders.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            };
        }
        #endregion

        #region ResultOrder

        /// <summary>
        /// Показать информацию о сработанном задании
        /// </summary>
        private void OrderResultShow()
        {
            if (viewOrderResults.RowCount == 0) return;

            // The result is looked up by OR_ID; a missing row leaves the method without opening
            // anything.
            TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow ordr = _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
            if (ordr == null) return;

            PlanOrderResultProps frm = new PlanOrderResultProps(_dbhelper, ordr, CommonUtils.FormMode.Browse);
            (frm as Form).ShowDialog(this);
        }

        /// <summary>
        /// Добавить задания
        /// </summary>
        private void OrderResultAdd()
        {
            if (viewOrders.RowCount == 0) return;

            // A fresh result row for the current ORDER_ID is obtained from the helper and passed
            // to the dialog in Create mode.
            TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow newOrder = _dbhelper.GetNewOrderResult(ORDER_ID);

            Form frm = (new PlanOrderResultProps(_dbhelper, newOrder, CommonUtils.FormMode.Create));
            frm.ShowDialog(this);

            // On OK, the parent order is marked A both in the dataset and through
            // ChangeStatusTo_H, which is given the Main.Orders table, the order_id key column and
            // the status A.
            if (frm.DialogResult == DialogResult.OK)
            {
                TopoPlanDS.DSPlanOrders.ORDERSRow curOrder = _dbhelper.DS.ORDERS.FindByORDER_ID(_order_id);
                //update статуса выполнения в ордере
                curOrder.STATUS = "A";
                _dbhelper.ChangeStatusTo_H("Main.Orders", "order_id", curOrder.ORDER_ID.ToString(), "A");

                // The new id is read before the reload below. The order is refocused first so its
                // results are loaded, then the new result is focused.
                int newOrId = newOrder.OR_ID;
                Utils.LocateFocusRowByPK_ID(gridOrders, _order_id);
                ReloadOrderResultControls();

                Utils.LocateFocusRowByPK_ID(gridOrderResults, newOrId);
            }
            else
            {
                // On any other dialog result the unsaved row is removed from the dataset table so
                // it does not show up in the results grid.
                _dbhelper.DS.ORDER_RESULT_GEODESY.RemoveORDER_RESULT_GEODESYRow(newOrder);
            }
        }

        /// <summary>
        /// Редактирование задания
        /// </summary>
        private void OrderResultEdit()
        {
            if (viewOrderResults.RowCount == 0) return;
            // Repaints the form before the modal dialog opens. The results are reloaded after the
            // dialog whatever it returned.
            this.Refresh();

            TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow ordr = _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
            if (ordr == null) return;

            PlanOrderResultProps frm = new PlanOrderResultProps(_dbhelper, ordr, CommonUtils.FormMode.Edit);
            (frm as Form).ShowDialog(this);

            ReloadOrderResults();

        }

        /// <summary>
        /// Удаление сработанного задания
        /// </summary>
        private bool OrderResultRemove()
        {
            string delRowAsk = "Все данные результата выполнения будут удалены без возможности восстановления." +
                "\nУдалить выбранный результат выполнения";
            // The question's ending depends on which dependent grids have rows. For example, with
            // rows in both viewWorkGeo and viewPlan it asks about deleting geo points and
            // topographic surveys; with neither it just ends in "?".
            if (viewWorkGeo.RowCount != 0)
                if (viewPlan.RowCount != 0)
                    delRowAsk += " со всеми геопунктами и топографическими съемками?";
                else
                    delRowAsk += " со всеми геопунктами?";
            else
                if (viewPlan.RowCount != 0)
                    delRowAsk += " со всеми топографическими съемками?";
                else
                    delRowAsk += "?";

            if (DialogResult.Yes != ShowMessage.Show(delRowAsk,
                "Подтвердите удаление",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question)) return false;

            TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow ORrow = _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID);
            // A return value of 0 from DeleteOrderResult is treated as failure. The method then
            // returns false without reloading.
            if (DeleteOrderResult(ORrow) == 0)
            {
                ShowMessage.ShowOK("Не удалось удалить результат выполнения. " +
                    "\nОшибка записана в локальный файл журнала. " + 
                    "\nПри необходимости обратитесь к системному администратору.", "Ошибка");
                return false;
            }
            ReloadOrderResultControls();
            // The handler is called directly with the same handle as old and new focus, so
            // dependent controls refresh even when the focused handle did not change.
            viewOrderResults_FocusedRowChanged(viewOrderResults, new FocusedRowChangedEventArgs(viewOrderResults.FocusedRowHandle, viewOrderResults.FocusedRowHandle));
            return true;
        }

        /// <summary>
        /// Выполнение долгой команды удаления OrderResult
        /// </summary>
        /// <param name="ORrow"></param>
        /// <returns></returns>
        [LongAction("Выполняется удаление...")]
        private int DeleteOrderResult(TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow ORrow)
        {
            // Marked with LongAction and its progress text. The helper's integer result is passed
            // back unchanged to OrderResultRemove.
            return _dbhelper.DeleteOrderResult(ORrow);
        }

        /// <summary>
        /// Инвентаризация сработанного задания
        /// </summary>
        private void OrderResultInvetory()
        {
            if (DialogResult.Yes == ShowMessage.ShowYesNo("Выполнить инвентаризацию задания?", "Инвентаризация задания"))
            {
                // The focused result becomes H, and every TOPO_PLAN row in the dataset advances
                // one status step.
                _dbhelper.DS.ORDER_RESULT_GEODESY.FindByOR_ID(OR_ID).OR_STATUS = "H";
                // The else-if keeps each row to a single step per pass: rows F, A, H become A, H,
                // H, and any other status is left alone.
                foreach (TopoPlanDS.DSPlanOrders.TOPO_PLANRow rw in _dbhelper.DS.TOPO_PLAN)
                {
                    if (rw.STATUS == "F")
                        rw.STATUS = "A";
                    else
                    if (rw.STATUS == "A")
                        rw.STATUS = "H";
                }
                // Dataset changes are saved before the reload, so the reload reflects the stored
                // state.
                _dbhelper.SaveORAndTopoToDB();
                ReloadOrderResults();
            }
        }

        /// <summary>
        /// Создание GridViewMenu для таблицы справок
        /// </summary>
        private void OrderResultGridRowMenu()
        {
            orResRowMenu = new GridViewMenu(viewOrderResults);
            DevExpress.Utils.Menu.DXMenuItem miOrderResultShow = new DevExpress.Utils.Menu.DXMenuItem("показать");
            DevExpress.Utils.Menu.DXMenuItem miOrderResultAdd = new DevExpress.Utils.Menu.DXMenuItem("добавить");
            DevExpress.Utils.Menu.DXMenuItem miOrderResultEdit = new DevExpress.Utils.Menu.DXMenuItem("редактировать");
            DevExpress.Utils.Menu.DXMenuItem miOrderResultDelete = new DevExpress.Utils.Menu.DXMenuItem("удалить");
            DevExpress.Utils.Menu.DXMenuItem miOrderResultInvent = new DevExpress.Utils.Menu.DXMenuItem("инвентаризировать");
            DevExpress.Utils.Menu.DXMenuItem miOrderResultFOD = new DevExpress.Utils.Menu.DXMenuItem("экспорт в ФОД");
            DevExpress.Utils.Menu.DXMenuItem miOrderResultFiles = new DevExpress.Utils.Menu.DXMenuItem("файлы");
            DevExpress.Utils.Menu.DXMenuItem miCheckShowOnMapOrRes = new DevExpress.Utils.Menu.DXMenuItem("показать на карте");
            DevExpress.Utils.Menu.DXMenuItem miOrderResultArea = new DevExpress.Utils.Menu.DXMenuItem("контур работы");

            miOrderResultAdd.Tag = CommonUtils.ImageType.Plus;
            miOrderResultEdit.Tag = CommonUtils.ImageType.Modify;
            miOrderResultDelete.Tag = CommonUtils.ImageType.Subtract;
            miOrderResultFiles.Image = CommonUtils.GetImage(CommonUtils.ImageType.GeodFile);
            miOrderResultShow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Preview);
            miOrderResultAdd.Image = CommonUtils.GetImage(CommonUtils.ImageType.Plus);
            miOrderResultEdit.Image = CommonUtils.GetImage(CommonUtils.ImageType.Modify);
            miOrderResultDelete.Image = CommonUtils.GetImage(CommonUtils.ImageType.Subtract);
            miOrderResultInvent.Image = CommonUtils.GetImage(CommonUtils.ImageType.Invent);
            miOrderResultFOD.Image = CommonUtils.GetImage(CommonUtils.ImageType.Fod);
            miCheckShowOnMapOrRes.Image = CommonUtils.GetImage(CommonUtils.ImageType.ShowOnMapSelect);
            miOrderResultArea.Image = CommonUtils.GetImage(CommonUtils.ImageType.DrawArea);

            miOrderResultShow.BeginGroup = true;
            miOrderResultEdit.BeginGroup = true;
            miOrderResultDelete.BeginGroup = true;
            miOrderResultFOD.BeginGroup = true;
            miOrderResultFiles.BeginGroup = true;
            miCheckShowOnMapOrRes.BeginGroup = true;
            miOrderResultInvent.BeginGroup = true;

        	miOrderResultShow.Click += (object sender, EventArgs args) => OrderResultShow();
            miOrderResultAdd.Click += (object sender, EventArgs args) => OrderResultAdd();            
            miOrderResultEdit.Click += (object sender, EventArgs e) => OrderResultEdit();
            // Delete goes through the results grid's navigator Remove button rather than calling
            // OrderResultRemove directly, so the menu and the button share one handler path.
            miOrderResultDelete.Click += (object sender, EventArgs e) => gridOrderResults.EmbeddedNavigator.Buttons.DoClick(gridOrderResults.EmbeddedNavigator.Buttons.Remove);
            miOrderResultFOD.Click += (object sender, EventArgs e) => FODExport();
            miOrderResultFiles.Click += (object sender, EventArgs args) => OrderResultShowFiles();
            // The export item is wired to FODExport but hidden.
            miOrderResultFOD.Visible = false;
            miCheckShowOnMapOrRes.Click += (object sender, EventArgs e) => ShowOnMapOR();
            miOrderResultArea.Click += (object sender, EventArgs e) => ShowAreaObjectOnMap();
            miOrderResultInvent.Click += (object sender, EventArgs e) => OrderResultInvetory();

            orResRowMenu.Items.Add(miOrderResultShow);
            orResRowMenu.Items.Add(miOrderResultAdd);
            orResRowMenu.Items.Add(miOrderResultEdit);
            orResRowMenu.Items.Add(miOrderResultDelete);
            orResRowMenu.Items.Add(miOrderResultInvent);
            orResRowMenu.Items.Add(miOrderResultFOD);
            orResRowMenu.Items.Add(miOrderResultFiles);
            orResRowMenu.Items.Add(miCheckShowOnMapOrRes);
            orResRowMenu.Items.Add(miOrderResultArea);
        }

        /// <summary>
        /// Отобразить список связанных файлов (через GridViewMenu)
        /// </summary>
        private void OrderResultShowFiles()
        {
            // The dialog is given the file-group and file table names, loaded for the current
            // OR_ID, and shown modally without an owner.
            OrderResultFiles frm = new OrderResultFiles("Main.ORDER_RESULT_GEOD_FILE_GROUP", "Main.ORDER_RESULT_GEOD_FILE");
            frm.LoadData(OR_ID);
            frm.ShowDialog();
        }

        #region Карта

        /// <summary>
        ///  показать на карте геопункты выбранного результата выполнения
        /// </summary>
        private void ShowOnMapOR()
        {
            var itemIds = new List<GeoItemOrderResultInfo>();

            string arrPointIds = string.Empty;
            // Walks every result work row in the dataset and keeps those linked to a GBASE_MARK
            // row.
            foreach (TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESY_WORKRow dr in _dbhelper.DS.ORDER_RESULT_GEODESY_WORK)
            {
                if (dr.GBASE_MARKRow != null)
                {
                    itemIds.Add(new GeoItemOrderResultInfo() { GeoItemId = dr.ID, OrderResultId = dr.OR_ID });
                    arrPointIds += dr.ID + ",";
                }
            }
            this.Cursor = Cursors.WaitCursor;
            // EnableShowOnMap is called only when at least one id was collected. The map is opened
            // either way, with the result's GML.
            if (!string.IsNullOrEmpty(arrPointIds))
                GarveVel.GeoItem.geoPointsDBHelper.EnableShowOnMap(arrPointIds.TrimEnd(','));
            mapLoader.ShowGeoItemOnMap(host, itemIds, topoplanDBHelper.GetORGml(OR_ID));
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Отобразить контур работ выбранного результата выполнения
        /// </summary>
        private void ShowAreaObjectOnMap()
        {
            List<GeoItemOrderResultInfo> itemIds = new List<GeoItemOrderResultInfo>();
            foreach (TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESY_WORKRow dr in _dbhelper.DS.ORDER_RESULT_GEODESY_WORK)
            {
                // Same collection as ShowOnMapOR, except that marks with status H are left out.
                if (dr.GBASE_MARKRow != null && dr.GBASE_MARKRow.STATUS != "H")
                {
                    itemIds.Add(new GeoItemOrderResultInfo() { GeoItemId = dr.ID, OrderResultId = dr.OR_ID });
                }
            }
            this.Cursor = Cursors.WaitCursor;
            // SaveORInfo is passed as the callback taking a result id and GML; it receives the GML
            // that comes back from the map drawing.
            mapLoader.ShowGeoItemToDrawOrderArea(host, itemIds, OR_ID, topoplanDBHelper.GetORGml(OR_ID), new Action<int, string>(SaveORInfo));
            this.Cursor = Cursors.Default;
        }

        private void SaveORInfo(int OR_ID, string OR_GML)
        {
            string orArea = string.Empty, areaGeom = string.Empty;
            bool IsPolygon = false, IsLine = false;

            if (!string.IsNullOrWhiteSpace(OR_GML))
            {
                // The GML is wrapped in a root element because XDocument.Parse needs a single root
                // and the fragment may hold several geometry elements.
                System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Parse("<root>" + OR_GML + "</root>");

                foreach (var element in xdoc.Root.Elements())
                {
                    // Each element's own xmlns attribute sets the namespace for its name and child
                    // lookups. Without that attribute, names are matched in no namespace.
                    System.Xml.Linq.XNamespace gmlDefNS = string.Empty;
                    if (element.Attribute("xmlns") != null)
                        gmlDefNS = element.Attribute("xmlns").Value;
                    if (element.Name == gmlDefNS + "MultiPolygon")
                    {
                        IsPolygon = true;
                        // Reads only the exterior ring of the first polygon member. A missing step
                        // yields null and the element adds nothing.
                        string polCoord = element.Element(gmlDefNS + "polygonMember")?.
                                                    Element(gmlDefNS + "Polygon")?.
                                                    Element(gmlDefNS + "exterior")?.
                                                    Element(gmlDefNS + "LinearRing")?.
                                                    Element(gmlDefNS + "coordinates")?.Value;
                        if (!string.IsNullOrWhiteSpace(polCoord))
                            orArea += "((" + polCoord + ")),";
                    }
                    else if (element.Name == gmlDefNS + "MultiCurve")
                    {
                        IsLine = true;
                        string curveCoord = element.Element(gmlDefNS + "curveMembers")?.
                                                    Element(gmlDefNS + "Curve")?.
                                                    Element(gmlDefNS + "segments")?.
                                                    Element(gmlDefNS + "LineStringSegment")?.
                                                    Element(gmlDefNS + "coordinates")?.Value;
                        if (!string.IsNullOrWhiteSpace(curveCoord))
                            orArea += "(" + curveCoord + "),";
                    }
                }
                // Polygons and lines cannot be mixed in one WKT geometry, so nothing is saved in
                // that case.
                if (IsPolygon && IsLine)
                {
                    ShowMessage.ShowWarning("Невозможно сохранить объект, содержащий одновременно контуры и линии");
                    return;
                }
                // Wraps the collected parts in the matching WKT type. An empty orArea gets no
                // wrapper and is stored empty.
                if (orArea.Length > 0)
                {
                    if (IsPolygon)
                        orArea = "MULTIPOLYGON(" + orArea.TrimEnd(',') + ")";
                    if (IsLine)
                        orArea = "MULTILINESTRING(" + orArea.TrimEnd(',') + ")";
                }
                // Converts GML "x,y x,y" coordinates to WKT "x y,x y". "MULTIPOLYGON(((10,20
                // 30,40)))" becomes "MULTIPOLYGON(((10 20,30 40)))". The last Replace repairs part
                // separators that the comma swap turned into spaces: ")) ((" becomes ")),((".
                orArea = orArea.
                    Replace(' ', ';').
                    Replace(',', ' ').
                    Replace(';', ',').
                    Replace(") (", "),(");
            }
            // Called even when the GML is blank, in which case an empty area string is stored with
            // it.
            topoplanDBHelper.SetORGml(OR_ID, OR_GML, orArea);
        }

        #endregion

        #endregion
    }
}
