namespace DRARARO_Utils.DBAccess.MainTableAdapters
{
    // The queries of the Main TableAdapters that the program calls besides Fill/Update.

    public partial class BOREHOLLTableAdapter
    {
        /// <summary>Fills the table with one borehole.</summary>
        public virtual int FillData(Main.BOREHOLLDataTable dataTable, int BH_ID)
        {
            return FillWhere(dataTable, "(BH_ID = @BH_ID)", "@BH_ID", BH_ID);
        }
    }

    public partial class ORDER_RESULTTableAdapter
    {
        public virtual int FillByOR_ID(Main.ORDER_RESULTDataTable dataTable, int OR_ID)
        {
            return FillWhere(dataTable, "(OR_ID = @OR_ID)", "@OR_ID", OR_ID);
        }
    }

    public partial class CL_SOIL_SUBKIND_ADJTableAdapter
    {
        /// <summary>An adapter whose commands run with the given timeout (seconds).</summary>
        public CL_SOIL_SUBKIND_ADJTableAdapter(int commandTimeout)
            : this()
        {
            CommandTimeout = commandTimeout;
        }

        /// <summary>Fills the table with every soil qualifier, whatever its status.</summary>
        public virtual int FillAll(Main.CL_SOIL_SUBKIND_ADJDataTable dataTable)
        {
            return Fill(dataTable);
        }
    }
}
