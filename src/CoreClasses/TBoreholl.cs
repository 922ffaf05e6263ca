/*
 * Reports the processing status of one borehole record, taken either from the BOREHOLL table of a
 * MainDBHelper dataset or from a query through DbQueries.GetBoreholl.
 */
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses
{
    public class TBoreholl
    {
        private readonly MainDBHelper _dbHelper;

        public bool DataFromDataSet { get; private set; }
        #region public int BH_ID { get; private set; }
        public int BH_ID { get; private set; }
        #endregion

        /// <summary>
        /// Without a helper, the status is always read from the database.
        /// </summary>
        public TBoreholl(int BH_ID)
        {
            this.BH_ID = BH_ID;
            DataFromDataSet = false;
        }

        public TBoreholl(MainDBHelper DbHelper, int BH_ID)
        {
            this.BH_ID = BH_ID;
            _dbHelper = DbHelper;
            DataFromDataSet = true;
        }
        
        public Consts.ProcessingStatus STATUS()
        {
            if (DataFromDataSet)
            {
                // A BH_ID absent from the dataset yields ProcessingStatus.Undef; the query path
                // passes the stored STATUS straight to Consts.GetProcessingStatus.
                Main.BOREHOLLRow BorehollRow = _dbHelper.DS.BOREHOLL.FindByBH_ID(BH_ID);
                return BorehollRow == null ? DRARARO_Utils.Consts.ProcessingStatus.Undef : Consts.GetProcessingStatus(BorehollRow.STATUS);
            }
            return Consts.GetProcessingStatus(DbQueries.GetBoreholl(BH_ID).STATUS);
        }
    }
}
