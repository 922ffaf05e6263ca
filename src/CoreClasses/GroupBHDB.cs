/*
 * Manages groups for one order result in main.order_result_bhgroup and their borehole links in
 * main.order_result_bhgroup_link, building SQL text with integer ids and running it through
 * DRARARO_Utils.DBEngine. OR_ID is fixed at construction and scopes LoadListGroups and the groups
 * SaveGroup inserts; the other methods take ids as arguments or read them from DataRow positions.
 * The row-based link methods expect the group id at ItemArray[0] and the borehole id at
 * ItemArray[1], which is the column layout LoadBHsbyG_ID and LoadBH return. SaveGroup,
 * InsertBHinGroup, DeleteBHfromGroup and CheckBHinGroup catch every exception and return a
 * fallback value.
 */
namespace GarveVel.CoreClasses
{
    using System;
    using System.Data;

    public class GroupBHDB
    {
        #region Fields

        /// <summary>
        /// Order result id given to the constructor; it filters LoadListGroups and becomes the
        /// or_id of groups created by SaveGroup.
        /// </summary>
        private int OR_ID;

        #endregion Fields

        #region Constructors

        public GroupBHDB(int pOR_ID)
        {
            this.OR_ID = pOR_ID;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Загрузка списка групп выработки
        /// </summary>
        public System.Data.DataTable LoadListGroups()
        {
            return DRARARO_Utils.DBEngine.ExecQuery(String.Format("select G_ID, OR_ID, G_NAME, G_NOTE, G_DATE_CR " +
                " from main.order_result_bhgroup " +
                " where OR_ID = {0}", this.OR_ID.ToString())).Tables[0];
        }
        /// <summary>
        /// Загрузка списка выработок для группы
        /// </summary>
        public System.Data.DataTable LoadListBHbyG_ID(int pG_ID)
        {
            // Returns only the BH_ID column; LoadBHsbyG_ID returns the links that have a matching
            // Main.BOREHOLL row, joined with their bore date.
            return DRARARO_Utils.DBEngine.ExecQuery(String.Format("select BH_ID " +
                " from main.order_result_bhgroup_link " +
                " where G_ID = {0}", pG_ID.ToString())).Tables[0];

        }
        /// <summary>
        /// удаление группы
        /// </summary>
        public bool DeleteGroup(int pG_ID)
        {
            // Returns true when at least one group row was deleted; this statement touches only
            // main.order_result_bhgroup.
            return DRARARO_Utils.DBEngine.ExecCommand(String.Format("delete " +
                " from main.order_result_bhgroup " +
                " where G_ID = {0}", pG_ID.ToString())) > 0;
        }
        /// <summary>
        /// сохранение группы
        /// </summary>
        public int SaveGroup(System.Data.DataRow pGroup)
        {
            int G_ID = 0;
            try
            {
                // ItemArray[0] is the group id; DBNull, null or 0 all lead to creating a new
                // group.
                if (pGroup.ItemArray[0] == DBNull.Value ||
                    pGroup.ItemArray[0] == null)
                {
                    G_ID = 0;
                }
                else
                {
                    G_ID = System.Convert.ToInt32(pGroup.ItemArray[0]);
                }
                if (G_ID == 0)
                {
                    // A new group is first inserted with a placeholder name and the server's
                    // current time, and SCOPE_IDENTITY in the same batch returns its id; the
                    // update below then writes the real name and note.
                    G_ID = System.Convert.ToInt32(DRARARO_Utils.DBEngine.ExecQuery("insert main.order_result_bhgroup " +
                        "(or_id, g_name, g_date_cr) values " +
                        "(" + this.OR_ID.ToString() + ", '<пусто>', getdate()); " +
                        "SELECT SCOPE_IDENTITY() AS [SCOPE_IDENTITY]").Tables[0].Rows[0].ItemArray[0]);
                }
                // Name and note come from ItemArray[2] and [3] as strings, so a DBNull note is
                // stored as an empty string. For example, [DBNull, 7, "Group A", DBNull] inserts a
                // group (say id 15), sets its name to "Group A" and its note to "", and returns
                // 15. If the update affects no row, the result is 0.
                if (DRARARO_Utils.DBEngine.ExecCommand(CommandType.Text, "update main.order_result_bhgroup " +
                        "set g_name = @G_NAME, " +
                        "g_note = @G_NOTE " +
                        "where g_id = " + G_ID.ToString(),
                        new string[] { "G_NAME", "G_NOTE" },
                        new object[] { pGroup.ItemArray[2].ToString(), pGroup.ItemArray[3].ToString() }) == 0)
                {
                    G_ID = 0;
                }
            }
            catch
            {
            }
            // After an exception, the method returns G_ID as it stood, which after a successful
            // insert is the new id.
            return G_ID;
        }
        /// <summary>
        /// выбрать группу по ID
        /// </summary>
        public System.Data.DataTable LoadGroupbyID(int pG_ID)
        {
            return DRARARO_Utils.DBEngine.ExecQuery("select G_ID, OR_ID, G_NAME, G_NOTE, G_DATE_CR " +
            " from main.order_result_bhgroup " +
            " where G_ID = " + pG_ID.ToString()).Tables[0];
        }
        /// <summary>
        /// Загрузка выработок для группы
        /// </summary>
        public System.Data.DataTable LoadBHsbyG_ID(int pG_ID)
        {
            return DRARARO_Utils.DBEngine.ExecQuery("select t1.G_ID, t1.BH_ID, t2.BH_DATE_BORE " +
                " from main.order_result_bhgroup_link t1 " +
                " inner join Main.BOREHOLL t2 " +
                " on t1.BH_ID = t2.BH_ID " +
                " where t1.g_id = " + pG_ID.ToString()).Tables[0];
        }
        /// <summary>
        /// Загрузка выработок для результата заказа
        /// </summary>
        public System.Data.DataTable LoadBHsbyOR_ID(int pOR_ID)
        {
            // Lists only boreholes with BH_KIND 1 that are linked to the given order result,
            // ordered by BH_NAME; it filters by the pOR_ID argument, not the OR_ID field.
            return DRARARO_Utils.DBEngine.ExecQuery("select orb.BH_ID, b.BH_NAME, b.BH_DATE_BORE " +
                " from Main.Boreholl b " +
                " inner join Main.ORDER_RESULT_BOREHOLL orb " +
                " on orb.BH_ID = b.BH_ID " +
                " where b.BH_KIND = 1 and orb.OR_ID = " + pOR_ID.ToString() +
                " order by b.BH_NAME").Tables[0];
        }
        /// <summary>
        /// добавление выработки в группу
        /// </summary>
        public int InsertBHinGroup(System.Data.DataRow pBH, int pG_ID)
        {
            int result = 0;
            int BH_ID = 0;
            try
            {
                if (pBH.ItemArray[1] == DBNull.Value ||
                    pBH.ItemArray[1] == null)
                {
                    BH_ID = 0;
                }
                else
                {
                    BH_ID = System.Convert.ToInt32(pBH.ItemArray[1]);
                }
                // Missing or zero ids return 0 without touching the database.
                if (pG_ID == 0 || BH_ID == 0)
                {
                    return 0;
                }


                // The link is inserted only when the pair is absent; an existing pair returns 1,
                // so adding the same borehole twice leaves a single link.
                if (DRARARO_Utils.DBEngine.ExecQuery("select * from main.order_result_bhgroup_link " +
                        "where g_id = " + pG_ID.ToString() + " " +
                        "and bh_id = " + BH_ID.ToString()).Tables[0].Rows.Count == 0)
                {

                    return DRARARO_Utils.DBEngine.ExecCommand("insert main.order_result_bhgroup_link " +
                            "(g_id, bh_id) values (" + pG_ID.ToString() + ", " + BH_ID.ToString() + ")");
                }
                else
                {
                    return 1;
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Удаление выработки из группы
        /// </summary>
        public bool DeleteBHfromGroup(System.Data.DataRow pBH)
        {
            int G_ID = 0;
            int BH_ID = 0;
            try
            {
                if (pBH.ItemArray[0] == DBNull.Value ||
                    pBH.ItemArray[0] == null)
                {
                    G_ID = 0;
                }
                else
                {
                    G_ID = System.Convert.ToInt32(pBH.ItemArray[0]);
                }
                if (pBH.ItemArray[1] == DBNull.Value ||
                    pBH.ItemArray[1] == null)
                {
                    BH_ID = 0;
                }
                else
                {
                    BH_ID = System.Convert.ToInt32(pBH.ItemArray[1]);
                }
                // Both ids must be positive; the result is true only when a link row was actually
                // deleted.
                if (G_ID > 0&& BH_ID>0)
                {
                    return DRARARO_Utils.DBEngine.ExecCommand(
                        "delete from main.order_result_bhgroup_link " +
                        "where g_id = " + G_ID.ToString() + " " +
                        "and bh_id = " + BH_ID.ToString()) > 0;
                }

            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Загрузка выработки из группы
        /// </summary>
        public System.Data.DataTable LoadBH(int pG_ID, int pBH_ID)
        {
            return DRARARO_Utils.DBEngine.ExecQuery("select t1.G_ID, t1.BH_ID, t2.BH_DATE_BORE " +
                " from main.order_result_bhgroup_link t1 " +
                " inner join Main.BOREHOLL t2 on t1.BH_ID = t2.BH_ID " +
                " where t1.g_id = " + 
                     pG_ID.ToString() + 
                     " and t1.BH_ID = " + pBH_ID.ToString()).Tables[0];
        }
        /// <summary>
        /// проверка на наличие выработки в группе
        /// </summary>
        public int CheckBHinGroup(System.Data.DataRow pBH, int pG_ID)
        {
            int result = 0;
            int BH_ID = 0;
            try
            {
                if (pBH.ItemArray[1] == DBNull.Value ||
                    pBH.ItemArray[1] == null)
                {
                    BH_ID = 0;
                }
                else
                {
                    BH_ID = System.Convert.ToInt32(pBH.ItemArray[1]);
                }
                if (pG_ID == 0 || BH_ID == 0)
                {
                    return 0;
                }


                // Returns the number of links for the pair, and 0 for missing ids or after any
                // exception.
                return DRARARO_Utils.DBEngine.ExecQuery("select * from main.order_result_bhgroup_link " +
                        "where g_id = " + pG_ID.ToString() + " " +
                        "and bh_id = " + BH_ID.ToString()).Tables[0].Rows.Count;
            }
            catch
            {
            }
            return result;
        }

        #endregion Public Methods
    }
}
