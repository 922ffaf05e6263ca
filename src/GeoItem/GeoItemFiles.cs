/*
 * Reads and writes file groups, and the files stored in them, for one owning record. The mode
 * given at construction picks one of two table pairs: GBASE_MARK_FILE_GROUP and GBASE_MARK_FILE in
 * GeoItem mode, or TOPO_FILE_GROUP and TOPO_FILE in TopoPlan mode. The owner key and the current
 * group key FG_ID are kept on the instance. A caller lists the owner's groups, sets FG_ID or lets
 * SaveOrbFileGroup assign it, then lists, saves, fetches or deletes files in that group. Each
 * method turns the shared DBEngine.UseMainConnect flag off before its queries and sets it back to
 * true afterwards.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Columns;
using GarveVel;
using DRARARO_Utils;
using Consts = DRARARO_Utils.Consts;

namespace GarveVel.GeoItem
{
    #region +++ Файлы файлов и файлгруппы, связанные с объектами геологич. изучения +++

    /// <summary>
    /// One instance serves one owner record in one mode; its FG_ID says which group the file
    /// methods act on.
    /// </summary>
    class GeoItemFiles
    {
        /// <summary>
        /// Owner key; in TopoPlan mode the same value is bound to the OSB_ID parameter instead of
        /// GB_MARK_ID.
        /// </summary>
        public int GB_MARK_ID { get; private set; }
        /// <summary>
        /// Current group key; 0 means no saved group yet, which makes SaveOrbFileGroup insert and
        /// DeleteOrbFileGroupWithFiles do nothing.
        /// </summary>
        public int FG_ID { get; set; }
        /// <summary>
        /// Result of DBEngine.TestConnection(), taken once in the constructor and not refreshed
        /// afterwards.
        /// </summary>
        public bool FilesDbAvailable { get; private set; }
        /// <summary>
        /// Chooses the table pair in every method; only GeoItem and TopoPlan have switch branches.
        /// </summary>
        private ucGeoItemFiles.Mode mode;

        /// <summary>
        /// Starts with FG_ID 0, so the first SaveOrbFileGroup call inserts a new group.
        /// </summary>
        public GeoItemFiles(int GB_MARK_ID, ucGeoItemFiles.Mode mode)
            : this(GB_MARK_ID, 0, mode)
        { }

        public GeoItemFiles(int GB_MARK_ID, int FG_ID, ucGeoItemFiles.Mode mode)
        {
            this.mode = mode;
            // The connection test runs before the keys are stored, on whatever connection setting
            // DBEngine has at that moment.
            FilesDbAvailable = DBEngine.TestConnection();
            this.GB_MARK_ID = GB_MARK_ID;
            this.FG_ID = FG_ID;
        }

        public DataTable GetOrbFileGroups()
        {
            string sql;
            DataTable dt = null;

            // отключаем, т.к. testConnect к этой БД может быть недоступен
            DBEngine.UseMainConnect = false;

            // For a mode with no branch, dt stays null and null is returned.
            switch (mode)
            {
                case ucGeoItemFiles.Mode.GeoItem:
                    sql = "select FG_ID,GB_MARK_ID,FG_NAME,FG_DATE,FG_NOTE, CLT_ID FROM Main.GBASE_MARK_FILE_GROUP where GB_MARK_ID = @GB_MARK_ID";
                    // Returns every group of this owner, not only the one in FG_ID.
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "GB_MARK_ID" }, new object[] { GB_MARK_ID });
                    break;
                case ucGeoItemFiles.Mode.TopoPlan:
                    sql = "select FG_ID,OSB_ID,FG_NAME,FG_DATE,FG_NOTE, CLT_ID FROM Main.TOPO_FILE_GROUP where OSB_ID = @OSB_ID";
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "OSB_ID" }, new object[] { GB_MARK_ID });
                    break;
            }
            
            // включаем обратно, чтобы в дальнейшем работать в основной БД
            DBEngine.UseMainConnect = true;

            return dt;
        }


        /// <summary>
        /// Always returns an empty string; it uses no instance state.
        /// </summary>
        public string GetFileGroupAutoName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Takes FG_NAME, FG_DATE, FG_NOTE and CLT_ID from the grid row; the owner key comes from
        /// the instance, not the row.
        /// </summary>
        public void SaveOrbFileGroup(DataRow GridDataRow)
        {
            DBEngine.UseMainConnect = false;
            // The finally block below sets the flag back to true even when an insert, update or
            // identity read throws.
            try
            {

            if (FG_ID == 0) // если в режиме добавления...
            {
                
                string sql;

                switch (mode)
                {
                    case ucGeoItemFiles.Mode.GeoItem:
                        sql = @"insert Main.GBASE_MARK_FILE_GROUP(GB_MARK_ID,FG_NAME,FG_DATE,FG_NOTE,CLT_ID) 
                            values (@GB_MARK_ID,@FG_Name,@FG_Date,@FG_NOTE,@CLT_ID)";
                        DBEngine.ExecCommand(CommandType.Text, sql,
                                         new[] { "GB_MARK_ID", "FG_NAME", "FG_Date", "FG_NOTE", "CLT_ID" },
                                         new object[]
                                             {
                                                 GB_MARK_ID,
                                                 GridDataRow["FG_NAME"],
                                                 GridDataRow["FG_Date"],
                                                 GridDataRow["FG_NOTE"],
                                                 GridDataRow["CLT_ID"]
                                             });
                        // Storing the new identity in FG_ID means a second save of the same
                        // instance updates this row instead of inserting a duplicate group. Later
                        // SaveOrbFile and GetOrbFiles calls also work on the new group.
                        FG_ID = Convert.ToInt32(DBEngine.GetCurrentIdentity("Main.GBASE_MARK_FILE_GROUP"));
                        break;
                    case ucGeoItemFiles.Mode.TopoPlan:
                        sql = @"insert Main.TOPO_FILE_GROUP(OSB_ID,FG_NAME,FG_DATE,FG_NOTE,CLT_ID) 
                            values (@OSB_ID,@FG_Name,@FG_Date,@FG_NOTE,@CLT_ID)";
                        DBEngine.ExecCommand(CommandType.Text, sql,
                                         new[] { "OSB_ID", "FG_NAME", "FG_Date", "FG_NOTE", "CLT_ID" },
                                         new object[]
                                             {
                                                 GB_MARK_ID,
                                                 GridDataRow["FG_NAME"],
                                                 GridDataRow["FG_Date"],
                                                 GridDataRow["FG_NOTE"],
                                                 GridDataRow["CLT_ID"]
                                             });
                        // Same identity step as in GeoItem mode, read from the topo group table.
                        FG_ID = Convert.ToInt32(DBEngine.GetCurrentIdentity("Main.TOPO_FILE_GROUP"));
                        break;
                }
                
            }
            else
            {
                string sql;

                switch (mode)
                {
                    // The update changes only the four data columns; the owner column is left as
                    // it was inserted.
                    case ucGeoItemFiles.Mode.GeoItem:
                        // ... если же в режиме редактирование выполняем update для группы файлов
                        sql = @"update Main.GBASE_MARK_FILE_GROUP 
                           set FG_NAME = @FG_NAME, FG_DATE = @FG_DATE, FG_NOTE = @FG_NOTE, CLT_ID = @CLT_ID
                           where FG_ID = @FG_ID";
                        DBEngine.ExecCommand(CommandType.Text, sql,
                                         new[] { "FG_ID", "FG_NAME", "FG_DATE", "FG_NOTE", "CLT_ID" },
                                         new object[]
                                             {
                                                 FG_ID,
                                                 GridDataRow["FG_NAME"],
                                                 GridDataRow["FG_DATE"],
                                                 GridDataRow["FG_NOTE"],
                                                 GridDataRow["CLT_ID"]
                                             });
                        break;
                case ucGeoItemFiles.Mode.TopoPlan:
                        sql = @"update Main.TOPO_FILE_GROUP 
                           set FG_NAME = @FG_NAME, FG_DATE = @FG_DATE, FG_NOTE = @FG_NOTE, CLT_ID = @CLT_ID
                           where FG_ID = @FG_ID";
                        DBEngine.ExecCommand(CommandType.Text, sql,
                                         new[] { "FG_ID", "FG_NAME", "FG_DATE", "FG_NOTE", "CLT_ID" },
                                         new object[]
                                             {
                                                 FG_ID,
                                                 GridDataRow["FG_NAME"],
                                                 GridDataRow["FG_DATE"],
                                                 GridDataRow["FG_NOTE"],
                                                 GridDataRow["CLT_ID"]
                                             });
                        break;
                }
            }

            }
            finally
            {
                DBEngine.UseMainConnect = true;
            }
        }

        /// <summary>
        /// Either overwrites the body of an existing file with the same name and extension in group
        /// FG_ID, or inserts a new file row. The returned status, Updated or Loaded, tells which of
        /// the two happened.
        /// </summary>
        public Consts.ObjectLoadingStatus SaveOrbFile(string FileName, byte[] BODY)
        {
            
            // The name is split at the last dot, so "plan.v2.dwg" gives lastDotInFileName 7,
            // fileName "plan.v2" and ext "dwg". FileName must contain a dot; with none,
            // LastIndexOf returns -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
            int lastDotInFileName = FileName.LastIndexOf(".", StringComparison.Ordinal);
            string fileName = FileName.Substring(0, lastDotInFileName);
            string ext = FileName.Substring(lastDotInFileName + 1);

            DBEngine.UseMainConnect = false;

            Consts.ObjectLoadingStatus status;
            string sql;
            DataTable dt = null;

            switch (mode)
            {
                case ucGeoItemFiles.Mode.GeoItem:
                    // Trimming and upper-casing both sides makes the match ignore case and edge
                    // spaces. A stored NAME "Plan" with EXT "dwg" matches an incoming "plan.DWG",
                    // so that file is updated rather than added.
                    sql = @"select MF_ID FROM Main.GBASE_MARK_FILE where FG_ID = @FG_ID 
                        and upper(ltrim(rtrim(NAME)))=upper(ltrim(rtrim(@NAME)))
                        and upper(ltrim(rtrim(EXT)))=upper(ltrim(rtrim(@EXT)))";
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "FG_ID", "NAME", "EXT" },
                                                          new object[] { FG_ID, fileName, ext });
                    break;
                case ucGeoItemFiles.Mode.TopoPlan:
                    sql = @"select MF_ID FROM Main.TOPO_FILE where FG_ID = @FG_ID 
                        and upper(ltrim(rtrim(NAME)))=upper(ltrim(rtrim(@NAME)))
                        and upper(ltrim(rtrim(EXT)))=upper(ltrim(rtrim(@EXT)))";
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "FG_ID", "NAME", "EXT" },
                                                          new object[] { FG_ID, fileName, ext });
                    break;
            }

            // If several rows match, only the first returned row is updated.
            if (dt.Rows.Count > 0) // обновление файла с соответствующим именем и 
            {                      // расширением
                int MF_ID;
                switch (mode)
                {
                    case ucGeoItemFiles.Mode.GeoItem:
                        MF_ID = Convert.ToInt32(dt.Rows[0]["MF_ID"]);
                        // Only BODY is replaced; the stored NAME and EXT keep their original case
                        // and spacing.
                        sql = "update Main.GBASE_MARK_FILE set BODY = @BODY where MF_ID=@MF_ID";
                        DBEngine.ExecCommand(CommandType.Text, sql, new[] { "MF_ID", "BODY" }, new object[] { MF_ID, BODY });
                        break;
                    case ucGeoItemFiles.Mode.TopoPlan:
                        MF_ID = Convert.ToInt32(dt.Rows[0]["MF_ID"]);
                        sql = "update Main.TOPO_FILE set BODY = @BODY where MF_ID=@MF_ID";
                        DBEngine.ExecCommand(CommandType.Text, sql, new[] { "MF_ID", "BODY" }, new object[] { MF_ID, BODY });
                        break;
                }
                status = Consts.ObjectLoadingStatus.Updated;
            }
            else // вставка файла, т.к. в указанной группе файлом с таким именем нет
            {
                switch (mode)
                {
                    case ucGeoItemFiles.Mode.GeoItem:
                        // The file is inserted under the current FG_ID, so a new group must be
                        // saved first to have a real key.
                        sql = @"insert Main.GBASE_MARK_FILE(FG_ID, NAME, EXT, BODY) values (@FG_ID, @NAME, @EXT, @BODY)";    
                        DBEngine.ExecCommand(CommandType.Text, sql,
                                             new[] { "FG_ID", "NAME", "EXT", "BODY" },
                                             new object[] { FG_ID, fileName, ext, BODY });
                        break;
                    case ucGeoItemFiles.Mode.TopoPlan:
                        sql = @"insert Main.TOPO_FILE(FG_ID, NAME, EXT, BODY) values (@FG_ID, @NAME, @EXT, @BODY)";
                        DBEngine.ExecCommand(CommandType.Text, sql,
                                             new[] { "FG_ID", "NAME", "EXT", "BODY" },
                                             new object[] { FG_ID, fileName, ext, BODY });
                        break;
                }
                status = Consts.ObjectLoadingStatus.Loaded;
            }

            DBEngine.UseMainConnect = true;

            return status;
        }

        /// <summary>
        /// Returns 0 without touching the database when no group is set.
        /// </summary>
        public int DeleteOrbFileGroupWithFiles()
        {
            if (FG_ID == 0) return 0;

            DBEngine.UseMainConnect = false;

            string sql;
            int res = 0;
            
            switch (mode)
            {
                case ucGeoItemFiles.Mode.GeoItem:
                    // Both deletes run as one batch: the group's files first, then the group row,
                    // so no file rows are left pointing at the removed group.
                    sql = @"delete FROM Main.GBASE_MARK_FILE where FG_ID = @FG_ID; delete FROM Main.GBASE_MARK_FILE_GROUP where FG_ID = @FG_ID";
                    res = DBEngine.ExecCommand(CommandType.Text, sql, new[] { "FG_ID" }, new object[] { FG_ID });
                    break;
                case ucGeoItemFiles.Mode.TopoPlan:
                    sql = @"delete FROM Main.TOPO_FILE where FG_ID = @FG_ID; delete FROM Main.TOPO_FILE_GROUP where FG_ID = @FG_ID";
                    res = DBEngine.ExecCommand(CommandType.Text, sql, new[] { "FG_ID" }, new object[] { FG_ID });
                    break;
            }
            
            DBEngine.UseMainConnect = true;
            return res;
        }

        /// <summary>
        /// Lists the files of group FG_ID without the BODY column, so the list stays light. The
        /// content is fetched per file through GetOrbFile.
        /// </summary>
        public DataTable GetOrbFiles()
        {
            DBEngine.UseMainConnect = false;

            string sql;
            DataTable dt = null;

            switch (mode)
            {
                case ucGeoItemFiles.Mode.GeoItem:
                    sql = @"select MF_ID, FG_ID, NAME, EXT, MF_DATE_CR FROM Main.GBASE_MARK_FILE where FG_ID = @FG_ID";
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "FG_ID" },
                                                           new object[] { FG_ID });
                    break;
                case ucGeoItemFiles.Mode.TopoPlan:
                    sql = @"select MF_ID, FG_ID, NAME, EXT, MF_DATE_CR FROM Main.TOPO_FILE where FG_ID = @FG_ID";
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "FG_ID" },
                                                           new object[] { FG_ID });
                    break;
            }
            

            DBEngine.UseMainConnect = true;
            return dt;
        }
        /// <summary>
        /// Fetches one file by MF_ID, including BODY; it does not check that the file belongs to
        /// the current FG_ID.
        /// </summary>
        public DataTable GetOrbFile(int MF_ID)
        {
            string sql;
            DataTable dt = null;

            DBEngine.UseMainConnect = false;

            switch (mode)
            {
                case ucGeoItemFiles.Mode.GeoItem:
                    sql = @"select MF_ID, FG_ID, NAME, EXT, BODY, MF_DATE_CR FROM Main.GBASE_MARK_FILE where MF_ID = @MF_ID";
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "MF_ID" }, new object[] { MF_ID });
                    break;
                case ucGeoItemFiles.Mode.TopoPlan:
                    sql = @"select MF_ID, FG_ID, NAME, EXT, BODY, MF_DATE_CR FROM Main.TOPO_FILE where MF_ID = @MF_ID";
                    dt = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "MF_ID" }, new object[] { MF_ID });
                    break;
            }

            DBEngine.UseMainConnect = true;
            return dt;
        }
        /// <summary>
        /// Deletes a single file by MF_ID; the group and its other files stay.
        /// </summary>
        public int DeleteOrbFile(int MF_ID)
        {
            DBEngine.UseMainConnect = false;

            string sql;
            int res = 0;

            switch (mode)
            {
                case ucGeoItemFiles.Mode.GeoItem:
                    sql = @"delete FROM Main.GBASE_MARK_FILE where MF_ID = @MF_ID";
                    res = DBEngine.ExecCommand(CommandType.Text, sql, new[] { "MF_ID" }, new object[] { MF_ID });
                    break;
                case ucGeoItemFiles.Mode.TopoPlan:
                    sql = @"delete FROM Main.TOPO_FILE where MF_ID = @MF_ID";
                    res = DBEngine.ExecCommand(CommandType.Text, sql, new[] { "MF_ID" }, new object[] { MF_ID });
                    break;
            }

            DBEngine.UseMainConnect = true;
            return res;
        }
    }

    #endregion +++ Файлы файлов и файлгруппы, связанные с объектами геологич. изучения +++
}
