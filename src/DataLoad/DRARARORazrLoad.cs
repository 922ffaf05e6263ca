/*
 * Imports notification records from a folder of Paradox tables into the application database and
 * shows each step's progress in a grid-backed log. The constructor restores the last used folder
 * from the user registry, and the folder button saves a new choice, clears the log and enables
 * loading. LoadData opens one ODBC connection over that folder and fills the lookup tables and the
 * organization and notification tables into a typed dataset. It then walks the notifications,
 * resolving codes through those lookups and passing names to DataLoadDBHelper to get or create
 * database IDs. The private LogRecord methods hand every log step to the shared Logging object,
 * whose rows feed the grid and the printed protocol.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
namespace GarveVel.DataLoad
{
    public partial class DRARARORazrLoad : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Built once in the constructor over dsLog, grLog and gridView3, so every log step written
        /// here appears in the grid.
        /// </summary>
        DRARARO_Utils.Logging.Logging log;
        public DRARARORazrLoad()
        {
            this.InitializeComponent();
            // считываем путь к папке с файлами разрешений из реестра
            object res = CommonUtils.getUserAppDataRegistryValue("FolderTORVELINRazrImport");
            // A stored folder that no longer exists is ignored, leaving the path blank and the
            // load button disabled until a folder is chosen.
            if (res != null && Directory.Exists(res.ToString()))
            {
                tbDir.Text = res.ToString();
                btnDRARARORazrLoad.Enabled = true;
            }
            // Created after InitializeComponent because it needs the dataset, grid and view that
            // the designer code builds.
            log = new Logging(this.dsLog, this.grLog, this.gridView3);
        }
        /// <summary>
        /// sYearRazr filters notifications by exact string match on YEAR_RAZR; an empty string
        /// turns the filter off and loads every row.
        /// </summary>
        private void LoadData(string sYearRazr)
        {
            this.Cursor = Cursors.WaitCursor;
            btnDRARARORazrLoad.Enabled = false;
            printProtocolButton.Enabled = false;
            // With no folder there is nothing to read, so the method returns before opening any
            // connection.
            if (tbDir.Text==String.Empty)
            {
                return;
            }
            dsDRARARORazr dsOsmDRARARO = new dsDRARARORazr();
            // The chosen folder becomes the dbq of the Paradox ODBC driver, so each table adapter
            // below reads the .db files in that folder.
            string connectionString = "Driver={Microsoft Paradox Driver (*.db )};DriverID=538;Fil=Paradox 5.X;DefaultDir=c:\\;CollatingSequence=ASCII;dbq=" + tbDir.Text +
            ";";
            OdbcConnection connection = new OdbcConnection(connectionString);
            int logRecord = 0;
            logRecord = this.LogRecordAdd("Чтение таблицы 'Тип организации'", true);
            // Takes the start time shown on the form from log step 1.
            dsDataLoadLog.dtDataLoadLogRow logRow = this.LogRecordGet(1);
            this.startTime.Text = logRow.DTStart.ToLongDateString() + " " + logRow.DTStart.ToLongTimeString();
            dsDRARARORazrTableAdapters.KindorgTableAdapter kindorgTableAdapter = new dsDRARARORazrTableAdapters.KindorgTableAdapter();
            kindorgTableAdapter.Connection = connection;
            // Only this first read is guarded; it is the step where a missing or wrong folder
            // shows up.
            try
            {
                kindorgTableAdapter.Fill(dsOsmDRARARO.Kindorg);
            }
            catch (OdbcException o)
            {
                // The driver's native error -1305 gets a readable message about missing files; any
                // other ODBC error is logged with its own text.
                if (o.Errors[0].NativeError == -1305)
                {
                    logRecord = this.LogRecordAdd("Не найдено файлов разрешений ОГГС КГА. Проверьте правильность введенного пути.", true);
                }
                else
                {
                    logRecord = this.LogRecordAdd(o.Message, true);
                }
                // On failure the step is closed, the end time shown and printing enabled so the
                // error protocol can still be printed, then the import stops.
                this.LogRecordCloseStep(logRecord);

                logRow = this.LogRecordGet(logRecord);
                this.stopTime.Text = logRow.DTEnd.ToLongDateString() + " " + logRow.DTEnd.ToLongTimeString();
                printProtocolButton.Enabled = true;
                this.Cursor = Cursors.Default;
                return;
            }
            int iCountKindorg = dsOsmDRARARO.Kindorg.Rows.Count;
            this.LogRecordCloseStep(logRecord);

            logRecord = this.LogRecordAdd("Чтение таблицы 'Города'", true);
            dsDRARARORazrTableAdapters.CityTableAdapter cityTableAdapter = new dsDRARARORazrTableAdapters.CityTableAdapter();
            cityTableAdapter.Connection = connection;
            cityTableAdapter.Fill(dsOsmDRARARO.City);
            int iCountCity = dsOsmDRARARO.City.Rows.Count;
            this.LogRecordCloseStep(logRecord);

            logRecord = this.LogRecordAdd("Чтение таблицы 'Районы'", true);
            dsDRARARORazrTableAdapters.RayonTableAdapter rayonTableAdapter = new dsDRARARORazrTableAdapters.RayonTableAdapter();
            rayonTableAdapter.Connection = connection;
            rayonTableAdapter.Fill(dsOsmDRARARO.Rayon);
            int iCountRayon = dsOsmDRARARO.Rayon.Rows.Count;
            this.LogRecordCloseStep(logRecord);

            logRecord = this.LogRecordAdd("Чтение таблицы 'Улицы'", true);
            dsDRARARORazrTableAdapters.StreetTableAdapter streetTableAdapter = new dsDRARARORazrTableAdapters.StreetTableAdapter();
            streetTableAdapter.Connection = connection;
            streetTableAdapter.Fill(dsOsmDRARARO.Street);
            int iCountStreet = dsOsmDRARARO.Street.Rows.Count;
            this.LogRecordCloseStep(logRecord);

            logRecord = this.LogRecordAdd("Чтение таблицы 'Вид работ'", true);
            dsDRARARORazrTableAdapters.PurposeTableAdapter purposeTableAdapter = new dsDRARARORazrTableAdapters.PurposeTableAdapter();
            purposeTableAdapter.Connection = connection;
            purposeTableAdapter.Fill(dsOsmDRARARO.Purpose);
            int iCountPurpose = dsOsmDRARARO.Purpose.Rows.Count;
            this.LogRecordCloseStep(logRecord);

            // Handles every database lookup, existence check and insert for the notification loop
            // below.
            DataLoadDBHelper dbHelper = new DataLoadDBHelper();

            logRecord = this.LogRecordAdd("Чтение таблицы 'Организации'", true);
            dsDRARARORazrTableAdapters.Org1TableAdapter org1TableAdapter = new dsDRARARORazrTableAdapters.Org1TableAdapter();
            org1TableAdapter.Connection = connection;
            org1TableAdapter.Fill(dsOsmDRARARO.Org1);
            int iCountOrg = dsOsmDRARARO.Org1.Rows.Count;
            this.LogRecordCloseStep(logRecord);

            logRecord = this.LogRecordAdd("Чтение таблицы 'Уведомления'", true);
            dsDRARARORazrTableAdapters.RazrTableAdapter razrTableAdapter = new dsDRARARORazrTableAdapters.RazrTableAdapter();
            razrTableAdapter.Connection = connection;
            razrTableAdapter.Fill(dsOsmDRARARO.Razr);
            int iCountRazr = dsOsmDRARARO.Razr.Rows.Count;
            this.LogRecordCloseStep(logRecord);

            int iAddRazr, iExistsRazr, iOverAllAccount;
            iAddRazr = 0;
            iExistsRazr = 0;
            iOverAllAccount = iCountRazr;
            bool YearChecked = (sYearRazr != String.Empty);

            if (iCountRazr > 0)
            {
                foreach (DataRow razrRow in dsOsmDRARARO.Razr.Rows)
                {
                    dsDRARARORazr.RazrRow currRazr = razrRow as dsDRARARORazr.RazrRow;
                    if (YearChecked && (sYearRazr != currRazr.YEAR_RAZR))
                    {
                        continue;
                    }
                    // The number is NO_RAZR padded with zeros to four digits, a dash and
                    // YEAR_RAZR; for example NO_RAZR 37 gives "0037-" followed by the year, while
                    // a number of five or more digits is not cut.
                    string sRazrNumber = string.Format("{0}-{1}", currRazr.NO_RAZR.ToString().PadLeft(4, '0'), currRazr.YEAR_RAZR);
                    // A notification already in the database is logged and counted in iExistsRazr
                    // but never inserted again.
                    if (dbHelper.RazrExists(sRazrNumber))
                    {
                        logRecord = this.LogRecordAdd(string.Format("Уведомление '{0}' существует", sRazrNumber), true);
                        this.LogRecordCloseStep(logRecord);
                        iExistsRazr++;
                        continue;
                    }
                    logRecord = this.LogRecordAdd(string.Format("Обработка уведомления '{0}'", sRazrNumber), true);
                    string sPurpose = "Неизвестно";
                    // An unknown purpose code falls back to the name "Неизвестно", which is then
                    // resolved to an ID like any other name.
                    dsDRARARORazr.PurposeRow purpose = dsOsmDRARARO.Purpose.FindById(currRazr.PURPOS_KOD);
                    if (purpose != null)
                    {
                        sPurpose = purpose.NAME;
                    }
                    int idPurpose = dbHelper.GetPuproseID(sPurpose);

                    dsDRARARORazr.Org1Row fdOrg = dsOsmDRARARO.Org1.FindById(currRazr.KOD_PODRAD);
                    if (fdOrg == null)
                    {
                        // When the contractor code has no match, a new row that is not added to
                        // the table stands in, so the same null checks below pick the fallback
                        // values.
                        fdOrg = dsOsmDRARARO.Org1.NewOrg1Row();
                    }
                    int organizationID = 0;
                    string sKindorgName = "Неизвестно";
                    if (!fdOrg.IsKOD_TIPNull())
                    {
                        // KOD_TIP is parsed through its string form; a value that is not an
                        // integer throws here.
                        dsDRARARORazr.KindorgRow kindorg = dsOsmDRARARO.Kindorg.FindById(int.Parse(fdOrg.KOD_TIP.ToString()));
                        if (kindorg != null)
                        {
                            sKindorgName = kindorg.NAME;
                        }
                    }
                    // Null names and addresses become "Неизвестно", null numbers become "", and
                    // dates are passed as yyyy-MM-dd text.
                    organizationID = dbHelper.GetOrgID(fdOrg.IsNAME_FULLNull() ? "Неизвестно" : fdOrg.NAME_FULL, sKindorgName,
                        fdOrg.IsADDRESSNull() ? "Неизвестно" : fdOrg.ADDRESS, fdOrg.IsNO_STROINull() ? "" : fdOrg.NO_STROI,
                        fdOrg.IsDA_STROINull() ? "" : fdOrg.DA_STROI.ToString("yyyy-MM-dd"), fdOrg.IsNO_GEONull() ? "" : fdOrg.NO_GEO,
                        fdOrg.IsDA_GEONull() ? "" : fdOrg.DA_GEO.ToString("yyyy-MM-dd"), fdOrg.IsYEAR_INNull() ? "" : fdOrg.YEAR_IN.ToString("yyyy-MM-dd"));

                    // Builds a pattern from the city and street names, each wrapped in percent
                    // signs; city "A" with street "B" gives "%A%%B%", and with neither known the
                    // pattern stays empty.
                    string sPrefiks = "";
                    if (!currRazr.IsFI_CITYNull())
                    {
                        dsDRARARORazr.CityRow city = dsOsmDRARARO.City.FindById(currRazr.FI_CITY);
                        if (city != null)
                        {
                            sPrefiks = sPrefiks + "%" + city.NAME + "%";
                        }
                    }
                    if (!currRazr.IsFI_STREETNull())
                    {
                        dsDRARARORazr.StreetRow street = dsOsmDRARARO.Street.FindById(currRazr.FI_STREET);
                        if (street != null)
                        {
                            sPrefiks = sPrefiks + "%" + street.NAME + "%";
                        }
                    }
                    int Prefix = dbHelper.GetPrefiksID(sPrefiks);
                    // A result below 1 counts as no match, and the prefix falls back to the one
                    // found by "%неизвестно%".
                    if (Prefix < 1)
                    {
                        Prefix = dbHelper.GetPrefiksID("%неизвестно%");
                    }

                    // Every imported notification gets the destination named "Неизвестно".
                    int idDestiny = dbHelper.GetDestID("Неизвестно");
                    string sRayon = "";
                    // Rayon is looked up by FI_RAYON without a null check; a missing match leaves
                    // the district name empty.
                    dsDRARARORazr.RayonRow rayonRaw = dsOsmDRARARO.Rayon.FindById(currRazr.FI_RAYON);
                    if (rayonRaw != null)
                    {
                        sRayon = rayonRaw.NAME;
                    }
                    // Null dates are passed as DateTime.MinValue, null text fields as "" and a
                    // null customer name as "Неизвестно".
                    dbHelper.AddRazr(Prefix, organizationID, idDestiny, idPurpose,
                    sRazrNumber, currRazr.IsNAME_CUSTMNull() ? "Неизвестно" : currRazr.NAME_CUSTM, currRazr.IsNO_ZAYAVLNull() ? "" : currRazr.NO_ZAYAVL,
                    currRazr.IsDA_INNull() ? DateTime.MinValue : currRazr.DA_IN, currRazr.IsDA_FINNull() ? DateTime.MinValue : currRazr.DA_FIN, currRazr.IsN_AKT_GEONull() ? "" : currRazr.N_AKT_GEO,
                    currRazr.IsDA_AKT_GEONull() ? DateTime.MinValue : currRazr.DA_AKT_GEO, currRazr.IsFI_DOMNull() ? "" : currRazr.FI_DOM, sRayon);
                    // Renames the step to "added", sets its end time to now and its completed
                    // value to 1, passing DateTime.MinValue as the start time.
                    this.LogRecordSetValues(logRecord, String.Format("Уведомление '{0}' добавлено", sRazrNumber), DateTime.MinValue, DateTime.Now, 1);
                    iAddRazr++;
                }
            }
            // The summary names the year when filtering; otherwise it compares added rows against
            // all rows read.
            if (YearChecked)
            {
                logRecord = LogRecordAdd(string.Format("За указанный период ({0} год) загружено уведомлений: {1} ({2} добавлено ранее)", sYearRazr, iAddRazr.ToString(), iExistsRazr.ToString()), true);
            }
            else
            {
                logRecord = LogRecordAdd(string.Format("Загружено уведомлений: {0} из {1} ({2} добавлено ранее)", iAddRazr.ToString(), iOverAllAccount.ToString(), iExistsRazr.ToString()), true);
            }
            // The end time of this summary step becomes the finish time shown on the form.
            this.LogRecordCloseStep(logRecord);
            logRow = this.LogRecordGet(logRecord);
            this.stopTime.Text = logRow.DTEnd.ToLongDateString() + " " + logRow.DTEnd.ToLongTimeString();
            printProtocolButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void bntDRARARORazrLoad_Click(object sender, EventArgs e)
        {
            // Loads only notifications whose YEAR_RAZR equals the last two digits of the current
            // year.
            this.LoadData(System.DateTime.Today.ToString("yy"));
        }

        private void bntSelectDWGFile_Click(object sender, EventArgs e)
        {
            if (fbdDRARARORazr.ShowDialog() == DialogResult.OK)
            {
                tbDir.Text = fbdDRARARORazr.SelectedPath;
                // Saves the folder under the same registry key that the constructor reads, so the
                // next form opens with it.
                CommonUtils.setUserAppDataRegistryValue("FolderTORVELINRazrImport", fbdDRARARORazr.SelectedPath);
                btnDRARARORazrLoad.Enabled = true;
                // Clears the previous run's log and times so the protocol only covers loads from
                // the new folder.
                this.dsLog.dtDataLoadLog.Clear();
                grLog.Refresh();
                printProtocolButton.Enabled = false;
                startTime.Text = "";
                stopTime.Text = "";
            }
        }

        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            // Prints the log grid, which is the load protocol.
            this.grLog.ShowPrintPreview();
        }

        /// <summary>
        /// Returns the step number used later to read, update or close this record.
        /// </summary>
        private int LogRecordAdd(string sName, bool isStartStep)
        {
            return log.LogRecordAdd(sName, isStartStep);
        }

        private dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            return log.LogRecordGet(iStep);
        }

        private void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        private void LogRecordCloseStep(int iStep)
        {
            log.LogRecordCloseStep(iStep);
        }
    }
}
