using System;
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

        /// <summary>A new order (permit) with one empty order result, imported by the FGIS import window; the result is read into db.</summary>
        public static Main.ORDER_RESULTRow NewOrderResult(MainDBHelper db, string permNum)
        {
            var fod = new dsFGisFOD();
            fod._Titul_.Add_Titul_Row("APU", permNum);
            int id = TcData.Import(fod);
            db.FillRecordsetForOrderResult(id);
            return db.DS.ORDER_RESULT.FindByOR_ID(id);
        }
    }
}
