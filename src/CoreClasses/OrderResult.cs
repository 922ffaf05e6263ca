/*
 * Reports the processing status of one order result, taken either from a row already loaded in a
 * MainDBHelper dataset or from a database query through DbQueries.GetOrderResult. Which source is
 * used is fixed by the constructor and recorded in DataFromDataSet.
 */
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses
{
    public class OrderResult
    {
        private readonly MainDBHelper _dbHelper;

        public bool DataFromDataSet { get; private set; }
        #region public int OR_ID { get; private set; }
        public int OR_ID { get; private set; }
        #endregion

        public OrderResult(int OR_ID)
        {
            this.OR_ID = OR_ID;
            DataFromDataSet = false;
        }

        public OrderResult(MainDBHelper DbHelper, int OR_ID)
        {
            this.OR_ID = OR_ID;
            _dbHelper = DbHelper;
            DataFromDataSet = true;
        }
        
        public Consts.ProcessingStatus OR_STATUS()
        {
            if (DataFromDataSet)
            {
                // Only the dataset path handles a missing row, returning ProcessingStatus.Undef;
                // both paths convert the stored OR_STATUS with Consts.GetProcessingStatus.
                Main.ORDER_RESULTRow OrderResultRow = _dbHelper.DS.ORDER_RESULT.FindByOR_ID(OR_ID);
                return OrderResultRow == null ? DRARARO_Utils.Consts.ProcessingStatus.Undef : Consts.GetProcessingStatus(OrderResultRow.OR_STATUS);
            }
            return Consts.GetProcessingStatus(DbQueries.GetOrderResult(OR_ID).OR_STATUS);
        }
    }
}
