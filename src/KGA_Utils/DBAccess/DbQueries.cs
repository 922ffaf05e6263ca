using System.Data;

namespace KGA_Utils.DBAccess
{
    /// <summary>The KGA library's queries: the same as DRARARO_Utils.DBAccess.DbQueries.</summary>
    public static class DbQueries
    {
        /// <summary>Active users (USER_ID, FIO, DEP_NAME, POS_NAME).</summary>
        public static DataTable GetUsers()
        {
            return DRARARO_Utils.DBAccess.DbQueries.GetUsers();
        }
    }
}
