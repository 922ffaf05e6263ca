using System;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using GarveVel.DataLoad;

namespace GarveVel.Tests
{
    /// <summary>
    /// The program started once for all tests (App.config, DBEngine, current user, app context),
    /// and rows entered through the program's own code for the tests that need them.
    /// </summary>
    public static class App
    {
        private static MainForm main;
        private static int counter;

        /// <summary>The main window that Program.Start returned (started again after a test closed it).</summary>
        public static MainForm Main
        {
            get
            {
                if (main == null || main.IsDisposed) main = Program.Start();
                return main;
            }
        }

        /// <summary>A number no other test run uses, for permit numbers and names.</summary>
        public static string Unique(string prefix)
        {
            return prefix + "-" + DateTime.Now.ToString("HHmmss") + "-" + (++counter);
        }

        /// <summary>
        /// A new order (permit) with one order result, entered as the FGIS FOD import enters them:
        /// DataLoadDBHelper.AddRazr, then MainDBHelper.GetNewOrderResult and the FOD save.
        /// </summary>
        public static Main.ORDER_RESULTRow NewOrderResult(MainDBHelper db, string permNum)
        {
            if (Main == null) return null; // the program is started first: DBEngine, user
            var inHelper = new DataLoadDBHelper();
            const string undef = "Неизвестно";
            inHelper.AddRazr(inHelper.GetPrefiksID("%неизвестно%"), inHelper.GetOrgID(undef, undef, undef, "", "", "", "", ""),
                inHelper.GetDestID(undef), inHelper.GetPuproseID(undef), permNum, undef,
                "", DateTime.MinValue, DateTime.MinValue, "", DateTime.MinValue, "", "");
            Main.ORDER_RESULTRow or = db.GetNewOrderResult(inHelper.GetRazrID(permNum));
            or.USER_ID_EXEC = CommonUtils.CurrentUserID;
            or.OR_FIELD_NUM = permNum;
            or.OR_DATE_PERF = DateTime.Now;
            db.SaveOrderResultFromFODToDB();
            return or;
        }
    }
}
