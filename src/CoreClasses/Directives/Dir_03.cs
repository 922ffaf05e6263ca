/*
 * Turns each ground water record of OSB_ID whose GW_PRESSURE_W flag is null or false into a
 * GroundWaterNormal directive, with the same top and bottom depth mapping as the GroundWater
 * generator, which takes the records whose flag is true.
 */
using System;
using System.Data;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses.Directives
{
    public class Dir_03 : Command
    {
        public Dir_03()
        {
            DirectiveType = Consts.DirectiveTypes.GroundWaterNormal;
        }

        public override void Create(int OSB_ID)
        {
            foreach (DataRow row in DbQueries.GetGroundWaters(OSB_ID).Rows)
            {
                // A missing flag counts as normal water, not pressure water.
                if (row["GW_PRESSURE_W"] == DBNull.Value || !Convert.ToBoolean(row["GW_PRESSURE_W"]))
                {
                    Result.Add(new DirectiveInfo
                    {
                        OSB_ID = OSB_ID,
                        CLT_ID_TYPE = Convert.ToInt32(DirectiveType),
                        BD_Z_BOTTOM = row["GW_DEPTH_AP"] != DBNull.Value ? Convert.ToDouble(row["GW_DEPTH_AP"]) : (double?)null,
                        BD_Z_TOP = row["GW_DEPTH_FIX"] != DBNull.Value ? Convert.ToDouble(row["GW_DEPTH_FIX"]) : (double?)null,
                        BD_TEXT = null,
                        BD_DISPLAY = true,
                        BD_IS_AUTO = true
                    });
                }
            }
        }
    }


}
