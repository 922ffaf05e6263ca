/*
 * Builds one typed dataset that holds an order, one of its results and the data tied to them, for
 * export. With no helper passed it makes a fresh one and fills it; with a helper it appends into
 * that helper's dataset. After loading classifiers, boreholes and lab data, it prunes classifier
 * rows that nothing references and clears the borehole chain tables. It then collects term IDs
 * from several sources into one IN query and adds the result as a keyed table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Xml.Linq;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.UIServices;
using ExcelExporter;
using System.Windows.Forms;

namespace GarveVel.DataLoad
{
    public class FormularFODExport
    {
        [LongAction(null, true)]
        public Main GetFullDatasetForOrderResult(int ORDER_ID, int OR_ID, MainDBHelper dbhelper)
        {
            //подразумется, что этот метод вызывается из кода соответствующего дисплея, поэтмоу fill clssifiers
            bool fill;
                // fill is true only when no helper is passed; it picks the Export/Fill calls over
                // the Append calls, and the plain CL_Termin table name.
                fill = dbhelper == null;
                if (fill)
                {
                dbhelper = new MainDBHelper(new Main());
                }
            Main DataSet = dbhelper.DS;
            // Constraints stay off while rows arrive from separate loads and are still off in the
            // returned dataset.
            DataSet.EnforceConstraints = false;
            //collect data
            dbhelper.FillClassifiers();
            if (fill)
            {
                dbhelper.ExportAddOrder(ORDER_ID);
                dbhelper.ExportAddOrderResult(OR_ID);
                dbhelper.FillRecordsetForOrderResult(OR_ID);
                dbhelper.FillNotesForOrderResult(OR_ID);
            }
            else
            {
                dbhelper.AppendOrderToDatset(ORDER_ID);
                dbhelper.AppendOrderResult(OR_ID);
                dbhelper.AppendRecordsetForOrderResult(OR_ID);
                dbhelper.AppendNotesForOrderResult(OR_ID);
                
            }
			// The test-type table is fetched only when the order result was loaded. An existing
			// OR_TEST_TYPE table is merged into, because Tables.Add throws on a duplicate name.
			if (dbhelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID) != null)
            {
                DataTable tbl = dbhelper.GetOrderTestTypeForExport(OR_ID);
                if (tbl.Rows.Count > 0)
                {
                    tbl.TableName = "OR_TEST_TYPE";
                    if (DataSet.Tables.Contains("OR_TEST_TYPE"))
                        DataSet.Tables["OR_TEST_TYPE"].Merge(tbl);
                    else
                        DataSet.Tables.Add(tbl);
                }
            }
            // Each borehole linked to the result gets its borehole data and then its lab data.
            foreach (Main.ORDER_RESULT_BOREHOLLRow gi in dbhelper.DS.ORDER_RESULT_BOREHOLL)
            {
                dbhelper.AppendBorehollToDatasetEx(gi.BH_ID, gi.OR_ID);
                dbhelper.LoadLabsData(gi.BH_ID, false);
            }
            // ToList snapshots the matches so rows are not removed from the table being
            // enumerated. The order matters: subkinds are pruned before groups, and groups before
            // group types, so a group left with no subkinds is also removed.
            foreach (Main.CL_GEO_INDEXRow gi in DataSet.CL_GEO_INDEX.Rows.Cast<Main.CL_GEO_INDEXRow>().Where(row => !(row.GetSOIL_DESCRIPTIONRows().Any())).ToList())
                DataSet.CL_GEO_INDEX.RemoveCL_GEO_INDEXRow(gi);
            foreach (Main.CL_SOIL_KINDRow gi in DataSet.CL_SOIL_KIND.Rows.Cast<Main.CL_SOIL_KINDRow>().Where(row => !(row.GetSOIL_DESCRIPTIONRowsByFK_SOIL_DES_SOIL_KIND_CL_SOIL_().Any() || row.GetSOIL_DESCRIPTIONRowsByFK_SOIL_DES_SOIL_KIND_CL_SOIL_2().Any())).ToList())
                DataSet.CL_SOIL_KIND.RemoveCL_SOIL_KINDRow(gi);
            foreach (Main.CL_SOIL_SUBKINDRow gi in DataSet.CL_SOIL_SUBKIND.Rows.Cast<Main.CL_SOIL_SUBKINDRow>().Where(row => !(row.GetSOIL_DESCR_SUBKIND_BASERows().Any() || row.GetSOIL_DESCR_SUBKIND_FILLERRows().Any())).ToList())
                DataSet.CL_SOIL_SUBKIND.RemoveCL_SOIL_SUBKINDRow(gi);
            foreach (Main.CL_SOIL_SUBKIND_ADJRow gi in DataSet.CL_SOIL_SUBKIND_ADJ.Rows.Cast<Main.CL_SOIL_SUBKIND_ADJRow>().Where(row => !(row.GetSOIL_DESCRIPTION_SUBKIND_ADJRows().Any() || row.GetSOIL_DESCRIPTION_SUBKIND_ADJ_FILLERRows().Any())).ToList())
                DataSet.CL_SOIL_SUBKIND_ADJ.RemoveCL_SOIL_SUBKIND_ADJRow(gi);
            foreach (Main.CL_SOIL_GROUPRow gi in DataSet.CL_SOIL_GROUP.Rows.Cast<Main.CL_SOIL_GROUPRow>().Where(row => !(row.GetCL_SOIL_SUBKINDRows().Any())).ToList())
                DataSet.CL_SOIL_GROUP.RemoveCL_SOIL_GROUPRow(gi);
            foreach (Main.CL_SOIL_GROUP_TYPERow gi in DataSet.CL_SOIL_GROUP_TYPE.Rows.Cast<Main.CL_SOIL_GROUP_TYPERow>().Where(row => !(row.GetCL_SOIL_GROUPRows().Any())).ToList())
                DataSet.CL_SOIL_GROUP_TYPE.RemoveCL_SOIL_GROUP_TYPERow(gi);
			
			// The chain and link tables are emptied whatever was loaded into them.
			DataSet.BOREHOLL_CHAIN.Clear();
            DataSet.BOREHOLL_CHAIN_LINK.Clear();
            DataSet.BOREHOLL_LINK.Clear();
            // The order is expected to be present; a null row would throw on the next line.
            Main.ORDERSRow order = dbhelper.DS.ORDERS.FindByORDER_ID(ORDER_ID);
            //fill термины
            string ids = order.CLT_ID_EXECUTOR + "," + order.CLT_ID_OBJ_PURP + "," + order.CLT_ID_WORK_KIND;
            foreach (Main.BOREHOLL_DIRECTIVERow gi in dbhelper.DS.BOREHOLL_DIRECTIVE)
                ids += "," + gi.CLT_ID_TYPE;
            foreach (Main.SOIL_DESCRIPTIONRow gi in DataSet.SOIL_DESCRIPTION)
            {
                if (!gi.IsCLT_ID_COLORNull())
                    ids += "," + gi.CLT_ID_COLOR;
                if (!gi.IsCLT_ID_COLOR_FILLERNull())
                    ids += "," + gi.CLT_ID_COLOR_FILLER;
            }
            DataTable doc = DBEngine.GetDataTable("select CLT_DATA from Classif.CL_Termin where CLT_ID =" + order.CLT_ID_EXECUTOR);
            // Takes the executor term's text between "<type>" and "</type>". For example, "4, x,9"
            // adds ",4,9", and the non-numeric part is skipped.
            if ((doc.Rows.Count > 0) && (doc.Rows[0][0].ToString().IndexOf("<type>") != -1))
            {
                string doc1 = doc.Rows[0][0].ToString();
                string type = doc1.Substring(doc1.IndexOf("<type>") + 6);
                type = type.Substring(0, type.IndexOf("</type>"));
                if (!String.IsNullOrEmpty(type))
                {
                    foreach (string part in type.Split(','))
                    {
                        int typeId;
                        if (int.TryParse(part.Trim(), out typeId))
                            ids += "," + typeId;
                    }
                }
            }

            // Collects distinct non-null compressive test types, so each is added to ids once.
            List<int> compressive_test_types = new List<int>();
            foreach (Main.SOIL_FACTOR_COMPRESSIVE_TESTRow gi in DataSet.SOIL_FACTOR_COMPRESSIVE_TEST.Rows)
            {
                if (!gi.IsCLT_ID_CT_TYPENull() && !compressive_test_types.Contains(gi.CLT_ID_CT_TYPE))
                    compressive_test_types.Add(gi.CLT_ID_CT_TYPE);
            }
            foreach (int gi in compressive_test_types)
            {
                ids += "," + gi;
            }
            //-----------------------------------------
            doc = DBEngine.GetDataTable(String.Format("select CLT_ID,CL_ID,CLT_NAME,CLT_DATA,STATUS,CREATOR,DATE_CR from Classif.CL_Termin where CLT_ID in({0})", ids)).Copy();
			// When appending, the order's number is added to the name, so each order's term table
			// gets its own name.
			if (fill == false)
				doc.TableName = "CL_Termin_" + order.ORDER_PERM_NUM;
			else
				doc.TableName = "CL_Termin";

            // The CLT_ID key lets callers look up terms with Rows.Find.
            doc.PrimaryKey = new DataColumn[] { doc.Columns["CLT_ID"] };
            DataSet.Tables.Add(doc);
            // GI_CODE and SD_TEXT are dropped from the returned stratum table when present.
            if(DataSet.BOREHOLL_STRATUM.Columns.Contains("GI_CODE"))
                DataSet.BOREHOLL_STRATUM.Columns.Remove("GI_CODE");
            if(DataSet.BOREHOLL_STRATUM.Columns.Contains("SD_TEXT"))
                DataSet.BOREHOLL_STRATUM.Columns.Remove("SD_TEXT");
            return DataSet;
        }
    }
}
