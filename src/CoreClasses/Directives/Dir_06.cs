/*
 * Adds one ShemaSamplesWater point directive per chemical water lab row of the borehole linked to
 * OSB_ID, using the sample depth as BD_Z_TOP and leaving the bottom null. Rows without SS_DEEP are
 * skipped. If OSB_ID has no ORDER_RESULT_BOREHOLL row in the dataset, no directives are made.
 */
using System;
using System.Data;
using DRARARO_Utils;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses.Directives
{
    public class Dir_06 : Command
    {
        /// <summary>
        /// Dataset access used both to find the borehole and by PrepareLabDataTable.
        /// </summary>
        MainDBHelper _dbhelper;

        public Dir_06(MainDBHelper DbHelper)
        {
            DirectiveType = Consts.DirectiveTypes.ShemaSamplesWater;
            _dbhelper = DbHelper;
        }

        public override void Create(int OSB_ID)
        {
            ORDER_RESULT_BOREHOLLRow orbrow = _dbhelper.DS.ORDER_RESULT_BOREHOLL.FindByOSB_ID(OSB_ID);
            if (orbrow == null)
            {
                return;
            }

            DataTable chemicalWaterTable = Utils.PrepareLabDataTable(CommonUtils.LabTypes.ChemicalWater, orbrow.BH_ID, Consts.AnaliticMode.Boreholl, 0, _dbhelper);

            foreach (DataRow row in chemicalWaterTable.Rows)
            {
                if (row["SS_DEEP"] != DBNull.Value)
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
