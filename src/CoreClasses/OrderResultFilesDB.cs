/*
 * Handles the file groups of one order result and the binary files inside them. Table names are
 * passed as optional arguments, so one set of methods serves any table pair shaped like
 * Main.ORDER_RESULT_FILE_GROUP and Main.ORDER_RESULT_FILE. or_id is fixed at construction and
 * scopes group listings and inserts. FG_ID selects the group that the file methods and
 * DeleteORFileGroupWithFiles act on, and either SaveOrbFileGroup overload sets it when it inserts.
 * Table names are concatenated into the SQL text, while ids, names and bodies are sent as
 * parameters.
 */
using System;
using System.Data;
using DRARARO_Utils;
using DBEngine = DRARARO_Utils.DBEngine;

namespace GarveVel.CoreClasses
{
    class OrderResultFilesDB
    {
        private int or_id;

        public int FG_ID { get; set; }

        public OrderResultFilesDB(int or_id) : this(or_id, 0)
        {
        }

        public OrderResultFilesDB(int or_id, int FG_ID)
        {
            this.or_id = or_id;
            this.FG_ID = FG_ID;
        }

        /// <summary>
        /// группы файлов
        /// </summary>
        public DataTable GetORFileGroups(string rfg = "Main.ORDER_RESULT_FILE_GROUP")
        {
            // rfg must name a table that has these group columns; the default is the order result
            // group table.
            string sqlQuery = "select FG_ID,OR_ID,FG_NAME,FG_DATE,FG_NOTE,CLT_ID FROM " + rfg + " where OR_ID = @OR_ID";
            return DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "OR_ID" }, new object[] { or_id });
        }

        public DataTable GetORFiles(string rf = "Main.ORDER_RESULT_FILE")
        {
            string sqlQuery = "select ORF_ID, FG_ID, NAME, EXT, ORF_DATE_CR, CLT_ID FROM " + rf + " where FG_ID = @FG_ID";
            return DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "FG_ID" }, new object[] { FG_ID });
        }

        /// <summary>
        /// файлы группы
        /// </summary>
        /// <param name="rf"></param>
        public DataTable GetORFilesWithBody(string rf = "Main.ORDER_RESULT_FILE")
        {
            // Returns the same rows as GetORFiles but with BODY and without ids, dates or CLT_ID,
            // so it reads the contents of every file in group FG_ID at once.
            string sqlQuery = "select FG_ID, NAME, EXT, BODY FROM " + rf + " where FG_ID = @FG_ID";
            return DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "FG_ID" }, new object[] { FG_ID });
        }

        public void SaveOrbFileGroup(DataRow GridDataRow, string rfg = "Main.ORDER_RESULT_FILE_GROUP")
        {
            string SqlQuery = "";
            // When FG_ID is 0, a group is inserted for or_id and its new id is read in the same
            // batch; any other value updates the name, date, note and CLT_ID of that group.
            if (FG_ID == 0)
            {
                SqlQuery = @"insert " + rfg + @"(OR_ID,FG_NAME,FG_DATE,FG_NOTE,CLT_ID) 
                    values (@OR_ID,@FG_NAME,@FG_DATE,@FG_NOTE,@CLT_ID);
                    select SCOPE_IDENTITY() as FG_ID";
                DataTable dtId = DBEngine.GetDataTable(CommandType.Text, SqlQuery,
                new string[] { "OR_ID", "FG_NAME", "FG_DATE", "FG_NOTE", "CLT_ID" },
                new object[] { or_id, GridDataRow["FG_NAME"], GridDataRow["FG_DATE"], GridDataRow["FG_NOTE"], GridDataRow["CLT_ID"] });
                // The identity is read in the same batch as the insert, so inserts made by other
                // sessions do not affect the value.
                FG_ID = Convert.ToInt32(dtId.Rows[0]["FG_ID"]);
            }
            else
            {
                SqlQuery = @"update " + rfg + @" set FG_NAME = @FG_NAME, FG_DATE = @FG_DATE, FG_NOTE = @FG_NOTE, CLT_ID = @CLT_ID
                         where FG_ID = @FG_ID";
                DBEngine.ExecCommand(CommandType.Text, SqlQuery,
                    new string[] { "FG_ID", "FG_NAME", "FG_DATE", "FG_NOTE", "CLT_ID" },
                    new object[] { FG_ID, GridDataRow["FG_NAME"], GridDataRow["FG_DATE"], GridDataRow["FG_NOTE"], GridDataRow["CLT_ID"] });
            }
        }

        public void SaveOrbFileGroup(string fg_name, string rfg = "Main.ORDER_RESULT_FILE_GROUP")
        {
            // Always inserts a new group, whatever FG_ID holds, with only the given name and null
            // date, note and CLT_ID, then makes it the current group.
            string SqlQuery = @"insert " + rfg + @"(OR_ID,FG_NAME,FG_DATE,FG_NOTE,CLT_ID) 
                    values (@OR_ID,@FG_NAME,@FG_DATE,@FG_NOTE,@CLT_ID);
                    select SCOPE_IDENTITY() as FG_ID";
            DataTable dtId = DBEngine.GetDataTable(CommandType.Text, SqlQuery, new string[] { "OR_ID", "FG_NAME", "FG_DATE", "FG_NOTE", "CLT_ID" },
                new object[] { or_id, fg_name, DBNull.Value, DBNull.Value, DBNull.Value });
            FG_ID = Convert.ToInt32(dtId.Rows[0]["FG_ID"]);
        }

        public string GetFileGroupAutoName()
        {
            string sqlQuery = "select dbo.ufnOrderResultGroupName() as FG_NAME";
            DataTable dt = DBEngine.GetDataTable(CommandType.Text, sqlQuery, null, null);
            return dt.Rows[0]["FG_NAME"].ToString();
        }

        public int DeleteORFileGroupWithFiles(string rfg = "Main.ORDER_RESULT_FILE_GROUP", string rf = "Main.ORDER_RESULT_FILE")
        {
            if (FG_ID == 0)
            {
                return 0;
            }
            // The files go first and the group row second, in one batch; when no group is current,
            // the method returns 0 without running anything.
            string SqlQuery = @"delete FROM " + rf + " where FG_ID = @FG_ID; " +
                              "delete FROM " + rfg + " where FG_ID = @FG_ID";

            return DBEngine.ExecCommand(CommandType.Text, SqlQuery, new string[] { "FG_ID" }, new object[] { FG_ID });
        }

        public DataTable GetORFile(int ORF_ID, string rf = "Main.ORDER_RESULT_FILE")
        {
            string sqlQuery = @"select ORF_ID, FG_ID, NAME, EXT, BODY, ORF_DATE_CR, CLT_ID 
						     FROM " + rf + " where ORF_ID = @ORF_ID";
            return DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "ORF_ID" }, new object[] { ORF_ID });
        }

        public int DeleteORFile(int ORF_ID, string rf = "Main.ORDER_RESULT_FILE")
        {
            string sqlQuery = @"delete FROM " + rf + " where ORF_ID = @ORF_ID";
            return DBEngine.ExecCommand(CommandType.Text, sqlQuery, new string[] { "ORF_ID" }, new object[] { ORF_ID });
        }

        public Consts.ObjectLoadingStatus SaveORFile(string FileName, byte[] BODY, string rf = "Main.ORDER_RESULT_FILE")
        {
            int LastDot = FileName.LastIndexOf(".", StringComparison.Ordinal);
            // Splits at the last dot: "a.b.csv" gives Name "a.b" and Ext "csv"; a name without a
            // dot makes Substring throw.
            string Name = FileName.Substring(0, LastDot);
            string Ext = FileName.Substring(LastDot + 1);
            Consts.ObjectLoadingStatus OkStatus;
            string SqlQuery = @"select ORF_ID FROM " + rf + @" where FG_ID = @FG_ID 
                and upper(ltrim(rtrim(NAME)))=upper(ltrim(rtrim(@NAME)))
                and upper(ltrim(rtrim(EXT)))=upper(ltrim(rtrim(@EXT)))";
            DataTable dtStat = DBEngine.GetDataTable(CommandType.Text, SqlQuery, new string[] { "FG_ID", "NAME", "EXT" }, new object[] { FG_ID, Name, Ext });
            // A file in group FG_ID with the same trimmed, case-insensitive name and extension has
            // its BODY replaced and Updated is returned; otherwise a row is inserted and Loaded is
            // returned. CLT_ID is not set here; SaveORFileType sets it separately.
            if (dtStat.Rows.Count > 0)
            {
                int ORF_ID = Convert.ToInt32(dtStat.Rows[0]["ORF_ID"]);
                SqlQuery = @"update " + rf + @" set BODY = @BODY where ORF_ID=@ORF_ID";
                DBEngine.ExecCommand(CommandType.Text, SqlQuery, new string[] { "ORF_ID", "BODY" }, new object[] { ORF_ID, BODY });
                OkStatus = Consts.ObjectLoadingStatus.Updated;
            }
            else
            {
                SqlQuery = @"insert " + rf + @"(FG_ID, NAME, EXT, BODY) values (@FG_ID, @NAME, @EXT, @BODY)";
                DBEngine.ExecCommand(CommandType.Text, SqlQuery, new string[] { "FG_ID", "NAME", "EXT", "BODY" },
                                                                 new object[] { FG_ID, Name, Ext, BODY });
                OkStatus = Consts.ObjectLoadingStatus.Loaded;
            }
            return OkStatus;
        }

        public void SaveORFileType(object ORF_ID, object CLT_ID, string rf = "Main.ORDER_RESULT_FILE")
        {
            // Changes only the CLT_ID of one file row, found by ORF_ID alone.
            string SqlQuery = @"update " + rf + @" set CLT_ID = @CLT_ID where ORF_ID=@ORF_ID";
            DBEngine.ExecCommand(CommandType.Text, SqlQuery, new[] { "ORF_ID", "CLT_ID" }, new[] { ORF_ID, CLT_ID });
        }

        public DataTable GetORFilesGlobal(string sqlWhereClause, string rfg = "Main.ORDER_RESULT_FILE_GROUP", string rf = "Main.ORDER_RESULT_FILE")
        {
            // FG_ID is qualified with rf because both joined tables have that column.
            // sqlWhereClause is appended after "and" as raw SQL, so it must be a complete
            // condition; the rows are limited to this object's or_id.
            string sqlQuery = @"select ORF_ID, " + rf + ".FG_ID FROM " + rf + @" inner join " + rfg + @"
                           on " + rf + ".FG_ID = " + rfg + @".FG_ID
						   where OR_ID = @OR_ID and " + sqlWhereClause;
            return DBEngine.GetDataTable(CommandType.Text, sqlQuery, new string[] { "OR_ID" }, new object[] { or_id });
        }
    }


}
