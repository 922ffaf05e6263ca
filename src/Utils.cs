#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRARARO_Drawer_Proxy.GraphicalFormBuilders;
using DRARARO_Domain;
using DRARARO_Domain.BusinessEntities;
using DRARARO_Domain.DataAccess;
using DRARARO_Domain.GeoEntities;
using GarveVel.CoreClasses;
using GarveVel.CoreClasses.Directives;
using GarveVel.DataLoad;
using DRARARO_ClassifiersCore;
using DRARARO_Utils;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.UIServices;
using PostSharp.Aspects;

#endregion

namespace GarveVel
{
    /// <summary>
    ///   Class with util methods
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Query returning the ROLE_ID of every Admin.DB_ROLE role for which IS_MEMBER reports the
        /// current database login as a member ('1'). UserTaskAccess runs it first and then tests
        /// each returned role against the role-task table, so an empty result denies every task.
        /// </summary>
        const string selectUserRole =
        "select ROLE_ID from Admin.DB_ROLE where IS_MEMBER(ROLE_ID) ='1'";
        #region Boreholl

        /// <summary>
        /// Builds a display name from PL_NUM and a borehole number. An empty PL_NUM is replaced by
        /// "&lt;неизвестен&gt;". With IsFieldNum, the field number is added only when it is
        /// non-empty and is cut to fit the length limit. Without it, BH_NUM is added in parentheses
        /// even when it is empty, giving a name ending in " ()". Example: PL_NUM "12-34", BH_NUM
        /// "7" and IsFieldNum true give "12-34 (полевой 7)".
        /// </summary>
        public static string MakeBorehollName(string PL_NUM, string BH_NUM, bool IsFieldNum)
    {
      string Result = String.IsNullOrEmpty(PL_NUM) ? "<неизвестен>" : PL_NUM;

      if (IsFieldNum)
      {
        if (!string.IsNullOrEmpty(BH_NUM))
        {
          // The 15 reserves room for the " (полевой " prefix (10 characters) and the closing
          // bracket. A 5-character PL_NUM therefore allows 200 − 5 − 15 = 180 characters of
          // BH_NUM, and the whole name stays at 196 characters or fewer.
          int MaxLenForName = 200 - Result.Length - 15;
          Result +=  " (полевой " +(BH_NUM.Length > MaxLenForName ? BH_NUM.Substring(0, MaxLenForName) : BH_NUM) + ")";
        }
      }
      else Result += " (" + BH_NUM + ")";

      return Result;
    }

        /// <summary>
        /// Attaches a file's contents to the borehole named BH_NAME. The borehole id comes from
        /// DbQueries, and 0 means no match, so the method returns NotFoundBoreholl before anything
        /// is written. The status returned by the final save is passed straight back to the caller.
        /// </summary>
        public static ObjectLoadingStatus AddFileToBoreholl(string BH_NAME, FileInfo pFileInfo)
        {
            int bh_id = DbQueries.GetMainOrbByBorehollName(BH_NAME);
            if (bh_id == 0) return ObjectLoadingStatus.NotFoundBoreholl;

            BorehollFiles Files = new BorehollFiles(bh_id);
            // Looking up the file group by an empty name fills FG_ID. The check below relies on
            // this call having run first: 0 means no such group exists yet, and one is then
            // created, stamped with the file's creation time.
            Files.GetFileGroupIdByName(string.Empty);

            if (Files.FG_ID == 0) //If it`s new folder
            {
                Files.AddAutoOrbFileGroup(pFileInfo.CreationTime);
            }

            // The whole file is read into memory and stored under its short name (no folder). Two
            // files with the same name from different folders are therefore saved under the same
            // name.
            return Files.SaveOrbFile(pFileInfo.Name, File.ReadAllBytes(pFileInfo.FullName));
        }
        #endregion

        #region Soil Description

       /// <summary>
        /// Обобщенная функция по вычислению конверсии в sql-стиль Double значения.
        /// </summary>
        /// <param name="Val"></param>
        /// <returns></returns>
        public static string GetSqlStringFromDouble(object Val)
        {          
            double district = Convert.ToDouble(Val);
            // A freshly constructed NumberFormatInfo carries culture-independent defaults, and its
            // number decimal separator is already a dot. ToString below therefore writes 2.5 as
            // "2.5" even when the user's culture uses a comma, which is the form an SQL literal
            // needs.
            var nfi = new NumberFormatInfo(){CurrencyDecimalSeparator = "."};
            return district.ToString(nfi);
        }

        /// <summary>
        /// Asks the stored procedure uspBuildSoilDescriptionText for the description text. The nine
        /// values are bound by position to the nine parameter names, so the two arrays must stay in
        /// the same order. The first cell of the first returned row is the text, and a null table
        /// or an empty result gives an empty string.
        /// </summary>
        public static string GetSoilDescriptionText(int SK_ID_BASE, int SK_ID_FILLER, int CLT_ID_COLOR, string BASE_SS_IDS, string FILLER_SS_IDS, string ADJ_SSA_IDS, double? BS_WATER_LEVEL, string ADJ_SSA_IDS_FILLER, int CLT_ID_COLOR_FILLER)
        {
            string Result = "";
            DataTable dt = DBEngine.GetDataTable(CommandType.StoredProcedure,
                "uspBuildSoilDescriptionText", new string[] {"SK_ID_BASE", "SK_ID_FILLER", "CLT_ID_COLOR", "BASE_SS_IDS", "FILLER_SS_IDS", "ADJ_SSA_IDS", "BS_WATER_LEVEL", "ADJ_SSA_IDS_FILLER", "CLT_ID_COLOR_FILLER"},
            new object[]{SK_ID_BASE,SK_ID_FILLER,CLT_ID_COLOR,BASE_SS_IDS,FILLER_SS_IDS,ADJ_SSA_IDS, BS_WATER_LEVEL, ADJ_SSA_IDS_FILLER, CLT_ID_COLOR_FILLER});

            if (dt != null && dt.Rows.Count > 0)
            {
                Result = dt.Rows[0][0].ToString();
            }

            return Result;
        }
        /// <summary>
        /// Asks uspGetSoilDescById for the soil description of lab record Id of type TypeId and
        /// decodes the rows by Res_Type. Type 0 supplies the text, type 1 the id placed at index 0
        /// of the list, and type 2 further ids appended after it. Example: rows (1, 5), (2, 8), (2,
        /// 9) give [5, 8, 9]. Index 0 stays 0 when no type 1 row arrives. An empty result returns
        /// an empty list and an empty text.
        /// </summary>
        public static List<int> GetSdTextByLabs(int Id, int TypeId, int? fp_data_after_test, out string SdText)
        {
            
            List<int> sdList = new List<int>();
            // This default text is what the caller gets when rows come back but none has Res_Type
            // 0. When several type 0 rows arrive, the last one wins.
            SdText = "Вид грунта:\r\nРазновидности:";
            string procName="uspGetSoilDescById";
            // The result is read without a null check, so GetDataTable must return a table here,
            // possibly empty.
            DataTable dt = DBEngine.GetDataTable(CommandType.StoredProcedure, procName, new string[] { "ID", "TYPE_ID", "FP_DATA_AFTER_TEST" }, new object[] { Id, TypeId, fp_data_after_test });
            if (dt.Rows.Count == 0)
            {
                SdText = String.Empty;
                return sdList;
            }

            // The placeholder reserves index 0 for the type 1 id, so type 2 ids always start at
            // index 1 whatever the order of the rows.
            sdList.Add(0);

            foreach (DataRow dr in dt.Rows)
            {
                // Res_Type values other than 0, 1 and 2 are ignored. The cast throws if Res_Type
                // is null.
                switch (Convert.ToInt32(dr["Res_Type"]))
                {
                    case 0:
                        SdText = dr["Res_Text"].ToString();
                        break;
                    case 1:
                        sdList[0] = Convert.ToInt32(dr["Res_ID"]);
                        break;
                    case 2:
                        sdList.Add(Convert.ToInt32(dr["Res_ID"]));
                        break;
                }
            }
            return sdList;
        }

    /// <summary>
    /// Same decoding and defaults as GetSdTextByLabs, but the description is looked up by
    /// uspGetSoilDescByParams from 18 raw lab parameters. parameters must have at least 18
    /// elements, and element k is bound to the k-th name in the list (0 → IP, 1 → IR, …, 17 → Ddp).
    /// A shorter array throws IndexOutOfRangeException before the query runs.
    /// </summary>
    public static List<int> GetSdTextByLabsParams(double?[] parameters, out string SdText)
    {
      List<int> sdList = new List<int>();
      SdText = "Вид грунта:\r\nРазновидности:";
      string procName = "uspGetSoilDescByParams";
      DataTable dt = DBEngine.GetDataTable(CommandType.StoredProcedure, procName, 
            new string[] { "IP", "IR", "R200", "R10", "R10_2", "R2_1", "R1_5", "R5_25", "R25_1", "R1_05", "R05_01", "R01_005", "R005", "IL", "E", "E_R", "Cb", "Ddp" }, 
            new object[] {  parameters[0],parameters[1], parameters[2] ,parameters[3],parameters[4],parameters[5],parameters[6],parameters[7],
                            parameters[8],parameters[9],parameters[10],parameters[11],parameters[12],parameters[13],parameters[14],parameters[15],
                            parameters[16],parameters[17]});
      if (dt.Rows.Count == 0)
      {
        SdText = string.Empty;
        return sdList;
      }

      sdList.Add(0);

      foreach (DataRow dr in dt.Rows)
      {
        switch (Convert.ToInt32(dr["Res_Type"]))
        {
          case 0:
            SdText = dr["Res_Text"].ToString();
            break;
          case 1:
            sdList[0] = Convert.ToInt32(dr["Res_ID"]);
            break;
          case 2:
            sdList.Add(Convert.ToInt32(dr["Res_ID"]));
            break;
        }
      }
      return sdList;
    }
        #endregion
        #region Common

    /// <summary>
    /// Устанавливает фокус на строку грида 
    /// </summary>
    /// <param name="Grid">Грид</param>
    /// <param name="PK_ID">Primary ключ строки</param>
    /// <returns></returns>
    public static int LocateFocusRowByPK_ID(GridControl Grid, int PK_ID)
    {
      // The grid's DataSource must be a DataTable and its DefaultView a GridView, because both
      // casts are used without checks. The method returns the row handle it focused, or 0 when the
      // grid has no data source.
      if(Grid.DataSource == null)
        return 0;

      // When the table has no primary key, its first column becomes the key so that Rows.Find can
      // search by PK_ID. The key stays on the table after the call, so later Find calls and
      // uniqueness checks on that table use it too.
      if ((Grid.DataSource as DataTable).PrimaryKey.Length == 0)
        (Grid.DataSource as DataTable).PrimaryKey = new DataColumn[] { (Grid.DataSource as DataTable).Columns[0] };

      // Find returns null when no row has that key, and IndexOf(null) then gives -1. The
      // data-source index is turned into a grid row handle, which accounts for the view's current
      // sorting and grouping.
      int sourceRow = (Grid.DataSource as DataTable).Rows.IndexOf((Grid.DataSource as DataTable).Rows.Find(PK_ID));
      int currRow = (Grid.DefaultView as GridView).GetRowHandle(sourceRow);

      (Grid.DefaultView as GridView).FocusedRowHandle = currRow;
      return currRow;
    }

        /// <summary>
        /// Устанавливает фокус на строку грида 
        /// </summary>
        /// <param name="Grid">Грид</param>
        /// <param name="PK_ID">Primary ключ строки</param>    
        public static void LocateFocusRowByPK_ID(GridControl Grid, int PK_ID, int PK2_ID)
        {
          // Focuses the row whose two-part primary key equals (PK_ID, PK2_ID). Unlike the
          // single-key overload, this one sets no key, so the DataTable must already have a
          // two-column primary key in that order or Find throws.
          if (Grid.DataSource == null)
            return;

          int sourceRow = (Grid.DataSource as DataTable).Rows.IndexOf(
            (Grid.DataSource as DataTable).Rows.Find(new object[] { PK_ID, PK2_ID }));

          (Grid.DefaultView as GridView).FocusedRowHandle = (Grid.DefaultView as GridView).GetRowHandle(sourceRow);
        }

        /// <summary>
        /// Here the key column is chosen by name, but only when the table has no key yet. An
        /// existing key is used as it is, even if it is a different column than PkFieldName.
        /// </summary>
        public static void LocateFocusRowByPK_ID(GridControl Grid, int PK_ID, string PkFieldName)
        {
          if (Grid.DataSource == null)
            return;

          if ((Grid.DataSource as DataTable).PrimaryKey.Length == 0)
            (Grid.DataSource as DataTable).PrimaryKey = new DataColumn[] { (Grid.DataSource as DataTable).Columns[PkFieldName] };

          int sourceRow = (Grid.DataSource as DataTable).Rows.IndexOf((Grid.DataSource as DataTable).Rows.Find(PK_ID));
          (Grid.DefaultView as GridView).FocusedRowHandle = (Grid.DefaultView as GridView).GetRowHandle(sourceRow);
        }
        #endregion

        #region ShowReports

        /// <summary>
        /// Loads the profile for chain BC_ID through GetProfile and hands it to ProfileCreator with
        /// host as the owner form. Every call that does not throw returns 1.
        /// </summary>
        public static int ShowProfile(MainDBHelper pDBHelper, int BC_ID, Form host)
        {
            var creator = new ProfileCreator();
            Profile profile = GetProfile(pDBHelper, BC_ID);
            creator.Create(profile, host);

            return 1;
        }

      /// <summary>
      /// GetProfile assembles a Profile from the chain row BC_ID already held in pDBHelper.DS. It
      /// sets header fields from the chain and its order, adds one Boreholl per chain link keyed by
      /// link number, collects the geotechnical elements, and wires the save handler. The chain row
      /// and its ORDER_RESULT and ORDERS parents must be loaded, because FindByBC_ID's result is
      /// dereferenced without a null check.
      /// </summary>
      [LongAction("Получение данных")]
        public static Profile GetProfile(MainDBHelper pDBHelper, int BC_ID)
        {
            Main.BOREHOLL_CHAINRow chainRow = pDBHelper.DS.BOREHOLL_CHAIN.FindByBC_ID(BC_ID);
            // The status is OR_STATUS of the chain's order result, mapped through
            // Consts.GetProcessingStatus and cast to ProcessingStatus. Number and NumberRoman both
            // come from BC_NMB, and a null BC_XML becomes an empty string.
            Profile profile = new Profile(pDBHelper.GetCurrentUserID(), (ProcessingStatus)Consts.GetProcessingStatus(chainRow.ORDER_RESULTRow.OR_STATUS))
                                  {
                                      Id = chainRow.BC_ID,
                                      OrId = chainRow.OR_ID,
                                      Name = chainRow.BC_NAME,
                                      Number = chainRow.BC_NMB,
                                      NumberRoman = CommonUtils.ConvertArabicToRomanNum(chainRow.BC_NMB),
                                      BcXml = chainRow.IsBC_XMLNull() ? "" : chainRow.BC_XML,
                                      OrderPermNum = chainRow.ORDER_RESULTRow.ORDERSRow.ORDER_PERM_NUM
                                  };

            var chains = new Dictionary<int, Boreholl>();
            // Links are selected for this chain and sorted by BCL_NMB, so the dictionary is filled
            // in link order. Dictionary.Add throws ArgumentException if two links share a BCL_NMB.
            foreach (Main.BOREHOLL_CHAIN_LINKRow bclRow in (Main.BOREHOLL_CHAIN_LINKRow[])pDBHelper.DS.BOREHOLL_CHAIN_LINK.Select("BC_ID=" + BC_ID, "BCL_NMB"))
            {
                // Each borehole is built with the public CreateBoreholl, which loads it into the
                // dataset first. A borehole without BH_COORD_Z comes back as a blank Boreholl
                // rather than null, and it still takes its place in the chain.
                Boreholl boreholl = CreateBoreholl(pDBHelper, bclRow.ORDER_RESULT_BOREHOLLRow.OR_ID, bclRow.ORDER_RESULT_BOREHOLLRow.BOREHOLLRow.BH_ID, null);
                chains.Add(bclRow.BCL_NMB, boreholl);
            }
            profile.Chains = chains;
            // This must run after Chains is set, because PopulateGeoEges reads the layers of every
            // chained borehole.
            PopulateGeoEges(profile, pDBHelper);

            // Saving is delegated to ProfileExec.Save through the profile's SaveProfile event.
            profile.SaveProfile += ProfileExec.Save;

            return profile;
        }

        /// <summary>
        /// Collects the geotechnical elements shown on the profile. First come the OrderGeoEge of
        /// every layer, in chain and layer order, without repeats as judged by List.Contains. Then
        /// come any elements of the order result, returned by GetGeotechs, whose GB_ID is not yet
        /// listed; these are built by CreateGeoEge. Elements used by the boreholes therefore
        /// precede those that exist only in the order.
        /// </summary>
        private static void PopulateGeoEges(Profile profile, MainDBHelper pDbHelper)
        {
            var eges = new List<GeoEge>();
            foreach (KeyValuePair<int, Boreholl> boreholl in profile.Chains)
            {
                foreach (GeoLayer layer in boreholl.Value.Layers.Where(layer => !eges.Contains(layer.OrderGeoEge)))
                    eges.Add(layer.OrderGeoEge);
            }

            // GetGeotechs takes the order result id as a string. Each returned row is matched by
            // its GB_ID against the ids already collected, so a row is added only once.
            foreach (DataRow row in pDbHelper.GetGeotechs(profile.OrId.ToString()).Rows)
            {
                if (!eges.Any(e => e.Id == Convert.ToInt32(row["GB_ID"])))
                    eges.Add(CreateGeoEge(row));
            }

            profile.GeoEges = eges;
        }
        /// <summary>
        /// Turns one geotech row into a GeoEge. Texture patterns from up to three classifier ids
        /// (CLT_ID, CLT_ADJ_ID, GEO_CLT_ID) are joined with commas, and null ids are skipped.
        /// Example: patterns "a" from CLT_ID and "b" from GEO_CLT_ID, with CLT_ADJ_ID null, give
        /// "a,b". A null SD_COLOR becomes an empty string before the colour is parsed, and null
        /// GB_NAME or GI_CODE become empty strings.
        /// </summary>
        private static GeoEge CreateGeoEge(DataRow row)
        {
            string sdColor = "";
            if (row["SD_COLOR"] != DBNull.Value)
            {
                sdColor = row["SD_COLOR"].ToString();
            }
            var resultBuffer = new StringBuilder();
            if (row["CLT_ID"] != DBNull.Value)
            {
                resultBuffer.Append(DRARARO_ClassifiersCore.Utils.GetTexturePatterns(Convert.ToInt32(row["CLT_ID"])));
                // A separator follows the first two ids only, since the last one needs none.
                // TrimEnd removes the trailing comma left when the last id is null, so "a,"
                // becomes "a".
                resultBuffer.Append(",");
            }
            if (row["CLT_ADJ_ID"] != DBNull.Value)
            {
                resultBuffer.Append(DRARARO_ClassifiersCore.Utils.GetTexturePatterns(Convert.ToInt32(row["CLT_ADJ_ID"])));
                resultBuffer.Append(",");
            }
            if (row["GEO_CLT_ID"] != DBNull.Value)
            {
                resultBuffer.Append(DRARARO_ClassifiersCore.Utils.GetTexturePatterns(Convert.ToInt32(row["GEO_CLT_ID"])));
            }

            var geoEge = new GeoEge
                             {
                                 Id = Convert.ToInt32(row["GB_ID"]),
                                 Color = CommonUtils.GetColorFromString(sdColor),
                                 Patterns = resultBuffer.Length == 0 ? "" : resultBuffer.ToString().TrimEnd(new[] {','}),
                                 NumberEGE = row["GB_NAME"] == DBNull.Value ? "" : row["GB_NAME"].ToString(),
                                 GeoAge = row["GI_CODE"] == DBNull.Value ? "" : row["GI_CODE"].ToString()
                             };
            return geoEge;
        }


        /// <summary>
        /// Shows the geological column report for borehole BH_ID within order result OR_ID. It uses
        /// the caller's BH_COORD_Z rather than the stored one, so the private overload is called
        /// directly. Returns 0 after a warning when the borehole could not be built, and 1 after
        /// the report is shown.
        /// </summary>
        public static int ShowGeoColumn(MainDBHelper pDBHelper, int OR_ID, int BH_ID, double BH_COORD_Z, Form host)
        {
            pDBHelper.AppendBorehollToDatasetEx(BH_ID, OR_ID);

            var reportCreator = new ReportCreator();
            Boreholl bh = CreateBoreholl(pDBHelper, OR_ID, BH_ID, BH_COORD_Z, null);

            // The private CreateBoreholl returns null when reading the borehole header throws.
            // That case is reported to the user as "no data to display".
            if (bh == null)
            {
                ShowMessage.ShowWarning("Не удалось показать геологическую колонку.\nНет данных для отображения.");
                return 0;
            }

            reportCreator.ShowReport(bh, host);
            return 1;
        }

        /// <summary>
        /// Builds a borehole from its main order result, found by GetMainOR_ID. A result of 0
        /// returns null without touching the dataset. FundOutNumber is passed on, so it replaces
        /// the order number on the borehole and the order type is not read.
        /// </summary>
        public static Boreholl CreateBorehollFromFund(MainDBHelper pDBHelper, int BH_ID, string FundOutNumber)
        {
            Boreholl boreholl = null;
            int OrId = pDBHelper.GetMainOR_ID(BH_ID);
            if (OrId == 0)
                return boreholl;
            pDBHelper.AppendBorehollToDatasetEx(BH_ID, OrId);
            boreholl = CreateBoreholl(pDBHelper, OrId, BH_ID, FundOutNumber);
            return boreholl;
        }       

       /// <summary>
       /// Содает выработку по OR_ID и BH_ID одварителньо загрузив в базу данных Main выработки из 
       /// основного источника + добавляет данные о конструктивных особенностях, 
       /// результатах лабораторных исследований и опробывания
       /// </summary>
       /// <param name="pDBHelper"></param>
       /// <param name="OR_ID"></param>
       /// <param name="BH_ID"></param>
       /// <returns></returns>
        public static Boreholl CreateBoreholl(MainDBHelper pDBHelper, int OR_ID, int BH_ID, string FundOutNumber)
        {
            // Loading the borehole into the dataset is what makes the FindByBH_ID below succeed.
            // The private overload repeats this call, which is harmless for rows that are already
            // loaded.
            pDBHelper.AppendBorehollToDatasetEx(BH_ID, OR_ID);
            Main.BOREHOLLRow BorehollRow = pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID);           

            // Without an elevation, the caller gets a new blank Boreholl rather than null. A null
            // check therefore does not detect this case; callers must inspect the object itself.
            if (BorehollRow.IsBH_COORD_ZNull())
                return new Boreholl();

            return CreateBoreholl(pDBHelper, OR_ID, BH_ID, BorehollRow.BH_COORD_Z, FundOutNumber);
        }

       /// <summary>
       /// Создает выработку по OR_ID и BH_ID одварителньо загрузив в базу данных Main выработки из 
       /// основного источника + добавляет данные о конструктивных особенностях, 
       /// результатах лабораторных исследований и опробывания
       /// </summary>
       /// <param name="pDBHelper"></param>
       /// <param name="OR_ID"></param>
       /// <param name="BH_ID"></param>
       /// <param name="BH_COORD_Z"></param>
       /// <returns></returns>
        private static Boreholl CreateBoreholl(MainDBHelper pDBHelper, int OR_ID,
                                              int BH_ID, double BH_COORD_Z,
                                              string FundOutNumber)
        {    
            // Builds the Boreholl in three stages. First, header fields come from the BOREHOLL row
            // and its links, inside a try that turns any exception into a null result. Second,
            // layers come from BOREHOLL_STRATUM of the link for OR_ID. Third, displayed directives
            // are added and, by kind, probe curves. If there is no OR_ID/BH_ID link, the method
            // returns after the first stage, leaving the borehole without layers, directives or
            // probes.
            pDBHelper.AppendBorehollToDatasetEx(BH_ID, OR_ID);
            
            Main.BOREHOLLRow BorehollRow = pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID);
            // The order is taken from the borehole's first ORDER_RESULT_BOREHOLL link. This line
            // is outside the try, so a missing borehole row or link throws to the caller instead
            // of producing a null result.
            Main.ORDERSRow OrderRow = BorehollRow.GetORDER_RESULT_BOREHOLLRows()[0].ORDER_RESULTRow.ORDERSRow;

            string FundNum = String.Empty;
            // A non-empty FundOutNumber replaces the order's ORDER_PERM_NUM as OrderFieldNumber.
            // It is also handed to a paired borehole, and it decides below whether OrderType is
            // read.
            if (String.IsNullOrEmpty(FundOutNumber))
            {
                FundNum = OrderRow.ORDER_PERM_NUM;
            }
            else
                FundNum = FundOutNumber;               
                
            Color GeoColor;
            Boreholl boreholl;

            try
            {
                // Name and FieldNumber both come from BH_NAME. A null Y coordinate becomes 0 and a
                // null depth an empty DepthStr, while X and the bore date are read directly and
                // throw, landing in the catch, if they are null.
                boreholl = new Boreholl
                {
                    BorehollState = DataRowState.Unchanged,
                    CoordZ = BH_COORD_Z,
                    CoordX = BorehollRow.BH_COORD_X,
                    CoordY = BorehollRow.IsBH_COORD_YNull() ? 0 : BorehollRow.BH_COORD_Y,
                    Id = BH_ID,
                    Name = BorehollRow.IsBH_NAMENull() ? "" : BorehollRow.BH_NAME,
                    Date = BorehollRow.BH_DATE_BORE,
                    FieldNumber = BorehollRow.IsBH_NAMENull() ? "" : BorehollRow.BH_NAME,
                    OrderFieldNumber = FundNum,
                    DepthStr = BorehollRow.IsBH_DEPTHNull() ? "" : BorehollRow.BH_DEPTH.ToString()
                };

                // BH_KIND is cast straight to the enum. The kind decides below whether a paired
                // borehole is attached and which probe curves are loaded.
                boreholl.BorehollKind = (BorehollKind)BorehollRow.BH_KIND;
                boreholl.NumberBySource = BorehollRow.IsBH_NUM_FIELDNull() ? "" : BorehollRow.BH_NUM_FIELD;
                boreholl.OSB_ID = BorehollRow.GetORDER_RESULT_BOREHOLLRows()[0].OSB_ID;

                // For a well, the first child in BOREHOLL_LINK becomes PairBoreholl, built with
                // the public overload and the same FundNum. Because FundNum is non-empty in that
                // call, the pair's OrderType is never read.
                if (boreholl.BorehollKind == BorehollKind.BoreHollWell)
                {
                    Main.BOREHOLL_LINKRow[] PairRowCollection = BorehollRow.GetBOREHOLL_LINKRowsByFK_BOREHOLL_BOREHOLL__PARENT();
                    if (PairRowCollection.Length != 0)
                        boreholl.PairBoreholl = CreateBoreholl(pDBHelper, OR_ID,
                                                               PairRowCollection[0].BH_ID_CHILD,
                                                               FundNum);
                }

                // ORDER_IS_FUND is treated as a flag: only the value 1 counts, and null counts as
                // false.
                boreholl.OrderIsFund = OrderRow.IsORDER_IS_FUNDNull() == false && OrderRow.ORDER_IS_FUND == 1;

                // OrderType is read only when FundOutNumber is empty. An exception while reading
                // ORDER_TYPE, such as a null value, is swallowed and leaves OrderType at its
                // previous value.
                if (String.IsNullOrEmpty(FundOutNumber))//Если это обычная выработка из уведомления
                    try
                    {
                        boreholl.OrderType = (OrderTypes)OrderRow.ORDER_TYPE;
                    }
                    catch (Exception)
                    { }

                if (!BorehollRow.IsBH_NUM_PLNull())
                    boreholl.NumberByPlanshet = BorehollRow.BH_NUM_PL.ToString();

                // PlanshetNumber comes from PL_NUM of the first row GetPlanshet returns for PL_ID.
                // An empty result leaves the property unset.
                if (!BorehollRow.IsPL_IDNull())
                {
                    DataTable dt = pDBHelper.GetPlanshet(BorehollRow.PL_ID);
                    if (dt.Rows.Count > 0)
                        boreholl.PlanshetNumber = dt.Rows[0]["PL_NUM"].ToString();
                }

                // The archive number, address and executor fields all come from the order result
                // of the first link and from the order's executor classifier term.
                Main.ORDER_RESULT_BOREHOLLRow[] bhor_Rows = BorehollRow.GetORDER_RESULT_BOREHOLLRows();

                if (bhor_Rows.Length > 0)
                {
                    if (!((Main.ORDER_RESULT_BOREHOLLRow) bhor_Rows[0]).ORDER_RESULTRow.IsOR_INV_NUMNull())
                        boreholl.ArchNumber = ((Main.ORDER_RESULT_BOREHOLLRow) bhor_Rows[0]).ORDER_RESULTRow.OR_INV_NUM;

                    boreholl.Address = MainDBHelper.GetOrderAddressNAME(Convert.ToInt32(((Main.ORDER_RESULT_BOREHOLLRow)bhor_Rows[0]).ORDER_RESULTRow.ORDER_ID));

                    // GetTermin's row is indexed without a null check. An executor id missing from
                    // the classifier therefore throws, and the surrounding catch turns that into a
                    // null borehole.
                    boreholl.OrganizationName =
                        DRARARO_ClassifiersCore.DBHelper.GetTermin(OrderRow.CLT_ID_EXECUTOR.ToString())["CLT_NAME"].ToString();

                    boreholl.OwnerTypeAndOrgName = DRARARO_ClassifiersCore.DBHelper.GetOrgTypeAndName(OrderRow.CLT_ID_EXECUTOR);
                }

                Main.GROUNDWATERRow[] WaterRows = BorehollRow.GetGROUNDWATERRows();

                // Each absolute level is the borehole elevation minus the depth: CoordZ 150.2 and
                // an appearance depth of 3.5 give 146.7. Depths that are null leave both the depth
                // and the level unset.
                if (WaterRows.Length > 0)
                    for (int i = 0; i < WaterRows.Length; i++)
                    {
                        // At most five groundwater rows are read (indexes 0–4), so WaterInfos must
                        // have room for five entries. Any further rows are ignored.
                        if (i > 4) break;

                        boreholl.WaterInfos[i] = new WaterInfo();

                        if (((DataRow)WaterRows[i])["GW_DEPTH_AP"] != DBNull.Value)
                        {
                            boreholl.WaterInfos[i].AppearanceDepth = Convert.ToDouble(((DataRow)WaterRows[i])["GW_DEPTH_AP"]);
                            boreholl.WaterInfos[i].AppearanceCoordZ = boreholl.CoordZ - boreholl.WaterInfos[i].AppearanceDepth;
                        }
                           
                        if (((DataRow)WaterRows[i])["GW_DEPTH_FIX"] != DBNull.Value)
                        {
                            boreholl.WaterInfos[i].FixingDepth = Convert.ToDouble(((DataRow)WaterRows[i])["GW_DEPTH_FIX"]);
                            boreholl.WaterInfos[i].FixingCoordZ = boreholl.CoordZ - boreholl.WaterInfos[i].FixingDepth;    
                        }
              
                        // A null GW_DATE leaves DateTime.MinValue, which the passport shows as no date.
                        if (((DataRow)WaterRows[i])["GW_DATE"] != DBNull.Value)
                            boreholl.WaterInfos[i].AppearanceDate = Convert.ToDateTime(((DataRow)WaterRows[i])["GW_DATE"]);
                    }
            }
            catch (Exception)
            {
                // Any failure while reading the header discards the partial object. Callers such
                // as ShowGeoColumn treat null as "nothing to show".
                return null;
            }

            string GI_CODE = null;
            int GB_ID = 0;

            // The matching link rows are copied into an empty clone of the link table, so the
            // OR_ID/BH_ID filter result can be counted and read as typed rows.
            DataTable ORDER_RESULT_BOREHOLL_RowCollection = pDBHelper.DS.ORDER_RESULT_BOREHOLL.Clone();

            // OverwriteChanges loads the selected rows into the clone as unchanged rows. Select
            // uses filters built from strings, so OR_ID and BH_ID are inlined as numbers.
            DataTableExtensions.CopyToDataTable(pDBHelper.DS.ORDER_RESULT_BOREHOLL.Select("OR_ID=" +
                                                                                        OR_ID + " and BH_ID=" +
                                                                                        BH_ID),
                                                         ORDER_RESULT_BOREHOLL_RowCollection, LoadOption.OverwriteChanges);

            // With no link for this OR_ID and BH_ID, the header-only borehole is returned, and
            // layers, directives and probe data are skipped.
            if (ORDER_RESULT_BOREHOLL_RowCollection.Rows.Count == 0)
            {
                return boreholl;
            }

            int OSB_ID = ((Main.ORDER_RESULT_BOREHOLLRow)ORDER_RESULT_BOREHOLL_RowCollection.Rows[0]).OSB_ID;

            // Strata of the link are read in BS_NMB order. Each one becomes a GeoLayer, added to
            // the borehole in that order.
            foreach (
                Main.BOREHOLL_STRATUMRow stratumRow in
                    (Main.BOREHOLL_STRATUMRow[])
                        pDBHelper.DS.BOREHOLL_STRATUM.Select("OSB_ID =" + OSB_ID, "BS_NMB ASC"))
            {
                if (stratumRow.RowState != DataRowState.Detached)
                {
                    // GI_CODE for the stratum's own element comes from the stratum's soil
                    // description. The order element below takes its age from the geotech body's
                    // description instead, so the two can differ.
                    if (stratumRow.SOIL_DESCRIPTIONRow.IsGI_IDNull())
                        GI_CODE = null;
                    else
                        GI_CODE =
                            pDBHelper.GetGeoIndex(stratumRow.SOIL_DESCRIPTIONRow.GI_ID)["GI_CODE"].ToString();                   


                    // The colour comes from the RGB of the geotech body's soil description. A
                    // stratum without a body, or whose body description has no red component, is
                    // drawn Transparent. Only SD_COLOR_R is checked for null, so G and B are read
                    // whenever R is present.
                    if (stratumRow.IsGB_IDNull() || stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.IsSD_COLOR_RNull())
                        GeoColor = Color.Transparent;

                    else
                        GeoColor = Color.FromArgb(
                            stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.SD_COLOR_R,
                            stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.SD_COLOR_G,
                            stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.SD_COLOR_B);


                    // Patterns collect CLP_PATTERN values, each followed by a comma, for up to
                    // three classifier ids of the body's description: CLT_ID, CLT_ADJ_ID, and the
                    // CLT_ID of its geo index. A stratum without a body gets no patterns.
                    var patterns = new StringBuilder();

                    if (!stratumRow.IsGB_IDNull())
                    {
                        GB_ID = stratumRow.GEOTECH_BODYRow.GB_ID;

                        if (!stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.IsCLT_IDNull())
                            foreach (DataRow row in DRARARO_ClassifiersCore.DBHelper.GetTexturePatterns(stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.CLT_ID).Rows)
                                patterns.Append(row["CLP_PATTERN"] + ",");

                        if (!stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.IsCLT_ADJ_IDNull())
                            foreach (DataRow row in DRARARO_ClassifiersCore.DBHelper.GetTexturePatterns(stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.CLT_ADJ_ID).Rows)
                                patterns.Append(row["CLP_PATTERN"] + ",");

                        // The geo-index pattern needs three things: a GI_ID, a related
                        // CL_GEO_INDEX row, and a CLT_ID on that row.
                        if (!stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.IsGI_IDNull() && stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow != null
                            && !stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow.IsCLT_IDNull())
                            foreach (DataRow row in DRARARO_ClassifiersCore.DBHelper.GetTexturePatterns(stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow.CLT_ID).Rows)
                                patterns.Append(row["CLP_PATTERN"] + ",");
                    }

                    string EgeNum;
                    // EgeNum is the body's GB_NAME, or null when the stratum has no body or the
                    // name is null.
                    if (stratumRow.GEOTECH_BODYRow == null)
                        EgeNum = null;
                    else
                        EgeNum = stratumRow.GEOTECH_BODYRow.IsGB_NAMENull() ? null : stratumRow.GEOTECH_BODYRow.GB_NAME;

                    // Height is the stratum thickness and Mark its BS_MARK. The layer is
                    // constructed with its parent borehole before the borehole adds it below.
                    var layer = new GeoLayer(boreholl)
                                    {
                                        Id = stratumRow.BS_ID,
                                        Height = stratumRow.BS_THICKNESS,
                                        Description = stratumRow.SOIL_DESCRIPTIONRow.IsSD_TEXTNull() ? "" : 
                                                        stratumRow.SOIL_DESCRIPTIONRow.SD_TEXT,
                                        Mark = stratumRow.BS_MARK,
                                        Number = stratumRow.BS_NMB,
                                    };

                    // GeoEge receives the stratum-level values. OrderGeoEge shares the colour and
                    // patterns, but takes its age, number and id only when the stratum is tied to
                    // a body.
                    layer.GeoEge.Color = GeoColor;
                    layer.GeoEge.Patterns = patterns.Length == 0 ? "" : patterns.ToString().TrimEnd(new[] { ',' });
                    layer.GeoEge.GeoAge = GI_CODE;
                    layer.GeoEge.NumberEGE = EgeNum;
                    layer.GeoEge.Id = GB_ID;

                    layer.OrderGeoEge.Color = GeoColor;
                    layer.OrderGeoEge.Patterns = layer.GeoEge.Patterns;

                    if (!stratumRow.IsGB_IDNull())
                    {
                        if (!stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.IsGI_IDNull())
                            layer.OrderGeoEge.GeoAge = pDBHelper.GetGeoIndex(stratumRow.GEOTECH_BODYRow.SOIL_DESCRIPTIONRow.GI_ID)["GI_CODE"].ToString();

                        layer.OrderGeoEge.NumberEGE = EgeNum;

                        layer.OrderGeoEge.Id = stratumRow.GEOTECH_BODYRow.GB_ID;
                    }

                    boreholl.AddLayer(layer);
                }
            }
            
            // Directives hang off the link row found by OSB_ID. Only rows with BD_DISPLAY true are
            // added, and null Z bounds become 0 while null text becomes empty.
            Main.BOREHOLL_DIRECTIVERow[] Directives =
                pDBHelper.DS.ORDER_RESULT_BOREHOLL.FindByOSB_ID(OSB_ID).GetBOREHOLL_DIRECTIVERows();

            // The CoveringEquipment classifier terms map each directive's CLT_ID_TYPE to a dir_no.
            // The [0] index throws if a type is missing from the classifier; this is outside the
            // try, so the exception reaches the caller.
            DataTable TermAll = DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToInt32(CL_Types.CoveringEquipment));
            foreach (Main.BOREHOLL_DIRECTIVERow row in Directives)
                if (!row.IsBD_DISPLAYNull() && row.BD_DISPLAY)
                    boreholl.AddDirective(Convert.ToInt32(TermAll.Select("CLT_ID=" + row.CLT_ID_TYPE)[0]["dir_no"]),row.IsBD_Z_TOPNull() ? 0 : row.BD_Z_TOP, row.IsBD_Z_BOTTOMNull() ? 0 : row.BD_Z_BOTTOM, row.IsBD_TEXTNull() ? string.Empty : row.BD_TEXT);
            // Probe curves are added only for the two sounding kinds. They come from rows already
            // in the dataset for this borehole's own id.
            if (boreholl.BorehollKind == BorehollKind.СтатическоеЗондирование)
                AddStaticData(boreholl, boreholl.Id, pDBHelper);
            if (boreholl.BorehollKind == BorehollKind.ДинамическоеЗондирование)
                AddDynamicData(boreholl, boreholl.Id, pDBHelper);

            return boreholl;
        }
        /// <summary>
        /// Joins every CLP_PATTERN for the classifier id with commas and drops the trailing comma.
        /// Example: rows "x" and "y" give "x,y". When there are no pattern rows, the result is an
        /// empty string.
        /// </summary>
        public static string GetTexturePatterns(int CLT_ID)
        {
            var patterns = new StringBuilder();
            foreach (DataRow row in DRARARO_ClassifiersCore.DBHelper.GetTexturePatterns(CLT_ID).Rows)
                patterns.Append(row["CLP_PATTERN"] + ",");
            if (patterns.Length != 0)
                return patterns.ToString().TrimEnd(new[] { ',' });
            return "";
        }



        /// <summary>
        /// Adding the probes' data from main DB to the boreholl based on BH_ID
        /// </summary>
        private static void AddDynamicData(Boreholl bh, int BH_ID_CHILD, MainDBHelper pDBHelper)
        {
            // Replaces DynamicProbes with a new map from depth to dynamic resistance for
            // BH_ID_CHILD. The map is set even when no rows exist, so callers get an empty map,
            // not null. Rows are taken in depth then PD_ID order; for a repeated depth the first
            // row (lowest PD_ID) wins, because later duplicates are skipped.
            bh.DynamicProbes = new Dictionary<double, double>();
            Main.BOREHOLL_PROBING_DYNAMICRow[] DynamicProbesRowCollection =
                    (Main.BOREHOLL_PROBING_DYNAMICRow[])pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + BH_ID_CHILD, "PD_DEPTH, PD_ID");


            if (DynamicProbesRowCollection.Length == 0)
                return;

            // mod converts the stored resistance by its unit id: 1 for 23, 0.1 for 22, 0.001 for
            // 24. A null or any other unit id keeps 1. Example: unit 24 and PD_DYN_RESIST 2500
            // give 2.5.
            double mod = 1;
            // The borehole row must be in the dataset, because FindByBH_ID's result is
            // dereferenced without a check.
            Main.BOREHOLLRow boreholl = pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID_CHILD);

            if (!boreholl.IsCLU_ID_HEADRNull())
                if (boreholl.CLU_ID_HEADR == 23)//Если единица измерения уже  МПа
                    mod = 1;
                else
                    if (boreholl.CLU_ID_HEADR == 22)//Если  кгс/см2 => то мпа
                        mod = 0.1;
                    else
                        if (boreholl.CLU_ID_HEADR == 24)//Если кПа => то мпа
                            mod = 0.001;

            
            
            foreach (Main.BOREHOLL_PROBING_DYNAMICRow prob in DynamicProbesRowCollection)
                if (!bh.DynamicProbes.ContainsKey(prob.PD_DEPTH))
                    bh.DynamicProbes.Add(prob.PD_DEPTH, prob.PD_DYN_RESIST * mod);
        }

        /// <summary>
        /// Adding the probes' data from main DB to the boreholl based on BH_ID
        /// </summary>
        private static void AddStaticData(Boreholl bh, int BH_ID_CHILD, MainDBHelper pDBHelper)
        {
            // Fills head and lateral resistance maps keyed by depth, each scaled by its own factor
            // from CLU_ID_HEADR and CLU_ID_LATR. Both maps are replaced even when there are no
            // rows. A depth is added to both maps together, so they always hold the same keys, and
            // duplicate depths keep the lowest PS_ID row.
            bh.HeadResistanceProbes = new Dictionary<double, double>();
            bh.LateralResistanceProbes = new Dictionary<double, double>();

            Main.BOREHOLL_PROBING_STATICRow[] StaticProbesRowCollection =
                (Main.BOREHOLL_PROBING_STATICRow[]) pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select(
                    "BH_ID=" + BH_ID_CHILD, "PS_DEPTH, PS_ID");

            if (StaticProbesRowCollection.Length == 0)
                return;

            double mod = 1;
            double modLateral = 1;
            Main.BOREHOLLRow boreholl = pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID_CHILD);

            if (!boreholl.IsCLU_ID_HEADRNull())
                if (boreholl.CLU_ID_HEADR == 23) //Если единица измерения уже  МПа
                    mod = 1;
                else
                    if (boreholl.CLU_ID_HEADR == 22) //Если  кгс/см2 => то мпа
                        mod = 0.1;
                    else
                        if (boreholl.CLU_ID_HEADR == 24) //Если кПа => то мпа
                            mod = 0.001;

            // The lateral factor is chosen independently of the head factor. Head unit 22 with
            // lateral unit 24 gives factors 0.1 and 0.001, so a lateral reading of 40 becomes
            // 0.04.
            if (!boreholl.IsCLU_ID_LATRNull())
                if (boreholl.CLU_ID_LATR == 23) //Если единица измерения уже  МПа
                    modLateral = 1;
                else
                    if (boreholl.CLU_ID_LATR == 22) //Если  кгс/см2 => то мпа
                        modLateral = 0.1;
                    else
                        if (boreholl.CLU_ID_LATR == 24) //Если кПа => то мпа
                            modLateral = 0.001;

            foreach (Main.BOREHOLL_PROBING_STATICRow prob in StaticProbesRowCollection)
                if (!bh.HeadResistanceProbes.ContainsKey(prob.PS_DEPTH))
                {
                    bh.HeadResistanceProbes.Add(prob.PS_DEPTH, prob.PS_HEAD_RESIST * mod);
                    bh.LateralResistanceProbes.Add(prob.PS_DEPTH, prob.PS_LATERAL_RESIST * modLateral);
                }
        }

        /// <summary>
        /// Shows the static sounding graph. The parent borehole supplies the header and layers, and
        /// the child BH_ID_CHILD supplies the readings. The kind is forced to static after the
        /// parent is built, and the child's rows then replace any probe maps the parent had.
        /// Returns 0 after a warning when the child has no static rows, and 1 after the graph is
        /// shown.
        /// </summary>
        public static int ShowProbeStatic(MainDBHelper pDBHelper, int OR_ID, int BH_ID_PARENT, int BH_ID_CHILD, Form Host)
        {
            var reportCreator = new ProbesGraphicCreator();
            Boreholl bh = CreateBoreholl(pDBHelper, OR_ID, BH_ID_PARENT, null);
            bh.BorehollKind = BorehollKind.СтатическоеЗондирование;

            // The child must be loaded before its probe rows can be selected from the dataset. The
            // same selection is made again inside AddStaticData.
            pDBHelper.AppendBorehollToDatasetEx(BH_ID_CHILD, OR_ID);

            if ( ((Main.BOREHOLL_PROBING_STATICRow[])pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + BH_ID_CHILD, "PS_DEPTH, PS_ID")).Length == 0)
            {
                ShowMessage.ShowOK("Нет данных для показа графика зондирования.", "Внимание",
                                   MessageBoxIcon.Warning);
                return 0;
            }

            AddStaticData(bh, BH_ID_CHILD, pDBHelper);
            reportCreator.ShowReport(bh, Host);
            return 1;
        }
        /// <summary>
        /// Dynamic counterpart of ShowProbeStatic. The parent supplies the header and layers, the
        /// kind is forced to dynamic, and the child's dynamic readings replace the parent's map
        /// before ShowDynamicProbes draws them. Returns 0 after a warning when the child has no
        /// dynamic rows, else 1.
        /// </summary>
        public static int ShowProbeDynamic(MainDBHelper pDBHelper, int OR_ID, int BH_ID_PARENT, int BH_ID_CHILD, Form Host)
        {
            var reportCreator = new ProbesGraphicCreator();
            Boreholl bh = CreateBoreholl(pDBHelper, OR_ID, BH_ID_PARENT, null);
            bh.BorehollKind = BorehollKind.ДинамическоеЗондирование;

            pDBHelper.AppendBorehollToDatasetEx(BH_ID_CHILD, OR_ID);

            if (((Main.BOREHOLL_PROBING_DYNAMICRow[])pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + BH_ID_CHILD, "PD_DEPTH, PD_ID")).Length == 0)
            {
                ShowMessage.ShowOK("Нет данных для показа графика зондирования.", "Внимание",
                                   MessageBoxIcon.Warning);
                return 0;
            }                               
           
            AddDynamicData(bh, BH_ID_CHILD, pDBHelper);
            reportCreator.ShowDynamicProbes(bh, Host);
            return 1;
        }
        #endregion

        #region Import/Export

        public static void ImportZondProbeDataGEO(MainDBHelper pDBHelper, string _bh_id, string OR_ID, BorehollKind bh_kind)
        {
            // Lets the user pick a sounding text file and imports it into borehole _bh_id by kind,
            // with prompts shown (SilentExec false). The dialog opens in the folder saved under
            // FolderProbesImport when it still exists, otherwise in C:. Kinds other than the two
            // sounding kinds import nothing. The chosen folder is saved back afterwards whether or
            // not the import accepted the file.
            var opf = new OpenFileDialog();
            opf.InitialDirectory = "C:";
            object ferpath = CommonUtils.getUserAppDataRegistryValue("FolderProbesImport");
            if (ferpath != null && Directory.Exists(ferpath.ToString()))
                opf.InitialDirectory = ferpath.ToString();
            opf.DefaultExt = "AOO";
            opf.SupportMultiDottedExtensions = true;
            if (DialogResult.Cancel == opf.ShowDialog())
                return;
            var filePath = opf.FileName;
            
            if (!File.Exists(filePath))
            {
                ShowMessage.ShowOK("Выбранный файл не существует или удален.", "Ошибка доступа к файлу", MessageBoxIcon.Warning);
                return;
            }

            string tmp;
            // The message out parameter is ignored, because in interactive mode the import reports
            // through message boxes.
            if (bh_kind == BorehollKind.СтатическоеЗондирование)
                ImportStaticProbeDataGEO(pDBHelper, Convert.ToInt32(_bh_id), Convert.ToInt32(OR_ID), filePath, false, out tmp);
            if (bh_kind == BorehollKind.ДинамическоеЗондирование)
                ImportDynamicProbeDataGEO(pDBHelper, Convert.ToInt32(_bh_id), Convert.ToInt32(OR_ID), filePath, false, out tmp);

            // The folder is the part of FileName before SafeFileName, so it keeps the trailing
            // separator: C:\data\p1.txt gives C:\data\. The export below saves the folder without
            // that separator.
            string DirecyoryName = opf.FileName.Substring(0, opf.FileName.IndexOf(opf.SafeFileName));
            CommonUtils.setUserAppDataRegistryValue("FolderProbesImport", DirecyoryName);
            
        }

        public static void ExportStaticProbeDataGEO(MainDBHelper pDBHelper, string BH_ID, string OR_ID)
        {
            // Writes the sounding readings of BH_ID to a text file in the layout the GEO importers
            // read back. With no helper, it builds its own dataset: it resolves the order and
            // order result from the borehole, loads the order, its results and the borehole, and
            // replaces OR_ID with the looked-up value. The static kind exports
            // BOREHOLL_PROBING_STATIC; every other kind exports the dynamic table.
            if (pDBHelper == null)
            {
                pDBHelper = new MainDBHelper(new Main());
                int bhIDvalue = Convert.ToInt32(BH_ID);
                int OrderIdvalue = pDBHelper.GetOrderIdByBHId(bhIDvalue);
                int OR_IDvalue = pDBHelper.GetORIdByBHId(bhIDvalue);
                OR_ID = OR_IDvalue.ToString();
                // -1 from GetOrderIdByBHId means no order was found. The export then stops with a
                // warning before loading anything.
                if (OrderIdvalue == -1)
                {
                    ShowMessage.ShowWarning("Не найдено уведомление для данной выработки.");
                    return;
                }
                pDBHelper.FillRecordsetWithOrders("Main.ORDERS.ORDER_ID = " + OrderIdvalue);
                pDBHelper.FillOrderResults(OrderIdvalue);
                pDBHelper.AppendBorehollToDatasetEx(bhIDvalue, OR_IDvalue);
            }
            Main.BOREHOLLRow _boreholl = pDBHelper.DS.BOREHOLL.FindByBH_ID(Convert.ToInt32(BH_ID));
            // BH_KIND decides both the source table and which file writer runs below.
            var bh_kind = (BorehollKind)_boreholl.BH_KIND;
            DataRow[] probeRows;
            if (bh_kind == BorehollKind.СтатическоеЗондирование)
                probeRows = pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + BH_ID);
            else
                probeRows = pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + BH_ID);
            

            // An empty selection stops with a warning specific to the kind, before any dialog
            // appears.
            if (probeRows.Length == 0)
            {
                if (bh_kind == BorehollKind.СтатическоеЗондирование)
                    ShowMessage.ShowWarning("Отсутствуют данные стат. зондирования");
                else
                    ShowMessage.ShowWarning("Отсутствуют данные дин. зондирования");
                return;
            }

            // Header data: the order number, the executor name looked up by CLT_ID_EXECUTOR, and
            // the printed address of the first ADDRESS row. The address is empty when there is no
            // such row or ADR_PRINT is null. The order result must be in the dataset.
            Main.ORDER_RESULTRow orderResulRow = pDBHelper.DS.ORDER_RESULT.FindByOR_ID(Convert.ToInt32(OR_ID));
            string orderNum = orderResulRow.ORDERSRow.ORDER_PERM_NUM;
            string org_name = DRARARO_ClassifiersCore.Utils.GetOrgNameById(orderResulRow.ORDERSRow.CLT_ID_EXECUTOR);
            Main.ADDRESSRow[] addrRows = orderResulRow.ORDERSRow.GetADDRESSRows();
            string addrText = String.Empty;
            if (addrRows.Length > 0)
                addrText = addrRows[0].IsADR_PRINTNull() ? "" : addrRows[0].ADR_PRINT;

            // The save dialog uses the same FolderProbesImport setting as the importers, so export
            // and import open in the same folder.
            var opf = new SaveFileDialog();
            opf.InitialDirectory = "C:";
            object ferpath = CommonUtils.getUserAppDataRegistryValue("FolderProbesImport");
            if (ferpath != null && Directory.Exists(ferpath.ToString()))
                opf.InitialDirectory = ferpath.ToString();
            opf.DefaultExt = "A00";
            opf.Filter = "Файлы A00 (*.A00)|*.A00|Все файлы (*.*)|*.*";
            opf.SupportMultiDottedExtensions = true;
            if (DialogResult.Cancel == opf.ShowDialog())
                return;
            var filePath = opf.FileName;


            if (bh_kind == BorehollKind.СтатическоеЗондирование)
                ExportToFileStatic(filePath, _boreholl, probeRows, org_name, orderNum, addrText);
            else
                ExportToFileDynamic(filePath, _boreholl, probeRows, org_name, orderNum, addrText);

            // Here the folder is taken with Path.GetDirectoryName, which drops the trailing
            // separator.
            string DirecyoryName = Path.GetDirectoryName(filePath);
            CommonUtils.setUserAppDataRegistryValue("FolderProbesImport", DirecyoryName);

            ShowMessage.ShowOK("Файл успешно сохранен.", "Информация");
        }

        private static void ExportToFileStatic(string fileName, Main.BOREHOLLRow bhRow, DataRow[] rows, string org_name, string orderNum, string addrText)
        {
            // Writes a static sounding file. It contains seven header lines, a blank line, and a
            // four-line column header whose second line holds "Reading" and "Depth", the marker
            // ImportStaticProbeDataGEO searches for. Then comes one line per reading with number,
            // depth, head and lateral resistance. The importer skips three lines from the marker,
            // which here lands on the first reading.
            var sw = File.CreateText(fileName);
            sw.WriteLine("Исполнитель: " + org_name);
            sw.WriteLine("Адрес: " + addrText);
            sw.WriteLine("Шифр заказа: " + orderNum);
            sw.WriteLine("Номер ТСЗ: " + (bhRow.IsBH_NUM_FIELDNull() ? "" : bhRow.BH_NUM_FIELD));
            // Dates are written as dd.MM.yyyy. The "Дата А00" line carries the local date of the
            // export itself.
            sw.WriteLine("Дата: " + bhRow.BH_DATE_BORE.Date.ToString("dd.MM.yyyy"));
            sw.WriteLine("Глубина: " + (bhRow.IsBH_DEPTHNull() ? "" : bhRow.BH_DEPTH.ToString()));
            sw.WriteLine("Дата А00: " + DateTime.Now.Date.ToString("dd.MM.yyyy"));
            sw.WriteLine(String.Empty);

            sw.WriteLine("  Номер        Глубина      Лоб. сопр.        Бок. сопр.");
            sw.WriteLine("Reading          Depth            Cone          Friction");
            sw.WriteLine("     No              m             MPa               MPa");
            sw.WriteLine("--------------------------------------------------------------------------");
            // Each data column after the number is 17 characters wide: a 10-space gap plus a value
            // right-aligned to 7. When a value is longer than 7, its gap is shortened by the
            // excess so the columns stay aligned.
            int cnt = 1;
            string mask = "          ";
            foreach (DataRow row in rows)
            {
                Main.BOREHOLL_PROBING_STATICRow bhRow1 = (Main.BOREHOLL_PROBING_STATICRow) row;
                // The reading number is right-aligned to 5 characters, so 12 becomes "   12".
                // Numbers longer than 5 digits simply widen the line.
                string count = cnt.ToString();
                int count_len = count.Length;
                for (int i = 0; i < 5 - count_len; i++)
                    count = " " + count;

                // Depth is rounded to 3 decimals, head and lateral to 4. string.Format uses the
                // current culture, so the separator may be a comma; the importer turns commas into
                // dots before parsing. Example: depth 2.5 becomes "2.500", padded to "  2.500".
                string depth = string.Format("{0:0.000}", Math.Round(bhRow1.PS_DEPTH, 3));
                count_len = depth.Length;
                for (int i = 0; i < 7 - count_len; i++)
                    depth = " " + depth;
                string shift_depth = mask;
                // mask.Length − count_len + 7 is the gap that keeps the value ending at the same
                // column: an 8-character head such as "123.4567" gives 10 − 8 + 7 = 9 spaces.
                if (count_len > 7) shift_depth = shift_depth.Remove(mask.Length - count_len + 7);
                string head = string.Format("{0:0.0000}", Math.Round(bhRow1.PS_HEAD_RESIST, 4));
                count_len = head.Length;
                for (int i = 0; i < 7 - count_len; i++)
                    head = " " + head;
                string shift_head = mask;
                if (count_len > 7) shift_head = shift_head.Remove(mask.Length - count_len + 7);
                string lateral = string.Format("{0:0.0000}", Math.Round(bhRow1.PS_LATERAL_RESIST, 4));
                count_len = lateral.Length;
                for (int i = 0; i < 7 - count_len; i++)
                    lateral = " " + lateral;
                string shift_lat = mask;
                if (count_len > 7) shift_lat = shift_lat.Remove(mask.Length - count_len + 7);

                sw.WriteLine(count + shift_depth + depth + shift_head + head + shift_lat + lateral);
                cnt++;
            }
            // Flush and Close release the file once every line is written, so it can be opened
            // again straight away.
            sw.Flush();
            sw.Close();
        }
        private static void ExportToFileDynamic(string fileName, Main.BOREHOLLRow bhRow, DataRow[] rows, string org_name, string orderNum, string addrText)
        {            
            // Writes a dynamic sounding file. It contains seven header lines, a blank line, and a
            // three-line column header whose first line holds "Номер" and "Глубина", the marker
            // ImportDynamicProbeDataGEO searches for. Then comes one line per reading with number,
            // depth, "Отсчет", "Время" and "усл.дин.сопр.", separated by 10-space gaps. Three
            // lines after the marker is the first reading.
            var sw = File.CreateText(fileName);
            sw.WriteLine("Исполнитель: " + org_name);
            sw.WriteLine("Адрес: " + addrText);
            sw.WriteLine("Шифр заказа: " + orderNum);
            sw.WriteLine("Номер ТДЗ: " + (bhRow.IsBH_NUM_FIELDNull() ? "" : bhRow.BH_NUM_FIELD));
            sw.WriteLine("Дата: " + bhRow.BH_DATE_BORE.Date.ToString("dd.MM.yyyy"));
            sw.WriteLine("Глубина: " + (bhRow.IsBH_DEPTHNull() ? "" : bhRow.BH_DEPTH.ToString()));
            sw.WriteLine("Дата А00: " + DateTime.Now.Date.ToString("dd.MM.yyyy"));
            sw.WriteLine(String.Empty);

            sw.WriteLine(" Номер          Глубина          Отсчет          Время       усл.дин.сопр.");
            sw.WriteLine("    No                м             м/с              с                 МПа");
            sw.WriteLine(" ----------------------------------------------------------------------------");
            int cnt = 1;
            foreach (DataRow row in rows)
            {
                Main.BOREHOLL_PROBING_DYNAMICRow bhRow1 = (Main.BOREHOLL_PROBING_DYNAMICRow) row;
                string count = cnt.ToString();
                int count_len = count.Length;
                for (int i = 0; i < 5 - count_len; i++)
                    count = " " + count;

                // Depth and resistance are rounded to 2 decimals, count and time to whole numbers,
                // and written with a dot: 3.456 becomes "3.46". The widths are 7 for depth, 6 for
                // count, 5 for time and 10 for resistance.
                string depth = Math.Round(bhRow1.PD_DEPTH, 2).ToString().Replace(',', '.');
                count_len = depth.Length;
                for (int i = 0; i < 7 - count_len; i++) depth = " " + depth;

                // A null PD_COUNT leaves 6 blanks. Together with the two gaps and the time's
                // padding this forms a run of more than 20 spaces, which the dynamic importer
                // reads as a count of 0 before it reads the time.
                string p_count = bhRow1.IsPD_COUNTNull() ? "" : Math.Round(bhRow1.PD_COUNT).ToString().Replace(',', '.');
                count_len = p_count.Length;
                for (int i = 0; i < 6 - count_len; i++) p_count = " " + p_count;

                string time = bhRow1.IsPD_TIMENull() ? "" : Math.Round(bhRow1.PD_TIME).ToString().Replace(',', '.');
                count_len = time.Length;
                for (int i = 0; i < 5 - count_len; i++) time = " " + time;

                string resist = Math.Round(bhRow1.PD_DYN_RESIST, 2).ToString().Replace(',', '.');
                count_len = resist.Length;
                for (int i = 0; i < 10 - count_len; i++) resist = " " + resist;

                string mask = "          ";

                sw.WriteLine(" " + count + mask + depth + mask + p_count + mask + time + mask + resist);

                cnt++;
            }
            sw.Flush();
            sw.Close();
        }


        public static void ImportStaticProbeDataGEO(MainDBHelper pDBHelper, int BH_ID, int OR_ID, string FileName, bool SilentExec, out string ExecMessage)
        {
            // Replaces the static sounding rows of BH_ID in the dataset with the readings of a
            // text file. It finds the line containing "Reading " and " Depth ", skips three lines,
            // and parses each later line as number, depth, head, lateral and corrected head
            // resistance. With SilentExec it reports through ExecMessage and refuses to overwrite
            // existing readings; otherwise it shows messages and asks before replacing. Changes
            // stay in the dataset.
            ExecMessage = "";

            string[] sourceFileRows = File.ReadAllLines(FileName);
            int index = 0;
            while (index < sourceFileRows.Length)
            {
                if (sourceFileRows[index].Contains("Reading ") && sourceFileRows[index].Contains(" Depth "))
                    break;
                index++;
            }
            // Reaching the end without the marker means the format is unknown. The dataset has not
            // been touched at this point.
            if (index == sourceFileRows.Length)
            {
                if (SilentExec)
                {
                    ExecMessage = "Формат выбранного файла неизвестен.";
                    return;
                }
                else
                {
                    ShowMessage.ShowOK("Формат выбранного файла неизвестен.", "Ошибка данных", MessageBoxIcon.Warning);
                    return;
                }
            }

            // Loading the borehole before the checks makes its existing probe rows visible to
            // Select.
            pDBHelper.AppendBorehollToDatasetEx(BH_ID, OR_ID);

            // Silent mode never overwrites: any existing reading cancels the import with a
            // message.
            if (SilentExec && pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + BH_ID).Length > 0)
            {
                ExecMessage = "По ТСЗ есть данные. Импорт отменен.";
                return;
            }
            if (!SilentExec && pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + BH_ID).Length > 0 &&
                DialogResult.Yes != ShowMessage.ShowYesNo("Текущие данные по точке зондирования будут удалены.\nПродолжить?", "Импорт данных"))
                return;

            // Delete marks the rows as Deleted, which hides them from the Select calls below. They
            // are still held in the dataset until it is saved or its changes are accepted.
            foreach (DataRow row in pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + BH_ID))
                row.Delete();

            double df;
            // A new NumberFormatInfo parses with a dot as the decimal point. Commas in the file
            // are turned into dots first, so "2,500" and "2.500" both read as 2.5.
            var nfi = new NumberFormatInfo();
            nfi.CurrencyDecimalSeparator = ".";
            // index pointed at the marker line; adding 3 skips it and the two lines under it,
            // which lands on the first reading in files written by ExportToFileStatic.
            index += 3;
            for (int i = index; i < sourceFileRows.Length; i++)
            {
                int pos = 0;
                Main.BOREHOLL_PROBING_STATICRow row = pDBHelper.DS.BOREHOLL_PROBING_STATIC.NewBOREHOLL_PROBING_STATICRow();
                row.BH_ID = BH_ID;
                // The first field, the reading number, is read only to move pos past it.
                SearchNumber(sourceFileRows[i], ref pos, 15);
                // A row is added only when all four values parse. Blank or missing fields come
                // back from SearchNumber as "0". Files written by ExportToFileStatic have no
                // fourth value, so their PS_HEAD_RESIST_C is stored as 0.
                if (Double.TryParse(SearchNumber( sourceFileRows[i], ref pos, 15).Replace(',','.'), NumberStyles.Number, nfi, out df))
                {
                    row.PS_DEPTH = df;
                    if (Double.TryParse(SearchNumber(sourceFileRows[i], ref pos, 15).Replace(',', '.'), NumberStyles.Number, nfi, out df))
                    {
                        row.PS_HEAD_RESIST = df;
                        if (Double.TryParse(SearchNumber(sourceFileRows[i], ref pos, 15).Replace(',', '.'), NumberStyles.Number, nfi, out df))
                        {
                            row.PS_LATERAL_RESIST = df;
                            if (Double.TryParse(SearchNumber(sourceFileRows[i], ref pos, 15).Replace(',', '.'), NumberStyles.Number, nfi, out df))
                            {
                                row.PS_HEAD_RESIST_C = df;
                                pDBHelper.DS.BOREHOLL_PROBING_STATIC.AddBOREHOLL_PROBING_STATICRow(row);
                            }
                        }
                    }
                }
            }
            // The deepest imported reading becomes the borehole's BH_DEPTH: readings down to 12.4
            // set it to 12.4. Deleted rows are not returned by Select, so the replaced readings do
            // not count.
            Main.BOREHOLL_PROBING_STATICRow[] rowsSorted = (Main.BOREHOLL_PROBING_STATICRow[])pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + BH_ID, "PS_DEPTH desc");
            if ( rowsSorted.Length > 0)
                pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID).BH_DEPTH = rowsSorted[0].PS_DEPTH;
        }        

        /// <summary>
        /// Загружает данные статического зондирования из выбранного файла ФОД (xls)
        /// </summary>
        /// <param name="pDBHelper"></param>
        public static void ImportStaticProbeDataGRII(MainDBHelper pDBHelper, string _bh_id)
        {
            // Imports static sounding readings from the first sheet of an .xls file through the
            // Jet OLE DB provider. Unlike the GEO import, it does not load the borehole, so BH_ID
            // must already be in pDBHelper.DS. Columns F2–F5 give depth, head, lateral and
            // corrected head. Rows whose F2 is not a number are dropped first, which skips header
            // rows.
            var opf = new OpenFileDialog();
            opf.InitialDirectory = "C:";
            object ferpath = CommonUtils.getUserAppDataRegistryValue("FolderProbesImport");
            if (ferpath != null && Directory.Exists(ferpath.ToString()))
                opf.InitialDirectory = ferpath.ToString();
            opf.DefaultExt = "xls";
            opf.Filter = "Файлы ФОД (*.xls)|*.xls|Все файлы|*.*";
            opf.SupportMultiDottedExtensions = true;
            if (DialogResult.Cancel == opf.ShowDialog())
                return;
            var filePath = opf.FileName;
            // The dialog is disposed once its path has been copied out.
            opf.Dispose();
            if (!File.Exists(filePath))
            {
                ShowMessage.ShowOK("Выбранный файл не существует или удален.", "Ошибка доступа к файлу", MessageBoxIcon.Warning);
                return;
            }
            FileInfo fi = new FileInfo(filePath);
            // The folder is remembered before the file is opened, so even a file rejected below
            // updates FolderProbesImport.
            CommonUtils.setUserAppDataRegistryValue("FolderProbesImport", fi.DirectoryName);
            using (var excelConnection =
                new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;HDR=No;IMEX=1\""))
            {
                // A failure to open is taken to mean the file is not in the expected format. The
                // error is logged and the import stops without touching the dataset.
                try
                {
                    excelConnection.Open();
                }
                catch (OleDbException oe)
                {
                    ShowMessage.ShowOK("Выбранный файл не является файлом ФОД.", "Ошибка", MessageBoxIcon.Error);
                    new ErrorLog().LogError(oe);
                    return;
                }
                
                // The first TABLE row of the schema names the sheet to read. A workbook with no
                // sheets returns quietly.
                DataTable schemaData = excelConnection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                //Get the name of the First Sheet
               if( schemaData.Rows.Count<1)
                   return;

                // Rows with an empty F3 are filtered out by the query itself. The sheet name is
                // inserted in brackets as the provider returned it.
                var excelCommand = new OleDbCommand(string.Format("SELECT F2,F3,F4,F5,F6 FROM [{0}] where F3 is not null", schemaData.Rows[0]["table_name"]), excelConnection);

                excelCommand.CommandType = CommandType.Text;

                var holder = new DataTable("Table");
                new OleDbDataAdapter(excelCommand) { TableMappings = { { "Table", "Titul$" } } }.Fill(holder);

                if (holder.Rows.Count > 0)
                {
                    double Dval;
                    // holder.Select() takes a snapshot array, so rows can be removed from holder
                    // while iterating it. Double.TryParse here uses the current culture, unlike
                    // the dot-based parsing of the GEO imports.
                    DataRow[] rows = holder.Select();

                    for(int i = 0; i < rows.Length; i++ )
                        if (!Double.TryParse(rows[i]["F2"].ToString(), out Dval))
                            holder.Rows.Remove(rows[i]);

                    

                    // The confirmation comes only after parsing. If the user declines, the
                    // existing rows are kept and nothing is added.
                    if (pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + _bh_id).Length > 0 &&
                            DialogResult.Yes != ShowMessage.ShowYesNo("Текущие данные по точке зондирования будут удалены.\nПродолжить?", "Импорт данных"))
                        return;

                    foreach (DataRow row in pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + _bh_id))
                        row.Delete();

                    Main.BOREHOLL_PROBING_STATICRow newrow;

                    // As in the GEO import, a row is added only when F2 through F5 all parse.
                    for (int i = 0; i < holder.Rows.Count; i++)
                    {
                        newrow = pDBHelper.DS.BOREHOLL_PROBING_STATIC.NewBOREHOLL_PROBING_STATICRow();

                        newrow.BH_ID = Convert.ToInt32(_bh_id);
                        
                        if (Double.TryParse(holder.Rows[i]["F2"].ToString(), out Dval))
                        {
                            newrow.PS_DEPTH = Dval;
                            if (Double.TryParse(holder.Rows[i]["F3"].ToString(), out Dval))
                            {
                                newrow.PS_HEAD_RESIST = Dval;
                                if (Double.TryParse(holder.Rows[i]["F4"].ToString(), out Dval))
                                {
                                    newrow.PS_LATERAL_RESIST = Dval;
                                    if (Double.TryParse(holder.Rows[i]["F5"].ToString(), out Dval))
                                    {
                                        newrow.PS_HEAD_RESIST_C = Dval;
                                        pDBHelper.DS.BOREHOLL_PROBING_STATIC.AddBOREHOLL_PROBING_STATICRow(newrow);
                                    }
                                }
                            }
                        }
                    }
                    // The deepest imported reading becomes BH_DEPTH; deleted rows are excluded by
                    // Select.
                    Main.BOREHOLL_PROBING_STATICRow[] rowsSorted = (Main.BOREHOLL_PROBING_STATICRow[])pDBHelper.DS.BOREHOLL_PROBING_STATIC.Select("BH_ID=" + _bh_id,
                            "PS_DEPTH desc");
                    if (rowsSorted.Length > 0)
                        pDBHelper.DS.BOREHOLL.FindByBH_ID(Convert.ToInt32(_bh_id)).BH_DEPTH = rowsSorted[0].PS_DEPTH;
                }
            }
        }

        public static void ImportDynamicProbeDataGEO(MainDBHelper pDBHelper, int BH_ID, int OR_ID, string FileName, bool SilentExec, out string ExecMessage)
        {
            // Dynamic counterpart of ImportStaticProbeDataGEO. The marker line must contain "Номер
            // " and " Глубина ". Fields are read with SearchNumberForDynamic and a 20-space
            // threshold, and each line gives depth, count, time and dynamic resistance. Silent and
            // interactive handling of existing rows is the same as for static data.
            ExecMessage = "";

            string[] sourceFileRows = File.ReadAllLines(FileName);
            int index = 0;
            while (index < sourceFileRows.Length)
            {
                // Both words must be on the same line. The first header line written by
                // ExportToFileDynamic matches, so the data starts three lines below it.
                if (sourceFileRows[index].Contains("Номер "))
                    if (sourceFileRows[index].Contains(" Глубина "))
                        break;
                index++;
            }
            if (index == sourceFileRows.Length)
            {
                if (SilentExec)
                {
                    ExecMessage = "Формат выбранного файла неизвестен.";
                    return;
                }
                else
                {
                    ShowMessage.ShowOK("Формат выбранного файла неизвестен.", "Ошибка данных", MessageBoxIcon.Warning);
                    return;
                }
            }

            pDBHelper.AppendBorehollToDatasetEx(BH_ID, OR_ID);

            // Silent mode never overwrites: existing dynamic readings cancel the import with a
            // message.
            if (SilentExec && pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + BH_ID).Length > 0)
            {
                ExecMessage = "По ТСЗ есть данные. Импорт отменен.";
                return;
            }
            if (!SilentExec && pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + BH_ID).Length > 0 && 
                DialogResult.Yes != ShowMessage.ShowYesNo("Текущие данные по точке зондирования будут удалены.\nПродолжить?", "Импорт данных"))
                return;

            foreach (DataRow row in pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + BH_ID))
                row.Delete();

            double df;
            var nfi = new NumberFormatInfo();
            nfi.CurrencyDecimalSeparator = ".";
            // Skipping three lines from the marker passes the unit and dash lines and lands on the
            // first reading.
            index += 3;
            for (int i = index; i < sourceFileRows.Length; i++)
            {
                int pos = 0;
                Main.BOREHOLL_PROBING_DYNAMICRow row = pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.NewBOREHOLL_PROBING_DYNAMICRow();
                row.BH_ID = BH_ID;
                // The reading number is read only to move pos past it.
                SearchNumberForDynamic(sourceFileRows[i], ref pos, 20);
                if (Double.TryParse(SearchNumberForDynamic(sourceFileRows[i], ref pos, 20).Replace(',', '.'), NumberStyles.Number, nfi, out df))
                {
                    row.PD_DEPTH = df;
                    if (Double.TryParse(SearchNumberForDynamic(sourceFileRows[i], ref pos, 20).Replace(',', '.'), NumberStyles.Number, nfi, out df))
                    {
                        row.PD_COUNT = df;
                        if (Double.TryParse(SearchNumberForDynamic(sourceFileRows[i], ref pos, 20).Replace(',', '.'), NumberStyles.Number, nfi, out df))
                        {
                            row.PD_TIME = df;
                            if (Double.TryParse(SearchNumberForDynamic(sourceFileRows[i], ref pos, 20).Replace(',', '.'), NumberStyles.Number, nfi, out df))
                            {
                                row.PD_DYN_RESIST = df;
                                pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.AddBOREHOLL_PROBING_DYNAMICRow(row);
                            }
                        }
                    }
                }
            }
            // The deepest imported reading becomes BH_DEPTH, as in the static import.
            Main.BOREHOLL_PROBING_DYNAMICRow[] rowsSorted = (Main.BOREHOLL_PROBING_DYNAMICRow[])pDBHelper.DS.BOREHOLL_PROBING_DYNAMIC.Select("BH_ID=" + BH_ID, "PD_DEPTH desc");
            if (rowsSorted.Length > 0)
                pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID).BH_DEPTH = rowsSorted[0].PD_DEPTH;
        }

        private static string SearchNumber(string Sample, ref int Pos, int SpaceNumForEmptyValue)
        {
            // Reads the next space-delimited token starting at Pos and leaves Pos just after it. A
            // run of at least SpaceNumForEmptyValue spaces counts as an empty cell and gives "0"
            // without reading the token; the next call reads that token. End of line also gives
            // "0". Example with threshold 15: "    1          2.500" gives "1" and then "2.500".
            var sb = new StringBuilder();
            int space_cnt = 0;
            while (Pos < Sample.Length && Sample[Pos] == ' ')
            {
                space_cnt++;
                Pos++;
            }
            // Pos has already moved past the whole run, so the next call starts on the token
            // itself.
            if (space_cnt >= SpaceNumForEmptyValue)
                return "0";
            while (Pos < Sample.Length && Sample[Pos] != ' ')
            {
                sb.Append(Sample[Pos]);
                Pos++;
            }
            if (String.IsNullOrEmpty(sb.ToString()))
                return "0";
            else
                return sb.ToString();
        }
        private static string SearchNumberForDynamic(string Sample, ref int Pos, int SpaceNumForEmptyValue)
        {
            // Like SearchNumber, but it skips at most SpaceNumForEmptyValue + 1 spaces per call. A
            // long gap is therefore read as several empty cells, one for each stretch of about
            // that width. Example with 20: a 30-space gap before "5" gives "0" (21 spaces
            // skipped), then "5" (9 more skipped).
            var sb = new StringBuilder();
            int space_cnt = 0;
            int initPos = Pos;
            // The bound Pos ≤ initPos + SpaceNumForEmptyValue lets the loop advance through at
            // most SpaceNumForEmptyValue + 1 positions.
            while (Pos < Sample.Length && Sample[Pos] == ' ' && Pos <= initPos + SpaceNumForEmptyValue)
            {
                space_cnt++;
                Pos++;
            }
            // The remaining spaces of a long run are left for the next call, which sees them as
            // the start of the next cell.
            if (space_cnt >= SpaceNumForEmptyValue)
                return "0";
            while (Pos < Sample.Length && Sample[Pos] != ' ')
            {
                sb.Append(Sample[Pos]);
                Pos++;
            }
            if (String.IsNullOrEmpty(sb.ToString()))
                return "0";
            else
                return sb.ToString();
        }

        #endregion

        #region Security
        public static bool UserTaskAccess(string TaskName)
        {
            //Получаем набор ролей, которые принадлежат текущему пользователю, формат данных (админ. группа, группа, админ_группа)
            DataTable dt_1 = DBEngine.GetDataTable(String.Format(
                selectUserRole));
            // Grants access when any role of the current user has a DB_ROLE_TASK row for TaskName.
            // Roles are checked one query at a time, and the first match returns true. No roles,
            // or no matching row, gives false.
            foreach (DataRow rl_dr in dt_1.Rows)
            {
                //Проверяем есть ли у нужной нам роли разрешение доступа к данной подсистеме и данной функции (если параметр имеет формат задачи,.То она прводится к формату подсистемы)  
                if (DBEngine.GetDataTable(CommandType.Text, "select 1 from Admin.DB_ROLE_TASK where ROLE_ID=@ROLE_ID and T_ID=@T_ID",
                    new string[] { "ROLE_ID", "T_ID" }, new object[] { rl_dr["ROLE_ID"], TaskName }).Rows.Count > 0)
                    return true;
            }

            return false;
        }

        #endregion

        #region Statuses

        public static bool IsOrderResultAddable(MainDBHelper pDBHelper, int OR_ID)
        {
            return true;
        }

        public static bool IsOrderResultStatusActive(MainDBHelper pDBHelper, int OR_ID)
        {
            // Active means the order result is loaded and its OR_STATUS is neither the committed
            // nor the canceled status from Consts.GetProcessingStatus. A row missing from the
            // dataset is reported as inactive.
            Main.ORDER_RESULTRow orderResultRow = pDBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);

            if (orderResultRow == null) return false;
            return orderResultRow.OR_STATUS != Consts.GetProcessingStatus((int)ProcessingStatus.CommitProcessing) &&
                   orderResultRow.OR_STATUS != Consts.GetProcessingStatus((int)ProcessingStatus.Canceled);
        }

        public static bool IsOrderResultStatusEdit(MainDBHelper pDBHelper, int OR_ID)
        {
            // True only while the status equals the edit-processing status; a missing row gives
            // false.
            Main.ORDER_RESULTRow orderResultRow = pDBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);

            if (orderResultRow == null) return false;
            return orderResultRow.OR_STATUS == Consts.GetProcessingStatus((int)ProcessingStatus.EditProcessing);
        }

        public static bool IsOrderResultEditable(MainDBHelper pDBHelper, int OR_ID)
        {
            // Editable requires an active status and an order result that is unassigned
            // (USER_ID_EXEC null) or assigned to the current user.
            if (!IsOrderResultStatusActive(pDBHelper, OR_ID)) return false;

            Main.ORDER_RESULTRow orderResultRow = pDBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);
            if (orderResultRow == null) return false;
            if (orderResultRow.IsUSER_ID_EXECNull()) return true;

            return orderResultRow.USER_ID_EXEC == pDBHelper.GetCurrentUserID();
        }

        public static bool IsBorehallStatusActive(MainDBHelper pDBHelper, int BH_ID)
        {
            // For boreholes, only the committed status makes them inactive; unlike order results,
            // there is no canceled check.
            Main.BOREHOLLRow boreholllRow = pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID);

            if (boreholllRow == null) return false;
            return boreholllRow.STATUS != Consts.GetProcessingStatus((int)ProcessingStatus.CommitProcessing);
        }

        public static bool IsBorehollStatusEdit(MainDBHelper pDBHelper, int BH_ID)
        {
            // True only while the borehole's STATUS equals the edit-processing status.
            Main.BOREHOLLRow boreholllRow = pDBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID);

            if (boreholllRow == null) return false;
            return boreholllRow.STATUS == Consts.GetProcessingStatus((int)ProcessingStatus.EditProcessing);
        }

        public static bool IsBorehollEditable(MainDBHelper pDBHelper, int BH_ID)
        {
            // Borehole editability is its active status alone; there is no user check as for order
            // results.
            return IsBorehallStatusActive(pDBHelper, BH_ID);
        }

        public static bool IsOrderEditable(MainDBHelper pDBHelper, int ORDER_ID)
        {
            // An order is editable unless it is missing from the dataset or canceled.
            Main.ORDERSRow orderRow = pDBHelper.DS.ORDERS.FindByORDER_ID(ORDER_ID);
            if (orderRow == null)
                return false;
            if (orderRow.STATUS == Consts.GetProcessingStatus((int)ProcessingStatus.Canceled))
                return false;
            return true;
        }

        public static bool IsOrderEditable(DataRow OrderRow)
        {
            // The status cell is compared with Equals on boxed values. The cell must hold the same
            // type that GetProcessingStatus returns, or a canceled order is not recognised.
            if (OrderRow == null) return false;
            return !OrderRow["STATUS"].Equals(Consts.GetProcessingStatus((int)ProcessingStatus.Canceled));
        }
        #endregion

        #region Inventory
        public static bool InventoryOrderResult(MainDBHelper pDBHelper, Form Parent, int OR_ID)
        {
            // Asks for confirmation first. Declining returns false without opening the checklist;
            // otherwise the checklist's own result is returned.
            if (DialogResult.Yes == ShowMessage.ShowYesNo("Выполнить инвентаризацию задания?", "Инвентаризация задания"))
            {
                var checklist = new OrderResultInventoryChecklist();
                return checklist.ShowFrom(pDBHelper, Parent, OR_ID);
            }
            return false;
        }
        #endregion            

        #region GRANPHYS             

        private static double? GetCellVal(object DataCell)
        {
            if (DataCell != DBNull.Value)           
            {                        
                return Convert.ToDouble(DataCell);
            }
            return null;
        }

        private static void CalcAdditionalChemicalRows(ref DataTable tableChem, DataTable tableWater)
        {
            // Builds the chemical report table. The extract rows of tableWater are merged into
            // tableChem, and every source row then gets two derived rows. One holds values divided
            // by fixed per-column constants (unit "мг-экв/…"); the other holds each value as a
            // percentage of its column group's total ("% экв."). Both tables gain columns as a
            // side effect, so the method can run only once per table pair.
            tableChem.Columns.Add("type", typeof(int));
            tableChem.Columns.Add("deep_float", typeof(float));
            foreach(DataRow dr in tableChem.Rows)
            {
                dr["type"] = 1;
                dr["deep_float"] = dr["SS_DEEP"];
            }
            // Extract rows are tagged 2; after the merge they and their derived rows get "*" after
            // the depth.
            tableWater.Columns.Add("type", typeof(int));
            tableWater.Columns.Add("deep_float", typeof(float));
            foreach (DataRow dr in tableWater.Rows)
            {
                dr["type"] = 2;
                dr["deep_float"] = dr["SS_DEEP"];
            }
            foreach (DataRow dr in tableWater.Rows)
            {
                // Extract rows lacking col174 get it computed from their other cells before they
                // are copied.
                if (dr["col174"] == DBNull.Value)
                    CalculaleKNaValue(dr);
                DataRow dr1 = tableChem.NewRow();
                // ItemArray copies values by position, so tableWater's columns must be in the same
                // order as tableChem's for each value to land in the right column.
                dr1.ItemArray = dr.ItemArray;
                tableChem.Rows.Add(dr1);

            }
            tableChem.Columns.Add("num", typeof(int));
            tableChem.Columns.Add("unit", typeof(string));

            int iCount = 0;
            int iCount1 = 0;
            // There are two derived rows per source row. They are collected here and added after
            // the loop, so the rows being read are kept separate from the rows being made.
            DataRow[] newRows = new DataRow[tableChem.Rows.Count * 2];
            // Rows are visited by depth, then type, and num is assigned in that order: source row
            // n, its equivalents row n+1, its percentage row n+2. Depth 1.0 type 1 gets 0, 1, 2
            // and depth 1.0 type 2 gets 3, 4, 5, so sorting by num keeps each group together.
            foreach (DataRow dr in tableChem.Select("1=1", "deep_float, type"))
            {
                double dSum1 = 0;
                double dSum2 = 0;
                // Source rows keep their values; only unit and num are set. Type 1 rows are
                // labelled per dm³ and type 2 per kg.
                dr["unit"] = dr["type"].Equals(1) ? "мг/дм³" : "мг/кг";
                dr["num"] = iCount;
                iCount++;
                DataRow dr1 = tableChem.NewRow();
                dr1["SS_DEEP"] = dr["SS_DEEP"];
                dr1["col1000"] = dr["col1000"];
                // col52–col55 add to dSum1 and col56–col61 to dSum2, each divided by its own
                // constant. Empty cells stay empty and add nothing. Example: col52 40.08 and col53
                // 24.32 give 2.0 and 2.0, so dSum1 is 4.0.
                double? cc = GetCellVal(dr["col52"]);
                if (cc.HasValue)
                {
                    cc = cc / 20.04;
                    dSum1 += (double)cc;
                    dr1["col52"] = (double)cc;
                }
                cc = GetCellVal(dr["col53"]);
                if (cc.HasValue)
                {
                    cc = cc / 12.16;
                    dSum1 += (double)cc;
                    dr1["col53"] = (double)cc;
                }
                // col54 falls back to col178 when it is empty, so either source fills the same
                // derived column.
                cc = GetCellVal(dr["col54"] == DBNull.Value ? dr["col178"] : dr["col54"]);
                if (cc.HasValue)
                {
                    cc = cc / 22.997;
                    dSum1 += (double)cc;
                    dr1["col54"] = (double)cc;
                }
                cc = GetCellVal(dr["col55"]);
                if (cc.HasValue)
                {
                    cc = cc / 18.04;
                    dSum1 += (double)cc;
                    dr1["col55"] = (double)cc;
                }
                cc = GetCellVal(dr["col56"]);
                if (cc.HasValue)
                {
                    cc = cc / 48.033;
                    dSum2 += (double)cc;
                    dr1["col56"] = (double)cc;
                }
                cc = GetCellVal(dr["col57"]);
                if (cc.HasValue)
                {
                    cc = cc / 35.46;
                    dSum2 += (double)cc;
                    dr1["col57"] = (double)cc;
                }
                cc = GetCellVal(dr["col58"]);
                if (cc.HasValue)
                {
                    cc = cc / 61.018;
                    dSum2 += (double)cc;
                    dr1["col58"] = (double)cc;
                }
                cc = GetCellVal(dr["col59"]);
                if (cc.HasValue)
                {
                    cc = cc / 30.005;
                    dSum2 += (double)cc;
                    dr1["col59"] = (double)cc;
                }
                cc = GetCellVal(dr["col60"]);
                if (cc.HasValue)
                {
                    cc = cc / 46.008;
                    dSum2 += (double)cc;
                    dr1["col60"] = (double)cc;
                }
                cc = GetCellVal(dr["col61"]);
                if (cc.HasValue)
                {
                    cc = cc / 62.008;
                    dSum2 += (double)cc;
                    dr1["col61"] = (double)cc;
                }
                dr1["type"] = dr["type"];
                dr1["unit"] = dr["type"].Equals(1) ? "мг-экв/дм³" : "мг-экв/кг";
                dr1["num"] = iCount;
                iCount++;
                newRows[iCount1] = dr1;
                iCount1++;
                DataRow dr2 = tableChem.NewRow();
                dr2["SS_DEEP"] = dr["SS_DEEP"];
                dr2["col1000"] = dr["col1000"];
                // Percentages are computed only when the group total is not 0 after rounding to 2
                // decimals. A total below 0.005 leaves that group's percentages empty. Example:
                // 2.0 of a dSum1 of 4.0 gives 50.
                if ( (Math.Round(Convert.ToDecimal(dSum1),2) != 0) )
                {
                    if (GetCellVal(dr1["col52"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col52"]) * 100;
                        cc = (double)cc/dSum1;
                        dr2["col52"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col53"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col53"]) * 100;
                        cc = (double)cc / dSum1;
                        dr2["col53"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col54"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col54"]) * 100;
                        cc = (double)cc / dSum1;
                        dr2["col54"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col55"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col55"]) * 100;
                        cc = (double)cc / dSum1;
                        dr2["col55"] = (double)cc;
                    }
                }
                // The same rule applies to the second group, which divides by dSum2.
                if ((Math.Round(Convert.ToDecimal(dSum2), 2) != 0))
                {
                    if (GetCellVal(dr1["col56"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col56"]) * 100;
                        cc = (double)cc / dSum2;
                        dr2["col56"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col57"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col57"]) * 100;
                        cc = (double)cc / dSum2;
                        dr2["col57"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col58"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col58"]) * 100;
                        cc = (double)cc / dSum2;
                        dr2["col58"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col59"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col59"]) * 100;
                        cc = (double)cc / dSum2;
                        dr2["col59"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col60"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col60"]) * 100;
                        cc = (double)cc / dSum2;
                        dr2["col60"] = (double)cc;
                    }
                    if (GetCellVal(dr1["col61"]) != null)
                    {
                        cc = (double)GetCellVal(dr1["col61"]) * 100;
                        cc = (double)cc / dSum2;
                        dr2["col61"] = (double)cc;
                    }
                }
                dr2["type"] = dr["type"];
                dr2["unit"] = "% экв.";
                dr2["num"] = iCount;
                iCount++;
                newRows[iCount1] = dr2;
                iCount1++;
            }
            // newRows is filled completely, because every source row contributes exactly two
            // derived rows.
            for (int i = 0; i < newRows.Length; i++)
                tableChem.Rows.Add(newRows[i]);
            // Every type 2 row, source and derived, gets "*" after its depth text so extract rows
            // can be told apart. SS_DEEP must be a string column, which holds when the table was
            // prepared with IsReport.
            foreach(DataRow dr in tableChem.Rows)
            {
                if(dr["type"].Equals(2))
                    dr["SS_DEEP"] = dr["SS_DEEP"] + "*";
            }
            // The order is set on DefaultView only; the rows themselves stay in insertion order.
            tableChem.DefaultView.Sort = "num";            
        }

        /// <summary>
        /// Shared collectors for samples and cells excluded from calculations. PrepareLabDataTable
        /// adds keys to both when both are set. They are static, so every caller in the process
        /// sees the same pair.
        /// </summary>
        static Dictionary<string, int> idIgnoreRows;
        /// <summary>
        /// Cell keys are sample id + "col" + field id, each also stored with "_" appended. All
        /// stored values are 0.
        /// </summary>
        static Dictionary<string, int> idIgnoreCells;

        /// <summary>
        /// Setting both to null turns off collection in PrepareLabDataTable.
        /// </summary>
        public static void clearDictinary()
        {
            idIgnoreRows = null;
            idIgnoreCells = null;
        }

        /// <summary>
        /// Stores the caller's own dictionary objects, so keys added by PrepareLabDataTable appear
        /// in them. Call this before preparing a table and clearDictinary afterwards.
        /// </summary>
        public static void setDictinary(ref Dictionary<string, int> pdIgnoreRows, ref Dictionary<string, int> pdIgnoreCells)
        {
            idIgnoreRows = pdIgnoreRows;
            idIgnoreCells = pdIgnoreCells;
        }

        /// <summary>
        /// Prepares the lab table for display, with IsReport false.
        /// </summary>
        public static DataTable PrepareLabDataTable(CommonUtils.LabTypes LabType, int pBH_ID, Consts.AnaliticMode Mode, int OR_ID, MainDBHelper pDBHelper)
        {
            return PrepareLabDataTable(LabType, pBH_ID, Mode, OR_ID, pDBHelper, false);
        }

        /// <summary>
        /// Passes pG_ID as 0.
        /// </summary>
        public static DataTable PrepareLabDataTable(CommonUtils.LabTypes LabType, int pBH_ID, Consts.AnaliticMode Mode, int OR_ID, MainDBHelper pDBHelper, bool IsReport)
        {
            return PrepareLabDataTable(LabType, pBH_ID, Mode, OR_ID, pDBHelper, IsReport, 0);
        }

        /// <summary>
        /// Pivots lab values into one row per sample. labData, from LabGridHelper, has one row per
        /// value, and a new output row starts whenever SS_DEEP or BH_ID changes, so the data must
        /// arrive grouped by sample. Columns come from the headers: fixed id columns, then
        /// col&lt;FT_ID&gt; or col&lt;TV_ID&gt; per header row. Special ids fill BS_ID, BS_NMB or
        /// GB_N depending on Mode; other values are parsed as numbers, dates, flags or text.
        /// </summary>
        public static DataTable PrepareLabDataTable(CommonUtils.LabTypes LabType, int pBH_ID, Consts.AnaliticMode Mode, int OR_ID, MainDBHelper pDBHelper, bool IsReport, int pG_ID)
        {
            try
            {
                // A failure to load soil samples is logged and ignored. SS_DEEP then falls back to
                // the value in labData.
                pDBHelper.FillSoilSamples(pBH_ID, false);
            }
            catch (Exception e)
            {
                new ErrorLog().LogError(e);
            }

            //Формируем заголовки выборки
            var headerHolder = new LabGridHelper { BH_ID = pBH_ID, DBHelper = pDBHelper, G_ID = pG_ID };
            DataTable labHeaders = headerHolder.GetHeaders(LabType);
            //Формируем данные выборки
            DataTable labData = headerHolder.GetData(Mode, LabType, OR_ID);
            
            // Exclusions are collected only when setDictinary has supplied both dictionaries and
            // the data has CALC_USE and BH_NUM_FIELD columns.
            if (idIgnoreCells != null && idIgnoreRows != null &&  labData.Columns.Contains("CALC_USE") && labData.Columns.Contains("BH_NUM_FIELD"))
            {
                string sDeepCol = "";
                string sCalcName = "";
                switch (LabType)
                {
                    // Only three lab types define which columns form the key. Other types leave
                    // both names empty, and the Contains check below then skips collection.
                    case CommonUtils.LabTypes.PhisMechSandClayHalf:
                    case CommonUtils.LabTypes.FizmehsvoistvaExp:
                        sDeepCol="FP_ID";
                        sCalcName = "FT_ID";
                        break;
                    case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                        sDeepCol = "ST_ID";
                        sCalcName = "TV_ID";
                        break;
                    case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                        sDeepCol = "CT_ID";
                        sCalcName = "TV_ID";
                        break;
                }
                if (labData.Columns.Contains(sDeepCol) && labData.Columns.Contains(sCalcName))
                    for (int i = 0; i < labData.Rows.Count; i++)
                        if (labData.Rows[i]["CALC_USE"] != System.DBNull.Value)
                        {
                            // A row without BH_NUM_FIELD excludes its whole sample, keyed by the
                            // id column's value. A row with one excludes a single cell, keyed by
                            // id + "col" + field id, such as "17col24" and "17col24_".
                            // calculateXIandXII builds the same "17col24" form when skipping
                            // values.
                            if (labData.Rows[i]["BH_NUM_FIELD"].ToString() == "")
                            {
                                // CALC_USE is compared as upper-case text with "FALSE", so a
                                // stored boolean false and the text "False" both match.
                                if (labData.Rows[i]["CALC_USE"].ToString().ToUpper() == false.ToString().ToUpper() && !idIgnoreRows.ContainsKey(labData.Rows[i][sDeepCol].ToString()))
                                {
                                    idIgnoreRows.Add(labData.Rows[i][sDeepCol].ToString(), 000);
                                }
                            }
                            else
                            {
                                if (labData.Rows[i]["CALC_USE"].ToString().ToUpper() == false.ToString().ToUpper())
                                {
                                    // Adding an existing key throws; the empty catch lets
                                    // duplicate cells pass.
                                    try
                                    {
                                        idIgnoreCells.Add(labData.Rows[i][sDeepCol].ToString() + "col" + labData.Rows[i][sCalcName].ToString(), 000);
                                        idIgnoreCells.Add(labData.Rows[i][sDeepCol].ToString() + "col" + labData.Rows[i][sCalcName].ToString() + "_", 000);
                                    }
                                    catch { }
                                }
                            }
                        }

            }



            var curLab = new DataTable("LabData");
            curLab.Columns.Add(new DataColumn("BH_ID", typeof(int)));
            curLab.Columns.Add(new DataColumn("SS_ID", typeof(int)));
            // SS_DEEP is text in reports, where CalcAdditionalChemicalRows appends "*" to it, and
            // double otherwise.
            curLab.Columns.Add(new DataColumn { ColumnName = "SS_DEEP", DataType = IsReport ? typeof(string) :  typeof(double), Caption = "Глубина" });
            curLab.Columns.Add(new DataColumn("BS_ID", typeof(int)));
            // BS_NMB holds an integer stratum number in Boreholl mode and free text in
            // GeoEngineering mode, matching the values written below.
            if (Mode == Consts.AnaliticMode.Boreholl)
                curLab.Columns.Add(new DataColumn("BS_NMB", typeof(int)));
            else
                curLab.Columns.Add(new DataColumn("BS_NMB", typeof(string)));
            curLab.Columns.Add(new DataColumn("BH_NUM_FIELD", typeof(string)));
            curLab.Columns.Add(new DataColumn("GB_N", typeof(int)));

            // Each lab type has its own record id column, filled from the first value row of each
            // sample.
            switch(LabType)
            {
                case CommonUtils.LabTypes.PhisMechSandClayHalf:
                case CommonUtils.LabTypes.Granulometric:
                case CommonUtils.LabTypes.FizmehsvoistvaExp:
                    curLab.Columns.Add(new DataColumn("FP_ID", typeof(int)));
                    break;
                case CommonUtils.LabTypes.ChemicalWater:
                case CommonUtils.LabTypes.ChemicalWaterExtr:
                    curLab.Columns.Add(new DataColumn("FC_ID", typeof(int)));
                    break;
                case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                    curLab.Columns.Add(new DataColumn("ST_ID", typeof(int)));
                    break;
                case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                    curLab.Columns.Add(new DataColumn("CT_ID", typeof(int)));
                    break;
                case CommonUtils.LabTypes.Corrosive:
                    curLab.Columns.Add(new DataColumn("CO_ID", typeof(int)));
                    break;
                case CommonUtils.LabTypes.Moisture:
                    curLab.Columns.Add(new DataColumn("SM_ID", typeof(int)));
                    break;
                case CommonUtils.LabTypes.GroundWaterAnalysis:
                    curLab.Columns.Add(new DataColumn("GW_ID", typeof(int)));
                    break;
                case CommonUtils.LabTypes.Filtration:
                    curLab.Columns.Add(new DataColumn("FF_ID", typeof(int)));
                    break;
            }

            //Формируем колонки выборки
            bool TermValAndField = labHeaders.Columns.Contains("TV_VALUE");
            // Headers with a TV_VALUE column name their data columns by TV_ID, others by FT_ID.
            // The values loop picks FT_ID or TV_ID by lab type, so both choices must agree for
            // every type.
            foreach (DataRow colRow in labHeaders.Rows)
            {
                // Columns default to double. A few field ids per lab type become DateTime, bool,
                // string or int, matching how their values are parsed below.
                Type ColType = typeof (double);
                switch (LabType)
                {
                    case CommonUtils.LabTypes.ChemicalWater:
                    case CommonUtils.LabTypes.ChemicalWaterExtr:
                        switch (colRow["FT_ID"].ToString())
                        {
                            case "1000":
                                ColType = typeof (DateTime);
                                break;
                            case "1010":
                            case "1030":
                                ColType = typeof (bool);
                                break;
                            case "1020":
                                ColType = typeof (string);
                                break;
                        }
                        break;
                    case CommonUtils.LabTypes.GroundWaterAnalysis:
                        switch (colRow["FT_ID"].ToString())
                        {
                            case "1010":
                                ColType = typeof (DateTime);
                                break;
                            case "1020":
                                ColType = typeof (bool);
                                break;
                        }
                        break;
                    case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                        if (colRow["TV_ID"].ToString() == "1000")
                            ColType = typeof (bool);
                        break;
                    case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                        if (colRow["TV_ID"].ToString() == "1010")
                            ColType = typeof (string);
                        if (colRow["TV_ID"].ToString() == "1020")
                            ColType = typeof (int);
                        break;
                }
                string ColCaption = colRow["COL_CAPTION"].ToString();
                string ExtProp_ColName;
                if (TermValAndField)
                    ExtProp_ColName = "col" + colRow["TV_ID"];
                else
                    ExtProp_ColName = "col" + colRow["FT_ID"];
                var tmpCol = new DataColumn { DataType = ColType, Caption = ColCaption, ColumnName = ExtProp_ColName };
                // The tooltip and the FT_VAL_* minimum, maximum, increment, precision and scale
                // are carried on the column for whatever displays or edits it.
                tmpCol.ExtendedProperties.Add("COL_TOOLTIP", colRow["COL_TOOLTIP"]);
		        tmpCol.ExtendedProperties.Add("FT_VAL_MIN", colRow["FT_VAL_MIN"]);
		        tmpCol.ExtendedProperties.Add("FT_VAL_MAX", colRow["FT_VAL_MAX"]);
		        tmpCol.ExtendedProperties.Add("FT_VAL_INCREMENT", colRow["FT_VAL_INCREMENT"]);
		        tmpCol.ExtendedProperties.Add("FT_VAL_PREC", colRow["FT_VAL_PREC"]);
		        tmpCol.ExtendedProperties.Add("FT_VAL_SCALE", colRow["FT_VAL_SCALE"]);
                curLab.Columns.Add(tmpCol);
            }

            //Формируем таблицу данных выборки
            var nfi = new NumberFormatInfo();
            // A new NumberFormatInfo makes values parse with a dot decimal point, independent of
            // the user's culture.
            nfi.CurrencyDecimalSeparator = ".";
            string ss_cur = "";

            // fp_col is used only by the GroundWaterAnalysis branch, to detect a change of field.
            string fp_col = (LabType == CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний || LabType == CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия || LabType == CommonUtils.LabTypes.Filtration) ? "TV_ID" : "FT_ID"; //FieldType or TermValue
            string bh_cur = "";
            int d_cur = 0;
            bool DeleteFlag = false;
            DataRow cur = null;
            double Val;
            DateTime dateVal;
            int tmp;
            // Rows with a null SS_DEEP are skipped entirely. Example: (BH 5, 1.0, FT 24), (5, 1.0,
            // FT 21), (5, 2.0, FT 24) make two output rows, the first holding col24 and col21.
            foreach (DataRow dr in labData.Rows)
            {
                if (dr["SS_DEEP"] != DBNull.Value)
                {
                    if (ss_cur != dr["SS_DEEP"].ToString() || d_cur != Convert.ToInt32(dr["BH_ID"]))
                    {
                        // The row is created through DefaultView.AddNew and then added to the
                        // table. cur keeps pointing at it for the following value rows of the same
                        // sample.
                        cur = curLab.DefaultView.AddNew().Row;
                        ss_cur = dr["SS_DEEP"].ToString();
                        d_cur = Convert.ToInt32(dr["BH_ID"]);
                        cur["BH_ID"] = dr["BH_ID"];
                        cur["SS_ID"] = dr["SS_ID"];
                        // The depth comes from the loaded soil sample when one exists; otherwise
                        // the labData value is re-formatted with two decimals.
                        if (pDBHelper.DS.SOIL_SAMPLE.FindBySS_ID(Convert.ToInt32(dr["SS_ID"])) != null)
                            cur["SS_DEEP"] = pDBHelper.DS.SOIL_SAMPLE.FindBySS_ID(Convert.ToInt32(dr["SS_ID"])).SS_DEEP;
                        else
                            cur["SS_DEEP"] = Convert.ToDouble(dr["SS_DEEP"].ToString()).ToString("f2");
                        switch (LabType)
                        {
                            case CommonUtils.LabTypes.PhisMechSandClayHalf:
                            case CommonUtils.LabTypes.Granulometric:
                            case CommonUtils.LabTypes.FizmehsvoistvaExp:
                                cur["FP_ID"] = dr["FP_ID"];
                                break;
                            case CommonUtils.LabTypes.ChemicalWater:
                            case CommonUtils.LabTypes.ChemicalWaterExtr:
                                cur["FC_ID"] = dr["FC_ID"];
                                break;
                            case CommonUtils.LabTypes.Corrosive:
                                cur["CO_ID"] = dr["CO_ID"];
                                break;
                            case CommonUtils.LabTypes.Moisture:
                                cur["SM_ID"] = dr["SM_ID"];
                                break;
                            case CommonUtils.LabTypes.GroundWaterAnalysis:
                                cur["GW_ID"] = dr["GW_ID"];
                                break;
                            case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                                cur["ST_ID"] = dr["ST_ID"];
                                break;
                            case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                                cur["CT_ID"] = dr["CT_ID"];
                                break;
                            case CommonUtils.LabTypes.Filtration:
                                cur["FF_ID"] = dr["FF_ID"];
                                break;
                        }
                        cur["BH_NUM_FIELD"] = dr["BH_NUM_FIELD"].ToString().Trim();
                        curLab.Rows.Add(cur);
                    }
                    switch (LabType)
                    {
                        case CommonUtils.LabTypes.ChemicalWater:
                        case CommonUtils.LabTypes.ChemicalWaterExtr:
                            switch (dr["FT_ID"].ToString())
                            {
                                case "1000":
                                    if (DateTime.TryParse(dr["FV_VALUE"].ToString(), out dateVal))
                                        cur["col1000"] = dateVal;
                                    break;
                                case "1010":
                                case "1030":
                                    cur["col" + dr["FT_ID"]] = (dr["FV_VALUE"].ToString() == "1");
                                    break;
                                case "1020":
                                    string tmepString = dr["FV_VALUE"].ToString();
                                    cur["col1020"] = tmepString;
                                    // In a report, a sample whose 1020 text is not blank is
                                    // flagged and removed after this value row. Later rows of the
                                    // same sample do not start a new row, so the whole sample
                                    // stays out.
                                    if (IsReport && !string.IsNullOrWhiteSpace(tmepString))
                                        DeleteFlag = true;
                                    break;
                                case "1100":
                                    // Ids 1100 and 1120 fill BS_ID and BS_NMB in Boreholl mode;
                                    // 1110, 1130 and 1140 fill BS_ID, BS_NMB and GB_N in
                                    // GeoEngineering mode. The other mode ignores them.
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1110":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1120":
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_NMB"] = tmp;
                                    break;
                                case "1130":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        cur["BS_NMB"] = dr["FV_VALUE"];
                                    break;
                                case "1140":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["GB_N"] = tmp.ToString();
                                    break;
                                default:
                                    if (Double.TryParse(dr["FV_VALUE"].ToString(), NumberStyles.Number, nfi, out Val))
                                        cur["col" + dr["FT_ID"]] = Val;
                                    break;

                            }
                            break;
                        case CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                            if (dr["TV_ID"].ToString() == "1000")
                                cur["col" + dr["TV_ID"]] = (dr["FV_VALUE"].ToString() == "1");
                            else
                                switch (dr["TV_ID"].ToString())
                                {
                                    case "1100":
                                        if (Mode == Consts.AnaliticMode.Boreholl)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["BS_ID"] = tmp;
                                        break;
                                    case "1110":
                                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["BS_ID"] = tmp;
                                        break;
                                    case "1120":
                                        if (Mode == Consts.AnaliticMode.Boreholl)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["BS_NMB"] = tmp;
                                        break;
                                    case "1130":
                                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                                            cur["BS_NMB"] = dr["FV_VALUE"];
                                        break;
                                    case "1140":
                                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["GB_N"] = tmp.ToString();
                                        break;
                                    default:
                                        if (Double.TryParse(dr["FV_VALUE"].ToString(), NumberStyles.Number, nfi, out Val))
                                            cur["col" + dr["TV_ID"]] = Val;
                                        break;
                                }
                            break;
                        case CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                            switch (dr["TV_ID"].ToString())
                            {
                                case "1010":
                                    cur["col" + dr["TV_ID"]] = dr["FV_VALUE"].ToString();
                                    break;
                                case "1020":
                                    if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                        cur["col" + dr["TV_ID"]] = tmp;
                                    break;
                                case "1100":
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1110":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1120":
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_NMB"] = tmp;
                                    break;
                                case "1130":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        cur["BS_NMB"] = dr["FV_VALUE"];
                                    break;
                                case "1140":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["GB_N"] = tmp.ToString();
                                    break;
                                default:
                                    if (Double.TryParse(dr["FV_VALUE"].ToString(), NumberStyles.Number, nfi, out Val))
                                        cur["col" + dr["TV_ID"]] = Val;
                                    break;
                            }
                            break;
                        case CommonUtils.LabTypes.Filtration:
                            switch (dr["TV_ID"].ToString())
                            {
                                case "1000":
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1010":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1020":
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_NMB"] = tmp;
                                    break;
                                case "1030":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        cur["BS_NMB"] = dr["FV_VALUE"];
                                    break;
                                case "1040":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["GB_N"] = tmp.ToString();
                                    break;
                                default:
                                    if (Double.TryParse(dr["FV_VALUE"].ToString(), NumberStyles.Number, nfi, out Val))
                                        cur["col" + dr["TV_ID"]] = Val;
                                    break;

                            }
                            break;
                        case CommonUtils.LabTypes.GroundWaterAnalysis:
                            // For GroundWaterAnalysis, a value is written only when its FT_ID
                            // differs from that of the previous value row. Consecutive repeats of
                            // one field therefore keep the first value.
                            if (bh_cur != dr[fp_col].ToString())
                            {
                                bh_cur = dr[fp_col].ToString();
                                switch (dr["FT_ID"].ToString())
                                {
                                    case "1010":
                                        if (DateTime.TryParse(dr["FV_VALUE"].ToString(), out dateVal))
                                            cur["col1010"] = dateVal;
                                        break;
                                    case "1020":
                                        cur["col1020"] = (dr["FV_VALUE"].ToString() == "1");
                                        break;
                                    case "1100":
                                        if (Mode == Consts.AnaliticMode.Boreholl)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["BS_ID"] = tmp;
                                        break;
                                    case "1110":
                                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["BS_ID"] = tmp;
                                        break;
                                    case "1120":
                                        if (Mode == Consts.AnaliticMode.Boreholl)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["BS_NMB"] = tmp;
                                        break;
                                    case "1130":
                                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                                            cur["BS_NMB"] = dr["FV_VALUE"];
                                        break;
                                    case "1140":
                                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                                            if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                                cur["GB_N"] = tmp.ToString();
                                        break;
                                    default:
                                        if (Double.TryParse(dr["FV_VALUE"].ToString(), NumberStyles.Number, nfi, out Val))
                                            cur["col" + dr["FT_ID"]] = Val;
                                        break;
                                }
                            }
                            break;
                        // These types use ids 1000–1040 for the stratum and body fields instead of
                        // 1100–1140, in the same Mode pattern.
                        case CommonUtils.LabTypes.PhisMechSandClayHalf:
                        case CommonUtils.LabTypes.Granulometric:
                        case CommonUtils.LabTypes.Corrosive:
                        case CommonUtils.LabTypes.Moisture:
                        case CommonUtils.LabTypes.FizmehsvoistvaExp:
                            switch (dr["FT_ID"].ToString())
                            {
                                case "1000":
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1010":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_ID"] = tmp;
                                    break;
                                case "1020":
                                    if (Mode == Consts.AnaliticMode.Boreholl)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["BS_NMB"] = tmp;
                                    break;
                                case "1030":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        cur["BS_NMB"] = dr["FV_VALUE"];
                                    break;
                                case "1040":
                                    if (Mode == Consts.AnaliticMode.GeoEngineering)
                                        if (Int32.TryParse(dr["FV_VALUE"].ToString(), out tmp))
                                            cur["GB_N"] = tmp.ToString();
                                    break;
                                default:
                                    if (Double.TryParse(dr["FV_VALUE"].ToString(), NumberStyles.Number, nfi, out Val))
                                        cur["col" + dr["FT_ID"]] = Val;
                                    break;
                            }
                            break;
                        // Other lab types write only values whose column exists in the table built
                        // from the headers.
                        default:
                            string ColName = "col" + dr["FT_ID"];
                            if (cur.Table.Columns.Contains(ColName))
                                if (Double.TryParse(dr["FV_VALUE"].ToString(), NumberStyles.Number, nfi, out Val))
                                    cur[ColName] = (double)Val;
                            break;

                    }
                    // Removal happens after the value has been applied, so the flagged row is
                    // taken out of curLab at once.
                    if (DeleteFlag)
                    {
                        curLab.Rows.Remove(cur);
                        DeleteFlag = false;
                    }
                }
            }


            // The chemical report also needs the extract analysis. It is prepared in report mode
            // and merged in, adding the equivalents and percentage rows.
            if (IsReport)
            {
                if (LabType == CommonUtils.LabTypes.ChemicalWater)
                {
                    DataTable tableWater = PrepareLabDataTable(CommonUtils.LabTypes.ChemicalWaterExtr, pBH_ID, Mode, OR_ID, pDBHelper, true);
                    CalcAdditionalChemicalRows(ref curLab, tableWater);
                }
            }
            return curLab;
        }

        /// <summary>
        /// Computes per-group statistics of a lab table: two rows per group, the mean (ParID 1) and
        /// the coefficient of variation (ParID 2). Pass one creates the rows, pass two sums and
        /// averages each numeric column, and pass three sums squared deviations from those means.
        /// Input must be grouped by RowID_Name, because a group's totals are finished when the id
        /// changes.
        /// </summary>
        public static DataTable PrepareAnalyticDataTable(DataTable LabData, CommonUtils.LabTypes LabType, string RowID_Name, MainDBHelper DBHelper, Consts.AnaliticMode Mode)
        {
            DataTable lab_data = LabData;
            DataTable stat_data = lab_data.Clone();
            stat_data.TableName = "StatData";
            // SS_DEEP becomes text so that it can hold the group label.
            stat_data.Columns["SS_DEEP"].DataType = typeof(string);
            stat_data.Columns.Add("Par_Type", typeof(string));
            stat_data.Columns.Add("ParID", typeof(int));
            int Row_Cnt = 0;
            int RowID_Cur = 0, RowID_Cmp = 0;
            DataRow[] stat_cur = null;
            DataRow BorehollStratum = null;

            // The label column is BS_NMB in Boreholl mode and GB_NAME in GeoEngineering mode.
            string LabelToolTip = Mode == Consts.AnaliticMode.Boreholl ? "BS_NMB" : "GB_NAME";//для групп, или для точек с кодом выработки

            //Formation row headers for source
            foreach (DataRow lab_row in lab_data.Rows)
                if (lab_row[RowID_Name] != DBNull.Value)
                {
                    //make second id(BS_NMB or GB_NMB) from data row
                    RowID_Cmp = Convert.ToInt32(lab_row[RowID_Name]);

                    //Look for second id (BS_NMB or GB_NMB) from statistical data rows
                    stat_cur = stat_data.Select(RowID_Name + "=" + RowID_Cmp.ToString());
                    //second id not found or data empty?
                    if (RowID_Cmp != RowID_Cur && stat_cur.Length == 0)
                    {
                        //Формируем строчки заголовка - среднее арифм и среднее квадр. от
                        stat_data.Rows.Add(stat_data.NewRow());
                        // Of each group's two rows, the first is the mean row ([0]) and the second
                        // the variation row ([1]). The passes below index the Select result that
                        // way.
                        stat_data.Rows.Add(stat_data.NewRow());
                        stat_data.Rows[stat_data.Rows.Count - 1][RowID_Name] = RowID_Cmp;
                        stat_data.Rows[stat_data.Rows.Count - 2][RowID_Name] = RowID_Cmp;

                        //Находим нужную строку с описанием пробы (грунта или геологического элемента)
                        if (Mode == Consts.AnaliticMode.Boreholl)
                            BorehollStratum = DBHelper.DS.BOREHOLL_STRATUM.FindByBS_ID(RowID_Cmp);
                        // In GeoEngineering mode the group id is looked up as a GB_ID, so
                        // RowID_Name must hold body ids in that mode.
                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                            BorehollStratum = DBHelper.DS.GEOTECH_BODY.FindByGB_ID(RowID_Cmp);

                        if (BorehollStratum != null)
                        {
                            //Для групп Грунтов Выводим тоже что и для пробы грунта
                            stat_data.Rows[stat_data.Rows.Count - 2]["SS_DEEP"] = BorehollStratum[LabelToolTip].ToString();

                            // Boreholl mode labels the mean row as "BS_NMB (BS_DEPTH м)", such as
                            // "3 (4.5 м)". GeoEngineering mode puts the body name on both rows.
                            if (Mode == Consts.AnaliticMode.Boreholl)
                                //Это для лабораторных выработок выводим мощность
                                stat_data.Rows[stat_data.Rows.Count - 2]["SS_DEEP"] = BorehollStratum[LabelToolTip] + " (" + BorehollStratum["BS_DEPTH"] + " м)";
                            else
                            {
                                //Для точек 
                                stat_data.Rows[stat_data.Rows.Count - 1]["SS_DEEP"] = BorehollStratum[LabelToolTip].ToString();
                                stat_data.Rows[stat_data.Rows.Count - 2]["SS_DEEP"] = BorehollStratum[LabelToolTip].ToString();
                            }
                        }

                        stat_data.Rows[stat_data.Rows.Count - 1]["Par_Type"] = "коэфф.вариации";
                        stat_data.Rows[stat_data.Rows.Count - 1]["ParID"] = 2;
                        stat_data.Rows[stat_data.Rows.Count - 2]["Par_Type"] = "среднее арифм.";
                        stat_data.Rows[stat_data.Rows.Count - 2]["ParID"] = 1;
                        // GB_N is copied so that report relations can link the statistics to the
                        // list of bodies.
                        if (Mode == Consts.AnaliticMode.GeoEngineering)
                        {
                            stat_data.Rows[stat_data.Rows.Count - 1]["GB_N"] = lab_row["GB_N"];
                            stat_data.Rows[stat_data.Rows.Count - 2]["GB_N"] = lab_row["GB_N"];
                        }
                        RowID_Cur = RowID_Cmp;
                    }
                }

            //Summ Data by column by columns and forming result avg or covariation
            //1) for average values 
            foreach (DataColumn col in lab_data.Columns)
                if
                    (!col.ColumnName.Contains("_ID") &&
                     col.ColumnName != "SS_DEEP" && col.ColumnName != "BS_NMB" && col.ColumnName != "GB_NAME" &&
                     col.ColumnName != "BH_NUM_FIELD" && col.ColumnName != "GB_N" &&

                     col.ColumnName != "col1000" && col.ColumnName != "col1010" && col.ColumnName != "col1020" &&
                     col.ColumnName != "col1030")

                {
                    // Statistics skip id columns (any name containing "_ID"), label columns and
                    // col1000–col1030. Row_Cnt counts the values in the current group and is reset
                    // only when a group's first value is stored.
                    Row_Cnt = 0;

                    RowID_Cur = 0;
                    foreach (DataRow lab_row in lab_data.Rows)
                    {
                        //processing row
                        if (lab_row[RowID_Name] != DBNull.Value)
                        {
                            //New Stat Row Cmp id
                            RowID_Cmp = Convert.ToInt32(lab_row[RowID_Name]);

                            //Make only for new row, compare with previous rowid
                            if (RowID_Cmp != RowID_Cur)
                            {

                                //Changing stat_row to previous row and clearing counter
                                stat_cur = stat_data.Select(RowID_Name + "=" + RowID_Cur.ToString());
                                // On a change of group, the previous group's sum is turned into a
                                // mean. RowID_Cur starts at 0, whose Select finds no stat rows, so
                                // nothing is divided before the first group.
                                if (stat_cur.Length != 0 && stat_cur[0][col.ColumnName] != DBNull.Value && Row_Cnt > 0)
                                {
                                    stat_cur[0][col.ColumnName] = Convert.ToDouble(stat_cur[0][col.ColumnName]) / Row_Cnt;
                                }

                                stat_cur = stat_data.Select(RowID_Name + "=" + RowID_Cmp.ToString());
                                RowID_Cur = RowID_Cmp;
                            }

                            if (lab_row[col] != DBNull.Value)
                            {
                                if (stat_cur[0][col.ColumnName] == DBNull.Value)
                                {
                                    // col50_ counts only positive values: zero or negative entries
                                    // add neither to the sum nor to the count.
                                    if (col.ColumnName == "col50_")
                                    {
                                        if (ConvertToDouble(lab_row[col]) > 0)
                                        {
                                            stat_cur[0][col.ColumnName] = lab_row[col];
                                            Row_Cnt = 1;
                                        }
                                    } else
                                    {
                                        // Example: 2.0, 3.0 and 4.0 in one group sum to 9.0 with
                                        // Row_Cnt 3, which gives a mean of 3.0.
                                        stat_cur[0][col.ColumnName] = lab_row[col];
                                        Row_Cnt = 1;
                                    }
                                }
                                else
                                {
                                    if (col.ColumnName == "col50_")
                                    {
                                        if (ConvertToDouble(lab_row[col]) > 0)
                                        {
                                            stat_cur[0][col.ColumnName] = Convert.ToDouble(stat_cur[0][col.ColumnName]) + Convert.ToDouble(lab_row[col]);
                                            Row_Cnt ++;
                                        }
                                    }
                                    else
                                    {
                                        stat_cur[0][col.ColumnName] = Convert.ToDouble(stat_cur[0][col.ColumnName]) + Convert.ToDouble(lab_row[col]);
                                        Row_Cnt++;
                                    }

                                }
                            } else {

                                // An empty granulometric cell counts as 0 when the row's col50_ is
                                // positive. Example: col105 values 10, empty and 30, each with a
                                // positive col50_, average to 40 / 3 ≈ 13.33.
                                if(IsGranConsistExists(lab_row, col.ColumnName))
                                {
                                    if (stat_cur[0][col.ColumnName] == DBNull.Value)
                                    {
                                        stat_cur[0][col.ColumnName] = ConvertToDouble(lab_row[col]);
                                        Row_Cnt = 1;
                                    }
                                    else
                                    {
                                        stat_cur[0][col.ColumnName] = ConvertToDouble(stat_cur[0][col.ColumnName]) + ConvertToDouble(lab_row[col]);                                        
                                        Row_Cnt ++;
                                    }
                                }

                            }
                        }
                    }

                    // The last group is never followed by a change of id, so its mean is finished
                    // here.
                    stat_cur = stat_data.Select(RowID_Name + "=" + RowID_Cur.ToString());
                    if (stat_cur.Length != 0 && stat_cur[0][col.ColumnName] != DBNull.Value && Row_Cnt > 0)
                    {
                        stat_cur[0][col.ColumnName] = Convert.ToDouble(stat_cur[0][col.ColumnName]) / Row_Cnt;
                    }
                }

            //2) for covariation
            stat_cur = null;
            foreach (DataColumn col in lab_data.Columns)
                if
                    (!col.ColumnName.Contains("_ID") &&
                     col.ColumnName != "SS_DEEP" && col.ColumnName != "BS_NMB" && col.ColumnName != "GB_NAME" && col.ColumnName != "col50_" &&
                     col.ColumnName != "BH_NUM_FIELD" && col.ColumnName != "GB_N" &&
                     col.ColumnName != "col1000" && col.ColumnName != "col1010" && col.ColumnName != "col1020" &&
                     col.ColumnName != "col1030")
                {
                    // The variation pass also excludes col50_. Squared deviations from the group
                    // mean are summed into the [1] row, which is then turned into sqrt(sum / (n −
                    // 1)) / mean.
                    Row_Cnt = 0;

                    RowID_Cur = 0;
                    foreach (DataRow lab_row in lab_data.Rows)
                    {
                        //processing row
                        if (lab_row[RowID_Name] != DBNull.Value)
                        {
                            //New Stat Row Cmp id
                            RowID_Cmp = Convert.ToInt32(lab_row[RowID_Name]);

                            //Make only for new row, compare with previous rowid
                            if (RowID_Cmp != RowID_Cur)
                            {

                                //Changing stat_row to previous row and clearing counter
                                stat_cur = stat_data.Select(RowID_Name + "=" + RowID_Cur.ToString());
                                if (stat_cur.Length != 0 && stat_cur[1][col.ColumnName] != DBNull.Value)
                                {
                                    if (Row_Cnt > 1 && ConvertToDouble(stat_cur[0][col.ColumnName]) != 0)
                                    {
                                        // Example: 2, 3 and 4 with mean 3 give squared deviations
                                        // 1 + 0 + 1 = 2, and sqrt(2 / 2) / 3 ≈ 0.333. A single
                                        // value, or a mean of 0, clears the cell to DBNull.
                                        stat_cur[1][col.ColumnName] = Math.Sqrt(ConvertToDouble(stat_cur[1][col.ColumnName]) / (Row_Cnt - 1)) /
                                                                                        ConvertToDouble(stat_cur[0][col.ColumnName]);
                                    }
                                    else
                                        stat_cur[1][col.ColumnName] = DBNull.Value;
                                }

                                stat_cur = stat_data.Select(RowID_Name + "=" + RowID_Cmp.ToString());
                                RowID_Cur = RowID_Cmp;
                            }

                            if (lab_row[col] != DBNull.Value)
                            {
                                if (stat_cur[1][col.ColumnName] == DBNull.Value)
                                {
                                    stat_cur[1][col.ColumnName] = Math.Pow(ConvertToDouble(stat_cur[0][col.ColumnName]) - ConvertToDouble(lab_row[col]), 2);
                                    Row_Cnt = 1;
                                } else {
                                    stat_cur[1][col.ColumnName] = Convert.ToDouble(stat_cur[1][col.ColumnName]) + Math.Pow(ConvertToDouble(stat_cur[0][col.ColumnName]) - ConvertToDouble(lab_row[col]), 2);
                                    Row_Cnt++;
                                }
                            } else {

                                if (IsGranConsistExists(lab_row, col.ColumnName))
                                {
                                    if (stat_cur[1][col.ColumnName] == DBNull.Value)
                                    {
                                        stat_cur[1][col.ColumnName] = Math.Pow(ConvertToDouble(stat_cur[0][col.ColumnName]) - ConvertToDouble(lab_row[col]), 2);
                                        Row_Cnt = 1;
                                    }
                                    else
                                    {
                                        stat_cur[1][col.ColumnName] = ConvertToDouble(stat_cur[1][col.ColumnName]) + Math.Pow(ConvertToDouble(stat_cur[0][col.ColumnName]) - ConvertToDouble(lab_row[col]), 2);
                                        Row_Cnt++;
                                    }
                                }
                            }
                        }
                    }

                    stat_cur = stat_data.Select(RowID_Name + "=" + RowID_Cur.ToString());
                    if (stat_cur.Length != 0 && stat_cur[1][col.ColumnName] != DBNull.Value)
                    {
                        if (Row_Cnt > 1 && ConvertToDouble(stat_cur[0][col.ColumnName]) != 0)
                        {
                            stat_cur[1][col.ColumnName] = Math.Sqrt(ConvertToDouble(stat_cur[1][col.ColumnName]) / (Row_Cnt - 1)) /
                                                                                        ConvertToDouble(stat_cur[0][col.ColumnName]);
                        }
                        else
                            stat_cur[1][col.ColumnName] = DBNull.Value;
                    }
                }
            return stat_data;
        }

        private static double ConvertToDouble(object Val)
        {
            if (Val == DBNull.Value || Val == null || Val.ToString().Length == 0)
                return 0;
            else
                return Convert.ToDouble(Val);
        }

        private static bool IsGranConsistExists(DataRow Row, string ColName)
        {
            // True when ColName is found in this list of granulometric columns and the row's
            // col50_ is present and positive. Tables without a col50_ column give false.
            string cols = "col43,col105,col106,col107,col108,col109,col110,col111,col112,col47";
            if (!cols.Contains(ColName))
                return false;
            if (!Row.Table.Columns.Contains("col50_"))
                return false;
            return Row["col50_"] != DBNull.Value && 
                Row["col50_"].ToString().Length > 0 &&
                Convert.ToDouble(Row["col50_"]) > 0;
        }

        public static void GetGeotechColorAndCLT_ID(MainDBHelper DBHelper, int iSDId, int iGIId, out int iCLTId, out string sGIColor)
        {            
            // Finds the classifier id and colour for a soil description. The id is the first
            // non-null CLT_ID among the base subkinds, then the filler subkinds, then the base
            // soil kind or, if there is none, the filler kind. The colour is that id's texture
            // colour, with "255;255;255" treated as none. With no colour and a positive geo-index
            // id, GI_COLOR is used. The outputs start as 0 and an empty string.
            iCLTId = 0;
            sGIColor = "";
            DataRow drSS = null;

            foreach (DataRow drSD_SS in DBHelper.DS.SOIL_DESCR_SUBKIND_BASE.Select("SD_ID=" + iSDId))
            {
                // The [0] index requires every subkind id to exist in CL_SOIL_SUBKIND.
                drSS = DBHelper.DS.CL_SOIL_SUBKIND.Select("SS_ID=" + drSD_SS["SS_ID"].ToString())[0];

                if (drSS["CLT_ID"] != DBNull.Value)
                {
                    iCLTId = int.Parse(drSS["CLT_ID"].ToString());
                    break;
                }
            }
            if (iCLTId < 1)
            {
                foreach (DataRow drSD_SS in DBHelper.DS.SOIL_DESCR_SUBKIND_FILLER.Select("SD_ID=" + iSDId))
                {
                    drSS = DBHelper.DS.CL_SOIL_SUBKIND.Select("SS_ID=" + drSD_SS["SS_ID"].ToString())[0];

                    if (drSS["CLT_ID"] != DBNull.Value)
                    {
                        iCLTId = int.Parse(drSS["CLT_ID"].ToString());
                        break;
                    }
                }
            }
            //Подключение пользовательского цвета для 8 классов грунтов
            if (iCLTId < 1 && iSDId != 0)
            {
                // Kind-level ids are tried only when no subkind had one and the description id is
                // not 0.
                DataRow drSK = null;
                var bufRow = DBHelper.DS.SOIL_DESCRIPTION.FindBySD_ID(Convert.ToInt32(iSDId));
                if (bufRow != null)
                {
                    if (!bufRow.IsSK_ID_BASENull())
                    {
                        drSK = DBHelper.DS.CL_SOIL_KIND.FindBySK_ID(bufRow.SK_ID_BASE);
                        if (drSK["CLT_ID"] != DBNull.Value)
                            iCLTId = int.Parse(drSK["CLT_ID"].ToString());
                    }
                    else
                    {
                        if (!bufRow.IsSK_ID_FILLERNull())
                        {
                            // The filler kind is looked up in GetSoilClassKinds rather than in the
                            // dataset table used for the base kind.
                            DataTable ClassKind = DBHelper.GetSoilClassKinds();
                            drSK = ClassKind.Select("SK_ID=" + bufRow.SK_ID_FILLER)[0];
                            if (drSK["CLT_ID"] != DBNull.Value)
                                iCLTId = int.Parse(drSK["CLT_ID"].ToString());
                        }
                    }
                }
            }
            if (iCLTId > 0)
                sGIColor = DBHelper.GetTextureColor(iCLTId);
            // White is treated as "no colour", so the geo-index colour can take its place.
            if (sGIColor == "255;255;255")
                sGIColor = "";
            if (sGIColor.Length == 0 && iGIId > 0)
            {
                var bufRow = DBHelper.DS.CL_GEO_INDEX.FindByGI_ID(iGIId);
                if (bufRow != null && !bufRow.IsGI_COLORNull())
                    sGIColor = bufRow.GI_COLOR;
            }
            
        }
        #endregion

        #region t_P219
        
        /// <summary>
        /// ShowInventoryBorehollReestr builds the inventory register report for order result OR_ID.
        /// It loads the result and its order when they are missing, composes the executor name with
        /// its type prefix, chooses the inventory number, and passes borehole lists for six kinds
        /// to ActsCreator.
        /// </summary>
        [LongAction]
        public static void ShowInventoryBorehollReestr(MainDBHelper DBHelper, int OR_ID)
        {
            Main.ORDER_RESULTRow Row_OR = DBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);
            // When the result is not loaded, it is filled directly with a table adapter.
            // Constraints are switched off while the row is added ahead of its parent order and
            // switched back on once the order is appended.
            if (Row_OR == null)
            {
                var localAdapter = new DRARARO_Utils.DBAccess.MainTableAdapters.ORDER_RESULTTableAdapter();
                localAdapter.Connection.ConnectionString = DBEngine.connectionString;
                localAdapter.ClearBeforeFill = false;
                DBHelper.DS.EnforceConstraints = false;
                localAdapter.FillByOR_ID(DBHelper.DS.ORDER_RESULT, OR_ID);
                Row_OR = DBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);
                DBHelper.AppendOrderToDatset(Row_OR.ORDER_ID);
                DBHelper.DS.EnforceConstraints = true;
            }
            DBHelper.AppendOrderToDatset(Row_OR.ORDER_ID);
            Main.ORDERSRow Row_ORDER = DBHelper.DS.ORDERS.FindByORDER_ID(Row_OR.ORDER_ID);
            string OR_PERM_NUM = Row_ORDER.ORDER_PERM_NUM;
            string Addr = MainDBHelper.GetOrderAddressNAME(Row_ORDER.ORDER_ID);

            DataRow executor = DRARARO_ClassifiersCore.DBHelper.GetTermin(Row_ORDER.CLT_ID_EXECUTOR.ToString());
            string executor_data = executor["CLT_DATA"].ToString();

            var executor_data_doc = new XmlDocument();
            // CLT_DATA holds element fragments, so it is wrapped in <root> before parsing. The
            // first <type> child gives the classifier id of the executor's type.
            executor_data_doc.LoadXml("<root>" + executor_data + "</root>");
            XmlElement executortermindata = executor_data_doc.DocumentElement;

            string sExecType = "";
            foreach (XmlNode node in executortermindata.ChildNodes)
                if (node.Name == "type")
                {
                    sExecType = node.InnerText;
                    break;
                }
            DataRow dr_exectype = DRARARO_ClassifiersCore.DBHelper.GetTermin(sExecType);

            string sOLType = executor["CLT_NAME"].ToString();
            // A type other than "0" that resolves to a term is put in front of the name, as "<type
            // name> <executor name>".
            if (dr_exectype != null && sExecType != "0")
                sOLType = dr_exectype["CLT_NAME"] + " " + sOLType;

            // OrderInvNum prefers the result's OR_INV_NUM, then the order's ORDER_INV_NUM, then an
            // empty string. OrderDate is set only when OR_DATE_PERF is present.
            var inv = new InventoryInfo
            {
                Address = Addr,
                OrderId = Row_ORDER.ORDER_ID,
                OrderPermNum = OR_PERM_NUM,
                OrderType = (int)Row_ORDER.ORDER_TYPE,
                OrderInvNum = Row_OR.IsOR_INV_NUMNull() ? (Row_ORDER.IsORDER_INV_NUMNull() ? "" : Row_ORDER.ORDER_INV_NUM) : Row_OR.OR_INV_NUM,
                OrderExecutorName = sOLType
            };
            if (!Row_OR.IsOR_DATE_PERFNull())
                inv.OrderDate = Row_OR.OR_DATE_PERF;
            ActsCreator.CreateInventoryReport(inv, DBHelper.GetInventoryBorehollList(OR_ID, (int)BorehollKind.BoreHollWell),
                                              DBHelper.GetInventoryBorehollList(OR_ID, (int)BorehollKind.СтатическоеЗондирование),
                                              DBHelper.GetInventoryBorehollList(OR_ID, (int)BorehollKind.ДинамическоеЗондирование),
                                              DBHelper.GetInventoryBorehollList(OR_ID, (int)BorehollKind.ШтампИспытание),
                                              DBHelper.GetInventoryBorehollList(OR_ID, (int)BorehollKind.ГидрогеологИспытание),
                                              DBHelper.GetInventoryBorehollList(OR_ID, (int)BorehollKind.PressiometrTests)
                                             );            
        }
        
        public static void CopyGbToBH(MainDBHelper DBHelper, int OR_ID, int BH_ID, int GB_ID)
        {            
            // Gives every stratum of the borehole that belongs to body GB_ID a fresh copy of the
            // body's soil description, including its base, filler, ADJ and ADJ_FILLER subkind
            // lists. It then deletes the stratum's old description and its children, so each
            // stratum ends up with its own description row. The link for OR_ID and BH_ID must
            // exist, since [0] is read without a check.
            Main.BOREHOLL_STRATUMRow[] rows_BOREHOLLSTRATUM =
                (Main.BOREHOLL_STRATUMRow[])DBHelper.DS.BOREHOLL_STRATUM.Select("OSB_ID =" + DBHelper.DS.ORDER_RESULT_BOREHOLL.Select("BH_ID=" + BH_ID + " and OR_ID=" + OR_ID)[0]["OSB_ID"].ToString());

            if (rows_BOREHOLLSTRATUM.Length == 0) return;

            int SD_ID_cur;
            Main.SOIL_DESCRIPTIONRow SD_new;
            
            // The source description is read from the body, which must be in the dataset.
            Main.SOIL_DESCRIPTIONRow SD_GB = DBHelper.DS.GEOTECH_BODY.FindByGB_ID(GB_ID).SOIL_DESCRIPTIONRow;
            foreach (Main.BOREHOLL_STRATUMRow row in rows_BOREHOLLSTRATUM)
            {
                if (!row.IsGB_IDNull() && row.GB_ID == GB_ID)
                {
                    // The old id is kept so it can be deleted once the stratum points to the new
                    // row.
                    SD_ID_cur = row.SD_ID;

                    SD_new = DBHelper.DS.SOIL_DESCRIPTION.NewSOIL_DESCRIPTIONRow();

                    if (!SD_GB.IsSK_ID_BASENull()) SD_new.SK_ID_BASE = SD_GB.SK_ID_BASE;
                    
                    // Filler and colour are set to DBNull explicitly when the source has none, so
                    // the new row keeps no default value for them.
                    if (!SD_GB.IsSK_ID_FILLERNull()) SD_new.SK_ID_FILLER = SD_GB.SK_ID_FILLER;
                    else ((DataRow)SD_new)["SK_ID_FILLER"] = DBNull.Value;

                    if (!SD_GB.IsCLT_ID_COLORNull()) SD_new.CLT_ID_COLOR = SD_GB.CLT_ID_COLOR;
                    else ((DataRow)SD_new)["CLT_ID_COLOR"] = DBNull.Value;                    

                    if (!SD_GB.IsSD_TEXTNull()) SD_new.SD_TEXT = SD_GB.SD_TEXT;
                    if (!SD_GB.IsGI_IDNull()) SD_new.GI_ID = SD_GB.GI_ID;
                    DBHelper.DS.SOIL_DESCRIPTION.AddSOIL_DESCRIPTIONRow(SD_new);


                    Main.SOIL_DESCR_SUBKIND_BASERow SDSB_new;
                    foreach (Main.SOIL_DESCR_SUBKIND_BASERow SDSB in SD_GB.GetSOIL_DESCR_SUBKIND_BASERows())
                    {
                        SDSB_new = DBHelper.DS.SOIL_DESCR_SUBKIND_BASE.NewSOIL_DESCR_SUBKIND_BASERow();
                        // Child rows link to SD_new through the SD_ID it already holds, before
                        // anything is saved.
                        SDSB_new.SD_ID = SD_new.SD_ID;
                        SDSB_new.SS_ID = SDSB.SS_ID;
                        DBHelper.DS.SOIL_DESCR_SUBKIND_BASE.AddSOIL_DESCR_SUBKIND_BASERow(SDSB_new);
                    }

                    Main.SOIL_DESCR_SUBKIND_FILLERRow SDSF_new;
                    foreach (Main.SOIL_DESCR_SUBKIND_FILLERRow SDSF in SD_GB.GetSOIL_DESCR_SUBKIND_FILLERRows())
                    {
                        SDSF_new = DBHelper.DS.SOIL_DESCR_SUBKIND_FILLER.NewSOIL_DESCR_SUBKIND_FILLERRow();
                        SDSF_new.SD_ID = SD_new.SD_ID;
                        SDSF_new.SS_ID = SDSF.SS_ID;
                        DBHelper.DS.SOIL_DESCR_SUBKIND_FILLER.AddSOIL_DESCR_SUBKIND_FILLERRow(SDSF_new);
                    }

                    Main.SOIL_DESCRIPTION_SUBKIND_ADJRow SDSA_new;
                    foreach (Main.SOIL_DESCRIPTION_SUBKIND_ADJRow SDSA in SD_GB.GetSOIL_DESCRIPTION_SUBKIND_ADJRows())
                    {
                        SDSA_new = DBHelper.DS.SOIL_DESCRIPTION_SUBKIND_ADJ. NewSOIL_DESCRIPTION_SUBKIND_ADJRow();
                        SDSA_new.SD_ID = SD_new.SD_ID;
                        SDSA_new.SSA_ID = SDSA.SSA_ID;
                        if (!SDSA.IsSA_ORDERNull())
                            SDSA_new.SA_ORDER = SDSA.SA_ORDER;
                        DBHelper.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.AddSOIL_DESCRIPTION_SUBKIND_ADJRow(SDSA_new);
                    }

                    Main.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRow SDSAF_new;
                    foreach (Main.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRow SDSAF in SD_GB.GetSOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRows())
                    {
                        SDSAF_new = DBHelper.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.NewSOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRow();
                        SDSAF_new.SD_ID = SD_new.SD_ID;
                        SDSAF_new.SSA_ID = SDSAF.SSA_ID;
                        if (!SDSAF.IsSAF_ORDERNull())
                            SDSAF_new.SAF_ORDER = SDSAF.SAF_ORDER;                        
                        DBHelper.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.AddSOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRow(SDSAF_new);
                    }

                    // The stratum is repointed before the old description is deleted, so it never
                    // refers to a deleted row.
                    row.SD_ID = SD_new.SD_ID;
                    DBHelper.DeleteSoilDescriptionWithAllChildren(SD_ID_cur);
                }
            }
        }

        /// <summary>
        /// CopyAllGbToBH applies CopyGbToBH for every body of the order result to one borehole.
        /// Nothing is saved here.
        /// </summary>
        [LongAction]
        public static void CopyAllGbToBH(MainDBHelper DBHelper, int BH_ID, int OR_ID)
        {
            foreach (Main.GEOTECH_BODYRow row in (Main.GEOTECH_BODYRow[])DBHelper.DS.GEOTECH_BODY.Select("OR_ID=" +OR_ID))
                CopyGbToBH(DBHelper, OR_ID, BH_ID, row.GB_ID);
        }
        
        public static void CopyGbToAllBH(MainDBHelper DBHelper, int OR_ID, int GB_ID)
        {
            // Copies one body's description into every borehole of the order result that is not
            // committed, saves all boreholes, then rebuilds directives for the same boreholes. A
            // waiting notifier is shown around the work.
            var notifier = new WaitingNotifier(null, true);
            notifier.OnEntry(null);
            Main.ORDER_RESULT_BOREHOLLRow[] rows_BH = (Main.ORDER_RESULT_BOREHOLLRow[])DBHelper.DS.ORDER_RESULT_BOREHOLL.Select("OR_ID=" + OR_ID);
            foreach(Main.ORDER_RESULT_BOREHOLLRow row_BH in rows_BH)
                if (row_BH.BOREHOLLRow.STATUS != Consts.GetProcessingStatus((int)ProcessingStatus.CommitProcessing))
                {
                    // Each borehole is loaded before copying, because CopyGbToBH reads its strata
                    // from the dataset.
                    DBHelper.AppendBorehollToDatasetEx(row_BH.BH_ID, OR_ID);
                    CopyGbToBH(DBHelper, OR_ID, row_BH.BH_ID, GB_ID);
                }
            // Boreholes are saved before directives are rebuilt, so directives are created after
            // the copied descriptions are stored.
            DBHelper.SaveBorehollToDB();
            foreach (Main.ORDER_RESULT_BOREHOLLRow row_BH in rows_BH)
                if (row_BH.BOREHOLLRow.STATUS != Consts.GetProcessingStatus((int)ProcessingStatus.CommitProcessing))
                    Utils.SaveDirectives(DBHelper, row_BH.OSB_ID, (BorehollKind)row_BH.BOREHOLLRow.BH_KIND);
            notifier.OnExit(null);
        }

        public static void CopyAllGbToAllBH(MainDBHelper DBHelper, int OR_ID)
        {
            // Same as CopyGbToAllBH for every body: each body is copied into each uncommitted
            // borehole, everything is saved once, and directives are rebuilt in the same nested
            // order.
            var notifier = new WaitingNotifier(null, true);
            notifier.OnEntry(null);
            Main.GEOTECH_BODYRow[] rows_GB = (Main.GEOTECH_BODYRow[])DBHelper.DS.GEOTECH_BODY.Select("OR_ID=" + OR_ID);
            Main.ORDER_RESULT_BOREHOLLRow[] rows_BH = (Main.ORDER_RESULT_BOREHOLLRow[])DBHelper.DS.ORDER_RESULT_BOREHOLL.Select("OR_ID=" + OR_ID);
            foreach (Main.GEOTECH_BODYRow row_GB in rows_GB)
                foreach (Main.ORDER_RESULT_BOREHOLLRow row_BH in rows_BH)
                    if (row_BH.BOREHOLLRow.STATUS != Consts.GetProcessingStatus((int)ProcessingStatus.CommitProcessing))
                    {
                        DBHelper.AppendBorehollToDatasetEx(row_BH.BH_ID, OR_ID);
                        CopyGbToBH(DBHelper, OR_ID, row_BH.BH_ID, row_GB.GB_ID);
                    }
            DBHelper.SaveBorehollToDB();
            foreach (Main.GEOTECH_BODYRow row_GB in rows_GB)
                foreach (Main.ORDER_RESULT_BOREHOLLRow row_BH in rows_BH)
                    if (row_BH.BOREHOLLRow.STATUS != Consts.GetProcessingStatus((int)ProcessingStatus.CommitProcessing))
                        Utils.SaveDirectives(DBHelper, row_BH.OSB_ID, (BorehollKind)row_BH.BOREHOLLRow.BH_KIND);
            notifier.OnExit(null);
        }
        public static void SaveDirectives(MainDBHelper DBHelper, int OSB_ID, BorehollKind BH_KIND)
        {            
            // Creates and stores directives for link OSB_ID according to the borehole kind, then
            // reloads them into the helper's dataset so the rows in memory match.
            var creator = new Directives(OSB_ID, DBHelper);
            
            creator.CreateAndSaveDirectives(BH_KIND);

            DBHelper.ReloadDirectives(OSB_ID.ToString());
        }        

        public static bool RecalcDeepByCoordZ(MainDBHelper DBHelper, int OR_ID, int BH_ID, double Delta)
        {            
            // Shifts the elevation and every depth tied to the borehole by Delta, all or nothing.
            // Every shifted value is first checked to stay at 0 or above, and only then is
            // anything changed. Example: Delta −0.5 with a sample at 0.3 gives −0.2, so false is
            // returned and nothing changes.
            if (DBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID).BH_COORD_Z + Delta < 0)
                return false;

            // Strata come from the borehole's link for OR_ID; the [0] index requires that link.
            Main.BOREHOLL_STRATUMRow[] rows_BOREHOLLSTRATUM = (Main.BOREHOLL_STRATUMRow[])DBHelper.DS.BOREHOLL_STRATUM.Select("OSB_ID =" + DBHelper.DS.ORDER_RESULT_BOREHOLL.Select("BH_ID=" + BH_ID + " and OR_ID=" + OR_ID)[0]["OSB_ID"].ToString());
            
            foreach (Main.BOREHOLL_STRATUMRow row in rows_BOREHOLLSTRATUM)
            {
                if (row.BS_DEPTH + Delta < 0)
                    return false;
                if(!row.IsBS_WATER_LEVELNull())
                    if (row.BS_WATER_LEVEL + Delta < 0)
                        return false;
            }
            
            Main.GROUNDWATERRow[] rows_WATER = (Main.GROUNDWATERRow[])DBHelper.DS.GROUNDWATER.Select("BH_ID=" + BH_ID.ToString());
            foreach (Main.GROUNDWATERRow row in rows_WATER)
            {
                if (row.GW_DEPTH_AP + Delta < 0)
                    return false;
                if (!row.IsGW_DEPTH_FIXNull() && row.GW_DEPTH_FIX + Delta < 0)
                    return false;
            }

            Main.SOIL_SAMPLERow[] rows_SAMPLE = (Main.SOIL_SAMPLERow[])DBHelper.DS.SOIL_SAMPLE.Select("BH_ID=" + BH_ID.ToString());
            foreach (Main.SOIL_SAMPLERow row in rows_SAMPLE)
            {
                if (row.SS_DEEP + Delta < 0)
                    return false;
            }

            // Elevation and all depths move by the same Delta.
            DBHelper.DS.BOREHOLL.FindByBH_ID(BH_ID).BH_COORD_Z += Delta;

            foreach (Main.BOREHOLL_STRATUMRow row in rows_BOREHOLLSTRATUM)
            {
                row.BS_DEPTH = row.BS_DEPTH + Delta;
                if (!row.IsBS_WATER_LEVELNull())
                    row.BS_WATER_LEVEL = row.BS_WATER_LEVEL + Delta;

            }
            foreach (Main.GROUNDWATERRow row in rows_WATER)
            {
                row.GW_DEPTH_AP = row.GW_DEPTH_AP + Delta;
                if (!row.IsGW_DEPTH_FIXNull())
                    row.GW_DEPTH_FIX = row.GW_DEPTH_FIX + Delta;
            }
            foreach (Main.SOIL_SAMPLERow row in rows_SAMPLE)
            {
                row.SS_DEEP = row.SS_DEEP + Delta;
            }
            
            return true;
        }

        private static DataTable CalculatePileCapacityBy_7_2_2(PileCalcInfo PileInfo, int OR_ID, int BH_PARENT_ID, int BH_ID_CHILD)
        {
            // Computes pile capacity per depth step from the parent borehole's strata, with R and
            // Fi per stratum from database functions. Steps run from PileStartLength down to the
            // deepest stratum bottom, one row per step. For each of three pile sizes, it adds R
            // times the tip area of the stratum holding the tip and the perimeter times the Fi ×
            // thickness sum down to it, then divides by 9.8 and rounds. BH_ID_CHILD supplies only
            // the row's name.
            DataTable resultHolder = GetPileCapacityTableStructure().Clone();
            DataTable holder = DBEngine.GetDataTable(
                string.Format(@"select s.BS_DEPTH, s.BS_THICKNESS,  
dbo.ufnGetPileCalcSoilIndexR(s.SD_ID, r.BH_ID) R,
dbo.ufnGetPileCalcSoilIndexF(s.SD_ID, r.BH_ID) Fi
from Main.Boreholl_Stratum s
inner join Main.ORDER_RESULT_BOREHOLL r on s.OSB_ID = r.OSB_ID
where r.OR_ID = {0} and r.BH_ID = {1} order by BS_DEPTH", OR_ID, BH_PARENT_ID));
            if (holder.Rows.Count == 0)
            {
                return resultHolder;
            }

            // The loop stops at the deepest stratum bottom, taken from the last row of the
            // depth-sorted result.
            double prevMark = -1 * Convert.ToDouble(holder.Rows[holder.Rows.Count - 1]["BS_DEPTH"]);
            // The mark is measured from zero downward from the pile head's depth, as in 7.3.10.
            // AbsMark is applied only when the output columns are filled.
            double curMark = -1 * PileInfo.PileStartLength;

            var nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            // These sizes match the D_0_3, D_0_35 and D_0_4 columns: 0.35 becomes "0_35" once the
            // decimal separator is replaced.
            double[] FValue = { 0.3, 0.35, 0.4 };

            // CalcStep must be positive for the loop to end. With PileStartLength 2, CalcStep 0.5
            // and a deepest bottom of 4, rows are made at 2, 2.5, 3, 3.5 and 4.
            for (var mark = curMark; mark >= prevMark; mark = mark - PileInfo.CalcStep)
            {
                DataRow cRow = resultHolder.NewRow();
                cRow["BH_CHILD_NAME"] = DbQueries.GetBorehollName(BH_ID_CHILD);
                // AbsMark is PileInfo.AbsMark minus the depth: 120.0 − 3.5 = 116.5.
                cRow["AbsMark"] = Math.Round(PileInfo.AbsMark - Math.Abs(mark), 1);
                cRow["WorksLength"] = Math.Round(Math.Abs(mark), 1);
                cRow["GB_NMB"] = DbQueries.GetGeotechNumberbyDepth(OR_ID, BH_PARENT_ID, Math.Abs(mark));
                foreach (double F in FValue)
                {
                    double D_ = 0;
                    DataRow row;
                    for (int i = 0; i < holder.Rows.Count; i++)
                    {
                        row = holder.Rows[i];
                        var CurMaxDepth = Convert.ToDouble(row["BS_DEPTH"]);
                        var CurThick = Convert.ToDouble(row["BS_THICKNESS"]);

                        // A stratum holds the tip when its top (BS_DEPTH − BS_THICKNESS) ≤ depth <
                        // BS_DEPTH. A tip exactly on a boundary belongs to the lower stratum.
                        if (!(Math.Abs(mark) < CurMaxDepth - CurThick || Math.Abs(mark) >= CurMaxDepth))
                        {
                            double S = 0;
                            // S sums Fi × thickness over all strata down to and including the
                            // tip's stratum, using full thicknesses. Rows with a null Fi or
                            // thickness add nothing.
                            for (int j = 0; j <= i; j++)
                                if (holder.Rows[j]["BS_THICKNESS"] != DBNull.Value && holder.Rows[j]["Fi"] != DBNull.Value)
                                    S += Convert.ToDouble(holder.Rows[j]["Fi"]) * Convert.ToDouble(holder.Rows[j]["BS_THICKNESS"]);

                            // Example for a round pile of 0.3: area π/4 · 0.09 ≈ 0.0707 and
                            // perimeter ≈ 0.942. With R 3000 and S 100, D = 212.1 + 94.2 = 306.3,
                            // and 306.3 / 9.8 rounds to 31.
                            D_ += Convert.ToDouble(row["R"] == DBNull.Value ? 0 : row["R"]) * GetSquareCross(PileInfo.PileCrossSection, F) +
                                  GetPerimeter(PileInfo.PileCrossSection, F) * S;
                        }
                    }
                    D_ = D_ / 9.8;
                    cRow["D_" + F.ToString().Replace(CommonUtils.GetDecimalSeparator(), "_")] = Math.Round(D_, 0);

                }
                resultHolder.Rows.Add(cRow);
            }
            return resultHolder;
        }

        private static DataTable CalculatePileCapacityBy_7_3_10(PileCalcInfo PileInfo, int OR_ID, int BH_PARENT_ID, int BH_ID_CHILD)
        {
            // Computes pile capacity from the child's static sounding readings. For each step and
            // size, side resistance comes from the lateral readings above the tip and tip
            // resistance from head readings around it. Then D = (tip × area + side × embedded
            // length × perimeter) / 9.8, divided by CoSafety when that is positive. Unit factors
            // scale the stored resistances: 1000 for unit id 23, 100 for 22, otherwise 1.
            DataTable resultHolder = GetPileCapacityTableStructure().Clone();
            double qb_koef = 1;
            double qs_koef = 1;

            DataTable holderFDU = DBEngine.GetDataTable(
                   "select CLU_ID_HEADR, CLU_ID_LATR from Main.Boreholl where BH_ID = " + BH_ID_CHILD);

            // With no borehole row, the result is an empty table.
            if (holderFDU.Rows.Count == 0)
                return resultHolder;

            if (holderFDU.Rows[0]["CLU_ID_HEADR"] != DBNull.Value)
            {
                int iCLU_ID = Convert.ToInt32(holderFDU.Rows[0]["CLU_ID_HEADR"]);

                if (iCLU_ID == 23)//Если единица измерения уже  МПа
                    qb_koef = 1000;

                if (iCLU_ID == 22)//Если  кгс/см2 => то мпа
                    qb_koef = 100;
            }
            if (holderFDU.Rows[0]["CLU_ID_LATR"] != DBNull.Value)
            {
                int iCLU_ID = Convert.ToInt32(holderFDU.Rows[0]["CLU_ID_LATR"]);

                if (iCLU_ID == 23)//Если единица измерения уже  МПа
                    qs_koef = 1000;

                if (iCLU_ID == 22)//Если  кгс/см2 => то мпа
                    qs_koef = 100;
            }

            DataTable holder = DBEngine.GetDataTable("SELECT PS_DEPTH, PS_HEAD_RESIST, PS_LATERAL_RESIST \r\n                FROM Main.BOREHOLL_PROBING_STATIC where BH_ID = " + BH_ID_CHILD + " order by PS_DEPTH ");

            if (holder.Rows.Count == 0)
            {
                return resultHolder;
            }

            // The deepest reading bounds the loop.
            double prevMark = -1 * Convert.ToDouble(holder.Rows[holder.Rows.Count - 1]["PS_DEPTH"]);
            // Here the mark is measured from zero downward, as in 7.2.2. AbsMark is applied only
            // when the output column is filled.
            double curMark = -1 * PileInfo.PileStartLength;

            DataRow[] rows;

            double dDouble, dSum, dSS, s;
            int iCount;

            double[] FValue = { 0.3, 0.35, 0.4 };//Размер поперечного сечения или диаметр ствола для круга
            DataRow cRow;
            var nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            for (double mark = curMark; mark >= prevMark; mark = mark - PileInfo.CalcStep)
            {
                cRow = resultHolder.NewRow();
                cRow["BH_CHILD_NAME"] = DbQueries.GetBorehollName(BH_ID_CHILD);
                cRow["AbsMark"] = Math.Round(PileInfo.AbsMark - Math.Abs(mark), 2);
                cRow["WorksLength"] = Math.Abs(mark);
                cRow["GB_NMB"] = DbQueries.GetGeotechNumberbyDepth(OR_ID, BH_PARENT_ID, Math.Abs(mark));
                //Расчет по методике СП 24.13330.2011 п. 7.3.10-7.3.14
                foreach (double F in FValue)
                {
                    // Side resistance uses readings at depths up to the tip, skipping null values
                    // and values within 0.001 of zero.
                    rows = holder.Select(String.Format("PS_DEPTH <={0}", (Math.Abs(mark)).ToString(nfi)));
                    dSS = 0;
                    iCount = 0;
                    // The loop stops one short of the last selected reading.
                    for (int i = 0; i < rows.Length - 1; i++)
                    {
                        if (rows[i]["PS_LATERAL_RESIST"] != DBNull.Value)
                        {
                            dDouble = Convert.ToDouble(rows[i]["PS_LATERAL_RESIST"]);
                            if (Math.Abs(dDouble - 0) < 0.001) continue;
                            dSS += dDouble;
                            iCount++;
                        }
                    }

                    if (iCount > 0)
                    {
                        dSS = dSS * qs_koef;
                        // The scaled lateral sum is divided by the side surface between the first
                        // and last selected readings, then multiplied by the GetB2forFs factor. A
                        // surface of 0.01 or less gives 0.
                        double i1 = Convert.ToDouble(rows[0]["PS_DEPTH"]);
                        double i2 = Convert.ToDouble(rows[rows.Length - 1]["PS_DEPTH"]);
                        s = GetSquareSurface(PileInfo.PileCrossSection, F, Math.Round(i2 - i1, 2));
                        if (s > 0.01)
                        {
                            dSS = dSS / s;
                            dSS = GetB2forFs(dSS) * dSS;

                        }
                        else
                            dSS = 0;
                    }

                    // Tip resistance uses head readings from F above the tip to just short of 4F
                    // below it: a tip at 5.0 with F 0.3 gives [4.7, 6.2). Their scaled nonzero
                    // mean is multiplied by the GetB1forQc factor.
                    rows = holder.Select(String.Format("PS_DEPTH >={0} and PS_DEPTH < {1}", (Math.Abs(mark) - F).ToString(nfi),
                        (Math.Abs(mark) + 4 * F).ToString(nfi)));
                    iCount = 0;
                    dSum = 0;
                    foreach (DataRow row in rows)
                    {
                        if (row["PS_HEAD_RESIST"] != DBNull.Value)
                        {
                            dDouble = Convert.ToDouble(row["PS_HEAD_RESIST"]);
                            if (Math.Abs(dDouble - 0) < 0.001) continue;
                            dSum += dDouble;
                            iCount++;
                        }
                    }

                    if (iCount > 0)
                    {
                        dSum = dSum / iCount * qb_koef;
                        dSum = GetB1forQc(dSum) * dSum;

                    }
                    // The side term uses the embedded length below the start mark, |mark −
                    // curMark|, so the first row has no side part.
                    double D_ = (dSum * GetSquareCross(PileInfo.PileCrossSection, F) + dSS * Math.Abs((mark - curMark)) * GetPerimeter(PileInfo.PileCrossSection, F)) / 9.8;
                    if (PileInfo.CoSafety > 0)
                        D_ = D_ / PileInfo.CoSafety;
                    cRow["D_" + F.ToString().Replace(CommonUtils.GetDecimalSeparator(), "_")] = Math.Round(D_, 0);

                }
                resultHolder.Rows.Add(cRow);
            }
            return resultHolder;
        }

        private static DataTable CalculatePileCapacityBy_7_3_11(PileCalcInfo PileInfo, int OR_ID, int BH_PARENT_ID, int BH_ID_CHILD)
        {
            // This method is left to the stored procedure uspCalculatePile_7_3_11. The result's
            // columns are whatever the procedure returns.
            return DBEngine.GetDataTable(CommandType.StoredProcedure, "uspCalculatePile_7_3_11",
                new string[] { "OR_ID", "BH_PARENT_ID", "BH_CHILD_ID", "PileInfo_CalcStep", "PileInfo_CoSafety", "PileInfo_AbsMark", 
                    "PileInfo_PileStartLength", "PileInfo_CrossType" }, 
                new object[] { OR_ID, BH_PARENT_ID, BH_ID_CHILD, PileInfo.CalcStep, PileInfo.CoSafety, PileInfo.AbsMark, PileInfo.PileStartLength, PileInfo.PileCrossSection });
        }

        /// <summary>
        /// Возвращает площадь боковой поверхности сваи
        /// </summary>
        /// <param name="CrossType">Тип сваи</param>
        /// <param name="Diameter">Размер поперечного сечения</param>
        /// <param name="Depth">Глубина понтирования</param>
        /// <returns>Результат указанного типа</returns>
        private static double GetSquareSurface(int CrossType, double Diameter, double Depth)
        {
            // Side surface is perimeter × depth: π · d · depth for a round pile, 4 · d · depth for
            // a square one. Other types give 0. Example: round 0.3 over 10 ≈ 9.42.
            if (CrossType == (int)PileInfo.PileCrossType.Round)
                return (Math.PI * Diameter * Depth);
            if (CrossType == (int)PileInfo.PileCrossType.Square)
                return (4 * Diameter * Depth);
            return 0;
        }
        /// <summary>
        /// Возвращает площадь квадрата поперечного сечения
        /// </summary>
        /// <param name="CrossType">Тип сваи</param>
        /// <param name="Diameter">Размер поперечного сечения</param>
        /// <returns>Результат указанного типа</returns>
        private static double GetSquareCross(int CrossType, double Diameter)
        {
            // Here the types are tested as the literals 1 (π/4 · d²) and 2 (d²); other values give
            // 0. Example: 0.3 gives 0.0707 or 0.09.
            if (CrossType == 1)
                return (Math.PI / 4) * (Diameter * Diameter);
            if (CrossType == 2)
                return (Diameter * Diameter);
            return 0;
        }
        /// <summary>
        /// Возвращает периметр поперечного сечения (Длину окружности/сумму длин сечения)
        /// </summary>
        /// <param name="CrossType">Тип сваи</param>
        /// <param name="Diameter">Размер поперечного сечения</param>
        /// <returns>Результат указанного типа</returns>
        private static double GetPerimeter(int CrossType, double Diameter)
        {
            // Round gives π · d, square gives 4 · d: 0.3 gives 0.942 or 1.2. Other types give 0.
            if (CrossType == (int)PileInfo.PileCrossType.Round)
                return (Math.PI * Diameter);
            if (CrossType == (int)PileInfo.PileCrossType.Square)
                return (4 * Diameter);
            return 0;
        }
        private static double GetB1forQc(double Qc)
        {
            // Step factor for the mean head resistance. Each band includes its upper bound: 2500 →
            // 0.9, 2500.1 → 0.8, above 20000 → 0.3.
            if (Qc <= 1000) return 1;
            if (Qc > 1000 && Qc <= 2500) return 0.9;
            if (Qc > 2500 && Qc <= 5000) return 0.8;
            if (Qc > 5000 && Qc <= 7500) return 0.65;
            if (Qc > 7500 && Qc <= 10000) return 0.55;
            if (Qc > 10000 && Qc <= 15000) return 0.45;
            if (Qc > 15000 && Qc <= 20000) return 0.35;
            return 0.3;
        }
        private static double GetB2forFs(double Fs)
        {
            // Step factor for the side value: 20 → 1, 50 → 0.75, above 120 → 0.5.
            if (Fs <= 20) return 1;
            if (Fs > 20 && Fs <= 40) return 0.8;
            if (Fs > 40 && Fs <= 60) return 0.75;
            if (Fs > 60 && Fs <= 80) return 0.7;
            if (Fs > 80 && Fs <= 100) return 0.65;
            if (Fs > 100 && Fs <= 120) return 0.6;
            return 0.5;
        }
        private static DataTable GetPileCapacityTableStructure()
        {
            // Column layout shared by the pile calculations. The D_ columns must match the names
            // built from the three sizes, and callers take a Clone so the layout is never
            // modified.
            var result = new DataTable
            {
                Columns =
                                 {
                                    {"BH_CHILD_NAME", typeof(string)}, 
                                    {"AbsMark", typeof(decimal)}, 
                                    {"WorksLength", typeof(decimal)},                                     
                                    {"GB_NMB", typeof(int)}, 
                                    {"D_0_3", typeof(decimal)}, 
                                    {"D_0_35", typeof(decimal)},
                                    {"D_0_4", typeof(decimal)},
                                    {"ExistsData", typeof(byte)}
                                 }
            };
            return result;
        }
        /// <summary>
        /// Расчитывает несущую способность сваи по статическому зондированию согласно методике СП 24.13330.2011 п. 7.3.10-7.3.14
        /// </summary>
        public static DataTable CalculateStaticProbesPileCapacityBy_7_3_10(PileCalcInfo PileInfo, int OR_ID, int BH_ID_PARENT, int BH_ID_CHILD)
        {
            // A non-zero child computes for that sounding alone. 0 computes for every child linked
            // to the parent in this order result and merges the rows into one table.
            if (BH_ID_CHILD != 0)
                return CalculatePileCapacityBy_7_3_10(PileInfo, OR_ID, BH_ID_PARENT, BH_ID_CHILD);

            DataTable resultHolder = GetPileCapacityTableStructure().Clone();
            const string sql = "select BH_ID_CHILD from Main.Boreholl_Link where OR_ID=@OR_ID and BH_ID_PARENT=@BH_ID_PARENT";
            DataTable childHolder = DBEngine.GetDataTable(CommandType.Text, sql, new []{ "OR_ID", "BH_ID_PARENT" }, new object[]{ OR_ID, BH_ID_PARENT });
            foreach (DataRow childRow in childHolder.Rows)
                resultHolder.Merge(CalculatePileCapacityBy_7_3_10(PileInfo, OR_ID, BH_ID_PARENT, Convert.ToInt32(childRow["BH_ID_CHILD"])));
            return resultHolder;
        }
        /// <summary>
        /// Расчитывает несущую способность сваи по статическому зондированию согласно методике СП 24.13330.2011 п. 7.3.11
        /// </summary>
        public static DataTable CalculateStaticProbesPileCapacityBy_7_3_11(PileCalcInfo PileInfo, int OR_ID, int BH_ID_PARENT, int BH_ID_CHILD)
        {
            // Same dispatch as the 7_3_10 wrapper: one child, or every linked child merged.
            if (BH_ID_CHILD != 0)
                return CalculatePileCapacityBy_7_3_11(PileInfo, OR_ID, BH_ID_PARENT, BH_ID_CHILD);

            DataTable resultHolder = GetPileCapacityTableStructure().Clone();
            const string sql = "select BH_ID_CHILD from Main.Boreholl_Link where OR_ID=@OR_ID and BH_ID_PARENT=@BH_ID_PARENT";
            DataTable childHolder = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "OR_ID", "BH_ID_PARENT" }, new object[] { OR_ID, BH_ID_PARENT });
            foreach (DataRow childRow in childHolder.Rows)
                resultHolder.Merge(CalculatePileCapacityBy_7_3_11(PileInfo, OR_ID, BH_ID_PARENT, Convert.ToInt32(childRow["BH_ID_CHILD"])));
            return resultHolder;
        }

        /// <summary>
        /// Расчитывает несущую способность сваи по статическому зондированию согласно методике СП 24.13330.2011 п. 7.2.2.
        /// </summary>
        public static DataTable CalculateStaticProbesPileCapacityBy_7_2_2(PileCalcInfo PileInfo, int OR_ID, int BH_ID_PARENT, int BH_ID_CHILD)
        {
            // Same dispatch: one child, or every linked child merged. In this method the child
            // affects only the row names.
            if (BH_ID_CHILD != 0)
                return CalculatePileCapacityBy_7_2_2(PileInfo, OR_ID, BH_ID_PARENT, BH_ID_CHILD);

            DataTable resultHolder = GetPileCapacityTableStructure().Clone();
            const string sql = "select BH_ID_CHILD from Main.Boreholl_Link where OR_ID=@OR_ID and BH_ID_PARENT=@BH_ID_PARENT";
            DataTable childHolder = DBEngine.GetDataTable(CommandType.Text, sql, new[] { "OR_ID", "BH_ID_PARENT" }, new object[] { OR_ID, BH_ID_PARENT });
            foreach (DataRow childRow in childHolder.Rows)
                resultHolder.Merge(CalculatePileCapacityBy_7_2_2(PileInfo, OR_ID, BH_ID_PARENT, Convert.ToInt32(childRow["BH_ID_CHILD"])));
            return resultHolder;
        }
        #endregion

        #region Export (Интерпретация)
        public static void ExportOrderResultToXML(MainDBHelper DBHelper, int OR_ID)
        {
            // Exports the full dataset of one order result to an XML file chosen by the user. The
            // default name is fd_<field number>.xml, in the last used folder or the application
            // folder. An existing file is deleted first, and a failure to delete is shown and
            // stops the export.
            Main.ORDER_RESULTRow OR_ROW = DBHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);
            if (OR_ROW == null) return;
            string filePath = "";
            var opf = new SaveFileDialog();
            object ferpath = CommonUtils.getUserAppDataRegistryValue("FormularExportPath");
            opf.InitialDirectory = ferpath == null ? Application.StartupPath : ferpath.ToString();
            opf.DefaultExt = "xml";
            opf.SupportMultiDottedExtensions = true;

            opf.FileName = String.Format("fd_{0}.xml", CommonUtils.RemoveIllegalFileNameSymbols(OR_ROW.OR_FIELD_NUM));
            if (opf.ShowDialog() == DialogResult.OK)
            {
                filePath = opf.FileName;
            }
            else return;            
            opf.Dispose();
            // The folder is remembered only after the user has confirmed a file.
            CommonUtils.setUserAppDataRegistryValue("FormularExportPath", Path.GetDirectoryName(opf.FileName));

            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);

                }
                catch (Exception e)
                {
                    ShowMessage.Show(e.Message, "Ошибка доступа к файлу", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            var loader = new FormularFODExport();
            // FormularFODExport gathers the order and result data. WriteXml writes it to the
            // stream without a schema.
            Main Data = loader.GetFullDatasetForOrderResult(OR_ROW.ORDER_ID, OR_ID, null);

            var fRed = File.Create(filePath);
            Data.WriteXml(fRed);
            fRed.Close();
            
        }

        /// <summary>
        /// Exports without a dialog into dirPath, choosing a free name: fd_X.xml, then fd_X_1.xml,
        /// fd_X_2.xml and so on. filename returns the chosen name without the folder.
        /// </summary>
        public static void ExportOrderResultToXML(MainDBHelper DBHelper, DataRow dr,
            string dirPath, out string filename)
        {
            string RowFilename = "fd_" + CommonUtils.RemoveIllegalFileNameSymbols(dr["OR_FIELD_NUM"].ToString());
            string Filename = dirPath + "\\" + RowFilename + ".xml";

            int actions_count = 0;
            while (System.IO.File.Exists(Filename))
            {
                // From the second collision on, the last two characters ("_1" and so on) are cut
                // before the next number is added.
                if (actions_count != 0)
                    RowFilename = RowFilename.Substring(0, RowFilename.Length - 2);
                RowFilename = RowFilename + "_" + ++actions_count;
                Filename = dirPath + "\\" + RowFilename + ".xml";
            }
            filename = RowFilename + ".xml";
            var loader = new FormularFODExport();
            Main Data = loader.GetFullDatasetForOrderResult(Convert.ToInt32(dr["ORDER_ID"]), Convert.ToInt32(dr["OR_ID"]), null);

            var fRed = File.Create(Filename);
            Data.WriteXml(fRed);
            fRed.Close();

        }

        #endregion

        #region Отчеты
        public static DataSet GetOrderReportData_GranPhys(int OR_ID, MainDBHelper DbHelper)
        {
            // Builds the physical-properties report data. It holds the order result's bodies, the
            // lab table in GeoEngineering mode, and the mean and variation rows as separate
            // tables, each related to the bodies by GB number.
            var data = new DataSet();
            DataTable geos = data.Tables.Add("GeoTechs");
            geos.Columns.Add("GeoNmb", typeof(int));
            geos.Columns.Add("GeoIndexName", typeof(string));
            geos.Columns.Add("GeoSoilText", typeof(string));
            foreach (Main.GEOTECH_BODYRow row in DbHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID).GetGEOTECH_BODYRows())
            {
                geos.Rows.Add(row.GB_NMB, row.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow == null ? "" : row.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow.GI_CODE, row.SOIL_DESCRIPTIONRow.SD_TEXT);
            }

            DataTable lab_Phys = PrepareLabDataTable(CommonUtils.LabTypes.PhisMechSandClayHalf, 0, Consts.AnaliticMode.GeoEngineering, OR_ID, DbHelper);
            data.Tables.Add(lab_Phys);
            // The relation also creates a constraint, so every non-null GB_N in the lab table must
            // match a GeoNmb.
            data.Relations.Add("FK_StratumID", geos.Columns["GeoNmb"], lab_Phys.Columns["GB_N"]);

            DataView dv = lab_Phys.DefaultView;
            // Sorting by BS_ID is what PrepareAnalyticDataTable needs, since it closes a group
            // when the id changes.
            dv.Sort = "BS_ID, SS_DEEP";
            DataTable avg_cof = PrepareAnalyticDataTable(dv.ToTable(), CommonUtils.LabTypes.PhisMechSandClayHalf, "BS_ID", DbHelper, Consts.AnaliticMode.GeoEngineering);

            DataTable avgd;
            // An empty selection gets a clone so the table and its GB_N column still exist for the
            // relation; CopyToDataTable throws on an empty source.
            if (avg_cof.Select("ParID=1").Length == 0)
            {
                avgd = avg_cof.Clone();
            }
            else
            {
                avgd = avg_cof.Select("ParID=1").CopyToDataTable();
            }
            avgd.TableName = "StatData_1";
            data.Tables.Add(avgd);
            data.Relations.Add("FK_StatDataAvg", geos.Columns["GeoNmb"], avgd.Columns["GB_N"]);

                DataTable covar;
                if (avg_cof.Select("ParID=2").Length == 0)
                {
                    covar = avg_cof.Clone();
                }
                else
                {
                    covar = avg_cof.Select("ParID=2").CopyToDataTable();
                }
            covar.TableName = "StatData_2";
            data.Tables.Add(covar);
            data.Relations.Add("FK_StatDataCovar", geos.Columns["GeoNmb"], covar.Columns["GB_N"]);
            return data;
        }

        /// <summary>
        /// GetOrderReportData_NormSoils reads the mean values for each body from the analytic grid
        /// of a GeotechLabData form loaded in memory and copies them into report columns. It looks
        /// up normative values through the soil notation function and adds col24 values at 0.95 and
        /// 0.85 from calculateXIandXII.
        /// </summary>
        [LongAction("Подготовка отчета")]
        public static DataSet GetOrderReportData_NormSoils(int OR_ID, MainDBHelper DbHelper)
        {
                var data = new DataSet();

                var geos = data.Tables.Add("GeoTechs");
                geos.Columns.Add("GeoNmb", typeof (int));
                geos.Columns.Add("GeoIndexName", typeof (string));
                geos.Columns.Add("GeoSoilText", typeof(string));
                geos.Columns.Add("GB_ID", typeof(int));
                foreach (Main.GEOTECH_BODYRow row in DbHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID).GetGEOTECH_BODYRows())
                {
                    geos.Rows.Add(row.GB_NMB, row.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow==null?"":row.SOIL_DESCRIPTIONRow.CL_GEO_INDEXRow.GI_CODE, row.SOIL_DESCRIPTIONRow.SD_TEXT, row.GB_ID);
                }

                DataTable matches = data.Tables.Add("LabData");
                matches.Columns.Add("GB_N", typeof(int));
                matches.Columns.Add("col32", typeof(float));
                matches.Columns.Add("col21", typeof(float));
                matches.Columns.Add("col24", typeof(float));
                matches.Columns.Add("col31", typeof(float));
                matches.Columns.Add("col29", typeof(float));
                matches.Columns.Add("col28", typeof(float));
                matches.Columns.Add("col18", typeof(float));
                matches.Columns.Add("col19", typeof(float));
                matches.Columns.Add("col20", typeof(float));
                matches.Columns.Add("col24I", typeof(string));
                matches.Columns.Add("col24II", typeof(string));

                // The form supplies lab loading and both grids; it is not shown in this method.
                var w = new GeotechLabData();
                w.ucLabData1.ucMode = Consts.AnaliticMode.GeoEngineering;
                w.ucLabData1.ucOR_ID = OR_ID;
                w.ucLabData1.ucDBHelper = DbHelper;
                w.ucLabData1.LoadLabs();
                DevExpress.XtraGrid.Views.Grid.GridView oLGrid1View = (DevExpress.XtraGrid.Views.Grid.GridView)((GridControl)w.ucLabData1.getAnalyticControl(CommonUtils.LabTypes.PhisMechSandClayHalf)).DefaultView;

                for (int i = 0; i < oLGrid1View.RowCount; i++) //Главный цикл по строкам с данными анализов 
                {
                    // Only mean rows are used; variation rows are skipped.
                    if (oLGrid1View.GetRowCellValue(i, "Par_Type").ToString() != "среднее арифм.")
                        continue;

                    // Ten nulls fill the first ten columns; the remaining columns also start null,
                    // and all of them are set below.
                    DataRow phis_stat = matches.Rows.Add(new object[10]);
                    phis_stat.BeginEdit();
                    phis_stat["GB_N"] = Convert.ToInt32(oLGrid1View.GetRowCellValue(i, "GB_N"));
                    // Grid columns col172_, col170_ and col171_ map to report columns col32, col31
                    // and col29; col21, col24 and col28 keep their names. Empty cells become
                    // DBNull.
                    if (oLGrid1View.GetRowCellValue(i, "col172_") == null || oLGrid1View.GetRowCellValue(i, "col172_") == DBNull.Value)
                        phis_stat["col32"] = DBNull.Value;
                    else
                        phis_stat["col32"] = Convert.ToDouble(oLGrid1View.GetRowCellValue(i, "col172_"));
                    if (oLGrid1View.GetRowCellValue(i, "col21") == null || oLGrid1View.GetRowCellValue(i, "col21") == DBNull.Value)
                        phis_stat["col21"] = DBNull.Value;
                    else
                        phis_stat["col21"] = Convert.ToDouble(oLGrid1View.GetRowCellValue(i, "col21"));
                    if (oLGrid1View.GetRowCellValue(i, "col24") == null || oLGrid1View.GetRowCellValue(i, "col24") == DBNull.Value)
                        phis_stat["col24"] = DBNull.Value;
                    else
                        phis_stat["col24"] = Convert.ToDouble(oLGrid1View.GetRowCellValue(i, "col24"));
                    if (oLGrid1View.GetRowCellValue(i, "col170_") == null || oLGrid1View.GetRowCellValue(i, "col170_") == DBNull.Value)
                        phis_stat["col31"] = DBNull.Value;
                    else
                        phis_stat["col31"] = Convert.ToDouble(oLGrid1View.GetRowCellValue(i, "col170_"));
                    if (oLGrid1View.GetRowCellValue(i, "col171_") == null || oLGrid1View.GetRowCellValue(i, "col171_") == DBNull.Value)
                        phis_stat["col29"] = DBNull.Value;
                    else
                        phis_stat["col29"] = Convert.ToDouble(oLGrid1View.GetRowCellValue(i, "col171_"));
                    if (oLGrid1View.GetRowCellValue(i, "col28") == null || oLGrid1View.GetRowCellValue(i, "col28") == DBNull.Value)
                        phis_stat["col28"] = DBNull.Value;
                    else
                        phis_stat["col28"] = Convert.ToDouble(oLGrid1View.GetRowCellValue(i, "col28"));

                    // Normative values are looked up only when col31 has a value. col29 may be
                    // null and is then passed as such.
                    if (phis_stat["col31"] != DBNull.Value)
                    {
                        // Находим GB_ID
                        int v_GB_N = (int)phis_stat["GB_N"];
                        // GB_N is translated to GB_ID through the GeoTechs table. Setting n to the
                        // count ends the loop at the first match.
                        for (int n = 0; n < data.Tables[0].Rows.Count; n++)
                        {
                            if (data.Tables[0].Rows[n]["GeoNmb"].ToString() == v_GB_N.ToString())
                            {
                                v_GB_N = (int)data.Tables[0].Rows[n]["GB_ID"];
                                n = data.Tables[0].Rows.Count;
                            }
                        }

                        DataTable soilNotation = GetSoilNotationForGeotech(v_GB_N, (float)phis_stat["col31"], phis_stat["col29"]);
                        if (soilNotation != null)
                            if (soilNotation.Rows.Count > 0)
                            {                                
                                if (soilNotation.Rows[0]["NotationPhi"] == null || soilNotation.Rows[0]["NotationPhi"] == DBNull.Value)
                                    phis_stat["col18"] = DBNull.Value;
                                else
                                    phis_stat["col18"] = Convert.ToDouble(soilNotation.Rows[0]["NotationPhi"]);
                                if (soilNotation.Rows[0]["NotationC"] == null || soilNotation.Rows[0]["NotationC"] == DBNull.Value)
                                    phis_stat["col19"] = DBNull.Value;
                                else
                                    phis_stat["col19"] = Convert.ToDouble(soilNotation.Rows[0]["NotationC"]);
                                if (soilNotation.Rows[0]["NotationE"] == null || soilNotation.Rows[0]["NotationE"] == DBNull.Value)
                                    phis_stat["col20"] = DBNull.Value;
                                else
                                    phis_stat["col20"] = Convert.ToDouble(soilNotation.Rows[0]["NotationE"]);
                            }
                    }
                    phis_stat["col24I"] = calculateXIandXII(w, "col24", (int)phis_stat["GB_N"], 0.95);
                    phis_stat["col24II"] = calculateXIandXII(w, "col24", (int)phis_stat["GB_N"], 0.85);

                    phis_stat.EndEdit();

                }
                data.Relations.Add("FK_StratumID", geos.Columns["GeoNmb"], matches.Columns["GB_N"]);

                return data;

            
        }


        public static DataTable GetSoilNotationForGeotech(int pGB_ID, float pe, object pIl)
        {
            // With no IL, the call is built as literal SQL with null and dots as separators.
            // Otherwise all three values are sent as parameters.
            if (pIl == DBNull.Value || pIl == null)
            {
                return DBEngine.GetDataTable("select * from dbo.ufnGetSoilNotationForGeotech(" + pGB_ID.ToString().Replace(',', '.') + ", " + pe.ToString().Replace(',', '.') +
                                         ", null)");
            } else
            {
                string sql = "select * from dbo.ufnGetSoilNotationForGeotech(@GB_ID, @pe, @IL)";
                return DBEngine.GetDataTable(CommandType.Text, sql, new string[]{ "GB_ID", "pe", "IL" }, new object[]{ pGB_ID, pe, pIl });
            }
        }

        private static object calculateXIandXII(GeotechLabData pForm, string pColumnName, int pGB_N, double pR0X5)
        {
            // Collects the values of one column for body pGB_N from the main grid, skipping
            // samples and cells marked as excluded by FP_ID. It then computes the normative value
            // at level pR0X5. No usable values gives DBNull.
            DevExpress.XtraGrid.Views.Grid.GridView oLGrid1View = (DevExpress.XtraGrid.Views.Grid.GridView)((GridControl)pForm.ucLabData1.getMainControl(CommonUtils.LabTypes.PhisMechSandClayHalf)).DefaultView;
            // These locals shadow the static fields of the same name.
            Dictionary<string, int> idIgnoreRows = new Dictionary<string, int>();
            Dictionary<string, int> idIgnoreCells = new Dictionary<string, int>();
            idIgnoreRows = pForm.ucLabData1.getIgnoredRows(CommonUtils.LabTypes.PhisMechSandClayHalf);
            idIgnoreCells = pForm.ucLabData1.getIgnoredCells(CommonUtils.LabTypes.PhisMechSandClayHalf);
            int iVal=0;
            int braekNum=0;
            // The array is sized for every grid row, and braekNum counts how many slots are
            // filled.
            double[] MyNumbers = new double[oLGrid1View.RowCount];
            for (int i = 0; i < oLGrid1View.RowCount; i++)
            {
                if (int.TryParse(oLGrid1View.GetRowCellValue(i, "GB_N").ToString(), out iVal) && iVal == pGB_N && !(idIgnoreRows.ContainsKey(oLGrid1View.GetDataRow(i)["FP_ID"].ToString())) && !(idIgnoreCells.ContainsKey(oLGrid1View.GetDataRow(i)["FP_ID"].ToString()+ pColumnName)))
                {

                    // TryParse writes into the next free slot. A failed parse does not advance
                    // braekNum, so that slot is overwritten by the next value.
                    if (Double.TryParse(oLGrid1View.GetRowCellValue(i, pColumnName).ToString(),out MyNumbers[braekNum]))
                    {
                        braekNum++;                        
                    }
                }
            }
            if (braekNum > 0)
                return calculateXIorXII(MyNumbers, braekNum, pR0X5);
            return System.DBNull.Value;
        }

        private static string calculateXIorXII(double[] pValues, int pCount, double pR)
        {
            // Averages the first pCount values; fewer than 4 values give an empty string.
            // Otherwise V is the standard deviation divided by the mean, R comes from
            // GetValuesFromE2 for K − 1, Q = R · V / √K, and the result is mean · (1 − Q) with two
            // decimals. Example with 10, 12, 14, 16 and R 2.0: mean 13, V ≈ 0.199, Q ≈ 0.199,
            // result "10.42".
            int K = pCount;
            double avgVal = 0;
            double R=0;
            for (int i = 0; i < K; i++)
            {
                avgVal = avgVal + pValues[i];
            }
            avgVal = avgVal / K;
            if (K < 4)
                return "";

            double avgValQ = 0;
            for (int i = 0; i < K; i++)
            {
                avgValQ = avgValQ + (avgVal - pValues[i]) * (avgVal - pValues[i]);
            }
            avgValQ = avgValQ / (K - 1);
            double avgValC = Math.Sqrt(avgValQ) / avgVal;

            double R2X5 = 0, R2X8 = 0;
            DRARARO_ClassifiersCore.Utils.GetValuesFromE2(K-1,out R2X5, out R2X8);
            // Level 0.95 selects the first value from GetValuesFromE2, and any other level the
            // second.
            if(pR == 0.95)
                R = R2X5;
            else
                R=R2X8;
            // An R of 0 returns the plain mean.
            if (R == 0)
                return avgVal.ToString("F");
            double Q = (R * avgValC)/ (Math.Sqrt(K));
            double Yn = 1/((1-Q));
            double normativeVal = avgVal/Yn;
            
            if(Q>0)
                return normativeVal.ToString("F");
            return normativeVal.ToString("F");
        }

        private static double getR( double pR, int pK)
        {
            // Reads a coefficient from classifier 212: the active term whose integer name is the
            // smallest at or above pK, taking the c085 or c095 value from its XML data. Any
            // failure or unparsable value gives 0. Levels other than 0.85 and 0.95 give 0 without
            // a query.
            string sql = "";
            double R = 0;
                if (pR == 0.85)
                    sql = "SELECT cast(clt_data.value('(/c085/node())[1]', 'nvarchar(max)') as float) TA FROM Classif.CL_TERMIN where STATUS='A' and cl_id = 212 and clt_name in (select top 1 clt_name from Classif.CL_TERMIN where cl_id = 212 and cast(clt_name as int) >= cast(" + pK.ToString() + " as int) order by cast(clt_name as int))";                   
                if (pR == 0.95)
                    sql = "SELECT cast(clt_data.value('(/c095/node())[1]', 'nvarchar(max)') as float) TA FROM Classif.CL_TERMIN where STATUS='A' and cl_id = 212 and clt_name in (select top 1 clt_name from Classif.CL_TERMIN where cl_id = 212 and cast(clt_name as int) >= cast(" + pK.ToString() + " as int) order by cast(clt_name as int))";
            if(sql.Length > 0 )
            {
                try
                {                    
                    if (!double.TryParse(DBEngine.GetDataTable(sql).Rows[0].ItemArray[0].ToString(), out R))
                    {
                        R = 0;
                    }
                    
                }
                catch (Exception)
                {
                    R = 0;
                }
            }                
            return R;

        }

        public static DataSet GetOrderReportData_Chemical(int OR_ID, MainDBHelper DbHelper)
        {
            // Returns the report-mode ChemicalWater table, including the merged extract rows and
            // the derived rows.
            var data = new DataSet();

            DataTable lab_Chem = PrepareLabDataTable(CommonUtils.LabTypes.ChemicalWater, 0, Consts.AnaliticMode.GeoEngineering, OR_ID, DbHelper, true);

            lab_Chem.TableName = "Chemical";
            data.Tables.Add(lab_Chem);
            return data;
        }

        /// <summary>
        /// Построить DataSet для заполнения таблицы CorrosiveWater в отчете на основе количественного химического анализа
        /// </summary>
        /// <param name="OR_ID">ID задания</param>
        /// <param name="DbHelper">Контекст для обращения к данным</param>
        /// <returns>Данные для отчета</returns>
        public static DataTable GetOrderReportData_CorrosiveWater(int OR_ID, MainDBHelper DbHelper,
            out string resCorrosiveCon, out string resCorrosiveConPress, out string resCorrosivePb, out string resCorrosiveAl)
        {
            // Builds one corrosivity row per water sample. Selected cells are copied into
            // col1–col11, the classifier rates them, and each rating raises the matching summary.
            // Ratings 0–3 go to resCorrosiveCon, or to resCorrosiveConPress for pressure water.
            // Ratings 4–7 go to resCorrosivePb and 8–10 to resCorrosiveAl, for non-pressure water
            // only. Rows are returned sorted by pressure_water, non-pressure first.
            resCorrosiveCon = string.Empty;
            resCorrosivePb = string.Empty;
            resCorrosiveAl = string.Empty;
            resCorrosiveConPress = string.Empty;
            DataTable lab_Chem = PrepareLabDataTable(CommonUtils.LabTypes.ChemicalWater, 0, Consts.AnaliticMode.GeoEngineering, OR_ID, DbHelper);
            DataTable corWater = new DataTable("CorrosiveWater");
            corWater.Columns.Add("bh_num_field", typeof(string));
            corWater.Columns.Add("ss_deep", typeof(double));
            corWater.Columns.Add("filtr_koeff", typeof(string)); //коэфф. фильтрации
            corWater.Columns.Add("pressure_water", typeof(int)); //вода напорная или безнапорная
            corWater.Columns.Add("col1", typeof(double)); // mg/kg
            corWater.Columns.Add("col2", typeof(double));
            corWater.Columns.Add("col3", typeof(double));
            corWater.Columns.Add("col4", typeof(double));
            corWater.Columns.Add("col5", typeof(double));
            corWater.Columns.Add("col6", typeof(double));
            corWater.Columns.Add("col7", typeof(double));
            corWater.Columns.Add("col8", typeof(double));
            corWater.Columns.Add("col9", typeof(double)); // mg/kg
            corWater.Columns.Add("col10", typeof(double));
            corWater.Columns.Add("col11", typeof(double));
            corWater.Columns.Add("col1_1", typeof(string));
            corWater.Columns.Add("col2_1", typeof(string));
            corWater.Columns.Add("col3_1", typeof(string));
            corWater.Columns.Add("col4_1", typeof(string));
            corWater.Columns.Add("col5_1", typeof(string));
            corWater.Columns.Add("col6_1", typeof(string));
            corWater.Columns.Add("col7_1", typeof(string));
            corWater.Columns.Add("col8_1", typeof(string));
            corWater.Columns.Add("col9_1", typeof(string));
            corWater.Columns.Add("col10_1", typeof(string));
            corWater.Columns.Add("col11_1", typeof(string));
            DataRow row_corWater;
            double? cellVal;
            double sumMin = 0;
            double sumAm = -1;
            bool isFiltration;
            bool isPressure;
            foreach (DataRow row in lab_Chem.Rows)
            {
                isFiltration = false; isPressure = false;
                sumMin = 0;
                sumAm = -1;
                row_corWater = corWater.NewRow();
                // DataRow column lookup falls back to a case-insensitive match, so "bh_num_field"
                // finds BH_NUM_FIELD.
                row_corWater["bh_num_field"] = row["bh_num_field"];
                row_corWater["ss_deep"] = row["ss_deep"];

                // Коэфф. фильтрации
                if (row["col1030"] != DBNull.Value && Convert.ToBoolean(row["col1030"]))
                {
                    // col1030 true is written as ">0.1" and sets the filtration flag passed to the
                    // classifier.
                    row_corWater["filtr_koeff"] = ">0.1";
                    isFiltration = true;
                }
                else                
                    row_corWater["filtr_koeff"] = "<=0.1";


                // if напорная вода то коэфф. фильтрации = 0
                if (row["col1010"] != DBNull.Value && Convert.ToBoolean(row["col1010"]))
                {
                    // For pressure water, col5 and col7–col11 are left empty, so the classifier
                    // receives −1 for them.
                    row_corWater["pressure_water"] = 1;
                    isPressure = true;
                }
                else
                    row_corWater["pressure_water"] = 0;

                // col56 is copied unchanged into col4. The divided values only feed the sums,
                // except col58, whose divided value becomes col1.
                cellVal = GetCellVal(row["col56"]);
                if (cellVal.HasValue)
                {
                    row_corWater["col4"] = cellVal.Value;
                    cellVal = cellVal / 48.033;
                    sumMin += (double)cellVal;
                };
                cellVal = GetCellVal(row["col57"]);
                if (cellVal.HasValue)
                {
                    if (!isPressure) row_corWater["col10"] = cellVal.Value;
                    cellVal = (double)cellVal / 35.46;
                    sumMin += (double)cellVal;
                };
                cellVal = GetCellVal(row["col58"]);
                if (cellVal.HasValue)
                {
                    cellVal = (double)cellVal / 61.018;
                    sumMin += (double)cellVal;
                    // sumAm stays -1 when col58 is missing.
                    sumAm = (double)cellVal;
                    row_corWater["col1"] = cellVal.Value;
                };
                cellVal = GetCellVal(row["col59"]);
                if (cellVal.HasValue)
                {
                    cellVal = cellVal / 30.005;
                    sumMin += (double)cellVal;
                };
                cellVal = GetCellVal(row["col60"]);
                if (cellVal.HasValue)
                {
                    cellVal = cellVal / 46.008;
                    sumMin += (double)cellVal;
                };
                cellVal = GetCellVal(row["col61"]);
                if (cellVal.HasValue)
                {
                    if (!isPressure) row_corWater["col8"] = cellVal.Value;
                    cellVal = cellVal / 62.008;
                    sumMin += (double)cellVal;
                };

                //Общая минерализация (Сухой остаток)
                cellVal = GetCellVal(row["col65"]);
                if (cellVal.HasValue)
                {
                    if (!isPressure) row_corWater["col11"] = cellVal.Value;
                };
                cellVal = GetCellVal(row["col70"]);
                if (cellVal.HasValue)
                {
                    row_corWater["col3"] = cellVal.Value;
                };
                cellVal = GetCellVal(row["col71"]);
                if (cellVal.HasValue)
                {
                    row_corWater["col2"] = cellVal.Value;
                    if (!isPressure)
                    {
                        row_corWater["col5"] = cellVal.Value;
                        row_corWater["col9"] = cellVal.Value;
                    }
                };
                cellVal = GetCellVal(row["col72"]);
                if (cellVal.HasValue)
                {
                    if (!isPressure) row_corWater["col7"] = cellVal.Value;
                }          
                    
                // Empty report cells are passed as −1. col6 and the ninth argument are not filled
                // in this method, so they arrive as −1.
                string[] allValues = DRARARO_ClassifiersCore.Utils.GetValuesCorrosiveGround(
                    row_corWater["col4"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col4"]),
                    sumAm,
                    row_corWater["col2"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col2"]),
                    row_corWater["col3"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col3"]),
                    row_corWater["col6"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col6"]),
                    row_corWater["col7"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col7"]),
                    row_corWater["col8"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col8"]),
                    row_corWater["col10"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col10"]),
                    -1,
                    row_corWater["col11"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col11"]),
                    isFiltration, true);

                row_corWater["col1_1"] = allValues[0];
                if (!string.IsNullOrEmpty(allValues[0]))
                {
                    if (!isPressure)
                        SetResCorrosive(allValues[0], ref resCorrosiveCon);
                    else
                        SetResCorrosive(allValues[0], ref resCorrosiveConPress);
                }

                row_corWater["col2_1"] = allValues[1];
                if (!string.IsNullOrEmpty(allValues[1]))
                {
                    if (!isPressure)
                        SetResCorrosive(allValues[1], ref resCorrosiveCon);
                    else
                        SetResCorrosive(allValues[1], ref resCorrosiveConPress);
                }

                row_corWater["col3_1"] = allValues[2];
                if (!string.IsNullOrEmpty(allValues[2]))
                {
                    if (!isPressure)
                        SetResCorrosive(allValues[2], ref resCorrosiveCon);
                    else
                        SetResCorrosive(allValues[2], ref resCorrosiveConPress);
                }

                row_corWater["col4_1"] = allValues[3];
                if (!string.IsNullOrEmpty(allValues[3]))
                {
                    if (!isPressure)
                        SetResCorrosive(allValues[3], ref resCorrosiveCon);
                    else
                        SetResCorrosive(allValues[3], ref resCorrosiveConPress);
                }


                if (!isPressure)
                {
                    row_corWater["col5_1"] = allValues[4];
                    if (!string.IsNullOrEmpty(allValues[4]))
                        SetResCorrosive(allValues[4], ref resCorrosivePb);

                    row_corWater["col6_1"] = allValues[5];
                    if (!string.IsNullOrEmpty(allValues[5]))
                        SetResCorrosive(allValues[5], ref resCorrosivePb);

                    row_corWater["col7_1"] = allValues[6];
                    if (!string.IsNullOrEmpty(allValues[6]))
                        SetResCorrosive(allValues[6], ref resCorrosivePb);

                    row_corWater["col8_1"] = allValues[7];
                    if (!string.IsNullOrEmpty(allValues[7]))
                        SetResCorrosive(allValues[7], ref resCorrosivePb);

                    row_corWater["col9_1"] = allValues[8];
                    if (!string.IsNullOrEmpty(allValues[8]))
                        SetResCorrosive(allValues[8], ref resCorrosiveAl);

                    row_corWater["col10_1"] = allValues[9];
                    if (!string.IsNullOrEmpty(allValues[9]))
                        SetResCorrosive(allValues[9], ref resCorrosiveAl);

                    row_corWater["col11_1"] = allValues[10];
                    if (!string.IsNullOrEmpty(allValues[10]))
                        SetResCorrosive(allValues[10], ref resCorrosiveAl);

                }
                    
                corWater.Rows.Add(row_corWater);
            }

            // The sort applies to the copy made by ToTable, which is the table returned.
            corWater.DefaultView.Sort = "pressure_water";
            return corWater.DefaultView.ToTable();
        }

        public static DataSet GetOrderReportData_CorrosiveGround(int OR_ID, MainDBHelper DbHelper,
            out string resCorrosiveCon, out string resCorrosivePb, out string resCorrosiveAl)
        {
            // Soil counterpart of the water method: one row per extract sample, with col4 and col6
            // holding shares of the equivalents sum. Rating 3 goes to resCorrosiveCon, 4, 6 and 7
            // to resCorrosivePb, and 8–10 to resCorrosiveAl. Rating 11 is stored in col8_1 without
            // raising a summary.
            DataSet data = new DataSet();
            resCorrosiveCon = string.Empty;
            resCorrosiveAl = string.Empty;
            resCorrosivePb = string.Empty;

            DataTable lab_Chem = PrepareLabDataTable(CommonUtils.LabTypes.ChemicalWaterExtr, 0, Consts.AnaliticMode.GeoEngineering, OR_ID, DbHelper);
            DataTable corGround = new DataTable("CorrosiveGround");
            corGround.Columns.Add("bh_num_field", typeof(string));
            corGround.Columns.Add("ss_deep", typeof(double));
            corGround.Columns.Add("col1", typeof(double));
            corGround.Columns.Add("col2", typeof(double));
            corGround.Columns.Add("col3", typeof(double));
            corGround.Columns.Add("col4", typeof(double));
            corGround.Columns.Add("col5", typeof(double));
            corGround.Columns.Add("col6", typeof(double));
            corGround.Columns.Add("col7", typeof(double));
            corGround.Columns.Add("col8", typeof(double));
            corGround.Columns.Add("col1_1", typeof(string));
            corGround.Columns.Add("col2_1", typeof(string));
            corGround.Columns.Add("col3_1", typeof(string));
            corGround.Columns.Add("col4_1", typeof(string));
            corGround.Columns.Add("col5_1", typeof(string));
            corGround.Columns.Add("col6_1", typeof(string));
            corGround.Columns.Add("col7_1", typeof(string));
            corGround.Columns.Add("col8_1", typeof(string));
            DataRow row_corWater;
            double? cellVal;
            double sumMin = 0;
            double alKatVal = -1;
            double pbKatVal = -1;
            double fktVal = -1;

            bool isFiltration;
            foreach (DataRow row in lab_Chem.Rows)
            {
                isFiltration = false; 
                sumMin = 0;
                alKatVal = -1;
                pbKatVal = -1;
                fktVal = -1;
                row_corWater = corGround.NewRow();
                row_corWater["bh_num_field"] = row["bh_num_field"];
                row_corWater["ss_deep"] = row["ss_deep"];

                // Коэфф. фильтрации
                if (row["col1030"] != DBNull.Value && Convert.ToBoolean(row["col1030"]))
                    isFiltration = true;

                cellVal = GetCellVal(row["col82"]);
                if (cellVal.HasValue)
                {
                    row_corWater["col1"] = cellVal.Value;
                    cellVal = cellVal / 48.033;
                    sumMin += (double)cellVal;
                }
                cellVal = GetCellVal(row["col83"]);
                if (cellVal.HasValue)
                {
                    row_corWater["col8"] = cellVal.Value;
                    cellVal = cellVal / 35.46;
                    sumMin += (double)cellVal;
                    alKatVal = (double)cellVal;
                };
                cellVal = GetCellVal(row["col84"]);
                if (cellVal.HasValue)
                {
                    cellVal = cellVal / 61.018;
                    sumMin += (double)cellVal;
                    pbKatVal = (double)cellVal;
                }
                cellVal = GetCellVal(row["col85"]);
                if (cellVal.HasValue)
                {
                    cellVal = cellVal / 30.005;
                    sumMin += (double)cellVal;
                };
                cellVal = GetCellVal(row["col86"]);
                if (cellVal.HasValue)
                {
                    cellVal = cellVal / 46.008;
                    sumMin += (double)cellVal;
                };
                cellVal = GetCellVal(row["col87"]);
                if (cellVal.HasValue)
                {
                    cellVal = cellVal / 62.008;
                    sumMin += (double)cellVal;
                    fktVal = (double)cellVal;
                };

                cellVal = GetCellVal(row["col97"]);
                if (cellVal.HasValue)
                {
                    row_corWater["col2"] = cellVal.Value;
                    row_corWater["col5"] = cellVal.Value;
                }
                // Percent = value * 100 / sum of equivalents. fktVal and alKatVal stay -1
                // when the cell is empty.
                if (fktVal > 0)
                    row_corWater["col4"] = Math.Round((fktVal * 100 / sumMin),2);

                // The same share is computed for the divided col83 value: 0.4 of a sumMin of 2.0
                // gives col6 20.0, just as a divided col87 of 0.5 gives col4 25.0.
                if (alKatVal > 0)
                    row_corWater["col6"] = Math.Round((alKatVal * 100 / sumMin), 2);

                // pbKatVal is the divided col84 value, or −1 when the cell is empty. col3 and col7
                // are not filled in this method, so −1 is passed for them.
                string[] allValues = DRARARO_ClassifiersCore.Utils.GetValuesCorrosiveGround(
                    row_corWater["col1"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col1"]),
                    pbKatVal,
                    row_corWater["col2"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col2"]),
                    -1,
                    -1,
                    row_corWater["col3"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col3"]),
                    row_corWater["col4"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col4"]),
                    row_corWater["col6"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col6"]),
                    row_corWater["col8"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col8"]),
                    row_corWater["col7"] == DBNull.Value ? -1 : Convert.ToDouble(row_corWater["col7"]), isFiltration, false);

                row_corWater["col1_1"] = allValues[3];
                if (!string.IsNullOrEmpty(allValues[3]))
                        SetResCorrosive(allValues[3], ref resCorrosiveCon);

                row_corWater["col2_1"] = allValues[4];
                if (!string.IsNullOrEmpty(allValues[4]))
                    SetResCorrosive(allValues[4], ref resCorrosivePb);

                row_corWater["col3_1"] = allValues[6];
                if (!string.IsNullOrEmpty(allValues[6]))
                    SetResCorrosive(allValues[6], ref resCorrosivePb);

                row_corWater["col4_1"] = allValues[7];
                if (!string.IsNullOrEmpty(allValues[7]))
                    SetResCorrosive(allValues[7], ref resCorrosivePb);

                row_corWater["col5_1"] = allValues[8];
                if (!string.IsNullOrEmpty(allValues[8]))
                    SetResCorrosive(allValues[8], ref resCorrosiveAl);

                row_corWater["col6_1"] = allValues[9];
                if (!string.IsNullOrEmpty(allValues[9]))
                    SetResCorrosive(allValues[9], ref resCorrosiveAl);

                row_corWater["col7_1"] = allValues[10];
                if (!string.IsNullOrEmpty(allValues[10]))
                    SetResCorrosive(allValues[10], ref resCorrosiveAl);

                row_corWater["col8_1"] = allValues[11];
                corGround.Rows.Add(row_corWater);
            }
                        
            data.Tables.Add(corGround);
            return data;
        }

        public static DataSet GetOrderReportData_Corrosive(int OR_ID, MainDBHelper DbHelper, out string resCorrosive)
        {
            // Rates steel corrosivity from col102 and col103 with GetValuesFromCorrSteel (true for
            // col102, false for col103) into col1_1 and col2_1. All ratings raise the single
            // shared resCorrosive, and cells that do not parse are skipped.
            resCorrosive = string.Empty;
            var data = new DataSet();

            DataTable lab_Chem = PrepareLabDataTable(CommonUtils.LabTypes.Corrosive, 0, Consts.AnaliticMode.GeoEngineering, OR_ID, DbHelper);

            lab_Chem.TableName = "CorrosiveData";
            lab_Chem.Columns.Add("col1_1", typeof(string));
            lab_Chem.Columns.Add("col2_1", typeof(string));
            string tmpCorrosive;            
            double dVal1;
            foreach(DataRow row in lab_Chem.Rows)
                if (Double.TryParse(row["col102"].ToString(), out dVal1))
                {
                    tmpCorrosive = DRARARO_ClassifiersCore.Utils.GetValuesFromCorrSteel(true, dVal1);
                    row["col1_1"] = tmpCorrosive;                    
                    SetResCorrosive(tmpCorrosive, ref resCorrosive);
                }
            foreach (DataRow row in lab_Chem.Rows)
                if (Double.TryParse(row["col103"].ToString(), out dVal1))
                {
                    tmpCorrosive = DRARARO_ClassifiersCore.Utils.GetValuesFromCorrSteel(false, dVal1);
                    row["col2_1"] = tmpCorrosive;
                    SetResCorrosive(tmpCorrosive, ref resCorrosive);
                }

            data.Tables.Add(lab_Chem);
            return data;
        }

        /// <summary>
        /// Получить приоритетное значение агрессивности среди 2-х значений
        /// </summary>
        /// <param name="curCorrosive">текущее значение</param>
        /// <param name="resCorrosive">значение, которое возвращается в качестве результата</param>
        private static void SetResCorrosive(string curCorrosive, ref string resCorrosive)
        {
            // Keeps the higher of the current summary and the new rating, ranked низкая < средняя
            // < высокая. Any other text changes nothing. Example: "средняя" followed by "низкая"
            // stays "средняя".
            switch (curCorrosive)
            {
                case "низкая":
                    if (resCorrosive != "высокая" && resCorrosive != "средняя")
                        resCorrosive = "низкая";
                    break;
                case "средняя":
                    if (resCorrosive != "высокая")
                        resCorrosive = "средняя";
                    break;
                case "высокая":
                    resCorrosive = "высокая";
                    break;
            }
        }

        private static void CalculaleKNaValue(DataRow dr)
        {
            // Computes col174 only when the raw cells add up to more than 0 after rounding. The
            // value is the divided sum of col82–col87 minus the divided sum of col78, col79 and
            // col81, times 22.997, rounded to one decimal. Empty cells count as 0. Example: col83
            // 70.92 and col78 20.04 give (2 − 1) × 22.997 ≈ 23.0.
            if (Math.Round((IsNullDouble(dr["col82"])) + IsNullDouble(dr["col83"]) + IsNullDouble(dr["col84"]) + IsNullDouble(dr["col85"]) + IsNullDouble(dr["col86"]) + IsNullDouble(dr["col87"]) 
                                                      + (IsNullDouble(dr["col78"]) + IsNullDouble(dr["col79"]) + IsNullDouble(dr["col81"])), 1) > 0)
            {
                dr["col174"] = Math.Round((IsNullDouble(dr["col82"]) / 48.033 + IsNullDouble(dr["col83"]) / 35.46 + IsNullDouble(dr["col84"]) / 61.018 +
                                        IsNullDouble(dr["col85"]) / 30.005 + IsNullDouble(dr["col86"]) / 46.008 + IsNullDouble(dr["col87"]) / 62.008 -
                                        (IsNullDouble(dr["col78"]) / 20.04 + IsNullDouble(dr["col79"]) / 12.16 + IsNullDouble(dr["col81"]) / 18.04)) * 22.997, 1);
            }
        }
        private static double IsNullDouble(object o)
        {
            if (o == null || o == DBNull.Value)
                return 0;
            else
                return Convert.ToDouble(o);
        }

        #endregion

    }
}
