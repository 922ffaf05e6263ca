/*
 * Flags the depth interval that a static probing hole reaches below the bottom of its linked well,
 * as an automatic, displayed T16 directive. The isChild flag decides which side the given result
 * belongs to. The linked hole is found through GetBorehollLinkByChild and loaded into the dataset.
 * The probing depth is the PS_DEPTH of the last static probing row, and the well depth is
 * BH_DEPTH.
 */
using System;
using DRARARO_Utils;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;

namespace GarveVel.CoreClasses.Directives
{
	public class Dir_16:Command
	{
		private MainDBHelper _dbhelper;
		private Boolean isChild;
		public Dir_16(MainDBHelper DbHelper, Boolean IsChild)
		{
			DirectiveType = DirectiveTypes.T16;
			_dbhelper = DbHelper;
			isChild = IsChild;
		}

		public override void Create(Int32 OSB_ID)
		{
			#region preinit

			var rowResult = _dbhelper.DS.ORDER_RESULT_BOREHOLL.FindByOSB_ID(OSB_ID);
			if (rowResult == null) return;
			var rowBorehole = _dbhelper.DS.BOREHOLL.FindByBH_ID(rowResult.BH_ID);
			if (rowBorehole == null) return;
			// The given borehole's kind must match its side: a child must be the
			// СтатическоеЗондирование kind, and a non-child must be BoreHollWell.
			if (isChild && rowBorehole.BH_KIND != Convert.ToByte(BorehollKind.СтатическоеЗондирование)) return;
			if (!isChild && rowBorehole.BH_KIND != Convert.ToByte(BorehollKind.BoreHollWell)) return;
			var l = DbQueries.GetBorehollLinkByChild(isChild, rowResult.OR_ID, rowResult.BH_ID);
			if (l.Rows.Count == 0) return;
			// Only the first linked row is used; an empty link table gives no directive.
			var BH_ID_OTHER = Convert.ToInt32(l.Rows[0]["BH_ID"]);
			// The lookup on the next line searches the in-memory BOREHOLL table, so the linked
			// hole is appended to the dataset first.
			_dbhelper.AppendBorehollToDatasetEx(BH_ID_OTHER, rowResult.OR_ID);
			var bhOth = _dbhelper.DS.BOREHOLL.FindByBH_ID(BH_ID_OTHER);

			#endregion

			if (isChild)
			{
				var depth = rowBorehole.GetBOREHOLL_PROBING_STATICRows();
				if (depth.Length == 0) return;
				// Takes the last probing row as the deepest; an empty probing set gives no note.
				var childDepth = depth[depth.Length - 1].PS_DEPTH;
				var motherDepth = bhOth.BH_DEPTH;
				// A well of 10.0 with a last probing row at 12.5 gives a span of 10.0 to 12.5. A
				// probing depth equal to or less than the well depth gives nothing.
				if (childDepth - motherDepth <= 0) return;

				Result.Add(new DirectiveInfo
				{
					BD_DISPLAY = true,
					BD_IS_AUTO = true,
					OSB_ID = OSB_ID,
					CLT_ID_TYPE = Convert.ToInt32(DirectiveType),
					BD_Z_TOP = motherDepth,
					BD_Z_BOTTOM = childDepth,
					BD_TEXT = null
				});
			}
			else
			{
				// With the roles reversed, the probing rows come from the linked hole and BH_DEPTH
				// comes from this one.
				var depth = bhOth.GetBOREHOLL_PROBING_STATICRows();
				if (depth.Length == 0) return;
				var childDepth = depth[depth.Length - 1].PS_DEPTH;
				var motherDepth = rowBorehole.BH_DEPTH;
				if (childDepth - motherDepth <= 0) return;
				Result.Add(new DirectiveInfo
				{
					BD_DISPLAY = true,
					BD_IS_AUTO = true,
					OSB_ID = OSB_ID,
					CLT_ID_TYPE = Convert.ToInt32(DirectiveType),
					BD_Z_TOP = motherDepth,
					BD_Z_BOTTOM = childDepth,
					BD_TEXT = null
				});
			}
		}
	}
}
