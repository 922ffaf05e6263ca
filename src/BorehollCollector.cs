/*
 * Shows committed boreholes of one kind in a multi-select grid and, after an OK close, hands the
 * chosen BH_ID values and the copy checkbox state to the event's subscriber. The constructor loads
 * the grid, the Add click gathers the selected ids into _ids, and OnFormClosed raises the event
 * with that same list. Since Add carries DialogResult.OK, an empty selection must reset the result
 * to keep the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel
{
    /// <summary>
    /// Выбор выработок Фонда одного вида для добавления в результат заказа. После закрытия по
    /// "Добавить" поднимает ucBorehollsToAdd(полная копия, выбранные BH_ID).
    /// </summary>
    public partial class BorehollCollector : DevExpress.XtraEditors.XtraForm
    {
        public event Action<bool, List<int>> ucBorehollsToAdd;

        /// <summary>
        /// Filled only by btnAdd_Click; this list instance itself is passed to subscribers.
        /// </summary>
        private readonly List<int> _ids = new List<int>();

        public BorehollCollector(MainDBHelper dbhelper, Consts.BorehollKind BH_KIND)
        {
            InitializeComponent();
            Text = "Добавление выработок из Фонда: " + Consts.BorehollKindDict[BH_KIND];
            // The LEFT joins keep boreholes that have no planshet or result; only the main result
            // link supplies order and report numbers.
            gridBoreholls.DataSource = DBEngine.GetDataTable(CommandType.Text,
                @"SELECT b.BH_ID, b.BH_NAME, b.BH_NUM_FIELD, p.PL_NUM, b.BH_NUM_PL, o.ORDER_PERM_NUM, r.OR_INV_NUM,
                    b.BH_COORD_X, b.BH_COORD_Y, b.BH_COORD_Z, b.BH_DEPTH, b.BH_DATE_BORE
                FROM Main.BOREHOLL b
                LEFT OUTER JOIN geo.PLANSHET p ON p.PL_ID = b.PL_ID
                LEFT OUTER JOIN Main.ORDER_RESULT_BOREHOLL m ON m.BH_ID = b.BH_ID AND m.OSB_IS_MAIN = 1
                LEFT OUTER JOIN Main.ORDER_RESULT r ON r.OR_ID = m.OR_ID
                LEFT OUTER JOIN Main.ORDERS o ON o.ORDER_ID = r.ORDER_ID
                WHERE b.BH_KIND = @BH_KIND AND b.STATUS = @STATUS
                ORDER BY p.PL_NUM, b.BH_NUM_PL, b.BH_NUM_FIELD",
                new[] { "BH_KIND", "STATUS" },
                new object[] { (int)BH_KIND, Consts.GetProcessingStatus(Consts.ProcessingStatus.CommitProcessing) });
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            foreach (int handle in viewBoreholls.GetSelectedRows())
            {
                DataRow row = viewBoreholls.GetDataRow(handle);
                // Handles with no data row behind them are skipped.
                if (row != null) _ids.Add(Convert.ToInt32(row["BH_ID"]));
            }
            if (_ids.Count == 0)
            {
                ShowMessage.ShowWarning("Не выбрано ни одной выработки.");
                // Cancels the close that the button's OK result would otherwise cause.
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Closing by Cancel or the window frame raises no event.
            if (DialogResult == DialogResult.OK && ucBorehollsToAdd != null)
                ucBorehollsToAdd(chkFullCopy.Checked, _ids);
        }
    }
}
