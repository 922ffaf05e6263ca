/*
 * Adds lookup and delete queries to the DSOrders table adapters. Each Fill method passes FillWhere
 * a parenthesised SQL condition and the name and value of its one parameter, then returns
 * FillWhere's result. The delete methods pass a full DELETE statement to Execute instead. The
 * parameter name written in the condition text must match the name passed with it, as "@ORDER_ID"
 * does in both places.
 */
namespace GarveVel.GeoItem.GeoItemDS.DSOrdersTableAdapters
{
    // The queries of the DSOrders TableAdapters besides Fill/GetData/Update/Insert/Delete.

    public partial class ORDERSTableAdapter
    {
        public virtual int FillById(DSOrders.ORDERSDataTable dataTable, int ORDER_ID)
        {
            return FillWhere(dataTable, "(ORDER_ID = @ORDER_ID)", "@ORDER_ID", ORDER_ID);
        }
    }

    public partial class ADDRESSTableAdapter
    {
        /// <summary>
        /// Loads every address of one order by ORDER_ID, unlike FillById below, which matches the
        /// address's own ADR_ID.
        /// </summary>
        public virtual int FillByORDER_ID(DSOrders.ADDRESSDataTable dataTable, int ORDER_ID)
        {
            return FillWhere(dataTable, "(ORDER_ID = @ORDER_ID)", "@ORDER_ID", ORDER_ID);
        }

        public virtual int FillById(DSOrders.ADDRESSDataTable dataTable, int ADR_ID)
        {
            return FillWhere(dataTable, "(ADR_ID = @ADR_ID)", "@ADR_ID", ADR_ID);
        }
    }

    public partial class ORDER_RESULT_GEODESYTableAdapter
    {
        public virtual int FillById(DSOrders.ORDER_RESULT_GEODESYDataTable dataTable, int OR_ID)
        {
            return FillWhere(dataTable, "(OR_ID = @OR_ID)", "@OR_ID", OR_ID);
        }

        /// <summary>
        /// Filters on ORDER_ID, so one order can yield several result rows; FillById above matches
        /// the result's own OR_ID.
        /// </summary>
        public virtual int FillByOrderId(DSOrders.ORDER_RESULT_GEODESYDataTable dataTable, int ORDER_ID)
        {
            return FillWhere(dataTable, "(ORDER_ID = @ORDER_ID)", "@ORDER_ID", ORDER_ID);
        }
    }

    public partial class ORDER_RESULT_GEODESY_WORKTableAdapter
    {
        public virtual int FillByORId(DSOrders.ORDER_RESULT_GEODESY_WORKDataTable dataTable, int OR_ID)
        {
            return FillWhere(dataTable, "(OR_ID = @OR_ID)", "@OR_ID", OR_ID);
        }

        /// <summary>
        /// The work table's ID column holds a mark ID (the station and mark queries match w.ID
        /// against mark IDs), so this loads the works of one mark.
        /// </summary>
        public virtual int FillByMarkId(DSOrders.ORDER_RESULT_GEODESY_WORKDataTable dataTable, int ID)
        {
            return FillWhere(dataTable, "(ID = @ID)", "@ID", ID);
        }
    }

    public partial class GBASE_NETWORKTableAdapter
    {
        public virtual int FillByID(DSOrders.GBASE_NETWORKDataTable dataTable, int ID)
        {
            return FillWhere(dataTable, "(ID = @ID)", "@ID", ID);
        }
    }

    public partial class GBASE_STATIONTableAdapter
    {
        public virtual int FillById(DSOrders.GBASE_STATIONDataTable dataTable, int ID)
        {
            return FillWhere(dataTable, "(ID = @ID)", "@ID", ID);
        }

        /// <summary>The stations of the marks in the works of an order result.</summary>
        public virtual int FillByORId(DSOrders.GBASE_STATIONDataTable dataTable, int OR_ID)
        {
            // Runs from works through marks to stations. For example, if the works of result 5
            // point to marks 10 and 11, and both marks have GB_ST_ID 3, station 3 is loaded once,
            // because IN only tests membership.
            return FillWhere(dataTable, "(ID IN (SELECT m.GB_ST_ID FROM Main.GBASE_MARK m INNER JOIN Main.ORDER_RESULT_GEODESY_WORK w ON w.ID = m.ID WHERE w.OR_ID = @OR_ID))",
                "@OR_ID", OR_ID);
        }
    }

    public partial class GBASE_MARKTableAdapter
    {
        public virtual int FillById(DSOrders.GBASE_MARKDataTable dataTable, int ID)
        {
            return FillWhere(dataTable, "(ID = @ID)", "@ID", ID);
        }

        /// <summary>The marks in the works of an order result.</summary>
        public virtual int FillByORId(DSOrders.GBASE_MARKDataTable dataTable, int OR_ID)
        {
            // A mark used by several works of the same OR_ID is still loaded only once.
            return FillWhere(dataTable, "(ID IN (SELECT ID FROM Main.ORDER_RESULT_GEODESY_WORK WHERE OR_ID = @OR_ID))", "@OR_ID", OR_ID);
        }

        /// <summary>The marks whose parent is the given mark.</summary>
        public virtual int FillByParentId(DSOrders.GBASE_MARKDataTable dataTable, int PARENT_ID)
        {
            // Loads only direct children of PARENT_ID; grandchildren need another call for each
            // child.
            return FillWhere(dataTable, "(PARENT_ID = @PARENT_ID)", "@PARENT_ID", PARENT_ID);
        }
    }

    public partial class GBASE_MARK_COORDSYSTableAdapter
    {
        public virtual int FillByMarkId(DSOrders.GBASE_MARK_COORDSYSDataTable dataTable, int GB_MARK_ID)
        {
            return FillWhere(dataTable, "(GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }

        public virtual int DeleteByMarkId(int GB_MARK_ID)
        {
            // Deletes the mark's rows in the database. No table is passed, so rows already loaded
            // by FillByMarkId stay in memory until the table is refilled.
            return Execute("DELETE FROM Main.GBASE_MARK_COORDSYS WHERE (GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }
    }

    public partial class GBASE_MARK_RELATETableAdapter
    {
        public virtual int FillByMarkId(DSOrders.GBASE_MARK_RELATEDataTable dataTable, int GB_MARK_ID)
        {
            return FillWhere(dataTable, "(GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }

        public virtual int DeleteByMark_id(int GB_MARK_ID)
        {
            // Works like DeleteByMarkId of the coordinate-system adapter, but on the mark's
            // GBASE_MARK_RELATE rows.
            return Execute("DELETE FROM Main.GBASE_MARK_RELATE WHERE (GB_MARK_ID = @GB_MARK_ID)", "@GB_MARK_ID", GB_MARK_ID);
        }
    }
}
