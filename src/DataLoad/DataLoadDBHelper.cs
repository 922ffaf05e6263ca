/*
 * Turns text values from imported records into database IDs and writes order records. Each
 * classifier method looks up an active term in Classif.CL_TERMIN by name and, when none matches,
 * creates it through DBHelper.SaveTermin, so a lookup can also insert rows. Both GetOrgID
 * overloads first resolve the organisation type through GetOrgTypeID, then look up or save the
 * executor term whose XML data carries that type ID. The class holds no fields, so calls share no
 * state. The caller gathers the prefix, organisation, destination and purpose IDs before passing
 * them to AddRazr, which builds and saves a new order with its address.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security;

using DRARARO_Utils;
using DRARARO_ClassifiersCore;

namespace GarveVel.DataLoad
{
    class DataLoadDBHelper
    {
        #region Classifiers

        /// <summary>
        /// Получение ID цели выполнения работ
        /// </summary>
        /// <param name="sPurpose">Цель выполнения работ</param>
        /// <returns></returns>
        public int GetPuproseID(string sPurpose)
        {
            // Selects which classifier the term belongs to; the other classifier getters use the
            // same query and differ only in this value.
            int iCLID = Convert.ToInt32(Consts.CL_Types.ORDERS_WORK_KIND);
            // Only active rows are searched, and both sides are upper-cased, so "Бурение" and
            // "БУРЕНИЕ" find the same term.
            string sqlCmd = "SELECT CLT_ID FROM Classif.CL_TERMIN where CL_ID = @CLId and STATUS = 'A' " +
                            "and Upper(clt_name) = Upper(@Name)";

            SqlParameter spCLId = new SqlParameter("@CLId", SqlDbType.Int);
            spCLId.Value = iCLID;
            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar);
            spName.Value = sPurpose;

            int iResult = 0;

            // There is no ORDER BY, so if several active terms share the name apart from case,
            // whichever row the server returns first is used.
            DataTable dt = DBEngine.GetDataTable(sqlCmd, new SqlParameter[] { spCLId, spName });
            if (dt != null && dt.Rows.Count > 0)
            {
                // The ID goes through ToString and int.Parse, so a value that is not an integer
                // throws FormatException instead of returning 0.
                iResult = int.Parse(dt.Rows[0][0].ToString());
            }
            else // такого классификатора не было
            {
                // Добавим его
                string sXmlData = string.Format("<name>{0}</name>", SecurityElement.Escape(sPurpose));

                // The empty second argument is the term ID passed when nothing matched, and the
                // string SaveTermin returns is parsed as the new term's ID.
                iResult = int.Parse(DBHelper.SaveTermin(iCLID.ToString(), "", sPurpose, sXmlData));
            }
            return iResult;
        }

        /// <summary>
        /// Получение ID назначения геологических работ
        /// </summary>
        /// <param name="sName">Назначение геологических работ</param>
        /// <returns></returns>
        public int GetDestID(string sName)
        {
            // Same lookup-or-create pattern as GetPuproseID, applied to the work-destination
            // classifier.
            int iCLID = Convert.ToInt32(Consts.CL_Types.ORDERS_OBJ_PURP);
            string sqlCmd = "SELECT CLT_ID FROM Classif.CL_TERMIN where CL_ID = @CLId and STATUS = 'A' " +
                            "and Upper(clt_name) = Upper(@Name)";

            SqlParameter spCLId = new SqlParameter("@CLId", SqlDbType.Int);
            spCLId.Value = iCLID;
            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar);
            spName.Value = sName;

            int iResult = 0;

            DataTable dt = DBEngine.GetDataTable(sqlCmd, new SqlParameter[] { spCLId, spName });
            if (dt != null && dt.Rows.Count > 0)
            {
                iResult = int.Parse(dt.Rows[0][0].ToString());
            }
            else // такого классификатора не было
            {
                // Добавим его
                string sXmlData = string.Format("<name>{0}</name>", SecurityElement.Escape(sName));

                // Adds the missing destination term and returns its ID, so a new spelling creates
                // a new classifier entry.
                iResult = int.Parse(DBHelper.SaveTermin(iCLID.ToString(), "", sName, sXmlData));
            }
            return iResult;
        }

        /// <summary>
        /// Получение ID типа организации
        /// </summary>
        /// <param name="sOrgType">Тип организации</param>
        /// <returns></returns>
        public int GetOrgTypeID(string sOrgType)
        {
            // Same lookup-or-create pattern, applied to the ownership-form classifier used as the
            // organisation type.
            int iCLID = Convert.ToInt32(Consts.CL_Types.CL_OWN_FORM);
            string sqlCmd = "SELECT CLT_ID FROM Classif.CL_TERMIN where CL_ID = @CLId and STATUS = 'A' " +
                            "and Upper(clt_name) = Upper(@Name)";

            SqlParameter spCLId = new SqlParameter("@CLId", SqlDbType.Int);
            spCLId.Value = iCLID;
            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar);
            spName.Value = sOrgType;

            int iResult = 0;

            DataTable dt = DBEngine.GetDataTable(sqlCmd, new SqlParameter[] { spCLId, spName });
            if (dt != null && dt.Rows.Count > 0)
            {
                iResult = int.Parse(dt.Rows[0][0].ToString());
            }
            else // такого классификатора не было
            {
                // Добавим его
                string sXmlData = string.Format("<name>{0}</name>", SecurityElement.Escape(sOrgType));

                // Adds the missing organisation type; GetOrgID reaches this path whenever it meets
                // an unknown type name.
                iResult = int.Parse(DBHelper.SaveTermin(iCLID.ToString(), "", sOrgType, sXmlData));
            }
            return iResult;
        }

        /// <summary>
        /// Получение ID организации
        /// </summary>
        /// <param name="sOrgName">Наименование организации</param>
        /// <param name="sAddress">Адрес</param>
        /// <param name="sOrgType">Тип организации</param>
        /// <param name="sStrLicNMB">Номер лицензии стройработ</param>
        /// <param name="sStrLicDate">Дата лицензии стройработ</param>
        /// <param name="sGeoLicNMB">Номер лицензии геологоразведочных работ</param>
        /// <param name="sGeoLicDate">Дата лицензии геологоразведочных работ</param>
        /// <param name="sInpDate">Дата внесения (регистрации)</param>
        /// <param name="Contact">строка контактов</param>
        /// <param name="Banks">строка банковских реквизитов</param>
        /// <returns></returns>
        public int GetOrgID(string sOrgName, string sOrgType, string sAddress, string sStrLicNMB, string sStrLicDate,
                            string sGeoLicNMB, string sGeoLicDate, string sInpDate, string Contact, string Banks)
        {
            // Resolving the type first means this call may insert a type term even when the
            // organisation itself already exists.
            int iOrgType = GetOrgTypeID(sOrgType);

            int iCLID = Convert.ToInt32(Consts.CL_Types.ORDERS_EXECUTOR);
            // Executors are matched by licence numbers, not by name; an empty parameter turns its
            // filter off, the geological number is compared with LIKE so % and _ in it act as
            // wildcards, and the newest match by DATE_CR wins.
            string sqlCmd = @"SELECT clt_id
FROM Classif.CL_TERMIN
where STATUS = 'A' and CL_ID = @CLId 
and (@str_licnum = '' or  clt_data.value('(str_licnum/text())[1]', 'varchar(20)') = @str_licnum)
and (@geo_licnum = '' or  clt_data.value('(geo_licnum/text())[1]', 'varchar(20)') like @geo_licnum)
order by DATE_CR desc";

            SqlParameter spCLId = new SqlParameter("@CLId", SqlDbType.Int);
            spCLId.Value = iCLID;
            SqlParameter spStrLicNMB = new SqlParameter("@str_licnum", SqlDbType.VarChar);
            spStrLicNMB.Value = sStrLicNMB;
            SqlParameter spGeoLicNMB = new SqlParameter("@geo_licnum", SqlDbType.VarChar);
            spGeoLicNMB.Value = sGeoLicNMB;

            // Stays empty when no row matched, so SaveTermin receives an empty ID; otherwise it
            // carries the found term's ID, which passes that existing term to SaveTermin.
            string iClltID = "";

            DataTable dt = DBEngine.GetDataTable(sqlCmd, new SqlParameter[] { spCLId, spStrLicNMB, spGeoLicNMB });
            if (dt != null && dt.Rows.Count > 0)
            {
                iClltID = dt.Rows[0][0].ToString();
            }

            string sOrgName_ = sOrgName;
            // Names longer than 200 characters are cut to their first 200 before being stored as
            // both the term name and the XML name.
            if (sOrgName_.Length > 200)
                sOrgName_ = sOrgName_.Substring(0, 200);


            // The template's placeholders are filled by position in the order name, address, type
            // ID, construction licence number and date, geological licence number and date, entry
            // date, contacts and banks, so the template and this argument list must stay in step.
            string sXmlDataTemp = DRARARO_ClassifiersCore.Utils.GetTerminXmlSchema(1, true);
            string sXmlData = string.Format(sXmlDataTemp, sOrgName_, sAddress, iOrgType, sStrLicNMB, sStrLicDate,
                                     sGeoLicNMB, sGeoLicDate, sInpDate, Contact, Banks);

            // Unlike the other getters, this always calls SaveTermin, whether or not an existing
            // term was found.
            return int.Parse(DBHelper.SaveTermin(iCLID.ToString(), iClltID, sOrgName_, sXmlData));
        }

        public int GetOrgID(string sOrgName, string sOrgType, string sAddress, string sStrLicNMB, string sStrLicDate,
                            string sGeoLicNMB,string sGeoLicDate, string sInpDate)
        {
            // As in the longer overload, the type is resolved or created before the organisation
            // is looked up.
            int iOrgType = GetOrgTypeID(sOrgType);

            int iCLID = Convert.ToInt32(Consts.CL_Types.ORDERS_EXECUTOR);
            // This overload matches by case-insensitive name together with the type ID stored in
            // the term's XML, so the same name under another type counts as a different
            // organisation.
            string sqlCmd = "SELECT clt_id FROM Classif.CL_TERMIN where STATUS = 'A' and CL_ID = @CLId " +
                            "and Upper(CLT_NAME) = Upper(@Name) and clt_data.value('(type/text())[1]', 'int') = @OrgType";



            SqlParameter spCLId = new SqlParameter("@CLId", SqlDbType.Int);
            spCLId.Value = iCLID;
            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar);
            spName.Value = sOrgName;
            SqlParameter spOrgType = new SqlParameter("@OrgType", SqlDbType.Int);
            spOrgType.Value = iOrgType;

            int iResult = 0;

            DataTable dt = DBEngine.GetDataTable(sqlCmd, new SqlParameter[] { spCLId, spName, spOrgType});
            if (dt != null && dt.Rows.Count > 0)
            {
                // A found organisation is returned as is; the address and licence values passed in
                // are not written to it.
                iResult = int.Parse(dt.Rows[0][0].ToString());
            }
            else // такой организации не было
            {
                // Добавим ее
                string sOrgName_ = sOrgName;
                // The same 200-character limit as the other overload, applied only when a new term
                // is created.
                if (sOrgName_.Length > 200)
                    sOrgName_ = sOrgName_.Substring(0, 200);


                // Values are escaped, so a value holding < or & still makes well-formed XML.
                string sXmlData = string.Format("<name>{0}</name>" +
                              "<address>{1}</address>" +
                              "<type>{2}</type>" +
                              "<str_licnum>{3}</str_licnum>" +
                              "<str_licdate>{4}</str_licdate>" +
                              "<geo_licnum>{5}</geo_licnum>" +
                              "<geo_licdate>{6}</geo_licdate>" +
                              "<inp_date>{7}</inp_date>",
                                            SecurityElement.Escape(sOrgName_), SecurityElement.Escape(sAddress), iOrgType.ToString(),
                                            SecurityElement.Escape(sStrLicNMB), SecurityElement.Escape(sStrLicDate), SecurityElement.Escape(sGeoLicNMB), SecurityElement.Escape(sGeoLicDate), SecurityElement.Escape(sInpDate));

                // Only new organisations are saved here, built with the hand-written XML above.
                iResult = int.Parse(DBHelper.SaveTermin(iCLID.ToString(), "", sOrgName_, sXmlData));
            }
            return iResult;

        }

        /// <summary>
        /// Получение ID префикса
        /// </summary>
        /// <param name="sPRFName">Номер префикса</param>
        /// <returns></returns>
        public int GetPrefiksID(string sPRFName)
        {
            int iCLID = Convert.ToInt32(Consts.CL_Types.ORDERS_EXECUTOR);
            // Prefixes are matched with LIKE on upper-cased names, so wildcard characters in the
            // argument widen the match; the first active row found is taken.
            string sqlCmd = "SELECT PRF_ID FROM Classif.PREFIKS where PRF_STATUS = 'A' " +
                            "and Upper(PRF_NAME) like Upper(@Name)";

            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar);
            spName.Value = sPRFName;

            int iResult = 0;

            // Returns 0 when no prefix matches; no prefix is created.
            DataTable dt = DBEngine.GetDataTable(sqlCmd, spName);
            if (dt != null && dt.Rows.Count > 0)
            {
                iResult = int.Parse(dt.Rows[0][0].ToString());
            }
            return iResult;
        }


        /// <summary>
        /// Получение ID разрешения на производство работ
        /// </summary>
        /// <param name="sRazrNMB">Номер разрешения</param>
        /// <returns></returns>
        public int GetRazrID(string sRazrNMB)
        {
            // The permit number must match exactly, and orders are not filtered by any status
            // column.
            string sqlCmd = "SELECT order_id FROM Main.ORDERS o where o.ORDER_PERM_NUM = @Razr";

            SqlParameter spRazr = new SqlParameter("@Razr", SqlDbType.VarChar);
            spRazr.Value = sRazrNMB;


            DataTable dt = DBEngine.GetDataTable(sqlCmd, spRazr);

            int iResult = 0;

            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first matching order is returned; 0 means no order has this permit
                // number, which RazrExists depends on.
                iResult = int.Parse(dt.Rows[0][0].ToString());
            }
            return iResult;
        }

        /// <summary>
        /// Nullable arguments stand for columns that may stay empty in Main.ORDER_INFO.
        /// </summary>
        public void SaveOrderInfo(int OrderId,
            int OI_TYPE, int? SCALE_ID,int OI_STATE, int? OI_GEOL_KIND,
            double? OI_GEOL_BH_LEN, double? OI_GEOL_ZOND_LEN, int? OI_GEOD_KIND, double? OI_GEOD_AREA,
            double? OI_GEOD_LEN, string OI_NOTE)
        {
            // The batch updates the row for the order when one exists and inserts it otherwise, so
            // calling it twice for an order leaves one row holding the latest values.
            string sqlCmd = @" if (exists (select 1 from Main.ORDER_INFO where ORDER_ID=@ORDER_ID)) begin
update  Main.ORDER_INFO set      
      SCALE_ID=@SCALE_ID
      ,OI_TYPE=@OI_TYPE
      ,OI_STATE=@OI_STATE
      ,OI_GEOL_KIND=@OI_GEOL_KIND
      ,OI_GEOL_BH_LEN=@OI_GEOL_BH_LEN
      ,OI_GEOL_ZOND_LEN=@OI_GEOL_ZOND_LEN
      ,OI_GEOD_KIND=@OI_GEOD_KIND
      ,OI_GEOD_AREA=@OI_GEOD_AREA
      ,OI_GEOD_LEN=@OI_GEOD_LEN
      ,OI_NOTE = @OI_NOTE
where ORDER_ID=@ORDER_ID
end else begin
insert Main.ORDER_INFO(ORDER_ID,SCALE_ID,OI_TYPE,OI_STATE,OI_GEOL_KIND,
OI_GEOL_BH_LEN,OI_GEOL_ZOND_LEN,OI_GEOD_KIND,OI_GEOD_AREA,OI_GEOD_LEN,OI_NOTE)
values(@ORDER_ID,@SCALE_ID,@OI_TYPE,@OI_STATE,@OI_GEOL_KIND,@OI_GEOL_BH_LEN,
@OI_GEOL_ZOND_LEN,@OI_GEOD_KIND,@OI_GEOD_AREA,@OI_GEOD_LEN,@OI_NOTE)
end;
";
            // Names are given without the @ sign and are paired with values by position; for
            // example the fourth name, OI_STATE, takes the fourth value, so both arrays must be
            // edited together.
            DBEngine.ExecCommand(System.Data.CommandType.Text, sqlCmd,
                new string[] { "ORDER_ID", "SCALE_ID",  "OI_TYPE", 
                    "OI_STATE", "OI_GEOL_KIND", "OI_GEOL_BH_LEN",
                    "OI_GEOL_ZOND_LEN", "OI_GEOD_KIND", "OI_GEOD_AREA",
                    "OI_GEOD_LEN", "OI_NOTE"  },
                new object[] { OrderId, SCALE_ID, OI_TYPE, OI_STATE, OI_GEOL_KIND, OI_GEOL_BH_LEN,
                    OI_GEOL_ZOND_LEN, OI_GEOD_KIND, OI_GEOD_AREA, OI_GEOD_LEN, OI_NOTE});
        }

        /// <summary>
        /// Overwrites both permit dates of one order; nullable arguments let a date be passed as
        /// null.
        /// </summary>
        public void UpdateOrder(int ORDER_ID, DateTime? ORDER_PERM_DATE, DateTime? ORDER_PERM_DATE_EXP)
        {
            string sqlCmd = @"update Main.Orders set ORDER_PERM_DATE = @ORDER_PERM_DATE,
ORDER_PERM_DATE_EXP = @ORDER_PERM_DATE_EXP where ORDER_ID=@ORDER_ID";
            // The name and value arrays are paired by position, with ORDER_ID last in both.
            DBEngine.ExecCommand(System.Data.CommandType.Text, sqlCmd,
                new string[] { "ORDER_PERM_DATE", "ORDER_PERM_DATE_EXP", "ORDER_ID" },
                new object[] { ORDER_PERM_DATE, ORDER_PERM_DATE_EXP, ORDER_ID });
        }

        #endregion





        #region Order

        /// <summary>
        /// Проверка наличия разрешения на производство работ
        /// </summary>
        /// <param name="sRazrNMB">Номер разрешения на производство работ</param>
        /// <returns></returns>
        public bool RazrExists(string sRazrNMB)
        {
            // Any positive order ID counts as existing, so this runs the same query as GetRazrID.
            return (GetRazrID(sRazrNMB) > 0);
        }


        /// <summary>
        /// Внесение разрешения на производство работ
        /// </summary>
        /// <param name="iPRFID">ID префикса</param>
        /// <param name="iOrgID">ID организации</param>
        /// <param name="iDestID">ID Назначения гроработ</param>
        /// <param name="iPurpID">ID цели производства работ</param>
        /// <param name="sRazrNMB">Номер разрешения</param>
        /// <param name="sCustName">Заказчик</param>
        /// <param name="sZayavlName">Заявитель</param>
        /// <param name="adtIn">Дата начала работ</param>
        /// <param name="adtFin">Дата окончания работ</param>
        /// <param name="sActGeoNMB">Номер геологического акта</param>
        /// <param name="adtActGeoDate">Дата геологического акта</param>
        /// <param name="sAddress">Адрес</param>
        /// <param name="sRayon">Район</param>
        public int AddRazr(int iPRFID, int iOrgID, int iDestID, int iPurpID,
                            string sRazrNMB, string sCustName, string sZayavlName,
                            DateTime adtIn, DateTime adtFin, string sActGeoNMB, DateTime adtActGeoDate,
                            string sAddress, string sRayon)
        {
            // Works through the typed data set helper rather than plain SQL, so the order and its
            // address are built as rows and saved together.
            DRARARO_Utils.DBAccess.MainDBHelper db = new DRARARO_Utils.DBAccess.MainDBHelper(new DRARARO_Utils.DBAccess.Main());
            DRARARO_Utils.DBAccess.Main.ORDERSRow newOrder = db.GetNewOrder();

            // The executor, work kind and destination are term IDs, usually obtained from
            // GetOrgID, GetPuproseID and GetDestID.
            newOrder.CLT_ID_EXECUTOR = iOrgID;
            newOrder.CLT_ID_WORK_KIND = iPurpID;
            newOrder.CLT_ID_OBJ_PURP = iDestID;
            newOrder.ORDER_PERM_NUM = sRazrNMB;

            // Тип заявки, т.к. заявка создается в модуле проспектинга
            newOrder.ORDER_TYPE = 1;  // проспектинг - 1


            // Customer names longer than 500 characters keep only their first 500.
            if (sCustName.Length > 500)
                newOrder.ORDER_CUST = sCustName.Substring(0, 500);
            else
                newOrder.ORDER_CUST = sCustName;

            //Данные об адресе
            DRARARO_Utils.DBAccess.Main.ADDRESSRow newAddress = newOrder.GetADDRESSRows()[0];
            // The address row is taken as the first address of the new order and gets the prefix
            // ID from GetPrefiksID.
            newAddress.PRF_ID = iPRFID;

            // An empty address leaves the address fields unset.
            if (sAddress != string.Empty)
            {
                // A comma or space after the first character marks a full address, kept whole in
                // ADR_NOTE; for example "ул. Ленина, 5" goes there, while "12А" is treated as a
                // house number.
                if ((sAddress.IndexOf(',') > 0) || (sAddress.IndexOf(' ') > 0))
                {
                    newAddress.ADR_NOTE = sAddress;
                }
                else
                {
                    // House values longer than 10 characters are cut to their first 10.
                    if (sAddress.Length > 10)
                        newAddress.ADR_HOUSE = sAddress.Substring(0, 10);
                    else
                        newAddress.ADR_HOUSE = sAddress;
                }

            }
            if (sRayon != string.Empty)
            {
                // The district is looked up by name, and ADM_ID is set only for a positive ID, so
                // an unknown district leaves it unset.
                int iAdr = db.GetAdmDistrictIDByName(sRayon);
                if (iAdr > 0)
                    newAddress.ADM_ID = iAdr;
            }

            // Saving has to come before reading ORDER_ID, so any ID assigned during the save is
            // the one returned.
            db.SaveOrderToDB();

            return newOrder.ORDER_ID;
        }

        #endregion

    }
}
