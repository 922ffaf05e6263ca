/*
 * Narrows the DSPlanOrders adapters to the rows of one key. Each fill passes FillWhere a bracketed
 * condition plus the name and value of one parameter, and each delete passes Execute a whole
 * statement in the same way. Several lookups go through Main.ORDER_RESULT_GEODESY_WORK, whose rows
 * carry an OR_ID and a mark ID. That lets the works, marks and stations of one order result be
 * loaded into the same dataset from a single OR_ID.
 */
namespace GarveVel.TopoPlan.TopoPlanDS.DSPlanOrdersTableAdapters
{
    // The queries of the DSPlanOrders TableAdapters besides Fill/GetData/Update/Insert/Delete.

    public partial class ORDERSTableAdapter
    {
        public virtual int FillById(DSPlanOrders.ORDERSDataTable dataTable, int ORDER_ID)
        {
            return FillWhere(dataTable, "(ORDER_ID = @ORDER_ID)", "@ORDER_ID", ORDER_ID);
        }

        /// <summary>
        /// This is the only lookup here keyed by a string. Matching follows the database's rules
        /// for comparing ORDER_PERM_NUM values.
        /// </summary>
        public virtual int FillByOrderPermNum(DSPlanOrders.ORDERSDataTable dataTable, string ORDER_PERM_NUM)
        {
            return FillWhere(dataTable, "(ORDER_PERM_NUM = @ORDER_PERM_NUM)", "@ORDER_PERM_NUM", ORDER_PERM_NUM);
        }
    }

    public partial class ORDER_INFOTableAdapter
    {
        public virtual int FillByORDER_ID(DSPlanOrders.ORDER_INFODataTable dataTable, int ORDER_ID)
        {
            return FillWhere(dataTable, "(ORDER_ID = @ORDER_ID)", "@ORDER_ID", ORDER_ID);
        }
    }

    public partial class ORDER_RESULT_TOPOTableAdapter
    {
        public virtual int FillByOR_ID(DSPlanOrders.ORDER_RESULT_TOPODataTable dataTable, int OR_ID)
        {
            return FillWhere(dataTable, "(OR_ID = @OR_ID)", "@OR_ID", OR_ID);
        }
    }

    public partial class TOPO_PLANTableAdapter
    {
        public virtual int FillByTP_ID(DSPlanOrders.TOPO_PLANDataTable dataTable, int TP_ID)
        {
            return FillWhere(dataTable, "(TP_ID = @TP_ID)", "@TP_ID", TP_ID);
        }

        /// <summary>
        /// This is the same adapter as FillByTP_ID, but it filters on PL_ID. One planshet can
        /// therefore yield several plan rows.
        /// </summary>
        public virtual int FillByPlId(DSPlanOrders.TOPO_PLANDataTable dataTable, int PL_ID)
        {
            return FillWhere(dataTable, "(PL_ID = @PL_ID)", "@PL_ID", PL_ID);
        }
    }

    public partial class PLANSHETTableAdapter
    {
        public virtual int FillByPL_ID(DSPlanOrders.PLANSHETDataTable dataTable, int PL_ID)
        {
            return FillWhere(dataTable, "(PL_ID = @PL_ID)", "@PL_ID", PL_ID);
        }
    }

    public partial class ADDRESSTableAdapter
    {
        public virtual int FillByORDER_ID(DSPlanOrders.ADDRESSDataTable dataTable, int ORDER_ID)
        {
            return FillWhere(dataTable, "(ORDER_ID = @ORDER_ID)", "@ORDER_ID", ORDER_ID);
        }

        public virtual int FillById(DSPlanOrders.ADDRESSDataTable dataTable, int ADR_ID)
        {
            return FillWhere(dataTable, "(ADR_ID = @ADR_ID)", "@ADR_ID", ADR_ID);
        }
    }

    public partial class ORDER_RESULT_GEODESYTableAdapter
    {
        /// <summary>
        /// Despite its name, this filters on OR_ID. It fills the rows of one order result, not of
        /// an ORDER_ID.
        /// </summary>
        public virtual int FillById(DSPlanOrders.ORDER_RESULT_GEODESYDataTable dataTable, int OR_ID)
        {
            return FillWhere(dataTable, "(OR_ID = @OR_ID)", "@OR_ID", OR_ID);
        }

        /// <summary>
        /// One ORDER_ID can match several order result rows, and all of them are filled.
        /// </summary>
        public virtual int FillByOrderId(DSPlanOrders.ORDER_RESULT_GEODESYDataTable dataTable, int ORDER_ID)
        {
            return FillWhere(dataTable, "(ORDER_ID = @ORDER_ID)", "@ORDER_ID", ORDER_ID);
        }
    }

    public partial class ORDER_RESULT_GEODESY_WORKTableAdapter
    {
        public virtual int FillByORId(DSPlanOrders.ORDER_RESULT_GEODESY_WORKDataTable dataTable, int OR_ID)
        {
            return FillWhere(dataTable, "(OR_ID = @OR_ID)", "@OR_ID", OR_ID);
        }
    }

    public partial class GBASE_NETWORKTableAdapter
    {
        public virtual int FillByID(DSPlanOrders.GBASE_NETWORKDataTable dataTable, int ID)
        {
            return FillWhere(dataTable, "(ID = @ID)", "@ID", ID);
        }
    }

    public partial class GBASE_STATIONTableAdapter
    {
        public virtual int FillById(DSPlanOrders.GBASE_STATIONDataTable dataTable, int ID)
        {
            return FillWhere(dataTable, "(ID = @ID)", "@ID", ID);
        }

        /// <summary>The stations of the marks in the works of an order result.</summary>
        public virtual int FillByORId(DSPlanOrders.GBASE_STATIONDataTable dataTable, int OR_ID)
        {
            // Joins each mark to the works by mark ID (w.ID = m.ID) and takes the station of that
            // mark. Because of the IN match, stations with several marks in the works come once.
            // Example: if the works name marks 5 and 6, both on station 2, station 2 is filled
            // once.
            return FillWhere(dataTable, "(ID IN (SELECT m.GB_ST_ID FROM Main.GBASE_MARK m INNER JOIN Main.ORDER_RESULT_GEODESY_WORK w ON w.ID = m.ID WHERE w.OR_ID = @OR_ID))",
                "@OR_ID", OR_ID);
        }

        /// <summary>The stations of the marks in the works of an order result (as FillByORId).</summary>
        public virtual int FillByORIdAll(DSPlanOrders.GBASE_STATIONDataTable dataTable, int OR_ID)
        {
            // Returns exactly what FillByORId returns, so a change to that query changes this one
            // too.
            return FillByORId(dataTable, OR_ID);
        }
    }

    public partial class GBASE_MARKTableAdapter
    {
        public virtual int FillById(DSPlanOrders.GBASE_MARKDataTable dataTable, int ID)
        {
            return FillWhere(dataTable, "(ID = @ID)", "@ID", ID);
        }

        /// <summary>The marks in the works of an order result.</summary>
        public virtual int FillByORId(DSPlanOrders.GBASE_MARKDataTable dataTable, int OR_ID)
        {
            // The work rows' ID column is used directly as the mark ID, the same join key that the
            // station lookups use.
            return FillWhere(dataTable, "(ID IN (SELECT ID FROM Main.ORDER_RESULT_GEODESY_WORK WHERE OR_ID = @OR_ID))", "@OR_ID", OR_ID);
        }

        /// <summary>All marks on the stations of the marks in the works of an order result.</summary>
        public virtual int FillByORIdAll(DSPlanOrders.GBASE_MARKDataTable dataTable, int OR_ID)
        {
            // Widens the set from the marks in the works to every mark on their stations. Example:
            // if the works name mark 5 on station 2, and station 2 also holds marks 7 and 8, then
            // 5, 7 and 8 are filled. FillByORId would fill only mark 5.
            return FillWhere(dataTable, "(GB_ST_ID IN (SELECT m.GB_ST_ID FROM Main.GBASE_MARK m INNER JOIN Main.ORDER_RESULT_GEODESY_WORK w ON w.ID = m.ID WHERE w.OR_ID = @OR_ID))",
                "@OR_ID", OR_ID);
        }

        /// <summary>The marks whose parent is the given mark.</summary>
        public virtual int FillByParentId(DSPlanOrders.GBASE_MARKDataTable dataTable, int PARENT_ID)
        {
            // Only direct children are matched. Grandchildren need another call for each child.
            return FillWhere(dataTable, "(PARENT_ID = @PARENT_ID)", "@PARENT_ID", PARENT_ID);
        }
    }

    public partial class GBASE_MARK_COORDSYSTableAdapter
    {
        public virtual int FillByMarkId(DSPlanOrders.GBASE_MARK_COORDSYSDataTable dataTable, int GB_MARK_ID)
        {
            return FillWhere(dataTable, "(GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }

        /// <summary>
        /// Deletes every coordinate-system row of the mark in one statement and returns Execute's
        /// result. No DataTable is given, so rows already filled for this mark are left in memory.
        /// </summary>
        public virtual int DeleteByMarkId(int GB_MARK_ID)
        {
            return Execute("DELETE FROM Main.GBASE_MARK_COORDSYS WHERE (GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }
    }

    public partial class GBASE_MARK_RELATETableAdapter
    {
        public virtual int FillByMarkId(DSPlanOrders.GBASE_MARK_RELATEDataTable dataTable, int GB_MARK_ID)
        {
            return FillWhere(dataTable, "(GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }

        public virtual int DeleteByMark_id(int GB_MARK_ID)
        {
            // Works like DeleteByMarkId but on Main.GBASE_MARK_RELATE. Rows already filled for the
            // mark are not removed by this call.
            return Execute("DELETE FROM Main.GBASE_MARK_RELATE WHERE (GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }
    }
}
