/*
 * Wraps a Logging object and reads Excel workbooks. The LogRecord methods forward to log, which
 * must be assigned before any of them is called. iStep tracks the last added record, so
 * LogRecordCloseStep closes that record. LoadDataFromFOD opens a workbook through Jet OLE DB and
 * returns a DataSet with one table per sheet.
 */
using System;
using System.Data;

using System.Data.OleDb;

using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel.DataLoad
{
    public class ReportsFODImport
    {
        /// <summary>
        /// Static and shared by all instances; each constructor replaces it with a new empty table.
        /// </summary>
        public static DataTable FodTable;
        public DRARARO_Utils.Logging.Logging log = null;

        public int iStep;
        public bool HasErrors { get; private set; }

        public ReportsFODImport()
        {
            ReportsFODImport.FodTable = new DataTable("Fod");
        }

        public DataSet LoadDataFromFOD(string FileName)
        {
            // HDR=No makes the first row data rather than headers. IMEX=1 reads mixed-type columns
            // as text.
            string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=No;IMEX=1\"", FileName);

            DataSet excelSet = new DataSet();

            using (OleDbConnection Connection = new OleDbConnection(connectionString))
            {
                Connection.Open();

                var schemaTable = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                foreach (DataRow schemaRow in schemaTable.Rows)
                {
                    string sheet = schemaRow["TABLE_NAME"].ToString();
                    // Tables whose names end with an underscore are skipped. Each other table gets
                    // a DataSet table of the same name, filled with all of its rows.
                    if (!sheet.EndsWith("_"))
                    {
                        excelSet.Tables.Add(sheet);
                        OleDbDataAdapter oda = new OleDbDataAdapter(new OleDbCommand(String.Format(@"SELECT * FROM [{0}]", sheet), Connection) { CommandType = CommandType.Text });
                        oda.Fill(excelSet.Tables[sheet]);
                    }
                }
            }

            return excelSet;
        }

        #region Методы работы с лог-таблицей

        public void LogRecordAdd(string sName, bool isStartStep)
        {
            // Overwrites iStep with the new record's number, even when the record is not a step
            // start.
            iStep = log.LogRecordAdd(sName, isStartStep);
        }

        public DRARARO_Utils.Logging.dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            return log.LogRecordGet(iStep);
        }

        public void LogRecordSetValues(int iStep, String sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        /// <summary>
        /// Closes the record numbered iStep, which is the most recently added record, not
        /// necessarily the last one opened as a step.
        /// </summary>
        public void LogRecordCloseStep()
        {
            log.LogRecordCloseStep(iStep);
        }

        #endregion
    }
}
