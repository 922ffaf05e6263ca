using System;
using System.Windows.Forms;
using DRARARO_Utils;
using GarveVel.GeoItem;
using GarveVel.TopoPlan.TopoPlanDS;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;

namespace GarveVel.TopoPlan
{
    /// <summary>
    /// Результат выполнения уведомления ТПО: создание, правка, просмотр строки ORDER_RESULT_GEODESY
    /// из DS помощника topoOrders; сохраняется по OK (DialogResult.OK).
    /// </summary>
    public partial class PlanOrderResultProps : DevExpress.XtraEditors.XtraForm
    {
        private const string captionText = "Результат выполнения";

        private readonly topoOrders _dbhelper;
        private readonly DSPlanOrders.ORDER_RESULT_GEODESYRow _row;

        public PlanOrderResultProps(topoOrders dbhelper, DSPlanOrders.ORDER_RESULT_GEODESYRow row, FormMode mode)
        {
            InitializeComponent();
            _dbhelper = dbhelper;
            _row = row;
            USER_ID_EXEC.Properties.DataSource = geoPointsDBHelper.GetUsers();
            GB_NETWORK_ID.Properties.DataSource = geoPointsDBHelper.GetNetWork(true);
            CommonUtils.GetDataToControls(pnlData, _row);

            switch (mode)
            {
                case FormMode.Create:
                    Text = captionText + " - создание";
                    USER_ID_EXEC.EditValue = CommonUtils.CurrentUserID;
                    break;
                case FormMode.Edit:
                    if (_dbhelper.IsOrderResultEditable(_dbhelper, _row.OR_ID))
                        Text = captionText + " - редактирование";
                    else
                    {
                        Text = captionText + " - только просмотр";
                        SetFormReadonly();
                    }
                    break;
                default:
                    Text = captionText + " - просмотр";
                    SetFormReadonly();
                    break;
            }
        }

        private void SetFormReadonly()
        {
            CommonUtils.SetControlsState(this, false);
            btnOK.Visible = false;
            btnCancel.Enabled = true;
            btnCancel.Text = "Выход";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (USER_ID_EXEC.EditValue == null || USER_ID_EXEC.EditValue == DBNull.Value)
            {
                errorProvider1.SetError(USER_ID_EXEC, "Не выбран исполнитель");
                DialogResult = DialogResult.None;
                return;
            }
            CommonUtils.SetDataToDataRow(pnlData, _row);
            _dbhelper.SaveOrderResultToDB(_row);
        }
    }
}
