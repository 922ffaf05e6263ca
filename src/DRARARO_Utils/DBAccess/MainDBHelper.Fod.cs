using System;
using System.Data;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>Saving what the FOD imports put into DS, and the restore of a Formular backup.</summary>
    public partial class MainDBHelper
    {
        /// <summary>
        /// Saves everything of DS that an FGIS FOD import built (order, order result, boreholes,
        /// geotechnical elements, strata, lab data) in one transaction.
        /// </summary>
        public void SaveOrderResultFromFODToDB()
        {
            SaveTables();
        }

        /// <summary>Saves everything of DS that a Formular FOD import built, in one transaction.</summary>
        public void SaveOrderResultFromFormularFODToDB()
        {
            SaveTables();
        }

        /// <summary>
        /// After a FOD update: a borehole (kind 1) of the order result is geotechnical (BH_TYPE 2) when
        /// it has samples, simple (1) otherwise.
        /// </summary>
        public void UpdateBHTypeForFODUpd(int OR_ID)
        {
            DbSql.Exec(@"UPDATE Main.BOREHOLL SET BH_TYPE = CASE WHEN EXISTS
                    (SELECT 1 FROM Main.SOIL_SAMPLE ss WHERE ss.BH_ID = Main.BOREHOLL.BH_ID) THEN 2 ELSE 1 END
                WHERE BH_KIND = 1 AND BH_ID IN (SELECT BH_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE OR_ID = @OR_ID)", "OR_ID", OR_ID);
            foreach (DataRow r in DbSql.Table(@"SELECT BH_ID, BH_TYPE FROM Main.BOREHOLL
                WHERE BH_ID IN (SELECT BH_ID FROM Main.ORDER_RESULT_BOREHOLL WHERE OR_ID = @OR_ID)", "OR_ID", OR_ID).Rows)
            {
                DataRow bh = _ds.Tables["BOREHOLL"].Rows.Find(r["BH_ID"]);
                if (bh != null && bh.RowState == DataRowState.Unchanged && !Equals(bh["BH_TYPE"], r["BH_TYPE"]))
                {
                    SetValue(bh, bh.Table.Columns["BH_TYPE"], r["BH_TYPE"]);
                    bh.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Logical files of a database backup (RESTORE FILELISTONLY: LogicalName ...). Only a SQL Server
        /// can do this; elsewhere the server's error comes back as an exception.
        /// </summary>
        public DataTable GetDBLogicalFilesFromBackUp(string filePath)
        {
            return DbSql.Table("RESTORE FILELISTONLY FROM DISK = @PATH", "PATH", filePath);
        }

        /// <summary>
        /// Restores the Formular backup as the database FORMULAR next to the main one (its files moved to
        /// the data folder of the server), replacing an earlier copy.
        /// </summary>
        public void AttachFormularDB(string filePath)
        {
            DbSql.Exec(@"RESTORE DATABASE FORMULAR FROM DISK = @PATH WITH REPLACE,
                MOVE 'DRARARO_TOPO_PLANS' TO @DATA, MOVE 'DRARARO_TOPO_PLANS_log' TO @LOG",
                "PATH", filePath,
                "DATA", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FORMULAR.mdf"),
                "LOG", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FORMULAR_log.ldf"));
        }
    }
}
