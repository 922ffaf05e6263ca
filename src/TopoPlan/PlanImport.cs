using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Win;
using DevExpress.Utils;
using DRARARO_Utils;
using DRARARO_Utils.Logging;
using DRARARO_ClassifiersCore;
using System.Xml.Linq;
using System.Text;
using GarveVel.TopoPlan.TopoPlanDS;
using GarveVel.GeoItem;

namespace GarveVel.TopoPlan
{
    public class PlanImport : XtraForm
    {
        private string sFile;
        
        private BackgroundWorker bWorker = new BackgroundWorker();
        public Logging log;
        public int iStep;

        private int recodrsCount;
        private int recordsNew;
        private int recordsError;
        private int recordsExisting;
        private int recordsProcessed;

        private int recordsErrorGeom;

        private string recordsErrorStr;
        private string planshetErrors;

        private int iFirstStep;
        private List<string> lstCreatedOrders = new List<string>();
        private StringBuilder dupPermits = new StringBuilder();
        private StringBuilder createdPlanshets = new StringBuilder();
        private StringBuilder errorGeom = new StringBuilder();

        //столбцы которые не нужны для добавления в комментарий
        private List<string> infoColsNotAdd = new List<string>() { "Obj", "MI_Style", "GML" };

        private static List<string> TabColumnPermitNames = new List<string> { "Permit", "Уведомление_шифр" };
        private static List<string> TabColumnDateNames = new List<string> { "PermitData", "Дата_приемки", "Дата_приемки_уведомления" };
        private static List<string> TabColumnOrgNames = new List<string> { "Organization", "Организация" };
        private static List<string> TabColumnTopoDates = new List<string> { "DataSemki", "Месяц_Год_Съемки" };
        private static List<string> TabColumnNotes = new List<string> { "Примечание" };
        private static List<string> TabColumnExec = new List<string> { "Исполнитель" };

        public PlanImport()
        {
            InitializeComponent();

            this.pgLoadProgress.Properties.Maximum = 100;
            this.pgLoadProgress.Properties.Step = 1;

            this.bWorker.WorkerReportsProgress = true;
            this.bWorker.DoWork += new DoWorkEventHandler(delegate (object c, DoWorkEventArgs d)
            {
                this.LoadData();
            });
            this.bWorker.ProgressChanged += new ProgressChangedEventHandler(delegate (object sender, ProgressChangedEventArgs e)
            {
                this.UpdateProgressBar(e);
            });
            this.bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BWorker_RunWorkerCompleted);
        }

        private void UpdateProgressBar(ProgressChangedEventArgs e)
        {
            if ((int)e.UserState < 100) this.pgLoadProgress.Properties.Maximum = (int)e.UserState;
            this.pgLoadProgress.PerformStep();
            this.pgLoadProgress.Update();
            this.pgLoadProgress.Refresh();
        }

        private void SetProgressinfo(int curCount, ref int current_progress)
        {
            int p = (curCount * 100) / recodrsCount;
            if (p > current_progress)
            {
                this.bWorker.ReportProgress((curCount * 100) / recodrsCount, recodrsCount);
                current_progress = p;
            }
        }

        private void bntSelectFile_Click(object sender, EventArgs e)
        {
            this.ofSelectFile.InitialDirectory = "C:";

            object pathObj = CommonUtils.getUserAppDataRegistryValue("PlanTABImportPath");

            if (pathObj != null && Directory.Exists(pathObj.ToString())) 
            {
                this.ofSelectFile.InitialDirectory = pathObj.ToString();
            }

            if (this.ofSelectFile.ShowDialog() != DialogResult.OK) return;

            CommonUtils.setUserAppDataRegistryValue("PlanTABImportPath", Path.GetDirectoryName(ofSelectFile.FileName));

            this.sFile = this.ofSelectFile.FileName;
            this.tbDir.Text = String.Join("; ", this.ofSelectFile.SafeFileNames);
            this.btnLoadData.Enabled = true;

            this.dsLog.dtDataLoadLog.Clear();
            this.grLog.Refresh();
            this.printProtocolButton.Enabled = false;
        }

        private void btnLoadData_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.btnLoadData.Enabled = false;
            this.printProtocolButton.Enabled = false;
            if(log != null) log.RemoveStyleEventHandler();

            this.log = new Logging(this.dsLog, this.grLog, this.viewLog);

            this.iStep = 0;
            this.LogRecordAdd(String.Format("Импорт данных из файла " + this.sFile), true);
            this.iFirstStep = this.iStep;

            try
            {
                this.pgLoadProgress.EditValue = 0;
                this.bWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                FileInfo fi = new FileInfo(this.sFile);
                this.LogRecordAdd(String.Format("Ошибка обработки файла '{0}'", fi.Name), false);
                this.LogRecordCloseStep();
                new ErrorLog().LogError(ex);
            }
        }

        private void LoadData()
        {
            recodrsCount = 0;
            recordsNew = 0;
            recordsProcessed = 0;
            recordsError = 0;
            recordsErrorGeom = 0;
            recordsErrorStr = String.Empty;
            planshetErrors = String.Empty;

            int rightMinYear = -1;
            int.TryParse(Path.GetFileName(sFile).Substring(0, 4), out rightMinYear);      //правильный мин. год съемки

            int iCurCount = 0;
            int current_progress = -1;//запоминает процент закачки - чтобы не грузить очень часто
            lstCreatedOrders.Clear();
            int processId = Utils.GetProcessIdForGeoImport();
            dupPermits.Clear();
            createdPlanshets.Clear();
            errorGeom.Clear();

            DataTable dtOrg = this.CreateOrgTable();

            DataTable dt = DRARARO_Drawer_Proxy.ImportDataUtils.ImportDataFromTABFile(this.sFile, true);
            if (dt == null)
            {
                this.LogRecordAdd("Не удалось извлечь данные из файла.", true);
                return;
            }

            this.recodrsCount = dt.Rows.Count;
            this.bWorker.ReportProgress(0, recodrsCount);

            TopoPlanDS.topoOrders destOrders = new TopoPlanDS.topoOrders(new TopoPlanDS.DSPlanOrders());
            destOrders.DS.EnforceConstraints = false;

            string sAtrColPermit, sAtrColDate, sAtrColOrg, sAtrColTopoDate, sAtrColNote, sAtrColExec;

            TopoPlanDS.DSPlanOrders.ORDERSRow orderRow;
            TopoPlanDS.DSPlanOrders.ORDER_RESULT_GEODESYRow resultRow;
            bool bColFound = false;       //найдены нужные столбцы в таблице
            sAtrColPermit = null;
            sAtrColDate = null;
            sAtrColOrg = null;
            sAtrColTopoDate = null;
            sAtrColNote = null;
            sAtrColExec = null;

            int maxScaleCoord = 500;

            foreach (DataRow dr in dt.Rows)
            {
                bool isFoundRow = false;       //найдена такая же строка в таблице
                bool isFoundOR = false;       //найдена такая же строка в таблице
                bool isDup = false;         //дублирующая запись
                bool isValidClassif;
                bool isValidDate;

                if (!bColFound)
                {             //определение имен колонок в таблице
                    foreach (string s in TabColumnPermitNames)
                        if (dt.Columns.Contains(s)) { sAtrColPermit = s; break; }

                    foreach (string s in TabColumnDateNames)
                        if (dt.Columns.Contains(s)) { sAtrColDate = s; break; }

                    foreach (string s in TabColumnOrgNames)
                        if (dt.Columns.Contains(s)) { sAtrColOrg = s; break; }

                    foreach (string s in TabColumnTopoDates)
                        if (dt.Columns.Contains(s)) { sAtrColTopoDate = s; break; }

                    foreach (string s in TabColumnNotes)
                        if (dt.Columns.Contains(s)) { sAtrColNote = s; break; }

                    foreach (string s in TabColumnExec)
                        if (dt.Columns.Contains(s)) { sAtrColExec = s; break; }

                    bColFound = true;
                }

                //проверка на существование строки и на дублирующиеся записи в файле
                if (Utils.HasEntryByInitialData(this.GetDataString(dr), -3, processId))
                { 
                    Utils.InsertGeoClassifImportInfo(-3, -1, -1, processId, GetDataString(dr), "запись ранее добавлена");
                    this.recordsError++;
                    this.recordsErrorStr += this.GetDataString(dr) + " - запись ранее добавлена; \r\n";
                    iCurCount++;
                    SetProgressinfo(iCurCount, ref current_progress);
                    continue;
                }
                string permNum = dr[sAtrColPermit].ToString();
                if (string.IsNullOrEmpty(permNum) || permNum.Trim().Length < 3)
                {
                    Utils.InsertGeoClassifImportInfo(-3, -1, -1, processId, GetDataString(dr),"неверный номер уведомления");
                    recordsError++;
                    recordsErrorStr += this.GetDataString(dr) + " - неверный номер уведомления; \r\n";
                    iCurCount++;
                    SetProgressinfo(iCurCount, ref current_progress);
                    continue;
                }
                if (lstCreatedOrders.Contains(permNum))
                {
                    dupPermits.Append(permNum + ";");
                    isDup = true;
                } 

                //объект уведомление
                destOrders.FillByOrderPermNum(permNum);
                orderRow = destOrders.DS.ORDERS.Where(el => el.ORDER_PERM_NUM == permNum).FirstOrDefault();
                if (orderRow == null)
                {
                    orderRow = destOrders.DS.ORDERS.NewORDERSRow();
                    orderRow.ORDER_PERM_NUM = permNum;
                    destOrders.DS.ORDERS.AddORDERSRow(orderRow);
                    lstCreatedOrders.Add(permNum);
                    this.recordsNew++;
                }
                else isFoundRow = true;

                isValidDate = true;
                //объект результат обработки
                resultRow = destOrders.DS.ORDER_RESULT_GEODESY.Where(el => el.ORDER_ID == orderRow.ORDER_ID && el.IsOR_GMLNull()).FirstOrDefault();
                if (resultRow == null)
                {
                    resultRow = destOrders.DS.ORDER_RESULT_GEODESY.NewORDER_RESULT_GEODESYRow();
                    resultRow.ORDERSRow = orderRow;

                    if (!String.IsNullOrEmpty(sAtrColExec))
                    {
                        //предполагается, что ФИО хранится в виде "И.О.ФАМИЛИЯ", т.е. "А.М.ИВАНОВ"
                        string sExec = dr[sAtrColExec].ToString();
                        resultRow.USER_ID_EXEC = topoplanDBHelper.GetUserBySurnameForPlanshetImport(sExec);
                        if (!String.IsNullOrEmpty(sExec)) 
                        {
                            if (resultRow.IsOR_NOTENull()) resultRow.OR_NOTE = sExec;
                            else resultRow.OR_NOTE += "; Исполнитель: " + sExec;
                        }
                    }
                    else resultRow.USER_ID_EXEC = CommonUtils.CurrentUserID;
                    resultRow.OR_STATUS = "H";
                    resultRow.OR_DATE_CR = DateTime.Now;
                    destOrders.DS.ORDER_RESULT_GEODESY.AddORDER_RESULT_GEODESYRow(resultRow);
                    isFoundOR = true;
                }
                DateTime dateTmp;
                if (DateTime.TryParse(dr[sAtrColDate].ToString(), out dateTmp) && (dateTmp != DateTime.MinValue))
                {
                    if (dateTmp.Year < 1900)
                        isValidDate = false;
                    else resultRow.OR_DATE_CHECK = dateTmp;
                }
                else isValidDate = false;

                //если уведомление не найдено - предзаполнить информацию, т.к. она не обязательная в плашете
                if (!isFoundRow)
                {
                    orderRow.STATUS = "H";
                    string orgName = dr[sAtrColOrg].ToString();
                    int orgId = Utils.GetTerminByNameIgnoreCase(Convert.ToInt32(EUDFTables.CLT_OTDEL), orgName);
                    if (orgId == -1) orgId = Utils.GetTerminByNameIgnoreCase(Convert.ToInt32(EUDFTables.CLT_OTDEL), orgName + " (конв. изученности планшетов)");
                    if (orgId == -1)
                    {
                        DataRow rNew = dtOrg.NewRow();
                        rNew["name"] = orgName + " (конв. изученности планшетов)";
                        orgId = Convert.ToInt32(Utils.SetTermin(((int)EUDFTables.CLT_OTDEL).ToString(), rNew));
                        Utils.InsertGeoClassifImportInfo(Convert.ToInt32(EUDFTables.CLT_OTDEL), orgId, -1, processId, "Название: " + orgName + ", организация создана при конвертации информации о планшетах", "запись добавлена");
                    }
                    orderRow.CLT_ID_EXECUTOR = Convert.ToInt32(orgId);
                    orderRow.ORDER_TYPE = permNum.Contains("(") ? ((byte)TopoOrderTypes.Срочный) : ((byte)TopoOrderTypes.НеСрочный);
                    orderRow.ORDER_CUST = "-";
                    orderRow.CLT_ID_OBJ_PURP = Utils.GetOrderPurpForPlan();
                    orderRow.CLT_ID_WORK_KIND = Utils.GetUnknownWorkKind();
                }

                if (!String.IsNullOrEmpty(sAtrColTopoDate))
                {
                    string tmpDateStr = dr[sAtrColTopoDate].ToString();
                    if (!resultRow.IsOR_NOTENull()) resultRow.OR_NOTE += "; Дата съемки: " + tmpDateStr;
                    else resultRow.OR_NOTE = tmpDateStr;

                    DateTime tmpDate = ParseDateStr(tmpDateStr, rightMinYear);
                    if (tmpDate != DateTime.MinValue)
                    {
                        resultRow.OR_DATE_EXEC = tmpDate;
                    }
                }
                if (!String.IsNullOrEmpty(dr["GML"].ToString()))
                    resultRow.OR_GML = dr["GML"].ToString();
                else
                {
                    Utils.InsertGeoClassifImportInfo(-3, -1, -1, processId, GetDataString(dr), "отсутствует контур");
                    recordsError++;
                    recordsErrorStr += this.GetDataString(dr) + " - отсутствует контур; \r\n";
                    iCurCount++;
                    SetProgressinfo(iCurCount, ref current_progress);
                    continue;
                }

                if (!String.IsNullOrEmpty(sAtrColNote))
                {
                    string sNote = dr[sAtrColNote].ToString();
                    if (!String.IsNullOrEmpty(sNote))
                        if (resultRow.IsOR_NOTENull()) resultRow.OR_NOTE = sNote;
                        else resultRow.OR_NOTE += "; Примечание: " + sNote;
                }

                int objID = -1;
                if (dr.Table.Columns.Contains("OrderID")) int.TryParse(dr["OrderID"].ToString(), out objID);
                        
                string geomStr = null;
                List<int> planshetIds = new List<int>();
                bool isValidGeom = false;
                try
                {
                    if (!resultRow.IsOR_GMLNull())
                    {
                        geomStr = GetGeomFromGML(resultRow.OR_GML, out string coordsOut);
                        if (!String.IsNullOrEmpty(geomStr))
                        {
                            isValidGeom = topoplanDBHelper.GeomIsValid(geomStr);
                            if (isValidGeom)
                            {
                                AddIdsFromIntersction(planshetIds, geomStr, maxScaleCoord);
                            }
                            else
                            {
                                geomStr = topoplanDBHelper.ValidateGeometry(geomStr);
                                if (topoplanDBHelper.GeomIsValid(geomStr)) AddIdsFromIntersction(planshetIds, geomStr, maxScaleCoord);
                                this.recordsErrorGeom++;
                                errorGeom.Append(permNum + "; ");
                            }
                        }
                    }
                    destOrders.SaveOrderAndORToDB(orderRow, resultRow, planshetIds);
                    if (!String.IsNullOrEmpty(geomStr))
                        topoplanDBHelper.SaveORGeometry(resultRow.OR_ID, geomStr);
                    this.recordsProcessed++;
                }
                catch (Exception ex)
                {
#if DEBUG
                    new ErrorLog().LogError(ex);
#endif
                    Utils.InsertGeoClassifImportInfo(-3, -1, objID, processId, GetDataString(dr), "ошибка");
                    recordsError++;
                    recordsErrorStr += this.GetDataString(dr) + " - ошибка; \r\n";
                    iCurCount++;
                    destOrders.DS.Clear();
                    SetProgressinfo(iCurCount, ref current_progress);
                    continue;
                }
                int fileTopoOrderId = orderRow.ORDER_ID;
                destOrders.DS.Clear();
                string msg = isFoundRow ? "уведомление найдено; " : "уведомление создано; ";
                msg += isFoundOR ? "результат найден; " : "результат создан; ";
                if (isDup) msg += " (!)дублирующая запись";
                if (!isValidGeom) msg += " (!)ошибка геометр.";
                if (!isValidDate) msg += " (!)ошибка даты приемки";
                Utils.InsertGeoClassifImportInfo(-3, fileTopoOrderId, objID, processId, GetDataString(dr), msg);

                iCurCount++;
                SetProgressinfo(iCurCount, ref current_progress);
            }
        }

        private void BWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.LogRecordAdd("При загрузке данных возникла ошибка. Возможно, выбран неверный тип файла.", true);
                this.LogRecordAdd("Описание ошибки: "+e.Error.Message, true);
                return;
            }
            else
            {
                this.LogRecordAdd("Общее число записей в файле: " + this.recodrsCount.ToString(), true);
                this.LogRecordAdd("Число успешно обработанных записей: " + this.recordsProcessed, true);
                this.LogRecordAdd("Число созданных уведомлений: " + this.recordsNew.ToString(), true);
                if (recordsError > 0)
                {
                    LogRecordAdd("Ошибочные записи: всего " + recordsError + "\r\n" + recordsErrorStr.TrimEnd().TrimEnd(';'), true);
                }
                if (dupPermits.Length > 0)
                {
                    LogRecordAdd("Повторные номера уведомлений: " + dupPermits.ToString().Trim().TrimEnd(';'), true);
                }
                if (planshetErrors.Length > 0)
                {
                    LogRecordAdd("Ошибки при создании планшетов: " + planshetErrors.ToString().TrimEnd(';'), true);
                }
                if (createdPlanshets.Length > 0)
                {
                    LogRecordAdd("Созданные планшеты: " + createdPlanshets.ToString().TrimEnd(';'), true);
                }
                if (errorGeom.Length > 0)
                {
                    LogRecordAdd("Ошибки при преобразовании в тип geometry: всего " + recordsErrorGeom + "\r\n" + errorGeom.ToString().Trim().TrimEnd(';'), true);
                }
                this.LogRecordAdd(String.Format("Импорт завершен"), false);
            }

            this.LogRecordSetValues(this.iFirstStep, null, DateTime.MinValue, DateTime.Now, 1);
            printProtocolButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private string GetDataString(DataRow dr)
        {
            string s = string.Empty;
            foreach (DataColumn col in dr.Table.Columns)
                if (!infoColsNotAdd.Contains(col.ColumnName)) s += col.ColumnName + ": " + dr[col] + "; ";

            if (s.Length > 0) s = s.Substring(0, s.Length-2);
            return s;
        }

        private DataTable CreateOrgTable()
        {
            DataTable dt = new DataTable();
            DataColumn dcID = new DataColumn("CLT_ID");
            dcID.DataType = typeof(int);
            dt.Columns.Add(dcID);

            DataColumn dcName = new DataColumn();
            dcName.ColumnName = "name";
            dcName.DataType = typeof(string);
            dcName.ExtendedProperties["n"] = 1;
            dcName.ExtendedProperties["main"] = true;
            dt.Columns.Add(dcName);
            return dt;
        }

        #region log
        public void LogRecordMakeBold()
        {
            this.log.LogRecordMakeBold(this.iStep);
        }

        public void LogRecordMakeRed()
        {
            this.log.LogRecordMakeRed(this.iStep);
        }

        public void LogRecordAdd(string sName, bool isStartStep)
        {
            this.iStep = this.log.LogRecordAdd(sName, isStartStep);
        }

        public dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
        {
            return this.log.LogRecordGet(iStep);
        }

        public void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
        {
            this.log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
        }

        public void LogRecordCloseStep()
        {
            this.log.LogRecordCloseStep(this.iStep);
        }

        #endregion

        private void printProtocolButton_Click(object sender, EventArgs e)
        {
            grLog.ShowPrintPreview();
        }

        private string GetGeomFromGML(string xml, out string coordsOut)
        {
            string geomStr = string.Empty;
            coordsOut = string.Empty;
            XNamespace ns = "http://www.opengis.net/gml";
            var doc = XDocument.Parse(xml);
            if (doc.Root.Name == ns + "MultiPolygon")
            {
                foreach (var em in doc.Root.Elements())
                {
                    foreach (var polyg in em.Elements())
                    {
                        string outerRing = polyg.Elements(ns + "exterior").FirstOrDefault()?.Elements(ns + "LinearRing").FirstOrDefault()?.Elements(ns + "coordinates")?.FirstOrDefault().Value;

                        if (!String.IsNullOrEmpty(outerRing))
                        {
                            if (String.IsNullOrEmpty(geomStr)) geomStr = "MULTIPOLYGON(";
                            geomStr += "((" + outerRing.Replace(" ", "!").Replace(",", " ").Replace("!", ",") + ")),";
                            coordsOut += outerRing + " ";
                            
                        }
                    }
                }
            }
            else if (doc.Root.Name == ns + "MultiCurve")
            {
                foreach (var em in doc.Root.Elements())
                {
                    foreach (var line in em.Elements())
                    {
                        string outerRing = line.Elements(ns + "segments").FirstOrDefault()?.Elements(ns + "LineStringSegment").FirstOrDefault()?.Elements(ns + "coordinates")?.FirstOrDefault().Value;

                        if (!String.IsNullOrEmpty(outerRing))
                        {
                            if (String.IsNullOrEmpty(geomStr)) geomStr = "MULTILINESTRING(";
                            geomStr += "(" + outerRing.Replace(" ", "!").Replace(",", " ").Replace("!", ",") + "),";
                            coordsOut += outerRing + " ";
                        }

                    }

                }
            }
            if (!String.IsNullOrEmpty(geomStr)) geomStr = geomStr.TrimEnd(',') + ")";
            coordsOut = coordsOut.Trim();
            return geomStr;
        }

        private List<int> CreatePlanshetsFromCoords(string coords, int scale)
        {
            List<int> planshetIds = new List<int>();                                                    

            if (String.IsNullOrEmpty(coords)) return planshetIds;
            string[] arr = coords.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in arr)
            {
                string[] crd = s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if(crd.Length == 2 &&
                    double.TryParse(crd[0].Replace(",", "."), NumberStyles.Number, new CultureInfo("en-US"), out double longitude) &&
                    double.TryParse(crd[1].Replace(",", "."), NumberStyles.Number, new CultureInfo("en-US"), out double latitude))
                {
                    DataRow planshetDr = geoPointsDBHelper.GetPlanshetInfoByPoint(longitude, latitude);
                    if (planshetDr == null)
                    {
                        planshetErrors += longitude + "," + latitude + "; ";
                        continue;
                    }
                    if (scale == 2000 || scale == -1) 
                    {
                        string planshetNum = planshetDr["PlNUM"].ToString();
                        int planshetId = geoPointsDBHelper.GetPlanshetIdByNum(planshetNum, 2000);
                        if (planshetId == -1 && CommonUtils.CheckPlanshetNum(planshetNum))
                        {
                            DataRow  dr = geoPointsDBHelper.CreatePlanshet(planshetDr["PlNUM"].ToString(), Convert.ToDouble(planshetDr["XLowerLeft"]), Convert.ToDouble(planshetDr["YLowerLeft"]), 2000, 1000);
                            if (dr == null)
                            {
                                planshetErrors += "2000: " + longitude + " " + latitude + "; ";
                                continue;
                            }
                            createdPlanshets.Append(planshetNum + ": (" + longitude + " " + latitude + ");");
                            planshetId = Convert.ToInt32(dr["PL_ID"]);
                        }
                        if (planshetId != -1 && !planshetIds.Contains(planshetId)) planshetIds.Add(planshetId);

                    }
                    if (scale == 500 || scale == -1)
                    {
                        string planshetNum = planshetDr["PLNUM500"].ToString();
                        int planshetId = geoPointsDBHelper.GetPlanshetIdByNum(planshetNum, 500);
                        if (planshetId == -1 && CommonUtils.CheckPlanshetNum(planshetNum))
                        {
                            DataRow dr = geoPointsDBHelper.CreatePlanshet(planshetDr["PLNUM500"].ToString(), Convert.ToDouble(planshetDr["XLowerLeft500"]), Convert.ToDouble(planshetDr["YLowerLeft500"]), 500, 250);
                            if (dr == null)
                            {
                                planshetErrors += "500: " + longitude + " " + latitude + "; ";
                                continue;
                            }
                            createdPlanshets.Append(planshetNum + ": (" + longitude + " " + latitude + ");");
                            planshetId = Convert.ToInt32(dr["PL_ID"]);
                        }
                        if (planshetId != -1 && !planshetIds.Contains(planshetId)) planshetIds.Add(planshetId);

                    }
                }
            }
            return planshetIds;
        }

        private void AddIdsFromIntersction(List<int> plIds, string geom, int scale)
        {
            if (String.IsNullOrEmpty(geom)) return;
            int id;
            if (scale != -1)
            {
                foreach (DataRow r in topoplanDBHelper.GetPlIdsForArea(geom, scale).Rows)
                    if (int.TryParse(r[0].ToString(), out id) && !plIds.Contains(id)) plIds.Add(id);
            }
            else
            {
                foreach (DataRow r in topoplanDBHelper.GetPlIdsForArea(geom, 500).Rows)
                    if (int.TryParse(r[0].ToString(), out id) && !plIds.Contains(id)) plIds.Add(id);
                foreach (DataRow r in topoplanDBHelper.GetPlIdsForArea(geom, 2000).Rows)
                    if (int.TryParse(r[0].ToString(), out id) && !plIds.Contains(id)) plIds.Add(id);
            }
        }

        /// <summary>
        /// Вычленение из строки даты с верностью до месяца
        /// </summary>
        private DateTime ParseDateStr(string DateStr, int defaultYear)
        {
            int month = -1;
            int year = -1;
            DateTime retDate = DateTime.MinValue;
            if (String.IsNullOrEmpty(DateStr)) return retDate;
            if (DateStr.StartsWith("на")) DateStr = DateStr.Remove(0, 2).Trim();
            if (String.IsNullOrEmpty(DateStr)) return retDate;
             
            char firstChar = DateStr[0];
            char nextChar = firstChar;      
            int i = 0;
            if (char.IsLetter(firstChar))    //если начинается с буквы - ищем с января, февраля, и т.д.
            {
                string monthValue = string.Empty;
                while (char.IsLetter(nextChar))
                {
                    monthValue += nextChar;
                    i++;
                    if (DateStr.Length == i) break;
                    nextChar = DateStr[i];
                }
                month = GetMonthFromName(monthValue);
                if (month == -1) return retDate;
                //вычленяем месяц с остатка строки - если строка короткая, считаем, что год - тот же, что и съемки
                DateStr = DateStr.Remove(0, i).Trim();
                if (DateStr.Length == 0) year = defaultYear;
                else
                {
                    DateStr = DateStr.TrimEnd(new char[] { '.' }).TrimEnd(new char[] { 'г' }).Trim();
                    int iTmp;
                    if (DateStr.Length == 4 && int.TryParse(DateStr, out iTmp)) year = iTmp;
                    if (DateStr.Length == 2 && int.TryParse(DateStr, out iTmp)) 
                    {
                        if (iTmp >= 80) year = iTmp + 1900;
                        else year = iTmp + 2000;
                    }
                }
            }
            if (char.IsDigit(firstChar))    //если начинается с цифры
            {
                DateStr = DateStr.Replace(".", "");
                if (DateStr.Length == 4 && int.TryParse(DateStr.Substring(0, 2), out int iMonth) && int.TryParse(DateStr.Substring(2, 2), out int iYear))
                {
                    month = iMonth;
                    if (iYear >= 80) year = iYear + 1900;
                    else year = iYear + 2000;
                }
                else if (DateStr.Length == 6 && int.TryParse(DateStr.Substring(0, 2), out int iMonth2) && int.TryParse(DateStr.Substring(2, 4), out int iYear2))
                {
                    month = iMonth2;
                    year = iYear2;
                }
                else if (DateStr.Length == 8 && int.TryParse(DateStr.Substring(2, 2), out int iMonth3) && int.TryParse(DateStr.Substring(4, 4), out int iYear3))
                {
                    month = iMonth3;
                    year = iYear3;
                }
            }
            if (month < 1 || month > 12 || year < 1900 || year > 3000) return retDate;
            return new DateTime(year, month, 1);
        }

        private int GetMonthFromName(string monthName)
        {
            switch (monthName)
            {
                case "январь": return 1;
                case "февраль": return 2;
                case "март": return 3;
                case "апрель": return 4;
                case "май": return 5;
                case "июнь": return 6;
                case "июль": return 7;
                case "август": return 8;
                case "сентябрь": return 9;
                case "октябрь": return 10;
                case "ноябрь": return 11;
                case "декабрь": return 12;
                default: return -1;
            }
        }

        #region designer

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ProgressBarControl pgLoadProgress;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private System.Windows.Forms.OpenFileDialog ofSelectFile;
        private DevExpress.XtraEditors.SimpleButton bntSelectFile;
        private DevExpress.XtraEditors.TextEdit tbDir;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private System.Windows.Forms.GroupBox dataForImport;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.GridControl grLog;
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
        private System.Windows.Forms.GroupBox groupBox1;

        #region Освобождение ресурсов

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pgLoadProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.bntSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.tbDir = new DevExpress.XtraEditors.TextEdit();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
            this.dataForImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgLoadProgress
            // 
            this.pgLoadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pgLoadProgress.Location = new System.Drawing.Point(12, 82);
            this.pgLoadProgress.Name = "pgLoadProgress";
            this.pgLoadProgress.Size = new System.Drawing.Size(624, 18);
            this.pgLoadProgress.TabIndex = 26;
            // 
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(652, 77);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 23;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл TAB|*.tab";
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSelectFile.Location = new System.Drawing.Point(866, 21);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new System.Drawing.Size(23, 23);
            this.bntSelectFile.TabIndex = 2;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.Click += new System.EventHandler(this.bntSelectFile_Click);
            // 
            // tbDir
            // 
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(147, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(714, 20);
            this.tbDir.TabIndex = 1;
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(6, 26);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(135, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файл для импорта данных";
            // 
            // dataForImport
            // 
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataForImport.Controls.Add(this.bntSelectFile);
            this.dataForImport.Controls.Add(this.tbDir);
            this.dataForImport.Controls.Add(this.underlyingFileLabel);
            this.dataForImport.Location = new System.Drawing.Point(12, 19);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(908, 51);
            this.dataForImport.TabIndex = 24;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(789, 77);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(131, 23);
            this.btnLoadData.TabIndex = 22;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // colDTEnd
            // 
            this.colDTEnd.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTEnd.Caption = "Окончание";
            this.colDTEnd.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDTEnd.FieldName = "DTEnd";
            this.colDTEnd.Name = "colDTEnd";
            this.colDTEnd.Visible = true;
            this.colDTEnd.VisibleIndex = 4;
            this.colDTEnd.Width = 126;
            // 
            // colComplete
            // 
            this.colComplete.AppearanceHeader.Options.UseTextOptions = true;
            this.colComplete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colComplete.Caption = "Выполнено";
            this.colComplete.FieldName = "Complete";
            this.colComplete.Name = "colComplete";
            this.colComplete.Visible = true;
            this.colComplete.VisibleIndex = 2;
            this.colComplete.Width = 56;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "Операция";
            this.colName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 120;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 321;
            // 
            // colNMB
            // 
            this.colNMB.AppearanceHeader.Options.UseTextOptions = true;
            this.colNMB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNMB.Caption = "№";
            this.colNMB.FieldName = "NMB";
            this.colNMB.Name = "colNMB";
            this.colNMB.Visible = true;
            this.colNMB.VisibleIndex = 0;
            this.colNMB.Width = 33;
            // 
            // viewLog
            // 
            this.viewLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNMB,
            this.colName,
            this.colComplete,
            this.colDTStart,
            this.colDTEnd});
            this.viewLog.GridControl = this.grLog;
            this.viewLog.Name = "viewLog";
            this.viewLog.OptionsBehavior.Editable = false;
            this.viewLog.OptionsCustomization.AllowFilter = false;
            this.viewLog.OptionsCustomization.AllowGroup = false;
            this.viewLog.OptionsCustomization.AllowSort = false;
            this.viewLog.OptionsView.RowAutoHeight = true;
            this.viewLog.OptionsView.ShowGroupPanel = false;
            // 
            // colDTStart
            // 
            this.colDTStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTStart.Caption = "Начало";
            this.colDTStart.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDTStart.FieldName = "DTStart";
            this.colDTStart.Name = "colDTStart";
            this.colDTStart.Visible = true;
            this.colDTStart.VisibleIndex = 3;
            this.colDTStart.Width = 114;
            // 
            // grLog
            // 
            this.grLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLog.DataSource = this.bsDataLoadLog;
            this.grLog.Location = new System.Drawing.Point(6, 20);
            this.grLog.MainView = this.viewLog;
            this.grLog.Name = "grLog";
            this.grLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.grLog.Size = new System.Drawing.Size(896, 251);
            this.grLog.TabIndex = 5;
            this.grLog.TabStop = false;
            this.grLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLog});
            // 
            // bsDataLoadLog
            // 
            this.bsDataLoadLog.DataMember = "dtDataLoadLog";
            this.bsDataLoadLog.DataSource = this.dsLog;
            // 
            // dsLog
            // 
            this.dsLog.DataSetName = "dsDataLoadLog";
            this.dsLog.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(908, 277);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Протокол загрузки";
            // 
            // PlanImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 402);
            this.Controls.Add(this.pgLoadProgress);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.dataForImport);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlanImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Импорт данных планшетов";
            ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
