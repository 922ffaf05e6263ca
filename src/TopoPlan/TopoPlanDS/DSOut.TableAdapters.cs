/*
 * Adds key lookups to the DSOut table adapters. Each one passes FillWhere a bracketed SQL
 * condition together with the name and value of its only parameter.
 */
namespace GarveVel.TopoPlan.TopoPlanDS.DSOutTableAdapters
{
    // The queries of the DSOut TableAdapters besides Fill/GetData/Update/Insert/Delete.

    public partial class TOPO_PLANTableAdapter
    {
        public virtual int FillById(DSOut.TOPO_PLANDataTable dataTable, int TP_ID)
        {
            // The @TP_ID in the condition text must match the parameter name passed after it, so
            // rename both together.
            return FillWhere(dataTable, "(TP_ID = @TP_ID)", "@TP_ID", TP_ID);
        }

        /// <summary>The plans of a fund-out request.</summary>
        public virtual int FillByFOId(DSOut.TOPO_PLANDataTable dataTable, int FO_ID)
        {
            // The plans are found through the link table Main.TOPO_PLAN_FUND_OUT. An IN match
            // takes each plan row at most once, so a plan linked to the request twice is still
            // filled once.
            return FillWhere(dataTable, "(TP_ID IN (SELECT TP_ID FROM Main.TOPO_PLAN_FUND_OUT WHERE FO_ID = @FO_ID))", "@FO_ID", FO_ID);
        }
    }

    public partial class TOPO_PLAN_FUND_OUTTableAdapter
    {
        public virtual int FillByFOId(DSOut.TOPO_PLAN_FUND_OUTDataTable dataTable, int FO_ID)
        {
            return FillWhere(dataTable, "(FO_ID = @FO_ID)", "@FO_ID", FO_ID);
        }
    }
}
