/*
 * Adds one T12-style whole-hole directive of type T13, with no depths or text, when the borehole
 * behind the given result has a canceled processing status.
 */
using System;
using DRARARO_Utils;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;

namespace GarveVel.CoreClasses.Directives
{
	public class Dir_13:Command
	{
		private MainDBHelper _dbhelper;
		public Dir_13(MainDBHelper DbHelper)
		{
			DirectiveType = DirectiveTypes.T13;
			_dbhelper = DbHelper;
		}
		public override void Create(Int32 OSB_ID)
		{
			var rowResult = _dbhelper.DS.ORDER_RESULT_BOREHOLL.FindByOSB_ID(OSB_ID);
			if (rowResult == null) return;
			var rowBorehole = _dbhelper.DS.BOREHOLL.FindByBH_ID(rowResult.BH_ID);
			if (rowBorehole == null) return;
			// The status is compared with the value that Consts.GetProcessingStatus gives for
			// Canceled; any other status adds nothing.
			if (rowBorehole.STATUS != Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.Canceled))) return;
			Result.Add(new DirectiveInfo
			{
				BD_DISPLAY = true,
				BD_IS_AUTO = true,
				OSB_ID = OSB_ID,
				CLT_ID_TYPE = Convert.ToInt32(DirectiveType),
				BD_Z_TOP = null,
				BD_Z_BOTTOM = null,
				BD_TEXT = null
			});
		}
	}
}
