/*
 * Holds the editor form's mode values (view, add, edit, partial edit) and a private holder pairing
 * an integer id with a checked flag.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARARO_Utils;
using DevExpress.Utils;
using DRARARO_Reporting;
using PostSharp.AuditLogger.Core;
using GarveVel.GeoItem;

namespace GarveVel.GeoItem
{
    public partial class frmGeoItemEditor : XtraForm
    {
        public enum Mode
        {
            View,
            Add,
            Edit,
            PartialEdit
        };

        private class IDS
        {
            public int id;
            public bool Checked;
        }
    }
}
