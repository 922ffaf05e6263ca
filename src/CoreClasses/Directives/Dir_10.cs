/*
 * Adds an automatic, displayed T10 directive for each stratum of the given result whose soil
 * description has a subkind found in any of three lists, read under the dir10_vg, dir10_pk and
 * dir10_mpk keys. Each stratum gets at most one directive, and its depth span runs from depth
 * minus thickness down to depth.
 */
using System;
using System.Linq;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils;
using System.Data;

namespace GarveVel.CoreClasses.Directives
{
	public class Dir_10:Command
	{
		private MainDBHelper _dbhelper;

		public Dir_10(MainDBHelper DbHelper)
		{
			DirectiveType = DirectiveTypes.T10;
			_dbhelper = DbHelper;
		}

		public override void Create(Int32 OSB_ID)
		{
			#region init

			var sSubKinds_vg = DbQueries.GetDirectiveSubkindIDs("dir10_vg");
			var sSubKinds_pk = DbQueries.GetDirectiveSubkindIDs("dir10_pk");
			var sSubKinds_mpk = DbQueries.GetDirectiveSubkindIDs("dir10_mpk");

			var ssubKinds_vg = sSubKinds_vg.Split(',');
			var ssubKinds_pk = sSubKinds_pk.Split(',');
			var ssubKinds_mpk = sSubKinds_mpk.Split(',');

			#endregion
			// Only strata already loaded in the dataset for this OSB_ID are examined; the other
			// tables are not queried here.
			foreach (var stratum in from BOREHOLL_STRATUMRow row in _dbhelper.DS.BOREHOLL_STRATUM.Select("OSB_ID=" + OSB_ID) select row)
			{
				var soil = stratum.SOIL_DESCRIPTIONRow;
				if (soil == null) continue;
				var subs = soil.GetSOIL_DESCR_SUBKIND_BASERows();
				if (subs.Length == 0) continue;
				foreach (var sub in subs)
				{
					// The three lists act as one union; a subkind in any of them qualifies the
					// stratum, and break then ends the search for that stratum.
					if (!ssubKinds_vg.Contains(sub.SS_ID.ToString()) && !ssubKinds_pk.Contains(sub.SS_ID.ToString()) && !ssubKinds_mpk.Contains(sub.SS_ID.ToString())) continue;
					Result.Add(new DirectiveInfo
					{
						BD_DISPLAY = true,
						BD_IS_AUTO = true,
						OSB_ID = OSB_ID,
						CLT_ID_TYPE = Convert.ToInt32(DirectiveType),
						BD_Z_TOP = stratum.BS_DEPTH - stratum.BS_THICKNESS,
						BD_Z_BOTTOM = stratum.BS_DEPTH,
						BD_TEXT = null
					});
					break;
				}
			}

		}
	}
}
