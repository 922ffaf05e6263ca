/*
 * Marks each stratum of one result whose soil description carries a subkind listed under the
 * dir07_mv or dir07_tk key, adding an automatic, displayed T7 directive that spans that stratum.
 * Both keys yield comma-separated ID text that is split into tokens once, before the strata loop.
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
	public class Dir_07:Command
	{
		private MainDBHelper _dbhelper;

		public Dir_07(MainDBHelper DbHelper)
		{
			DirectiveType = DirectiveTypes.T7;
			_dbhelper = DbHelper;
		}

		public override void Create(Int32 OSB_ID)
		{
			#region init

			var sSubKinds_mv = DbQueries.GetDirectiveSubkindIDs("dir07_mv");
			var sSubKinds_tk = DbQueries.GetDirectiveSubkindIDs("dir07_tk");

			var ssubKinds_mv = sSubKinds_mv.Split(',');
			var ssubKinds_tk = sSubKinds_tk.Split(',');

			#endregion
			foreach (var stratum in from BOREHOLL_STRATUMRow row in _dbhelper.DS.BOREHOLL_STRATUM.Select("OSB_ID=" + OSB_ID) select row)
			{
				var soil = stratum.SOIL_DESCRIPTIONRow;
				if (soil == null) continue;
				var subs = soil.GetSOIL_DESCR_SUBKIND_BASERows();
				if (subs.Length == 0) continue;
				foreach (var sub in subs)
				{
					// A stratum qualifies if any of its subkinds appears in either list. The break
					// stops at the first match, so a stratum never yields two directives.
					if (!ssubKinds_mv.Contains(sub.SS_ID.ToString()) && !ssubKinds_tk.Contains(sub.SS_ID.ToString())) continue;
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
