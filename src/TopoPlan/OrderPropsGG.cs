/*
 * A dialog that creates, edits or shows a single order and its address, working on rows from a
 * typed dataset owned by the topoOrders helper. The constructor fills the combo lists and copies
 * an existing order and its first address into the controls. It then sets the caption and
 * read-only state from the mode, and in edit mode also from the helper's editability check. On OK
 * the input is validated, and any error keeps the dialog open. Otherwise missing order, address
 * and info rows are created, control values are written back, the helper saves the order, and
 * OrderId holds its ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DRARARO_Utils;
using GarveVel.GeoItem;
using GarveVel.TopoPlan.TopoPlanDS;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel.TopoPlan
{
    /// <summary>
    /// Уведомление (задание) на топографо-геодезические работы: создание, правка, просмотр. Строки
    /// ORDERS, ADDRESS и ORDER_INFO живут в DS помощника topoOrders и сохраняются им; после
    /// сохранения OrderId - ID уведомления.
    /// </summary>
    public partial class OrderPropsGG : DevExpress.XtraEditors.XtraForm
    {
        private const string captionText = "Свойства уведомления (топографо-геодезические работы)";

        /// <summary>
        /// Supplies new order, address and info rows, saves the order, and is passed to the
        /// editability check.
        /// </summary>
        private readonly topoOrders _dbhelper;
        private DSPlanOrders.ORDERSRow _orderRow;
        private DSPlanOrders.ORDER_INFORow _orderInfoRow;
        private DSPlanOrders.ADDRESSRow _addressRow;
        /// <summary>
        /// Lookup source for the executor editor; the constructor may import a row into it, so the
        /// caller's table is changed.
        /// </summary>
        private readonly DataTable _orgTabls;

        /// <summary>
        /// Stays 0 for a new order until the save, and that 0 is what the duplicate-number check
        /// receives.
        /// </summary>
        public int OrderId { get; private set; }

        public OrderPropsGG(topoOrders dbhelper, DSPlanOrders.ORDERSRow orderRow, DSPlanOrders.ORDER_INFORow orderInfoRow, DataTable orgTabls, FormMode mode)
        {
            InitializeComponent();
            _dbhelper = dbhelper;
            _orderRow = orderRow;
            _orderInfoRow = orderInfoRow;
            _orgTabls = orgTabls;

            foreach (CommonUtils.CmbItem cmb in CommonUtils.GetOrderTypes())
                ORDER_TYPE.Properties.Items.Add(new ImageComboBoxItem(cmb.name, (byte)cmb.key));
            DRARARO_ClassifiersCore.Utils.FillComboFromTermin(CLT_ID_OBJ_PURP, (int)Consts.CL_Types.ORDERS_OBJ_PURP, false);
            DRARARO_ClassifiersCore.Utils.FillComboFromTermin(CLT_ID_WORK_KIND, (int)Consts.CL_Types.ORDERS_WORK_KIND, false);
            // The null-valued first item lets the district stay unset.
            ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem { Description = "<не указан>", Value = null });
            foreach (DataRow dr in DRARARO_Utils.DBAccess.DbQueries.Get_CL_ADM_DISTRICT().Rows)
                ucAddress1.ADM_ID.Properties.Items.Add(new ImageComboBoxItem { Description = dr["ADM_NAME"].ToString(), Value = dr["ADM_ID"] });

            if (_orderRow != null)
            {
                // Set before the mode switch, because edit mode checks editability by this ID.
                OrderId = _orderRow.ORDER_ID;
                // The stored executor is offered even when it is not among the listed organisations.
                if (!_orderRow.IsCLT_ID_EXECUTORNull() && !_orgTabls.Rows.Contains(_orderRow.CLT_ID_EXECUTOR))
                    foreach (DataRow org in DRARARO_ClassifiersCore.Utils.GetTermins((int)Consts.CL_Types.ORDERS_EXECUTOR, true).Rows)
                        if (Convert.ToInt32(org["CLT_ID"]) == _orderRow.CLT_ID_EXECUTOR)
                            _orgTabls.ImportRow(org);
                CommonUtils.GetDataToControls(pnlData, _orderRow);
                DSPlanOrders.ADDRESSRow[] addresses = _orderRow.GetADDRESSRows();
                // Only the first address row is shown and later written back; with none,
                // _addressRow stays null and btnOK_Click creates one.
                if (addresses.Length > 0)
                {
                    _addressRow = addresses[0];
                    ucAddress1.pnlMain.GetDataToControls(_addressRow);
                    // A null PRF_ID becomes 0 in the address control, and btnOK_Click later writes
                    // that value back as PRF_ID.
                    ucAddress1.ucPRF_ID = _addressRow.IsPRF_IDNull() ? 0 : _addressRow.PRF_ID;
                }
            }
            // Bound after the possible import, so an imported executor row is already part of the
            // data source.
            CLT_ID_EXECUTOR.Properties.DataSource = _orgTabls;

            switch (mode)
            {
                case FormMode.Create:
                    Text = captionText + " - создание";
                    break;
                case FormMode.Edit:
                    // An existing order still opens read-only when the helper reports it as not
                    // editable.
                    if (topoOrders.IsOrderEditable(_dbhelper, OrderId))
                        Text = captionText + " - редактирование";
                    else
                    {
                        Text = captionText + " - только просмотр";
                        SetFormReadonly();
                    }
                    break;
                // Any mode other than Create and Edit is treated as view only.
                default:
                    Text = captionText + " - просмотр";
                    SetFormReadonly();
                    break;
            }
        }

        /// <summary>
        /// Disables the form's controls and hides OK, then re-enables Cancel afterwards and
        /// relabels it so the dialog can still be closed.
        /// </summary>
        private void SetFormReadonly()
        {
            CommonUtils.SetControlsState(this, false);
            btnOK.Visible = false;
            btnCancel.Enabled = true;
            btnCancel.Text = "Выход";
        }

        private bool ExistsInputErrors()
        {
            errorProvider1.Clear();
            bool errors = false;
            // Each failed check marks its control and sets the flag, and every check runs, so all
            // bad fields are marked at once.
            Action<Control, bool, string> check = (ctrl, failed, text) =>
            {
                if (!failed) return;
                errorProvider1.SetError(ctrl, text);
                errors = true;
            };
            check(CLT_ID_EXECUTOR, CLT_ID_EXECUTOR.EditValue == null || CLT_ID_EXECUTOR.EditValue == DBNull.Value, "Не выбрана организация исполнитель");
            check(CLT_ID_OBJ_PURP, CLT_ID_OBJ_PURP.SelectedIndex < 0, "Не выбрано назначение объекта");
            check(CLT_ID_WORK_KIND, CLT_ID_WORK_KIND.SelectedIndex < 0, "Не выбран вид работ");
            check(ORDER_TYPE, ORDER_TYPE.SelectedIndex < 0, "Не выбран тип задания");
            check(ORDER_CUST, ORDER_CUST.Text.Trim().Length == 0, "Не введен заказчик");
            check(ORDER_PERM_NUM, ORDER_PERM_NUM.Text.Trim().Length == 0, "Не введен номер уведомления");
            // The number check needs a chosen type, because the type value is converted to byte
            // and passed along with the current OrderId.
            if (ORDER_TYPE.SelectedIndex >= 0)
                check(ORDER_PERM_NUM, geoPointsDBHelper.ExistsOrderPermNum(OrderId, ORDER_PERM_NUM.Text, Convert.ToByte(ORDER_TYPE.EditValue)),
                    "Уведомление с указанным номером существует.");
            return errors;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ExistsInputErrors())
            {
                // Resetting DialogResult keeps the form open so the marked fields can be
                // corrected.
                DialogResult = DialogResult.None;
                return;
            }
            // A new order comes with its address and info rows.
            if (_orderRow == null)
            {
                _orderRow = _dbhelper.GetNewOrder();
                _addressRow = _orderRow.GetADDRESSRows()[0];
            }
            // An existing order that has no address row gets a new one here.
            if (_addressRow == null)
                _addressRow = _dbhelper.GetNewOrderAddress(_orderRow.ORDER_ID);
            // An info row is created only when none was passed in and the order has none in the
            // dataset.
            if (_orderInfoRow == null && _orderRow.GetORDER_INFORows().Length == 0)
                _orderInfoRow = _dbhelper.GetNewOrderINFO(_orderRow.ORDER_ID);
            // The rows are filled only after every needed row exists, so the save that follows
            // includes the PRF_ID taken from the address control.
            CommonUtils.SetDataToDataRow(pnlData, _orderRow);
            ucAddress1.pnlMain.SetDataToDataRow(_addressRow);
            _addressRow.PRF_ID = ucAddress1.ucPRF_ID;
            _dbhelper.SaveOrderToDB(_orderRow);
            OrderId = _orderRow.ORDER_ID;
        }
    }
}
