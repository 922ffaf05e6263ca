/*
 * Collects coordinates and an optional plan-sheet number for a new working. On OK it rejects zero
 * coordinates and finds the plan sheet holding the point, offering to create one if none exists.
 * It then rejects a number already used in that sheet for this kind, stores the sheet id in PL_ID
 * and closes with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;

namespace GarveVel
{
    public partial class BorehollNew :XtraForm
    {
        /// <summary>
        /// The helper serves the OK handler's sheet lookup, sheet creation and duplicate-number
        /// check for this kind.
        /// </summary>
        public BorehollNew(BorehollKind BH_KIND, MainDBHelper DbHelper)
        {
            InitializeComponent();

            _bhKind = BH_KIND;
            _dbhelper = DbHelper;
        }

        private void BorehollNew_Load(object sender, EventArgs e)
        {
            Text = "Добавление выработки";
        }
        /// <summary>
        /// Set just before the duplicate check, so it keeps the sheet id even when that check
        /// fails.
        /// </summary>
        public int PL_ID { get; set; }
     
        private void btnOK_Click(object sender, EventArgs e) 
        {
            //проверка на ошибки при водде данных
            if (ExistsInputErrors()) return;
            
            const string borType = "выработка";

            // EditValue holds the spin editor's decimal, converted to double for the sheet lookup.
            var x = Convert.ToDouble(BH_COORD_X.EditValue);
            var y = Convert.ToDouble(BH_COORD_Y.EditValue);
            string plNum;
            // A result of 0 means no stored sheet contains the point; plNum feeds the warning text
            // below.
            int planshetID = CommonUtils.GetPlanshetByPoint(x, y, out plNum);
            //при загрузке выработок может быть создано несколько планшетов, за приделы имеющихся, 
            //поэтому создадим н  этапе отображения выработки 
            if(planshetID == 0)
            {
                var planshetInfo = _dbhelper.GetPlanshetInfoByPoint(x, y);
                if (planshetInfo == null)
                {
                    // With no sheet info the error is only logged, and the form stays open.
                    new ErrorLog().LogError("50000", string.Format("Ошибка в процедуре {0} при определении планшета по координатам x={1}, y={2}",
                                                                  "uspGetPlanshetInfoByPoint", x, y));
                    return;
                }

                var msg = string.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})",
                                        planshetInfo["PlNUM"], planshetInfo["YLowerLeft"], planshetInfo["XLowerLeft"]);
                if (DialogResult.Yes != ShowMessage.ShowYesNo(msg, "Добавление планшета")) return;
                _dbhelper.CreatePlanshet(planshetInfo["PlNUM"].ToString(), Convert.ToDouble(planshetInfo["XLowerLeft"]), Convert.ToDouble(planshetInfo["YLowerLeft"]), 2000);

                // Looks the point up again so planshetID and plNum reflect the newly created
                // sheet.
                planshetID = CommonUtils.GetPlanshetByPoint(x, y, out plNum);
            }
            PL_ID = planshetID;
            //проверим есть ли в фонде выработка с таким планшетным номером
            if(!string.IsNullOrEmpty(BH_NUM_PL.Text) && _dbhelper.ExistsBorehollBH_NUM_PL(planshetID, BH_NUM_PL.Text, _bhKind))
            {
                ShowMessage.ShowWarning(
                    string.Format("В Фонде существует {2} в планшете '{0}' c номером {1} ",
                                  plNum, BH_NUM_PL.Text, borType));
                BH_NUM_PL.Focus();
                // Marks the number label; the form stays open for correction.
                InitError(lblBH_NUM_PL, "Неверный планшетный номер");
                return;
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private bool ExistsInputErrors()
        {
            var existsError = true;
            // Resetting Tag to "0" lets only this call's errors decide the result, since InitError
            // sets it to "1"; for example, X = 0 and Y = 5 gives one error and returns true.
            errorProvider1.Clear();
            errorProvider1.Tag = "0";

            // Zero counts as not entered, so an exact coordinate of 0 is rejected.
            if(BH_COORD_X.Value == (decimal) 0)
                InitError(lblBH_COORD_X, "Не введена координата Y");

            if(BH_COORD_Y.Value == (decimal) 0)
                InitError(lblBH_COORD_Y, "Не введена координата X");

            if (errorProvider1.Tag.ToString() == "1")
                return existsError;

            existsError = false;
            return existsError;
        }

        /// <summary>
        /// Errors attach to the label, not the editor, and Tag doubles as the any-error flag.
        /// </summary>
        private void InitError(Control cnt, string error)
        {
            errorProvider1.SetError(cnt, error);
            errorProvider1.SetIconAlignment(cnt, ErrorIconAlignment.BottomRight);
            errorProvider1.SetIconPadding(cnt, 2);
            errorProvider1.Tag = "1";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BH_COORD_Y_Leave(object sender, EventArgs e)
        {
            // Leaving an editor clears its label's error without rechecking the value.
            errorProvider1.SetError(lblBH_COORD_Y, null);
        }

        private void BH_COORD_X_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblBH_COORD_X, null);
        }

        private void BH_NUM_PL_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(lblBH_NUM_PL, null);
        }
    }
}
