/*
 * Nested helper types: an id paired with a checked flag, and form modes.
 */
using DevExpress.XtraEditors;

namespace GarveVel.GeoItem
{
	public partial class frmGeoItemEditortp : XtraForm
	{
		private class IDS
		{
			public int id;
			public bool Checked;
		}

		public enum Mode
		{
			View,
			Add,
			Edit
		}
	}
}
