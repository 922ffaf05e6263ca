using System;
using System.Data;
using System.Text.RegularExpressions;
using DRARARO_Utils.DBAccess;

namespace KGA_ClassifiersCore
{
    /// <summary>The KGA library's classifier helper: the same database as DRARARO_ClassifiersCore.DBHelper.</summary>
    public static class DBHelper
    {
        /// <summary>Header of a classifier (CL_ID, CL_NAME, CL_Struct) as Tables[0].</summary>
        public static DataSet GetClassifiers(string text)
        {
            return DRARARO_ClassifiersCore.DBHelper.GetClassifiers(text);
        }

        static readonly Regex Identifier = new Regex(@"^[\[\]A-Za-z0-9_.]+$");

        /// <summary>Largest value of a key column of a table ("[DB].[Schema]", "[TABLE]", "ID"), 0 for an empty table.</summary>
        public static int GetMaxTableID(string schema, string table, string column)
        {
            // names cannot be parameters; only plain identifiers reach the SQL text
            foreach (string part in new[] { schema, table, column })
                if (string.IsNullOrEmpty(part) || !Identifier.IsMatch(part))
                    throw new ArgumentException("Недопустимое имя объекта базы данных: " + part);
            return DbSql.ScalarInt("SELECT MAX(" + column + ") FROM " + schema + "." + table, 0);
        }
    }
}
