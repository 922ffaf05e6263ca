/*
 * Reads the pile parameters from the form's editors into a PileCalcInfo. It passes that object,
 * with the order result and borehole ids, to one of three Utils calculation methods and binds the
 * returned data to the result grid. The constructor fills both combo lists and may preset the
 * absolute mark. BH_ID_CHILD should be assigned before the user clicks the calculate button,
 * because each calculation reads its current value.
 */
using System;
using System.Windows.Forms;
using DRARARO_Domain.GeoEntities;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using GarveVel.CoreClasses;

namespace GarveVel
{
    /// <summary>
    /// Расчет несущей способности свай по данным статического зондирования для пары
    /// "скважина - точка зондирования" результата заказа: параметры сваи, затем таблица несущей
    /// способности по глубине (Utils.CalculateStaticProbesPileCapacityBy_...).
    /// </summary>
    public partial class CalcPileCapacity : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Both ids are fixed in the constructor and passed unchanged to whichever calculation
        /// runs.
        /// </summary>
        private readonly int OR_ID;
        private readonly int BH_ID_PARENT;

        /// <summary>Точка зондирования; 0 - все точки зондирования, связанные со скважиной.</summary>
        public int BH_ID_CHILD { get; set; }

        public CalcPileCapacity(int OR_ID, int BH_ID_PARENT)
        {
            InitializeComponent();
            this.OR_ID = OR_ID;
            this.BH_ID_PARENT = BH_ID_PARENT;

            // Item values are the PileCrossType enum cast to int, and btnCalc_Click reads them
            // back through Convert.ToInt32(EditValue).
            cmbCrossSection.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("круглое", (int)PileInfo.PileCrossType.Round));
            cmbCrossSection.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("квадратное", (int)PileInfo.PileCrossType.Square));
            // Index 1 is the second item added, so the square cross-section is preselected.
            cmbCrossSection.SelectedIndex = 1;
            cmbAlgorithm.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("СП 24.13330.2011 п. 7.2.2", 1));
            cmbAlgorithm.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("СП 24.13330.2011 п. 7.3.10", 2));
            cmbAlgorithm.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("СП 24.13330.2011 п. 7.3.11", 3));
            // Index 1 preselects the item whose value is 2, which the switch in btnCalc_Click
            // routes to the 7_3_10 calculation.
            cmbAlgorithm.SelectedIndex = 1;

            // The absolute mark starts at the wellhead elevation of the borehole.
            Main.BOREHOLLRow bh = DbQueries.GetBoreholl(BH_ID_PARENT);
            // If the row or its Z value is missing, the spin keeps its designer default of 0.
            if (bh != null && !bh.IsBH_COORD_ZNull())
                spinAbsMark.Value = Convert.ToDecimal(bh.BH_COORD_Z);
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            var info = new PileCalcInfo
            {
                AbsMark = Convert.ToDouble(spinAbsMark.Value),
                PileStartLength = Convert.ToDouble(spinPileStartLength.Value),
                CalcStep = Convert.ToDouble(spinCalcStep.Value),
                CoSafety = Convert.ToDouble(spinCoSafety.Value),
                PileCrossSection = Convert.ToInt32(cmbCrossSection.EditValue),
                CalcAlgorithm = Convert.ToInt32(cmbAlgorithm.EditValue)
            };
            // Only a zero or negative step is rejected here. The designer default of 0.5 passes,
            // and the other inputs are not checked.
            if (info.CalcStep <= 0)
            {
                ShowMessage.ShowWarning("Шаг расчета должен быть больше нуля.");
                return;
            }
            Cursor = Cursors.WaitCursor;
            // Values 1 and 2 select their own methods, and any other value, including 3, falls
            // through to 7_3_11.
            switch (info.CalcAlgorithm)
            {
                case 1:
                    gridResult.DataSource = Utils.CalculateStaticProbesPileCapacityBy_7_2_2(info, OR_ID, BH_ID_PARENT, BH_ID_CHILD);
                    break;
                case 2:
                    gridResult.DataSource = Utils.CalculateStaticProbesPileCapacityBy_7_3_10(info, OR_ID, BH_ID_PARENT, BH_ID_CHILD);
                    break;
                default:
                    gridResult.DataSource = Utils.CalculateStaticProbesPileCapacityBy_7_3_11(info, OR_ID, BH_ID_PARENT, BH_ID_CHILD);
                    break;
            }
            Cursor = Cursors.Default;
        }
    }
}
