/*
 * Adds an automatic, displayed T12 directive for each stratum of the given result whose soil
 * description has a subkind listed under the dir12_nv or dir12_tk key. The span runs from depth
 * minus thickness down to depth, with no text.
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
	public class Dir_12:Command
	{
		private MainDBHelper _dbhelper;

		public Dir_12(MainDBHelper DbHelper)
		{
			DirectiveType = DirectiveTypes.T12;
			_dbhelper = DbHelper;
		}

		public override void Create(Int32 OSB_ID)
		{
			#region init

			var sSubKinds_nv = DbQueries.GetDirectiveSubkindIDs("dir12_nv");
			var sSubKinds_tk = DbQueries.GetDirectiveSubkindIDs("dir12_tk");

			var ssubKinds_nv = sSubKinds_nv.Split(',');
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
					// A subkind found in either list qualifies the stratum. The break stops after
					// the first match, so several matching subkinds still give only one directive.
					if (!ssubKinds_nv.Contains(sub.SS_ID.ToString()) && !ssubKinds_tk.Contains(sub.SS_ID.ToString())) continue;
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
