using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace DRARARO_ClassifiersCore
{
    /// <summary>
    /// Data access of the classifier library: classifier terms (Classif.CL_TERMIN, CLT_DATA is an XML
    /// fragment of named elements), classifier headers, soil textures, settings.
    /// </summary>
    public static class DBHelper
    {
        /// <summary>
        /// Saves a term: a new one when cltId is empty or "0" (returns the new CLT_ID), else updates
        /// name and data of that term. Returns the CLT_ID as text.
        /// </summary>
        public static string SaveTermin(string clId, string cltId, string name, string xmlData)
        {
            int id = DbSql.ToInt(cltId);
            object data = string.IsNullOrEmpty(xmlData) ? null : xmlData;
            if (id <= 0)
            {
                id = DbSql.ScalarInt(@"INSERT INTO Classif.CL_TERMIN (CL_ID, CLT_NAME, CLT_DATA, STATUS, CREATOR, DATE_CR)
                    VALUES (@CL_ID, @CLT_NAME, @CLT_DATA, 'A', ORIGINAL_LOGIN(), GETDATE());
                    SELECT SCOPE_IDENTITY()", 0, "CL_ID", DbSql.ToInt(clId), "CLT_NAME", name ?? "", "CLT_DATA", data);
            }
            else
            {
                DbSql.Exec("UPDATE Classif.CL_TERMIN SET CLT_NAME = @CLT_NAME, CLT_DATA = @CLT_DATA WHERE CLT_ID = @CLT_ID",
                    "CLT_NAME", name ?? "", "CLT_DATA", data, "CLT_ID", id);
            }
            return id.ToString();
        }

        /// <summary>Header of a classifier (CL_ID, CL_NAME, CL_Struct = its column list) as Tables[0].</summary>
        public static DataSet GetClassifiers(string text)
        {
            DataTable dt = DbSql.Table("SELECT CL_ID, CL_NAME, CL_STRUCT as CL_Struct FROM Classif.CL_CLASSIFIER WHERE CL_ID = @CL_ID",
                "CL_ID", DbSql.ToInt(text));
            dt.TableName = "CL_CLASSIFIER";
            var ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>One term (CLT_ID, CL_ID, CLT_NAME, CLT_DATA, STATUS) by id, null if there is none.</summary>
        public static DataRow GetTermin(string sExecType)
        {
            int id;
            if (!int.TryParse((sExecType ?? "").Trim(), out id))
                return null;
            DataTable dt = DbSql.Table("SELECT CLT_ID, CL_ID, CLT_NAME, CLT_DATA, STATUS FROM Classif.CL_TERMIN WHERE CLT_ID = @CLT_ID", "CLT_ID", id);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>Hatch patterns (CLP_PATTERN) of a soil texture.</summary>
        public static DataTable GetTexturePatterns(int CLT_ID)
        {
            return DbSql.Table("SELECT CLT_PATTERN as CLP_PATTERN FROM Classif.CL_TEXTURE WHERE CLT_ID = @CLT_ID AND CLT_PATTERN IS NOT NULL", "CLT_ID", CLT_ID);
        }

        /// <summary>"Type name" of an organisation term: the name of its type term (data element type) before its own name.</summary>
        public static string GetOrgTypeAndName(int CLT_ID_EXECUTOR)
        {
            DataRow org = GetTermin(CLT_ID_EXECUTOR.ToString());
            if (org == null)
                return string.Empty;
            string name = org["CLT_NAME"].ToString().Trim();
            Dictionary<string, string> data = DbSql.ParseTerminData(org["CLT_DATA"] == DBNull.Value ? null : org["CLT_DATA"].ToString());
            string type;
            if (data.TryGetValue("type", out type))
            {
                DataRow t = GetTermin(type.Split(',')[0].Trim());
                if (t != null && type.Trim() != "0")
                    return (t["CLT_NAME"].ToString().Trim() + " " + name).Trim();
            }
            return name;
        }

        /// <summary>All terms of a classifier (CLT_ID, CLT_NAME, STATUS, CLT_DATA), inactive ones too.</summary>
        public static DataTable GetAllTermins(string text)
        {
            return DbSql.Table("SELECT CLT_ID, CLT_NAME, STATUS, CLT_DATA FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID ORDER BY CLT_NAME",
                "CL_ID", DbSql.ToInt(text));
        }

        /// <summary>Soil textures of a kind (1 - soils, 2 - additional) with their images, as CL_SOIL.CL_TEXTURE.</summary>
        public static DataTable GetTextures(byte kind)
        {
            var ds = new CL_SOIL();
            DataTable t = ds.Tables["CL_TEXTURE"];
            MainDBHelper.MergeRows(t, DbSql.Table("SELECT * FROM Classif.CL_TEXTURE WHERE TX_KIND = @TX_KIND AND STATUS = 'A' ORDER BY CLT_NAME",
                "TX_KIND", (int)kind));
            return t;
        }

        /// <summary>True if the classifier has a term of that name other than term exceptId.</summary>
        public static bool ExistsTerminName(string text, string terminName, string exceptId)
        {
            return DbSql.ScalarInt(@"SELECT COUNT(*) FROM Classif.CL_TERMIN
                WHERE CL_ID = @CL_ID AND CLT_NAME = @CLT_NAME AND CLT_ID <> @CLT_ID", 0,
                "CL_ID", DbSql.ToInt(text), "CLT_NAME", terminName ?? "", "CLT_ID", DbSql.ToInt(exceptId)) > 0;
        }

        /// <summary>Decimal places of a lab factor type (FT_VAL_SCALE), 2 if unknown.</summary>
        public static int GetFtScale(int precicionFactorCode)
        {
            return DbSql.ScalarInt("SELECT FT_VAL_SCALE FROM Classif.CL_FACTOR_TYPE WHERE FT_ID = @FT_ID", 2, "FT_ID", precicionFactorCode);
        }

        /// <summary>Geo-indexes (GI_ID, GI_CODE, GI_NAME, GI_COLOR, GI_NOTE, CLT_ID).</summary>
        public static DataTable GetGeoIndexes()
        {
            return DbSql.Table("SELECT GI_ID, GI_CODE, GI_NAME, GI_COLOR, GI_NOTE, CLT_ID FROM Classif.CL_GEO_INDEX ORDER BY GI_CODE");
        }

        static bool SettingIsTrue(string unid)
        {
            string v = DbSql.GetSetting(unid);
            return v != null && (v.Trim() == "1" || v.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Inventory check: is a missing boring date an error (setting InventCriticalBoreDate)?</summary>
        public static bool GetInventCriticalBoreDate()
        {
            return SettingIsTrue("InventCriticalBoreDate");
        }

        /// <summary>Inventory check: is a missing non-carbonate hardness an error (setting InventCriticalNotCarbHardness)?</summary>
        public static bool GetInventCriticalNotCarbHardness()
        {
            return SettingIsTrue("InventCriticalNotCarbHardness");
        }

        /// <summary>CLT_ID of the active term of that name in a classifier, 0 if there is none.</summary>
        public static int GetTerminIdByName(string text, string name)
        {
            return DbSql.ScalarInt("SELECT TOP 1 CLT_ID FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID AND CLT_NAME = @CLT_NAME AND STATUS = 'A' ORDER BY CLT_ID",
                0, "CL_ID", DbSql.ToInt(text), "CLT_NAME", (name ?? "").Trim());
        }
    }
}
