using System;
using System.Data;
using System.Globalization;

namespace DRARARO_Utils.DBAccess
{
    /// <summary>Classifier tables of DS (soil kinds, subkinds, qualifiers, geo-indexes, terms) and settings.</summary>
    public partial class MainDBHelper
    {
        static readonly string[] ClassifierTables =
        {
            "CL_SOIL_GROUP_TYPE", "CL_SOIL_GROUP", "CL_SOIL_KIND", "CL_SOIL_SUBKIND", "CL_SOIL_SUBKIND_ADJ", "CL_GEO_INDEX"
        };

        /// <summary>Loads the soil classifiers and the geo-indexes into DS.</summary>
        public void FillClassifiers()
        {
            FillClassifiers(true);
        }

        /// <summary>Loads the soil classifiers into DS; the geo-indexes only with withGeoIndex.</summary>
        public void FillClassifiers(bool withGeoIndex)
        {
            WithoutConstraints(() =>
            {
                foreach (string t in ClassifierTables)
                {
                    if (!withGeoIndex && t == "CL_GEO_INDEX")
                        continue;
                    if (_ds.Tables.Contains(t))
                        LoadRows(t, "SELECT * FROM " + TableMap[t].DbName);
                }
            });
        }

        /// <summary>Classifiers once per DS (the borehole and soil code navigates to them).</summary>
        void FillClassifiersIfEmpty()
        {
            foreach (string t in ClassifierTables)
                if (_ds.Tables.Contains(t) && _ds.Tables[t].Rows.Count == 0)
                    LoadRows(t, "SELECT * FROM " + TableMap[t].DbName);
        }

        /// <summary>
        /// All classifier terms into the table "CL_Termin" of DS (CLT_ID, CL_ID, CLT_NAME, CLT_DATA, STATUS,
        /// CREATOR, DATE_CR; key CLT_ID), for matching the terms of a FOD file.
        /// </summary>
        public void FillCL_Termin()
        {
            DataTable src = DbSql.Table("SELECT CLT_ID, CL_ID, CLT_NAME, CLT_DATA, STATUS, CREATOR, DATE_CR FROM Classif.CL_TERMIN ORDER BY CLT_ID");
            DataTable t;
            if (_ds.Tables.Contains("CL_Termin"))
            {
                t = _ds.Tables["CL_Termin"];
                t.Clear();
            }
            else
            {
                t = new DataTable("CL_Termin");
                t.Columns.Add("CLT_ID", typeof(int));
                t.Columns.Add("CL_ID", typeof(int));
                t.Columns.Add("CLT_NAME", typeof(string));
                t.Columns.Add("CLT_DATA", typeof(string));
                t.Columns.Add("STATUS", typeof(string));
                t.Columns.Add("CREATOR", typeof(string));
                t.Columns.Add("DATE_CR", typeof(DateTime));
                t.PrimaryKey = new[] { t.Columns["CLT_ID"] };
                _ds.Tables.Add(t);
            }
            MergeRows(t, src);
        }

        /// <summary>Colour of a texture as "R;G;B" ("" if it has none).</summary>
        public string GetTextureColor(int pattern)
        {
            object o = DbSql.Scalar("SELECT CLT_COLOR FROM Classif.CL_TEXTURE WHERE CLT_ID = @CLT_ID", "CLT_ID", pattern);
            return o == null ? "" : o.ToString().Trim();
        }

        /// <summary>The geo-index row (CL_GEO_INDEX of DS, read from the database if DS lacks it).</summary>
        public DataRow GetGeoIndex(object GI_ID)
        {
            if (GI_ID == null || GI_ID == DBNull.Value)
                return null;
            DataTable t = _ds.Tables["CL_GEO_INDEX"];
            DataRow r = t.Rows.Find(GI_ID);
            if (r == null)
            {
                WithoutConstraints(() => LoadRows("CL_GEO_INDEX", "SELECT * FROM Classif.CL_GEO_INDEX WHERE GI_ID = @GI_ID", "GI_ID", GI_ID));
                r = t.Rows.Find(GI_ID);
            }
            return r;
        }

        /// <summary>Distance (m) under which two boreholes count as the same place (setting StratumCheckDistance, 0.5 by default).</summary>
        public double GetStratumCheckDistance()
        {
            string v = DbSql.GetSetting("StratumCheckDistance");
            double d;
            if (v != null && double.TryParse(v.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return 0.5;
        }
    }
}
