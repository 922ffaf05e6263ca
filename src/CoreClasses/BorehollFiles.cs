/*
 * Reads and writes file groups for one borehole and the binary files inside a group, using the
 * Main.BOREHOLL_FILE_GROUP and Main.BOREHOLL_FILE tables through DBEngine. OSB_ID is fixed at
 * construction and scopes the group listing and automatic group creation. FG_ID selects the
 * current group for the file methods. It is 0 until a caller sets it or GetFileGroupIdByName,
 * AddAutoOrbFileGroup or an inserting SaveOrbFileGroup fills it in. A caller therefore establishes
 * FG_ID before calling SaveOrbFile, GetOrbFiles or DeleteOrbFileGroupWithFiles.
 */
using System;
using System.Data;
using DRARARO_Utils;
using DBEngine = DRARARO_Utils.DBEngine;

namespace GarveVel.CoreClasses
{
    public class BorehollFiles
    {
        public int OSB_ID { get; private set; }
        public int FG_ID { get; set; }

        #region public bool FilesDbAvailable { get; private set; }
        /// <summary>
        /// Set once, by the constructor, from DBEngine.TestConnection; the query methods below run
        /// without checking it.
        /// </summary>
        public bool FilesDbAvailable { get; private set; }
        #endregion

        public BorehollFiles(int OSB_ID): this(OSB_ID, 0)
        {
        }

        /// <summary>
        /// Tests the connection before storing the ids. An FG_ID of 0 means no group is chosen yet,
        /// which SaveOrbFileGroup treats as a request to insert.
        /// </summary>
        public BorehollFiles(int OSB_ID, int FG_ID)
        {
            FilesDbAvailable = DBEngine.TestConnection();
            this.OSB_ID = OSB_ID;
            this.FG_ID = FG_ID;
        }

        public DataTable GetOrbFileGroups()
        {
            string sqlQuery = "select FG_ID,OSB_ID,FG_NAME,FG_DATE,FG_NOTE, CLT_ID FROM Main.BOREHOLL_FILE_GROUP where OSB_ID = @OSB_ID";
            // Every method switches the shared connection flag off for its queries and back on
            // afterwards, in a finally, so an exception in between does not leave it off.
            DBEngine.UseMainConnect = false;
            try
            {
                // Returns every group row whose OSB_ID is this borehole's, in whatever order the
                // database yields; the table may be empty.
                DataTable dt = DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "OSB_ID" }, new object[] { OSB_ID });
                return dt;
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public void GetFileGroupIdByName(string FG_NAME)
        {
            string sqlQuery = "select FG_ID from Main.BOREHOLL_FILE_GROUP where FG_NAME=@FG_NAME";
            DBEngine.UseMainConnect = false;
            try
            {
                DataTable dt = DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "FG_NAME" },
                    new object[] { String.IsNullOrEmpty(FG_NAME) ? "dbo.ufnBorehollGroupName()" : FG_NAME });
                // If no group has that name, FG_ID keeps its previous value; when several match,
                // the first returned row wins. The lookup is not limited to this borehole's
                // OSB_ID.
                if (dt.Rows.Count > 0)
                {
                    FG_ID = Convert.ToInt32(dt.Rows[0]["FG_ID"]);
                }
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public string GetFileGroupAutoName()
        {
            // Asks the database function dbo.ufnBorehollGroupName for the generated name and reads
            // it from row 0, so the select must return at least one row.
            string sqlQuery = "select dbo.ufnBorehollGroupName() as FG_NAME";
            DBEngine.UseMainConnect = false;
            try
            {
                DataTable dt = DBEngine.GetDataTable(CommandType.Text, sqlQuery, null, null);
                return dt.Rows[0]["FG_NAME"].ToString();
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public void AddAutoOrbFileGroup(DateTime FG_DATE)
        {
            DBEngine.UseMainConnect = false;
            try
            {
                // Reuses this borehole's group whose name equals the function's current result, so
                // repeated calls while that name is unchanged do not add a second group; FG_DATE
                // is used only when a new row is inserted.
                string sqlQuery = "select FG_ID from Main.BOREHOLL_FILE_GROUP where OSB_ID=@OSB_ID and FG_NAME=dbo.ufnBorehollGroupName()";
                DataTable dt = DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "OSB_ID" }, new object[] { OSB_ID });
                if (dt.Rows.Count > 0)
                {
                    FG_ID = Convert.ToInt32(dt.Rows[0]["FG_ID"]);
                }
                else
                {
                    sqlQuery = @"insert Main.BOREHOLL_FILE_GROUP(OSB_ID,FG_NAME,FG_DATE,FG_NOTE,CLT_ID) 
                    values (@OSB_ID,dbo.ufnBorehollGroupName(),@FG_Date,@FG_NOTE,@CLT_ID)";
                    // New automatic groups get an empty note and a null CLT_ID; FG_ID is then read
                    // back through DBEngine.GetCurrentIdentity for the table.
                    DBEngine.ExecCommand(CommandType.Text, sqlQuery, new string[] { "OSB_ID", "FG_Date", "FG_NOTE", "CLT_ID" },
                        new object[] { OSB_ID, FG_DATE, "", null });
                    FG_ID = Convert.ToInt32(DBEngine.GetCurrentIdentity("Main.BOREHOLL_FILE_GROUP"));
                }
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public void SaveOrbFileGroup(DataRow GridDataRow)
        {
            DBEngine.UseMainConnect = false;
            try
            {
                string sqlQuery = "";
                // When FG_ID is 0, a new group is inserted for OSB_ID and its identity is stored
                // in FG_ID, so a second call on the same object updates that row instead of
                // inserting again. Otherwise only the name, date, note and CLT_ID of group FG_ID
                // are overwritten, and OSB_ID is not changed.
                if (FG_ID == 0)
                {
                    sqlQuery = @"insert Main.BOREHOLL_FILE_GROUP(OSB_ID,FG_NAME,FG_DATE,FG_NOTE,CLT_ID) 
                    values (@OSB_ID,@FG_Name,@FG_Date,@FG_NOTE,@CLT_ID)";
                    DBEngine.ExecCommand(CommandType.Text, sqlQuery,
                        new string[] { "OSB_ID", "FG_NAME", "FG_Date", "FG_NOTE", "CLT_ID" },
                        new object[] { OSB_ID, GridDataRow["FG_NAME"], GridDataRow["FG_Date"], GridDataRow["FG_NOTE"], GridDataRow["CLT_ID"] });
                    FG_ID = Convert.ToInt32(DBEngine.GetCurrentIdentity("Main.BOREHOLL_FILE_GROUP"));
                }
                else
                {
                    sqlQuery = @"update Main.BOREHOLL_FILE_GROUP 
                           set FG_NAME = @FG_NAME, FG_DATE = @FG_DATE, FG_NOTE = @FG_NOTE, CLT_ID = @CLT_ID
                         where FG_ID = @FG_ID";
                    DBEngine.ExecCommand(CommandType.Text, sqlQuery,
                        new string[] { "FG_ID", "FG_NAME", "FG_DATE", "FG_NOTE", "CLT_ID" },
                        new object[] { FG_ID, GridDataRow["FG_NAME"], GridDataRow["FG_DATE"], GridDataRow["FG_NOTE"], GridDataRow["CLT_ID"] });
                }
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public Consts.ObjectLoadingStatus SaveOrbFile(string FileName, byte[] BODY)
        {
            // The file name must contain a dot, otherwise Substring throws.
            int LastDot = FileName.LastIndexOf(".", StringComparison.Ordinal);
            // Splits at the last dot: "log.v2.pdf" gives Name "log.v2" and Ext "pdf", and "notes."
            // gives an empty Ext.
            string Name = FileName.Substring(0, LastDot);
            string Ext = FileName.Substring(LastDot + 1);
            DBEngine.UseMainConnect = false;
            try
            {
                Consts.ObjectLoadingStatus OkStatus;
                // Matching within group FG_ID ignores case and leading or trailing spaces on both
                // sides, so "Core.PDF" finds a stored NAME " core " with EXT "pdf".
                string sqlQuery = @"select BF_ID FROM Main.BOREHOLL_FILE where FG_ID = @FG_ID 
                and upper(ltrim(rtrim(NAME)))=upper(ltrim(rtrim(@NAME)))
                and upper(ltrim(rtrim(EXT)))=upper(ltrim(rtrim(@EXT)))";
                DataTable dtStat = DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "FG_ID", "NAME", "EXT" }, new object[] { FG_ID, Name, Ext });
                // On a match, only BODY of the first matching row is replaced and Updated is
                // returned, keeping the stored spelling of the name; otherwise a new row is
                // inserted under FG_ID and Loaded is returned.
                if (dtStat.Rows.Count > 0)
                {
                    int BF_ID = Convert.ToInt32(dtStat.Rows[0]["BF_ID"]);
                    sqlQuery = @"update Main.BOREHOLL_FILE set BODY = @BODY where BF_ID=@BF_ID";
                    DBEngine.ExecCommand(CommandType.Text, sqlQuery, new string[] { "BF_ID", "BODY" }, new object[] { BF_ID, BODY });
                    OkStatus = Consts.ObjectLoadingStatus.Updated;
                }
                else
                {
                    sqlQuery = @"insert Main.BOREHOLL_FILE(FG_ID, NAME, EXT, BODY) values (@FG_ID, @NAME, @EXT, @BODY)";
                    DBEngine.ExecCommand(CommandType.Text, sqlQuery, new string[] { "FG_ID", "NAME", "EXT", "BODY" },
                                                                     new object[] { FG_ID, Name, Ext, BODY });
                    OkStatus = Consts.ObjectLoadingStatus.Loaded;
                }
                return OkStatus;
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public int DeleteOrbFileGroupWithFiles()
        {
            // With no current group, the method returns 0 and sends no SQL.
            if (FG_ID == 0)
            {
                return 0;
            }
            // Both deletes run in one batch, the group's files first and then the group row; the
            // return value is whatever DBEngine.ExecCommand reports for that batch.
            const string sqlQuery = "delete FROM Main.BOREHOLL_FILE where FG_ID = @FG_ID; delete FROM Main.BOREHOLL_FILE_GROUP where FG_ID = @FG_ID";
            DBEngine.UseMainConnect = false;
            try
            {
                int nRows = DBEngine.ExecCommand(CommandType.Text, sqlQuery, new string[] { "FG_ID" }, new object[] { FG_ID });
                return nRows;
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public DataTable GetOrbFiles()
        {
            // Lists file metadata for group FG_ID without BODY; only GetOrbFile loads the
            // contents.
            string sqlQuery = "select BF_ID, FG_ID, NAME, EXT, BF_DATE_CR FROM Main.BOREHOLL_FILE where FG_ID = @FG_ID";
            DBEngine.UseMainConnect = false;
            try
            {
                DataTable dt = DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "FG_ID" }, new object[] { FG_ID });
                return dt;
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public DataTable GetOrbFile(int BF_ID)
        {
            // Returns a table holding the matching row including BODY, or no rows when BF_ID does
            // not exist; FG_ID plays no part here.
            string sqlQuery = "select BF_ID, FG_ID, NAME, EXT, BODY, BF_DATE_CR FROM Main.BOREHOLL_FILE where BF_ID = @BF_ID";
            DBEngine.UseMainConnect = false;
            try
            {
                DataTable dt = DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "BF_ID" }, new object[] { BF_ID });
                return dt;
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        public int DeleteOrbFile(int BF_ID)
        {
            // Deletes by BF_ID alone, regardless of the current FG_ID, and returns the count
            // reported by ExecCommand.
            const string sqlQuery = "delete FROM Main.BOREHOLL_FILE where BF_ID = @BF_ID";
            DBEngine.UseMainConnect = false;
            try
            {
                int nRows = DBEngine.ExecCommand(CommandType.Text, sqlQuery, new string[] { "BF_ID" }, new object[] { BF_ID });
                return nRows;
            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }
    }
}
