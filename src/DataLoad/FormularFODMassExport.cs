/*
 * Shows order results loaded from the database in a grid with a tick column, lets the user tick or
 * clear all rows, and writes each ticked row to an XML file in a chosen folder, recording each
 * step in the log grid below. The export handler disables both action buttons while it runs and
 * turns them back on at every exit, including when a row's export throws.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using DRARARO_Utils.DBAccess;
using DRARARO_Utils.UIServices;

namespace GarveVel.DataLoad
{
    public partial class FormularFODMassExport : DevExpress.XtraEditors.XtraForm
    {
        MainDBHelper dbHelper = new MainDBHelper();

        DRARARO_Utils.Logging.Logging log;
        private int iStep;
        
        public FormularFODMassExport()
        {
            InitializeComponent();
            // The logger wraps the dataset and grid that InitializeComponent creates, so it must
            // be built after that call.
            log = new DRARARO_Utils.Logging.Logging(dsDataLoadLog, grLog, viewLog);

            LoadData();
        }

        private void LoadData()
        {
            grdOrderResults.DataSource = dbHelper.GetORForFODExport();
        }

        private void radioSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 ticks rows; any other index, including no selection (-1), clears them.
            bool bVal = radioSelect.SelectedIndex == 0;
            for (int i = 0; i < viewOrderResults.RowCount; i++)
                viewOrderResults.SetRowCellValue(i, "SEL", bVal);
        }

        [LongAction(null)]
        private void btnExport_Click(object sender, EventArgs e)
        {
            dsDataLoadLog.dtDataLoadLog.Clear();
            grLog.Refresh();

            btnPrintProtocol.Enabled = false;
            btnExport.Enabled = false;

            // The tick editor stores 1 and 0 in SEL, so this picks exactly the ticked rows.
            DataRow[] rows = ((DataTable)grdOrderResults.DataSource).Select("SEL = 1");

            if (rows.Length == 0)
            {
                btnPrintProtocol.Enabled = true;
                btnExport.Enabled = true;
                return;
            }

            // The remembered folder is preselected only while it still exists on disk.
            object currDirPath = DRARARO_Utils.CommonUtils.getUserAppDataRegistryValue("FormularExportDirPath");
            if ((currDirPath != null) && (System.IO.Directory.Exists(currDirPath.ToString())))
                fbSelectFolder.SelectedPath = currDirPath.ToString();

            int stepRootID = 0;
            // Cancelling the dialog exports nothing but still reaches the button re-enable below.
            if (fbSelectFolder.ShowDialog() == DialogResult.OK)
            {
                stepRootID = log.LogRecordAdd("Выгрузка отчетов в ФОДы", true);
                log.LogRecordMakeBold(stepRootID);

                DRARARO_Utils.CommonUtils.setUserAppDataRegistryValue("FormularExportDirPath", fbSelectFolder.SelectedPath);
                string folderPath = fbSelectFolder.SelectedPath;

                try
                {
                    foreach (DataRow row in rows)
                    {
                        // iStep is a field so the catch block can close whichever row step was
                        // open when the failure happened.
                        iStep = log.LogRecordAdd("Выгрузка отчета " + row["OR_FIELD_NUM"], true);
                        
                        string xmlFileName;
                        Utils.ExportOrderResultToXML(dbHelper, row, folderPath, out xmlFileName);
                        log.LogRecordSetValues(iStep, "Отчет " + row["OR_FIELD_NUM"] + " успешно выгружен в файл " + xmlFileName, DateTime.MinValue, DateTime.Now, 1);
                        log.LogRecordCloseStep(iStep);
                    }
                }
                catch
                {
                    // Closes the open row step and the root step before rethrowing, so the log is
                    // left closed; rows after the failing one are not exported.
                    log.LogRecordCloseStep(iStep);
                    log.LogRecordCloseStep(stepRootID);
                    btnPrintProtocol.Enabled = true;
                    btnExport.Enabled = true;
                    throw;
                }
                // This summary entry is written only when every ticked row has exported.
                iStep = log.LogRecordAdd("Выгрузка отчетов завершена", false);
                log.LogRecordMakeBold(iStep);
                log.LogRecordCloseStep(iStep);

                log.LogRecordCloseStep(stepRootID);
            }

            btnPrintProtocol.Enabled = true;
            btnExport.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrintProtocol_Click(object sender, EventArgs e)
        {
            grLog.ShowPrintPreview();
        }
    }
}
