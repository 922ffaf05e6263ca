/*
 * Adds ID-based Fill queries to the DSOut table adapters, each passing FillWhere one SQL condition
 * and its parameter.
 */
namespace GarveVel.GeoItem.GeoItemDS.DSOutTableAdapters
{
    // The queries of the DSOut TableAdapters besides Fill/GetData/Update/Insert/Delete.

    public partial class FUND_OUTTableAdapter
    {
        public virtual int FillById(DSOut.FUND_OUTDataTable dataTable, int FO_ID)
        {
            return FillWhere(dataTable, "(FO_ID = @FO_ID)", "@FO_ID", FO_ID);
        }
    }

    public partial class GBASE_MARKTableAdapter
    {
        /// <summary>The marks of a fund-out request.</summary>
        public virtual int FillByFOId(DSOut.GBASE_MARKDataTable dataTable, int FO_ID)
        {
            // Goes through the link table. For example, link rows (FO_ID 4, mark 9) and (FO_ID 4,
            // mark 12) load marks 9 and 12.
            return FillWhere(dataTable, "(ID IN (SELECT GB_MARK_ID FROM Main.GBASE_MARK_FUND_OUT WHERE FO_ID = @FO_ID))", "@FO_ID", FO_ID);
        }
    }

    public partial class GBASE_MARK_FUND_OUTTableAdapter
    {
        public virtual int FillByFO_ID(DSOut.GBASE_MARK_FUND_OUTDataTable dataTable, int FO_ID)
        {
            return FillWhere(dataTable, "(FO_ID = @FO_ID)", "@FO_ID", FO_ID);
        }
    }
}
