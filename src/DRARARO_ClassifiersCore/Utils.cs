using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace DRARARO_ClassifiersCore
{
    /// <summary>
    /// Helpers over the classifier terms: term lists with the data elements of CLT_DATA as columns,
    /// combos, term lookup and creation, the geo import log (Classif.GB_CLASSIF_IMPORT_INFO) and the
    /// tables used by the corrosion and statistics reports.
    /// </summary>
    public static class Utils
    {
        #region term lists

        /// <summary>Active terms of a classifier.</summary>
        public static DataTable GetTermins(string clType)
        {
            return GetTermins(DbSql.ToInt(clType), false, null);
        }

        public static DataTable GetTermins(int clType)
        {
            return GetTermins(clType, false, null);
        }

        /// <summary>Terms of a classifier; allStatuses also gives the inactive (historic) ones.</summary>
        public static DataTable GetTermins(int clType, bool allStatuses)
        {
            return GetTermins(clType, allStatuses, null);
        }

        /// <summary>Active terms of a classifier that satisfy an SQL condition on Classif.CL_TERMIN.</summary>
        public static DataTable GetTermins(int clType, string filter)
        {
            return GetTermins(clType, false, filter);
        }

        /// <summary>
        /// Terms of a classifier as a table: CLT_ID, CL_ID, STATUS, name (the data element "name", else
        /// CLT_NAME), CLT_NAME, then one column per data element of CLT_DATA (typed bool / int when all
        /// values are such). filter is an SQL condition on Classif.CL_TERMIN (e.g. "CLT_ID=5").
        /// </summary>
        public static DataTable GetTermins(int clType, bool allStatuses, string filter)
        {
            string sql = "SELECT CLT_ID, CL_ID, CLT_NAME, STATUS, CLT_DATA FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID"
                + (allStatuses ? "" : " AND STATUS = 'A'")
                + (string.IsNullOrEmpty(filter) ? "" : " AND (" + filter + ")")
                + " ORDER BY CLT_NAME";
            return PivotTermins(DbSql.Table(sql, "CL_ID", clType));
        }

        internal static DataTable PivotTermins(DataTable src)
        {
            var rows = new List<KeyValuePair<DataRow, Dictionary<string, string>>>();
            var elements = new List<string>();
            foreach (DataRow r in src.Rows)
            {
                Dictionary<string, string> data = DbSql.ParseTerminData(r["CLT_DATA"] == DBNull.Value ? null : r["CLT_DATA"].ToString());
                foreach (string k in data.Keys)
                    if (!elements.Contains(k, StringComparer.OrdinalIgnoreCase) && !k.Equals("name", StringComparison.OrdinalIgnoreCase)
                        && !new[] { "CLT_ID", "CL_ID", "STATUS", "CLT_NAME", "CLT_DATA" }.Contains(k, StringComparer.OrdinalIgnoreCase))
                        elements.Add(k);
                rows.Add(new KeyValuePair<DataRow, Dictionary<string, string>>(r, data));
            }

            var dt = new DataTable("CL_TERMIN");
            dt.Columns.Add("CLT_ID", typeof(int));
            dt.Columns.Add("CL_ID", typeof(int));
            dt.Columns.Add("STATUS", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("CLT_NAME", typeof(string));
            foreach (string e in elements)
            {
                var values = rows.Select(x => { string v; return x.Value.TryGetValue(e, out v) ? v.Trim() : ""; }).Where(v => v.Length > 0).ToList();
                Type type = typeof(string);
                int i;
                if (values.Count > 0 && values.All(v => v.Equals("true", StringComparison.OrdinalIgnoreCase) || v.Equals("false", StringComparison.OrdinalIgnoreCase)))
                    type = typeof(bool);
                else if (values.Count > 0 && values.All(v => int.TryParse(v, out i)))
                    type = typeof(int);
                dt.Columns.Add(e, type);
            }
            dt.Columns.Add("CLT_DATA", typeof(string));
            foreach (var x in rows)
            {
                DataRow n = dt.NewRow();
                n["CLT_ID"] = x.Key["CLT_ID"];
                n["CL_ID"] = x.Key["CL_ID"];
                n["STATUS"] = x.Key["STATUS"];
                n["CLT_NAME"] = x.Key["CLT_NAME"];
                string name;
                n["name"] = x.Value.TryGetValue("name", out name) && name.Trim().Length > 0 ? name : x.Key["CLT_NAME"].ToString();
                n["CLT_DATA"] = x.Key["CLT_DATA"];
                foreach (string e in elements)
                {
                    string v;
                    if (!x.Value.TryGetValue(e, out v) || v.Trim().Length == 0)
                        continue;
                    Type t = dt.Columns[e].DataType;
                    n[e] = t == typeof(bool) ? (object)bool.Parse(v.Trim()) : t == typeof(int) ? (object)int.Parse(v.Trim()) : v;
                }
                dt.Rows.Add(n);
            }
            dt.PrimaryKey = new[] { dt.Columns["CLT_ID"] };
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>One term of a classifier with its data elements as columns; null if there is none.</summary>
        public static DataRow GetTerminDetails(int clId, int cltID)
        {
            DataTable dt = GetTermins(clId, true, "CLT_ID = " + cltID);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Fills an image combo with the terms of a classifier (description = name, value = CLT_ID);
        /// hasNullValue adds "&lt;нет&gt;" first.
        /// </summary>
        public static void FillComboFromTermin(ImageComboBoxEdit cmb, int clId, bool hasNullValue)
        {
            FillComboFromTermin(cmb.Properties, clId, hasNullValue, "CLT_ID");
        }

        /// <summary>Fills a repository image combo with the terms of a classifier; the item value is the column valueField.</summary>
        public static void FillComboFromTermin(RepositoryItemImageComboBox cmb, int clId, bool hasNullValue, string valueField)
        {
            DataTable dt = GetTermins(clId, false, null);
            if (string.IsNullOrEmpty(valueField) || !dt.Columns.Contains(valueField))
                valueField = "CLT_ID";
            cmb.Items.BeginUpdate();
            try
            {
                cmb.Items.Clear();
                if (hasNullValue)
                    cmb.Items.Add(new ImageComboBoxItem("<нет>", null));
                foreach (DataRow r in dt.Rows)
                    cmb.Items.Add(new ImageComboBoxItem(r["name"].ToString(), r[valueField]));
            }
            finally
            {
                cmb.Items.EndUpdate();
            }
        }

        /// <summary>
        /// Grid columns for a classifier lookup from the column list CL_Struct of the classifier
        /// (elements &lt;col name="..." caption="..." /&gt;): the columns are replaced by CLT_ID (hidden)
        /// and one visible column per entry.
        /// </summary>
        public static void GetClassifierColumns(GridColumnCollection columns, string columnList)
        {
            columns.Clear();
            GridColumn id = columns.AddField("CLT_ID");
            id.Visible = false;
            int index = 0;
            foreach (KeyValuePair<string, string> c in StructColumns(columnList))
            {
                GridColumn col = columns.AddField(c.Key);
                col.Caption = c.Value;
                col.Visible = true;
                col.VisibleIndex = index++;
            }
        }

        /// <summary>Entries of a CL_Struct text: field name and caption, in order.</summary>
        internal static List<KeyValuePair<string, string>> StructColumns(string clStruct)
        {
            var result = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrEmpty(clStruct))
                return result;
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml("<root>" + clStruct + "</root>");
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                {
                    if (n.NodeType != XmlNodeType.Element)
                        continue;
                    XmlAttribute name = n.Attributes["name"];
                    XmlAttribute caption = n.Attributes["caption"];
                    string field = name != null ? name.Value : n.Name;
                    result.Add(new KeyValuePair<string, string>(field, caption != null ? caption.Value : (n.InnerText.Length > 0 ? n.InnerText : field)));
                }
            }
            catch (XmlException)
            {
            }
            return result;
        }

        /// <summary>Empty data of a term of the classifier: one element per entry of its CL_Struct.</summary>
        public static string GetTerminXmlSchema(int objectPurpose)
        {
            return GetTerminXmlSchema(objectPurpose, false);
        }

        /// <summary>
        /// Data template of a term of the classifier; asFormat gives "{0}", "{1}" ... as the element
        /// texts (in CL_Struct order) for string.Format.
        /// </summary>
        public static string GetTerminXmlSchema(int id, bool asFormat)
        {
            DataSet ds = DBHelper.GetClassifiers(id.ToString());
            string clStruct = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["CL_Struct"].ToString() : "";
            var sb = new StringBuilder();
            int i = 0;
            foreach (KeyValuePair<string, string> c in StructColumns(clStruct))
            {
                sb.Append("<").Append(c.Key).Append(">");
                if (asFormat)
                    sb.Append("{").Append(i++).Append("}");
                sb.Append("</").Append(c.Key).Append(">");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Adds or updates a term from a row: CLT_ID (empty = new), the column marked "main" gives the
        /// name, the other columns (by the order "n") the data elements. Returns the CLT_ID as text.
        /// </summary>
        public static string SetTermin(string text, DataRow row)
        {
            DataTable t = row.Table;
            var cols = t.Columns.Cast<DataColumn>().Where(c => !c.ColumnName.Equals("CLT_ID", StringComparison.OrdinalIgnoreCase))
                .OrderBy(c => c.ExtendedProperties.ContainsKey("n") ? Convert.ToInt32(c.ExtendedProperties["n"]) : 1000 + c.Ordinal).ToList();
            DataColumn main = cols.FirstOrDefault(c => c.ExtendedProperties.ContainsKey("main") && Convert.ToBoolean(c.ExtendedProperties["main"]))
                ?? cols.FirstOrDefault(c => c.ColumnName.Equals("name", StringComparison.OrdinalIgnoreCase))
                ?? cols.FirstOrDefault();
            string name = main == null || row[main] == DBNull.Value ? "" : row[main].ToString().Trim();
            if (name.Length > 200)
                name = name.Substring(0, 200);
            var sb = new StringBuilder();
            foreach (DataColumn c in cols)
            {
                var el = new XmlDocument().CreateElement(c.ColumnName);
                el.InnerText = row[c] == DBNull.Value ? "" : Convert.ToString(row[c], CultureInfo.InvariantCulture);
                sb.Append(el.OuterXml);
            }
            string cltId = t.Columns.Contains("CLT_ID") && row["CLT_ID"] != DBNull.Value ? row["CLT_ID"].ToString() : "";
            return DBHelper.SaveTermin(text, cltId, name, sb.ToString());
        }

        /// <summary>CLT_ID of the term of that name in the classifier, -1 if there is none.</summary>
        public static int GetTerminByName(int clId, string text)
        {
            return DbSql.ScalarInt("SELECT TOP 1 CLT_ID FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID AND CLT_NAME = @CLT_NAME ORDER BY STATUS, CLT_ID",
                -1, "CL_ID", clId, "CLT_NAME", (text ?? "").Trim());
        }

        public static int GetTerminByName(ulong clId, string text)
        {
            return GetTerminByName((int)clId, text);
        }

        /// <summary>As GetTerminByName, comparing names without regard to case and outer blanks.</summary>
        public static int GetTerminByNameIgnoreCase(int clId, string orgName)
        {
            return DbSql.ScalarInt(@"SELECT TOP 1 CLT_ID FROM Classif.CL_TERMIN
                WHERE CL_ID = @CL_ID AND UPPER(LTRIM(RTRIM(CLT_NAME))) = UPPER(LTRIM(RTRIM(@CLT_NAME))) ORDER BY STATUS, CLT_ID",
                -1, "CL_ID", clId, "CLT_NAME", orgName ?? "");
        }

        /// <summary>
        /// A term of the centre or sign types (classifier clId) by name whose network type (data element
        /// type_center) is netTypeId; -1 if there is none.
        /// </summary>
        public static int GetTypeCenterOrSignByNameAndNetType(ulong clId, string val, int gnTypeId)
        {
            DataTable dt = PivotTermins(DbSql.Table(@"SELECT CLT_ID, CL_ID, CLT_NAME, STATUS, CLT_DATA FROM Classif.CL_TERMIN
                WHERE CL_ID = @CL_ID AND STATUS = 'A' AND UPPER(LTRIM(RTRIM(CLT_NAME))) = UPPER(LTRIM(RTRIM(@CLT_NAME)))",
                "CL_ID", (int)clId, "CLT_NAME", val ?? ""));
            foreach (DataRow r in dt.Rows)
                if (dt.Columns.Contains("type_center") && r["type_center"] != DBNull.Value
                    && DbSql.ToInt(r["type_center"].ToString(), -1) == gnTypeId)
                    return Convert.ToInt32(r["CLT_ID"]);
            return -1;
        }

        /// <summary>Name of an organisation term.</summary>
        public static string GetOrgNameById(int CLT_ID_EXECUTOR)
        {
            object o = DbSql.Scalar("SELECT CLT_NAME FROM Classif.CL_TERMIN WHERE CLT_ID = @CLT_ID", "CLT_ID", CLT_ID_EXECUTOR);
            return o == null ? "" : o.ToString().Trim();
        }

        /// <summary>Texture hatch patterns joined by ",".</summary>
        public static string GetTexturePatterns(int id)
        {
            return string.Join(",", DBHelper.GetTexturePatterns(id).Rows.Cast<DataRow>().Select(r => r["CLP_PATTERN"].ToString()).ToArray());
        }

        #endregion

        #region coordinate systems, prefixes, fixed terms

        /// <summary>Units of coordinates (CLU_ID, CLU_CODE, CLU_NOTE).</summary>
        public static DataTable GetUnitsForCoordSys()
        {
            // every unit except the pressure ones of the probing data (22, 23, 24)
            return DbSql.Table("SELECT CLU_ID, CLU_CODE, CLU_NOTE FROM Classif.CL_UNIT WHERE CLU_ID NOT IN (22, 23, 24) AND STATUS = 'A' ORDER BY CLU_ID");
        }

        /// <summary>Classifier of the coordinate systems.</summary>
        const int CoordSysClassifier = 25;

        /// <summary>Coordinate systems (ID, CS_NAME): the terms of classifier 25.</summary>
        public static DataTable GetSysTypeForCoordSys()
        {
            return DbSql.Table("SELECT CLT_ID as ID, CLT_NAME as CS_NAME FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID AND STATUS = 'A' ORDER BY CLT_NAME",
                "CL_ID", CoordSysClassifier);
        }

        /// <summary>Coordinate system МСК-64, -1 if there is none.</summary>
        public static int GetCoordSysMSK64Id()
        {
            return DbSql.ScalarInt("SELECT TOP 1 CLT_ID FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID AND UPPER(CLT_NAME) LIKE @NAME ORDER BY CLT_ID",
                -1, "CL_ID", CoordSysClassifier, "NAME", "%МСК-64%");
        }

        /// <summary>Baltic height system (classifier 17), -1 if there is none.</summary>
        public static int GetAltSysBaltId()
        {
            return DbSql.ScalarInt("SELECT TOP 1 CLT_ID FROM Classif.CL_TERMIN WHERE CL_ID = @CL_ID AND UPPER(CLT_NAME) LIKE @NAME ORDER BY CLT_ID",
                -1, "CL_ID", 17, "NAME", "%БАЛТИЙСК%");
        }

        /// <summary>Address prefix "Санкт-Петербург", -1 if there is none.</summary>
        public static int GetPrfIdSpb()
        {
            return DbSql.ScalarInt("SELECT TOP 1 PRF_ID FROM Classif.PREFIKS WHERE PRF_NAME = @PRF_NAME ORDER BY PRF_ID", -1, "PRF_NAME", "Санкт-Петербург");
        }

        /// <summary>Term of a classifier found by name, or added (setting-free fixed terms such as "Неизвестно").</summary>
        static int TermByNameOrNew(int clId, string name)
        {
            int id = GetTerminByNameIgnoreCase(clId, name);
            if (id == -1)
                id = DbSql.ToInt(DBHelper.SaveTermin(clId.ToString(), "", name, "<name>" + name + "</name>"), -1);
            return id;
        }

        static int SettingOrTerm(string unid, int clId, string name)
        {
            int id = DbSql.ToInt(DbSql.GetSetting(unid), 0);
            return id > 0 ? id : TermByNameOrNew(clId, name);
        }

        /// <summary>Object purpose of the orders made for topo plans (setting OrderPurpForPlan, else "Неизвестно").</summary>
        public static int GetOrderPurpForPlan()
        {
            return SettingOrTerm("OrderPurpForPlan", 3, "Неизвестно");
        }

        /// <summary>Object purpose of the orders made by the geodetic import (setting OrderPurpForGeoItem, else "Неизвестно").</summary>
        public static int GetOrderPurpForGeoItem()
        {
            return SettingOrTerm("OrderPurpForGeoItem", 3, "Неизвестно");
        }

        /// <summary>The work kind "Неизвестно" (classifier 2), added if missing.</summary>
        public static int GetUnknownWorkKind()
        {
            return TermByNameOrNew(2, "Неизвестно");
        }

        /// <summary>Work kind of an order from the geodetic import: the one imported for that source id, else the unknown one.</summary>
        public static int GetOrderWorkKindForGeoItem(int workKindIDfromData)
        {
            int id = GetIdFromClassifImportInfo(2, workKindIDfromData);
            return id > 0 ? id : GetUnknownWorkKind();
        }

        /// <summary>Archive folder of a map sheet: &lt;root from setting PlanshetStoragePath&gt;\&lt;scale&gt;\&lt;sheet number&gt;.</summary>
        public static string GeneratePlanshetPath(string plnum, int scaleid)
        {
            string root = DbSql.GetSetting("PlanshetStoragePath") ?? "";
            return System.IO.Path.Combine(System.IO.Path.Combine(root.Trim(), scaleid.ToString()), (plnum ?? "").Trim());
        }

        #endregion

        #region geo import log (Classif.GB_CLASSIF_IMPORT_INFO)

        /// <summary>Number of a new import run.</summary>
        public static int GetProcessIdForGeoImport()
        {
            return DbSql.ScalarInt("SELECT NEXT VALUE FOR Classif.SEQ_GEO_IMPORT_PROCESS", 1);
        }

        /// <summary>Logs one imported record: classifier (negative = objects), new id (-1 none), source id, run, source data, action.</summary>
        public static void InsertGeoClassifImportInfo(int clstype, int resultID, int objID, int processIDforGeoImport, string text, string actionDescription)
        {
            InsertGeoClassifImportInfo(clstype, resultID, objID, processIDforGeoImport, text, actionDescription, null, null);
        }

        /// <summary>As above with the initial id of the object and the source files ("a.tab;b.tab").</summary>
        public static void InsertGeoClassifImportInfo(int clstype, int resultID, int objID, int procId, string initialData, string result, int? initialID, string sourceFiles)
        {
            DbSql.Exec(@"INSERT INTO Classif.GB_CLASSIF_IMPORT_INFO (CLS_TYPE, RESULT_ID, OBJ_ID, PROCESS_ID, INITIAL_DATA, RESULT, INITIAL_ID, SOURCE_FILES, DATE_CR)
                VALUES (@CLS_TYPE, @RESULT_ID, @OBJ_ID, @PROCESS_ID, @INITIAL_DATA, @RESULT, @INITIAL_ID, @SOURCE_FILES, GETDATE())",
                "CLS_TYPE", clstype, "RESULT_ID", resultID, "OBJ_ID", objID, "PROCESS_ID", procId, "INITIAL_DATA", initialData,
                "RESULT", result, "INITIAL_ID", initialID, "SOURCE_FILES", sourceFiles);
        }

        /// <summary>Id given earlier to the source record of a classifier (latest run), -1 if none.</summary>
        public static int GetIdFromClassifImportInfo(int clsType, int initialCode)
        {
            return DbSql.ScalarInt(@"SELECT TOP 1 RESULT_ID FROM Classif.GB_CLASSIF_IMPORT_INFO
                WHERE CLS_TYPE = @CLS_TYPE AND OBJ_ID = @OBJ_ID AND RESULT_ID > 0 ORDER BY ID DESC",
                -1, "CLS_TYPE", clsType, "OBJ_ID", initialCode);
        }

        /// <summary>Records imported earlier for a classifier (CLT_ID, INITIAL_CODE, INITIAL_ID, SOURCE_FILES).</summary>
        public static DataTable GetTerminInitialCode(int clstype)
        {
            return DbSql.Table(@"SELECT RESULT_ID as CLT_ID, OBJ_ID as INITIAL_CODE, INITIAL_ID, SOURCE_FILES FROM Classif.GB_CLASSIF_IMPORT_INFO
                WHERE CLS_TYPE = @CLS_TYPE AND RESULT_ID > 0 AND OBJ_ID IS NOT NULL ORDER BY ID DESC", "CLS_TYPE", clstype);
        }

        /// <summary>Was a record with exactly this source data imported before (with a result)?</summary>
        public static bool HasEntryByInitialData(string text, int clsType, int processId)
        {
            return DbSql.ScalarInt(@"SELECT COUNT(*) FROM Classif.GB_CLASSIF_IMPORT_INFO
                WHERE CLS_TYPE = @CLS_TYPE AND INITIAL_DATA = @INITIAL_DATA AND RESULT_ID > 0", 0,
                "CLS_TYPE", clsType, "INITIAL_DATA", text ?? "") > 0;
        }

        #endregion

        #region corrosion (GOST 9.602, SP 28.13330) and statistics (GOST 20522)

        const string Low = "низкая", Middle = "средняя", High = "высокая";

        static string Grade(double v, double low, double high, bool ascending)
        {
            if (v < 0)
                return "";
            if (ascending)
                return v <= low ? Low : v <= high ? Middle : High;
            return v >= low ? Low : v >= high ? Middle : High;
        }

        static string GradePh(double ph, double lowFrom, double lowTo, double midFrom, double midTo)
        {
            if (ph < 0)
                return "";
            if (ph >= lowFrom && ph <= lowTo)
                return Low;
            if (ph >= midFrom && ph <= midTo)
                return Middle;
            return High;
        }

        /// <summary>
        /// Corrosive aggressiveness ("низкая" / "средняя" / "высокая", "" when the value is not given,
        /// -1) of water (isWater) or soil by the chemical indices:
        /// [0] bicarbonate alkalinity to concrete (hco3, mg-eq/l), [1] pH to concrete, [2] aggressive CO2
        /// to concrete, [3] sulphates to concrete, [4] pH to lead, [5] total hardness to lead, [6] organic
        /// matter to lead, [7] nitrates to lead, [8] pH to aluminium, [9] chlorides to aluminium,
        /// [10] iron to aluminium, [11] the extra index (x9, chlorides to concrete). Water values in mg/l,
        /// soil values in % of mass (mg/kg for soil sulphates and chlorides in the concrete indices);
        /// isFiltration (filtration coefficient over 0.1 m/day) makes the concrete limits stricter.
        /// </summary>
        public static string[] GetValuesCorrosiveGround(double so4, double hco3, double ph, double co2, double hardness,
            double organic, double no3, double cl, double x9, double fe, bool isFiltration, bool isWater)
        {
            var r = new string[12];
            double k = isFiltration ? 0.8 : 1.0;
            // concrete (SP 28.13330, concrete W4 on portland cement)
            r[0] = hco3 < 0 ? "" : hco3 > 1.05 ? Low : hco3 > 0.5 ? Middle : High;
            r[1] = ph < 0 ? "" : ph >= 6.5 * (isFiltration ? 1.02 : 1) ? Low : ph >= 5.5 ? Middle : High;
            r[2] = Grade(co2, 10 * k, 40 * k, true);
            r[3] = isWater ? Grade(so4, 250 * k, 500 * k, true) : Grade(so4, 500 * k, 1000 * k, true);
            // lead sheath (GOST 9.602, table 2)
            r[4] = GradePh(ph, 6.5, 7.5, 5.0, 6.5);
            r[5] = isWater ? Grade(hardness, 5.3, 3.0, false) : "";
            r[6] = isWater ? Grade(organic, 20, 40, true) : Grade(organic, 0.01, 0.02, true);
            r[7] = isWater ? Grade(no3, 10, 20, true) : Grade(no3, 0.0001, 0.001, true);
            // aluminium sheath (GOST 9.602, table 3)
            r[8] = GradePh(ph, 6.0, 7.5, 4.5, 6.0);
            r[9] = isWater ? Grade(cl, 5, 50, true) : Grade(cl, 0.001, 0.005, true);
            r[10] = isWater ? Grade(fe, 1, 10, true) : Grade(fe, 0.002, 0.01, true);
            r[11] = isWater ? Grade(x9, 500, 5000, true) : Grade(x9, 0.001, 0.005, true);
            return r;
        }

        /// <summary>
        /// Corrosive aggressiveness of soil to carbon steel (GOST 9.602, table 1): by specific electric
        /// resistance in Ohm*m (isResistivity) or by the mean cathodic current density in A/m2.
        /// </summary>
        public static string GetValuesFromCorrSteel(bool isResistivity, double dVal1)
        {
            if (isResistivity)
                return dVal1 > 50 ? Low : dVal1 >= 20 ? Middle : High;
            return dVal1 < 0.05 ? Low : dVal1 <= 0.2 ? Middle : High;
        }

        /// <summary>
        /// Coefficients t of the Student distribution for the normative / design values (GOST 20522,
        /// one-sided probabilities 0.95 and 0.85) for K = number of values - 1 degrees of freedom,
        /// rounded to 2 decimals; 0 for K below 1.
        /// </summary>
        public static void GetValuesFromE2(int id, out double X, out double Y)
        {
            if (id < 1)
            {
                X = 0;
                Y = 0;
                return;
            }
            X = Math.Round(StudentQuantile(0.95, id), 2);
            Y = Math.Round(StudentQuantile(0.85, id), 2);
        }

        static double StudentQuantile(double p, int df)
        {
            double lo = 0, hi = 100;
            for (int i = 0; i < 200; i++)
            {
                double mid = (lo + hi) / 2;
                if (StudentCdf(mid, df) < p)
                    lo = mid;
                else
                    hi = mid;
            }
            return (lo + hi) / 2;
        }

        /// <summary>P(T &lt;= t) for t &gt;= 0: 1 - I_x(df/2, 1/2)/2 with x = df / (df + t^2).</summary>
        static double StudentCdf(double t, int df)
        {
            double x = df / (df + t * t);
            return 1 - 0.5 * IncompleteBeta(x, df / 2.0, 0.5);
        }

        static double IncompleteBeta(double x, double a, double b)
        {
            if (x <= 0) return 0;
            if (x >= 1) return 1;
            double front = Math.Exp(LogGamma(a + b) - LogGamma(a) - LogGamma(b) + a * Math.Log(x) + b * Math.Log(1 - x));
            if (x < (a + 1) / (a + b + 2))
                return front * BetaFraction(x, a, b) / a;
            return 1 - front * BetaFraction(1 - x, b, a) / b;
        }

        static double BetaFraction(double x, double a, double b)
        {
            double c = 1, d = 1 - (a + b) * x / (a + 1);
            if (Math.Abs(d) < 1e-30) d = 1e-30;
            d = 1 / d;
            double h = d;
            for (int m = 1; m <= 300; m++)
            {
                int m2 = 2 * m;
                double aa = m * (b - m) * x / ((a + m2 - 1) * (a + m2));
                d = 1 + aa * d; if (Math.Abs(d) < 1e-30) d = 1e-30;
                c = 1 + aa / c; if (Math.Abs(c) < 1e-30) c = 1e-30;
                d = 1 / d; h *= d * c;
                aa = -(a + m) * (a + b + m) * x / ((a + m2) * (a + m2 + 1));
                d = 1 + aa * d; if (Math.Abs(d) < 1e-30) d = 1e-30;
                c = 1 + aa / c; if (Math.Abs(c) < 1e-30) c = 1e-30;
                d = 1 / d;
                double del = d * c;
                h *= del;
                if (Math.Abs(del - 1) < 1e-12) break;
            }
            return h;
        }

        static double LogGamma(double z)
        {
            double[] g = { 76.18009172947146, -86.50532032941677, 24.01409824083091, -1.231739572450155, 0.1208650973866179e-2, -0.5395239384953e-5 };
            double x = z, y = z, tmp = x + 5.5;
            tmp -= (x + 0.5) * Math.Log(tmp);
            double ser = 1.000000000190015;
            foreach (double c in g)
                ser += c / ++y;
            return -tmp + Math.Log(2.5066282746310005 * ser / x);
        }

        #endregion
    }
}
