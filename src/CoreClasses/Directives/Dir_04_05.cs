/*
 * Builds point directives at sample depths for the borehole linked to OSB_ID. Physical-mechanical
 * lab rows that have a depth become ShemaSamples when col24 has a value and ShemaUsb otherwise.
 * Chemical water extraction rows become ShemaUsb only at depths the first table has not used. If
 * OSB_ID has no ORDER_RESULT_BOREHOLL row in the dataset, no directives are made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DRARARO_Utils;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses.Directives
{
    public class Dir_04_05 : Command
    {
        /// <summary>
        /// Supplies the loaded dataset for the borehole lookup and is passed on to
        /// PrepareLabDataTable.
        /// </summary>
        MainDBHelper _dbhelper;

        public Dir_04_05(MainDBHelper DbHelper)
        {
            _dbhelper = DbHelper;
        }

        public override void Create(int OSB_ID)
        {
            ORDER_RESULT_BOREHOLLRow orbrow = _dbhelper.DS.ORDER_RESULT_BOREHOLL.FindByOSB_ID(OSB_ID);
            if (orbrow == null)
            {
                return;
            }
            DataTable pgrunt = Utils.PrepareLabDataTable(CommonUtils.LabTypes.PhisMechSandClayHalf, orbrow.BH_ID, Consts.AnaliticMode.Boreholl, 0, _dbhelper);
            // Depths are kept as text, so the second loop skips a depth only on an exact text
            // match. Example: physical depths 2.5 and 4.0 with chemical depths 4.0 and 6.0 give
            // only one directive from the second table, at 6.0.
            List<string> sampleDepthes = new List<string>();
            foreach (DataRow row in pgrunt.Rows)
            {
                // Reassigned on every row, so after Create it holds the type of the last row
                // processed.
                DirectiveType = row["col24"] == DBNull.Value ? Consts.DirectiveTypes.ShemaUsb : Consts.DirectiveTypes.ShemaSamples;
                if (row["SS_DEEP"] != DBNull.Value)
                {
                    sampleDepthes.Add(row["SS_DEEP"].ToString());
                    Result.Add(new DirectiveInfo
                    {
                        OSB_ID = OSB_ID,
                        CLT_ID_TYPE = Convert.ToInt32(DirectiveType),
                        BD_Z_TOP = Convert.ToDouble(row["SS_DEEP"]),
                        BD_Z_BOTTOM = null,
                        BD_TEXT = null,
                        BD_DISPLAY = true,
                        BD_IS_AUTO = true
                    });
                }
            }

            foreach (DataRow row in Utils.PrepareLabDataTable(CommonUtils.LabTypes.ChemicalWaterExtr, orbrow.BH_ID, Consts.AnaliticMode.Boreholl, 0, _dbhelper).Rows)
            {
                DirectiveType = Consts.DirectiveTypes.ShemaUsb;
                if (!sampleDepthes.Contains(row["SS_DEEP"].ToString()))
                {
                    Result.Add(new DirectiveInfo
                    {
                        OSB_ID = OSB_ID,
                        CLT_ID_TYPE = Convert.ToInt32(DirectiveType),
                        BD_Z_TOP = Convert.ToDouble(row["SS_DEEP"]),
                        BD_Z_BOTTOM = null,
                        BD_TEXT = null,
                        BD_DISPLAY = true,
                        BD_IS_AUTO = true
                    });
                }
            }
        }
    }


}
