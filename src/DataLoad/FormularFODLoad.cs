/*
 * Imports one or more XML data files chosen by the user into the database, one file at a time, and
 * shows each step in a log grid. bntSelectFile_Click stores the chosen paths and resets the log
 * and times. btnLoadData_Click creates a fresh importer whose log is bound to the grid, then calls
 * LoadData for each path and catches any exception per file, so one failing file does not stop the
 * rest. LoadData reads a file into a dataset and merges it into a fresh destination dataset. It
 * then either builds a new order or attaches the data to a stored one, sets borehole statuses,
 * assigns map sheets, and remaps classifier ids to database ids, inserting missing ones at once,
 * before saving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DRARARO_Utils;
using CommonServices = DRARARO_Utils.CommonServices;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.DBAccess.MainTableAdapters;
using DRARARO_Utils.Logging;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq;
using GarveVel.DataLoad;

namespace GarveVel.DataLoad
{
	public partial class FormularFODLoad : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Paths from the last confirmed file dialog; null until then, but btnLoadData starts
		/// disabled and is enabled only after a selection, so the load loop has a value.
		/// </summary>
		string[] sFiles;
		/// <summary>
		/// Importer for the current run; replaced on every load click and used by LoadData both to
		/// read the file and to write log records.
		/// </summary>
		FormularFODImport oFODImport;
		/// <summary>
		/// Destination helper, rebuilt at the start of each LoadData call so every file starts from
		/// an empty dataset; SetStatusesForBoreholls receives it as a parameter.
		/// </summary>
		MainDBHelper dbhelperDest;

		public int iORId { get; set; }
		public FormularFODLoad()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens the dialog in the folder remembered in the user's registry value when that folder
		/// still exists, otherwise in C:. Cancelling leaves the earlier selection, log and times
		/// untouched.
		/// </summary>
		private void bntSelectFile_Click(object sender, EventArgs e)
		{
			ofSelectFile.InitialDirectory = "C:";
			object _objRK = CommonUtils.getUserAppDataRegistryValue("FormularImportPath");
			if (_objRK != null && System.IO.Directory.Exists(_objRK.ToString()))
				ofSelectFile.InitialDirectory = _objRK.ToString();
			if (ofSelectFile.ShowDialog() != DialogResult.OK)
				return;

			// With Multiselect on, FileName is the first selected file; all files from one dialog
			// share a folder, so its directory is the one to remember.
			CommonUtils.setUserAppDataRegistryValue("FormularImportPath", System.IO.Path.GetDirectoryName(ofSelectFile.FileName));

			sFiles = ofSelectFile.FileNames;
			tbDir.Text = string.Join("; ", ofSelectFile.SafeFileNames);
			btnLoadData.Enabled = true;

			// The grid is bound to this table through bsDataLoadLog, so clearing it empties the
			// visible log before a new run.
			dsLog.dtDataLoadLog.Clear();
			grLog.Refresh();

			
			printProtocolButton.Enabled = false;
			startTime.Text = "";
			stopTime.Text = "";
		}

		/// <summary>
		/// Buttons stay disabled and the wait cursor shows until every selected file has been
		/// tried; the print button is enabled again only at the end.
		/// </summary>
		private void btnLoadData_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			btnLoadData.Enabled = false;
			printProtocolButton.Enabled = false;
			// The previous Logging object is released from the grid before a new one is bound to
			// the same dsLog, grLog and viewLog.
			if (oFODImport != null && oFODImport.log != null)
				oFODImport.log.RemoveStyleEventHandler();
			oFODImport = new FormularFODImport();		
			oFODImport.log = new Logging(dsLog, grLog, viewLog);			
			oFODImport.iStep = 0;
			//Начало процедуры загрузки в LOG
			oFODImport.LogRecordAdd(string.Format("Импорт выбранных ФОД"), true);
			// Keeps the number of the summary record opened just above, so it can be given its end
			// time after all files.
			int IStep = oFODImport.iStep;
			// Reads record number 1 and shows its start time as the start of the whole import.
			dsDataLoadLog.dtDataLoadLogRow row = oFODImport.LogRecordGet(1);
			startTime.Text = row.DTStart.ToLongDateString() + " " + row.DTStart.ToLongTimeString();
			foreach (string _sFile in sFiles)
			{
				
				try
				{
					LoadData(_sFile);
				}
				catch (Exception ex)
				{
					// The error record names only the file, not its folder, so files with the same
					// name from different folders look alike in the log.
					System.IO.FileInfo fi = new System.IO.FileInfo(_sFile);
					oFODImport.LogRecordAdd(string.Format("Ошибка обработки ФОД '{0}'", fi.Name), false);
					oFODImport.LogRecordCloseStep();

					// Classifier tables live in the Classif schema in the SQL below, so an
					// exception message mentioning it gets an extra hint line in the log.
					if (ex.Message.Contains("Classif."))
						oFODImport.LogRecordAdd("Произошла ошибка при обращении к классификаторам грунтов.\nПопробуйте обновить классификаторы грунтов при помощи нового ФОД.", false);

					new ErrorLog().LogError(ex);
				}
			}
			oFODImport.LogRecordAdd(string.Format("Импорт завершен"), false);
			// Stamps the current time as the end of the summary record at IStep; the next lines
			// read it back to fill the finish time box.
			oFODImport.LogRecordSetValues(IStep, null, DateTime.MinValue, DateTime.Now, 1);
			row = oFODImport.LogRecordGet(IStep);
			stopTime.Text = row.DTEnd.ToLongDateString() + " " + row.DTEnd.ToLongTimeString();
			printProtocolButton.Enabled = true;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Writes NewVal into the first column by lifting ReadOnly and AutoIncrement for the
		/// assignment; afterwards the column is left read-only and auto-increment whatever its
		/// settings were before.
		/// </summary>
		private void SetPkValue(DataRow Row, int NewVal)
		{
			Row.Table.Columns[0].ReadOnly = false;
			Row.Table.Columns[0].AutoIncrement = false;
			Row[0] = NewVal;
			Row.Table.Columns[0].ReadOnly = true;
			Row.Table.Columns[0].AutoIncrement = true;
		}

		private void LoadData(string sFileName)
		{
			dbhelperDest = new MainDBHelper(new Main());
			// With constraints off, merged rows can be edited, removed and have their keys
			// rewritten in any order without ADO.NET raising constraint exceptions before the
			// save.
			dbhelperDest.DS.EnforceConstraints = false;
			System.IO.FileInfo fi = new System.IO.FileInfo(sFileName);
			oFODImport.LogRecordAdd(string.Format("Открытие ФОД '{0}'", fi.Name), true);
			oFODImport.LogRecordCloseStep();
			// A null result means the file could not be read without errors; nothing has been
			// merged yet, so returning leaves no trace but the log.
			Main dsOrder = oFODImport.LoadDataFromFOD(sFileName);
			if (dsOrder == null)
			{
				oFODImport.LogRecordAdd(string.Format("Загрузка прервана из-за ошибок в ФОД"), true);
				oFODImport.LogRecordCloseStep();
				return;
			}
			if (dsOrder.ORDERS.Count == 0)
			{
				oFODImport.LogRecordAdd(string.Format("В выбранном ФОД отсутствуют уведомления"), true);
				oFODImport.LogRecordCloseStep();
				return;
			}

			// A result of -1 stops this file with no further log line from this method.
			int resultCheck = oFODImport.CheckDataSetForLoad(dbhelperDest, 0, null);
			if (resultCheck == -1)
				return;

			// Only the first order in the file is used; its permanent number looks up a stored
			// order id, and an id below 1 means none exists.
			string fodpermNum = dsOrder.ORDERS[0].ORDER_PERM_NUM;
			oFODImport.LogRecordAdd("Номер уведомления: " + fodpermNum, false);
			DataLoadDBHelper dh = new DataLoadDBHelper();
			int OrderID = dh.GetRazrID(fodpermNum);
			// From here the file's rows live in dbhelperDest.DS, and ORDER_RESULT[0] is the result
			// row that is filled in below.
			dbhelperDest.DS.Merge(dsOrder, true);
			Main.ORDER_RESULTRow fod = dbhelperDest.DS.ORDER_RESULT[0];



			bool notExistsOrder = false; ;
			if (OrderID < 1)
			{
				notExistsOrder = true;
				oFODImport.LogRecordAdd(string.Format("Уведомление не найдено. Создано новое"), true);
				// The new row copies its fields from the file's order, then the address is moved
				// onto it before the file's row is removed, so DS.ORDERS is left holding only the
				// new order.
				Main.ORDERSRow orNew = dbhelperDest.DS.ORDERS.NewORDERSRow();
				orNew.CLT_ID_EXECUTOR = dbhelperDest.DS.ORDERS[0].CLT_ID_EXECUTOR;
				orNew.CLT_ID_OBJ_PURP = dbhelperDest.DS.ORDERS[0].CLT_ID_OBJ_PURP;
				orNew.CLT_ID_WORK_KIND = dbhelperDest.DS.ORDERS[0].CLT_ID_WORK_KIND;
				orNew.ORDER_PERM_NUM = dbhelperDest.DS.ORDERS[0].ORDER_PERM_NUM;
				orNew.ORDER_CUST = dbhelperDest.DS.ORDERS[0].ORDER_CUST;
				orNew.ORDER_TYPE = dbhelperDest.DS.ORDERS[0].ORDER_TYPE;
				orNew.STATUS = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Active));
				dbhelperDest.DS.ORDERS.AddORDERSRow(orNew);
				if (dbhelperDest.DS.ADDRESS.Rows.Count > 0)
					dbhelperDest.DS.ADDRESS[0].ORDER_ID = orNew.ORDER_ID;
				dbhelperDest.DS.ORDERS.Rows.Remove(dbhelperDest.DS.ORDERS[0]);
				OrderID = orNew.ORDER_ID;
				fod.ORDER_ID = OrderID;
				oFODImport.LogRecordCloseStep();
			}
			else
			{
				
				// The purpose id from the file is kept aside because the file's order row is
				// removed next and the stored order replaces it.
				object clt_id_obj_pur = dbhelperDest.DS.ORDERS[0]["CLT_ID_OBJ_PURP"];

				if (dbhelperDest.DS.ADDRESS.Rows.Count > 0)
					dbhelperDest.DS.ADDRESS.Rows[0]["ORDER_ID"] = 0;
				dbhelperDest.DS.ORDERS.Rows.Remove(dbhelperDest.DS.ORDERS[0]);
				// This brings the stored order into DS.ORDERS; the next lines rely on it at index
				// 0 and by OrderID.
				dbhelperDest.ExportAddOrder(OrderID, false);
				dbhelperDest.DS.ORDERS[0]["STATUS"] = 'A';
								
				// Stored addresses carry a non-zero ORDER_ID, the file's address carries 0. For
				// example, a stored address with ORDER_ID 57 and a file address are both present:
				// the stored one is deleted and the file's gets 57. With no file address, the
				// stored ones are kept.
				DataRow[] result = dbhelperDest.DS.ADDRESS.Select("ORDER_ID <> 0");
				DataRow[] validAddresses = dbhelperDest.DS.ADDRESS.Select("ORDER_ID = 0");
				if (validAddresses.Length > 0)
				{
					foreach (var item in result)
					{
						item.Delete();
					}
					
					validAddresses[0]["ORDER_ID"] = OrderID;
				}

				// The stored order keeps its other fields but takes its purpose from the file.
				dbhelperDest.DS.ORDERS.FindByORDER_ID(OrderID).CLT_ID_OBJ_PURP = Convert.ToInt32(clt_id_obj_pur);

				fod.ORDER_ID = OrderID;

				
			}
			// The result row is reset for this import: current user as executor, invoice number
			// and date cleared, active status, created now.
			fod.USER_ID_EXEC = CommonUtils.CurrentUserID;
			fod["OR_INV_NUM"] = DBNull.Value;
			fod["OR_INV_DATE"] = DBNull.Value;
			fod.OR_STATUS = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Active));
			fod.OR_DATE_CR = DateTime.Now;


			// Runs before map sheet assignment, so that assignment also covers rows this call
			// fills into BOREHOLL.
			SetStatusesForBoreholls(dbhelperDest);

			foreach (var item in dbhelperDest.DS.BOREHOLL.Rows)
			{
				var notExClassifItem = item as Main.BOREHOLLRow;
				// A positive id is an existing map sheet that contains the borehole's coordinates;
				// otherwise the user is asked whether to create one.
				int plID = CommonUtils.GetPlanshetByPoint(notExClassifItem.BH_COORD_X, notExClassifItem.BH_COORD_Y);

				if (plID > 0)
				{
					notExClassifItem.PL_ID = plID;
				}
				else
				{
					DataRow newplanshetInfo = dbhelperDest.GetPlanshetInfoByPoint(notExClassifItem.BH_COORD_X, notExClassifItem.BH_COORD_Y);

					var msgResult = ShowMessage.ShowYesNo(string.Format("Добавить планшет № {0} в базу данных?\n(координаты левого нижнего угла: X = {1}; Y = {2})",
						newplanshetInfo["PlNUM"], newplanshetInfo["YLowerLeft"], newplanshetInfo["XLowerLeft"]), "Добавление планшета");

					// Declining stops this file before the save; sheets created for earlier
					// boreholes in the loop stay in the database.
					if (msgResult != System.Windows.Forms.DialogResult.Yes)
					{
						oFODImport.LogRecordAdd("Загрузка прервана.", false);
						return;
					}

					newplanshetInfo = dbhelperDest.CreatePlanshet(newplanshetInfo["PlNUM"].ToString(), Convert.ToDouble(newplanshetInfo["XLowerLeft"]),
						Convert.ToDouble(newplanshetInfo["YLowerLeft"]), 2000);

					// After creation the sheet is looked up again by the same point; if it still
					// is not found, the file is abandoned.
					plID = CommonUtils.GetPlanshetByPoint(notExClassifItem.BH_COORD_X, notExClassifItem.BH_COORD_Y);

					if (plID > 0)
					{
						notExClassifItem.PL_ID = plID;
					}
					else
					{
						oFODImport.LogRecordAdd("Ошибка при создании нового планшета.", false);
						return;
					}
				}
			}
	
			Main.CL_SOIL_SUBKIND_ADJRow newClssRow = null;
			List<string> notAddingItems = new List<string>();
			// Whether new adjustment entries can be added decides below between inserting them and
			// deleting the rows that use them.
			var isExportUp = dbhelperDest.CanAddSoilSubkindAdjValues();
			var isMainApp = (CommonServices.AppContext.Current.AppType == Consts.AppType.Main);

			// The file's merged adjustment rows are replaced by every stored row, so the lookups
			// below compare file entries only against database values.
			dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Clear();
			new CL_SOIL_SUBKIND_ADJTableAdapter(DBEngine.CommandTimeout) { Connection = { ConnectionString = DBEngine.connectionString } }
				.FillAll(dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ);

			foreach (Main.CL_SOIL_SUBKIND_ADJRow item in dsOrder.CL_SOIL_SUBKIND_ADJ.Rows)
			{
				// Case-insensitive matching means that, for example, a file name "Sandy" matches a
				// stored "sandy" in the filters below.
				dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.CaseSensitive = false;

				// A stored active row with the same trimmed name and the same id means the file's
				// id is already valid and nothing changes.
				var rows = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Select("STATUS='A' and TRIM(SSA_NAME)='" + item.SSA_NAME.Trim().ToLower().Replace("'", "''") + "' and SSA_ID=" + item.SSA_ID);
				if (rows.Length == 0)
				{
					rows = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Select("STATUS='A' and TRIM(SSA_NAME)='" + item.SSA_NAME.Trim().ToLower().Replace("'", "''") + "' and SSA_ID<>" + item.SSA_ID);
					if (rows.Length > 0)
					{
						// Same name under another id: for example, the file uses 5 and the
						// database has 9, so every description row with SSA_ID 5 is rewritten to
						// 9.
						object _ssa_id = rows[0]["SSA_ID"];

						rows = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.Select("SSA_ID=" + item.SSA_ID);
						foreach (DataRow row in rows)
						{
							row["SSA_ID"] = _ssa_id;
						}

						rows = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.Select("SSA_ID=" + item.SSA_ID);
						foreach (DataRow row in rows)
						{
							row["SSA_ID"] = _ssa_id;
						}
					}
					else
					{
						// No stored entry has this name: the main application, or another one
						// allowed to add entries, inserts it and rewrites the rows to the new id;
						// otherwise the rows are deleted.
						if (isMainApp || (!isMainApp & isExportUp))
						{
							newClssRow = dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.NewCL_SOIL_SUBKIND_ADJRow();
							newClssRow.SSA_NAME = item.SSA_NAME;

							if (!item.IsSSA_DESCRNull())
								newClssRow.SSA_DESCR = item.SSA_DESCR;

							// Only the main application adds the new row to the local table; the
							// other path inserts it in the database with status 'H' and keeps it
							// out of the active list.
							newClssRow.SSA_ID = AddNewClSubkindAdj(item, isMainApp);

							if (isMainApp)
								dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.AddCL_SOIL_SUBKIND_ADJRow(newClssRow);
						}

						rows = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ.Select("SSA_ID=" + item.SSA_ID);
						foreach (DataRow row in rows)
						{
							if (isMainApp || (!isMainApp & isExportUp))
							{
								row["SSA_ID"] = newClssRow.SSA_ID;
							}
							else
							{
								row.Delete();
							}
						}

						rows = dbhelperDest.DS.SOIL_DESCRIPTION_SUBKIND_ADJ_FILLER.Select("SSA_ID=" + item.SSA_ID);
						foreach (DataRow row in rows)
						{
							if (isMainApp || (!isMainApp & isExportUp))
							{
								row["SSA_ID"] = newClssRow.SSA_ID;
							}
							else
							{
								row.Delete();
							}
						}

						// The name is recorded in both cases, but it is reported only when the
						// rows were deleted.
						notAddingItems.Add(item.SSA_NAME);
					}
				}
			}

			foreach (DataRow row in dbhelperDest.DS.CL_SOIL_SUBKIND_ADJ.Rows)
			{
				var ssaID = Convert.ToInt32(row["SSA_ID"].ToString());
			}

			// The term lookups below search CL_Termin in DS, so this call comes before them.
			dbhelperDest.FillCL_Termin();

			DataRow insertedCltRow = null, mtCell = null;
			foreach (DataRow item in dsOrder.Tables["CL_Termin"].Rows)
			{
				// The file's term is valid as it stands when an active stored term has the same
				// name, classifier and id.
				DataRow[] rows = dbhelperDest.DS.Tables["CL_Termin"].Select("STATUS='A' and CLT_NAME='" + item["CLT_NAME"].ToString().Replace("'", "''") +
					"' and CL_ID=" + item["CL_ID"] + " and CLT_ID=" + item["CLT_ID"]);
				if (rows.Length == 0)
				{
					rows = dbhelperDest.DS.Tables["CL_Termin"].Select("STATUS='A' and CLT_NAME='" + item["CLT_NAME"].ToString().Replace("'", "''") +
						"' and CL_ID=" + item["CL_ID"] + " and CLT_ID<>" + item["CLT_ID"]);
					if (rows.Length > 0)
					{
						// mtCell ends up as the stored row last matched for classifier 5; it may
						// also be set by the CL_OWN_FORM case further down.
						mtCell = item["CL_ID"].Equals(5) ? rows[0] : mtCell;
						object _clt_id = rows[0]["CLT_ID"];
						switch ((Consts.CL_Types)Convert.ToByte(item["CL_ID"]))
						{
							case Consts.CL_Types.ORDERS_EXECUTOR:
								{
									// Executor and work kind are remapped only for a new order; for
									// an existing order the stored row already holds database ids.
									// The order's purpose comes from the file, so it is remapped always.
									if (notExistsOrder)
									{
										DataRow[] dataRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + item["CLT_ID"]);
										foreach (DataRow row in dataRows)
										{
											row["CLT_ID_EXECUTOR"] = _clt_id;
										}
									}
									break;
								}
							case Consts.CL_Types.ORDERS_OBJ_PURP:
								{
									DataRow[] dataRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + item["CLT_ID"]);
									foreach (DataRow row in dataRows)
									{
										row["CLT_ID_OBJ_PURP"] = _clt_id;
									}
									break;
								}
							case Consts.CL_Types.ORDERS_WORK_KIND:
								{
									if (notExistsOrder)
									{
										DataRow[] dataRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + item["CLT_ID"]);
										foreach (DataRow row in dataRows)
										{
											row["CLT_ID_WORK_KIND"] = _clt_id;
										}
									}
									break;
								}
							case Consts.CL_Types.SOIL_DESC_COLOR:
								{
									DataRow[] dataRows = dbhelperDest.DS.SOIL_DESCRIPTION.Select("CLT_ID_COLOR=" + item["CLT_ID"]);
									foreach (DataRow row in dataRows)
									{
										row["CLT_ID_COLOR"] = _clt_id;
									}
									break;
								}
						}
					}
					else
					{
                        // New terms are inserted for a new order, and for classifiers 3 (the
                        // purpose, taken from the file) and 4 regardless of the order.
                        if (notExistsOrder || item["CL_ID"].Equals(3) || item["CL_ID"].Equals(4))
						{
							DataRow addingRow = dbhelperDest.DS.Tables["CL_Termin"].NewRow();
							addingRow["CL_ID"] = item["CL_ID"];
							addingRow["CLT_NAME"] = item["CLT_NAME"];
							addingRow["CLT_DATA"] = item["CLT_DATA"];
							addingRow["STATUS"] = "A";
							addingRow["CREATOR"] = CommonUtils.CurrentUserLogin;
							addingRow["DATE_CR"] = DateTime.Now;
							dbhelperDest.DS.Tables["CL_Termin"].Rows.Add(addingRow);

							SqlCommand cmd = new SqlCommand();
							using (SqlConnection con = new SqlConnection(DBEngine.connectionString))
							{
								using (cmd)
								{
									cmd.Connection = con;
									cmd.CommandTimeout = DBEngine.CommandTimeout;
									con.Open();
									// SCOPE_IDENTITY() returns the id made by this INSERT in this
									// batch, so ExecuteScalar yields the new term's id.
									cmd.CommandText = @"INSERT INTO Classif.CL_TERMIN ([CL_ID],[CLT_NAME],[CLT_DATA],[STATUS],[CREATOR],[DATE_CR]) 
                        VALUES (@CL_ID,@CLT_NAME,@CLT_DATA,@STATUS,@CREATOR,@DATE_CR);
                        SELECT [CLT_ID] FROM Classif.CL_TERMIN WHERE (CLT_ID = SCOPE_IDENTITY())";
									cmd.CommandType = CommandType.Text;
									cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CL_ID", SqlDbType.Int) { Value = item["CL_ID"] });
									cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CLT_NAME", SqlDbType.VarChar, 200) { Value = item["CLT_NAME"] });
									cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CLT_DATA", SqlDbType.Xml) { Value = item["CLT_DATA"] });
									cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@STATUS", SqlDbType.Char, 1) { Value = "A" });
									cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CREATOR", SqlDbType.NVarChar, 128) { Value = CommonUtils.CurrentUserLogin });
									cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DATE_CR", SqlDbType.DateTime) { Value = DateTime.Now });
									addingRow["CLT_ID"] = cmd.ExecuteScalar();
								}
							}

							switch ((Consts.CL_Types)Convert.ToByte(item["CL_ID"]))
							{
								case Consts.CL_Types.ORDERS_EXECUTOR:
									{
										// insertedCltRow is set only when an order row actually
										// referenced this executor term in the file.
										DataRow[] dataRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_EXECUTOR=" + item["CLT_ID"]);
										foreach (DataRow row in dataRows)
										{
											row["CLT_ID_EXECUTOR"] = addingRow["CLT_ID"];
											insertedCltRow = addingRow;
										}
										break;
									}
								case Consts.CL_Types.ORDERS_OBJ_PURP:
									{
										DataRow[] dataRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_OBJ_PURP=" + item["CLT_ID"]);
										foreach (DataRow row in dataRows)
										{
											row["CLT_ID_OBJ_PURP"] = addingRow["CLT_ID"];
										}
										break;
									}
								case Consts.CL_Types.ORDERS_WORK_KIND:
									{
										DataRow[] dataRows = dbhelperDest.DS.ORDERS.Select("CLT_ID_WORK_KIND=" + item["CLT_ID"]);
										foreach (DataRow row in dataRows)
										{
											row["CLT_ID_WORK_KIND"] = addingRow["CLT_ID"];
										}
										break;
									}
                                case Consts.CL_Types.SOIL_DESC_COLOR:
                                {
                                    DataRow[] dataRows = dbhelperDest.DS.SOIL_DESCRIPTION.Select("CLT_ID_COLOR=" + item["CLT_ID"]);
                                    foreach (DataRow row in dataRows)
                                    {
                                        row["CLT_ID_COLOR"] = addingRow["CLT_ID"];
                                    }
                                    break;
                                }
                                case Consts.CL_Types.CL_OWN_FORM:
                                    {
                                        mtCell = addingRow;
                                        break;
                                    }
							}
						}
					}
				}
			}

			// Correcting of cl_soil name entry
			if (insertedCltRow != null && mtCell != null)
			{
				// Takes the text between the first <type> and </type> and puts the stored soil
				// term id in its place; for example "<type>7</type>" with id 12 becomes
				// "<type>12</type>", and a "7" elsewhere in the XML is left as it is.
				var newXml1 = insertedCltRow["clt_data"].ToString();
				// If no </type> follows the first <type>, Substring throws and btnLoadData_Click
				// logs the file as failed.
				var oldCltId1 = newXml1.Substring(newXml1.IndexOf("<type>") + 6);
				oldCltId1 = oldCltId1.Substring(0, oldCltId1.IndexOf("</type>"));

				newXml1 = newXml1.Replace("<type>" + oldCltId1 + "</type>", "<type>" + mtCell["CLT_ID"] + "</type>");

				// Only the database row is updated; the local addingRow keeps its original XML
				// text.
				using (SqlConnection updCon = new SqlConnection(DBEngine.connectionString))
				using (SqlCommand updCmd = new SqlCommand("update Classif.CL_Termin set clt_data = @CLT_DATA where clt_id = @CLT_ID", updCon))
				{
					updCmd.CommandTimeout = DBEngine.CommandTimeout;
					updCmd.Parameters.Add(new SqlParameter("@CLT_DATA", SqlDbType.Xml) { Value = newXml1 });
					updCmd.Parameters.Add(new SqlParameter("@CLT_ID", SqlDbType.Int) { Value = insertedCltRow["CLT_ID"] });
					updCon.Open();
					updCmd.ExecuteNonQuery();
				}
			}


			StringBuilder sbNames = new StringBuilder();
			// Ignored names are reported only for the regional application without permission to
			// add entries, which is the case where their rows were deleted.
			if (notAddingItems.Count > 0 && CommonServices.AppContext.Current.AppType == Consts.AppType.Regional && !isExportUp)
			{
				string orderText = notAddingItems.Count == 1 ? "Новое уточнение: " : "Новые уточнения: ";
				string postfixText = notAddingItems.Count == 1 ? " проигнорировано" : " проигнорированы";

				foreach (var item in notAddingItems)
				{
					sbNames.Append(item + "; ");
				}

				// Trailing space then semicolon are removed: "a; b; " becomes "a; b".
				string resString = sbNames.ToString().Trim().TrimEnd(';');

				oFODImport.LogRecordAdd(orderText + resString + postfixText, false);
			}

			

			oFODImport.LogRecordAdd("Сохранение данных в БД", true);

			// A DataAdapter-based save skips Unchanged rows, so unchanged rows of tables with
			// composite keys are marked Added to be inserted; SetAdded accepts only Unchanged
			// rows, hence the check.
			foreach (DataTable t in dbhelperDest.DS.Tables.Cast<DataTable>().Where(dt => dt.PrimaryKey.Length > 1))
			{
				foreach (DataRow r in t.Rows)
				{
					if (r.RowState == DataRowState.Unchanged)
						r.SetAdded();
				}
			}

			dbhelperDest.SaveOrderResultFromFormularFODToDB();

			//Код для тех видов исследований, которые мы добавить не можем
			foreach (DataRow orTest in dsOrder.Tables["OR_TEST_TYPE"].Rows)
			{
				// Runs after the save and reads fod.OR_ID from the saved result row; each test
				// type is passed by name only.
				dbhelperDest.InsertOrderTestTypeFromFOD(fod.OR_ID, orTest["CLT_NAME"].ToString());
			}


			oFODImport.LogRecordCloseStep();
			oFODImport.LogRecordAdd(string.Format("Обработка ФОД '{0}' закончена", fi.Name), false);

		}

		/// <summary>
		/// The caller passes isMainApp as isFormular. That path computes the id as max plus one and
		/// returns the max: with a largest SSA_ID of 41, the row gets 42 and 42 is returned. The
		/// other path lets the database assign the identity and inserts status 'H'.
		/// </summary>
		private int AddNewClSubkindAdj(Main.CL_SOIL_SUBKIND_ADJRow row, bool isFormular)
		{
			string query = "";
			if (isFormular)
			{
				query = @"INSERT INTO Classif.CL_SOIL_SUBKIND_ADJ (SSA_ID, SSA_NAME, STATUS, SSA_DESCR) 
                        VALUES ((select coalesce(max(SSA_ID), 0) + 1 from Classif.CL_SOIL_SUBKIND_ADJ), 
							@SSA_NAME, 'A', @SSA_DESCR);
                        SELECT max(SSA_ID) FROM Classif.CL_SOIL_SUBKIND_ADJ";
			}
			else
			{
				query = @"INSERT INTO Classif.CL_SOIL_SUBKIND_ADJ (SSA_NAME, STATUS, SSA_DESCR) 
                        VALUES (@SSA_NAME, 'H', @SSA_DESCR);
                        SELECT SCOPE_IDENTITY() FROM Classif.CL_SOIL_SUBKIND_ADJ";
			}

			// A null description in the file is passed on as null.
			string _ssa_descr = null;
			if (!row.IsSSA_DESCRNull())
				_ssa_descr = row.SSA_DESCR;

			var newIdItem = DBEngine.GetDataTable(CommandType.Text, query, new string[] { "SSA_NAME", "SSA_DESCR" }, new object[] { row.SSA_NAME, _ssa_descr });
			return Convert.ToInt32(newIdItem.Rows[0][0]);
		}

		/// <summary>
		/// Decides for each borehole linked to a result whether it is canceled, replaced by a
		/// stored borehole found at the same kind and coordinates, or left as it is.
		/// </summary>
		private void SetStatusesForBoreholls(MainDBHelper DbHelper)
		{
			var mainDS = DbHelper.DS;
			dsFGisClassDecodeTableAdapters.GetFundBorehollByCoordsTableAdapter ta = new dsFGisClassDecodeTableAdapters.GetFundBorehollByCoordsTableAdapter();
			ta.Connection.ConnectionString = DBEngine.connectionString;
			DataTable result;
			int existingBHID;

			BOREHOLLTableAdapter borehollTa = new BOREHOLLTableAdapter();
			borehollTa.Connection.ConnectionString = DBEngine.connectionString;
			borehollTa.ClearBeforeFill = false;

			foreach (Main.ORDER_RESULT_BOREHOLLRow row in mainDS.ORDER_RESULT_BOREHOLL)
			{
				// Boreholes in CommitProcessing status are left as they are.
				if (row.BOREHOLLRow.STATUS != Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.CommitProcessing)))
				{
					existingBHID = 0;
					result = ta.GetData(row.BOREHOLLRow.BH_KIND, row.BOREHOLLRow.BH_COORD_X, row.BOREHOLLRow.BH_COORD_Y, row.BOREHOLLRow.BH_COORD_Z);
					// The first column of the first returned row is taken as the stored borehole
					// id; an empty result leaves 0.
					if (result != null && result.Rows.Count > 0)
						existingBHID = int.Parse(result.Rows[0][0].ToString());

					// The box is checked when the form opens. In that state every linked borehole
					// not in CommitProcessing is canceled with its strata, whatever the lookup
					// found.
					if (existingBHID == 0 || chkFundAsFictive.Checked)
					{
						row.BOREHOLLRow.STATUS = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Canceled));
						foreach (Main.BOREHOLL_STRATUMRow bsr in row.GetBOREHOLL_STRATUMRows())
							bsr.STATUS = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Canceled));
						continue;
					}

					// Only a borehole with this status that matches a stored one is replaced;
					// matches in other statuses keep the file's data.
					if (row.BOREHOLLRow.STATUS == Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.ТочкаЗадания)))
					{
						if (row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.BoreHollWell)
							|| row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание)
							|| row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание))
						{
							// Each sample's factor values are deleted before the factor rows that
							// own them, and the samples only after all their children.
							foreach (Main.SOIL_SAMPLERow sampleRow in row.BOREHOLLRow.GetSOIL_SAMPLERows())
							{
								//Удаляем данные о хим.факторе
								foreach (Main.SOIL_FACTOR_CHEMICALRow ss in sampleRow.GetSOIL_FACTOR_CHEMICALRows())
								{
									DbHelper.DeleteRows(ss.GetSOIL_FACTOR_VALUERows());
								}
								DbHelper.DeleteRows(sampleRow.GetSOIL_FACTOR_CHEMICALRows());

								//Удаляем данные о физ.факторе
								foreach (Main.SOIL_FACTOR_PHYSICALRow ss in sampleRow.GetSOIL_FACTOR_PHYSICALRows())
								{
									DbHelper.DeleteRows(ss.GetSOIL_FACTOR_VALUERows());
								}
								DbHelper.DeleteRows(sampleRow.GetSOIL_FACTOR_PHYSICALRows());

								//Удаляем данные срезного опыта
								foreach (Main.SOIL_FACTOR_SHEARING_TESTRow ss in sampleRow.GetSOIL_FACTOR_SHEARING_TESTRows())
								{
									DbHelper.DeleteRows(ss.GetSOIL_FACTOR_VALUERows());
								}
								DbHelper.DeleteRows(sampleRow.GetSOIL_FACTOR_SHEARING_TESTRows());

								//Удаляем данные о компрессионном факторе
								foreach (Main.SOIL_FACTOR_COMPRESSIVE_TESTRow ss in sampleRow.GetSOIL_FACTOR_COMPRESSIVE_TESTRows())
								{
									DbHelper.DeleteRows(ss.GetSOIL_FACTOR_VALUERows());
								}
								DbHelper.DeleteRows(sampleRow.GetSOIL_FACTOR_COMPRESSIVE_TESTRows());

								//Удаляем данные о фильтрационных испытаниях
								foreach (Main.SOIL_FACTOR_FILTRATIONRow ss in sampleRow.GetSOIL_FACTOR_FILTRATIONRows())
								{
									DbHelper.DeleteRows(ss.GetSOIL_FACTOR_VALUERows());
								}
								DbHelper.DeleteRows(sampleRow.GetSOIL_FACTOR_FILTRATIONRows());

								DbHelper.DeleteRows(sampleRow.GetSOIL_FACTOR_MOISTURERows());

								DbHelper.DeleteRows(sampleRow.GetSOIL_FACTOR_CORROSIVERows());

								if (row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ШтампИспытание))
									DbHelper.DeleteRows(row.BOREHOLLRow.GetBOREHOLL_PROBING_PRESSRows());

								if (row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.PressiometrTests))
									DbHelper.DeleteRows(row.BOREHOLLRow.GetBOREHOLL_PROBING_PRESSRows());

								if (row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ГидрогеологИспытание))
									DbHelper.DeleteRows(row.BOREHOLLRow.GetBOREHOLL_PROBING_GIDRORows());
							}
							DbHelper.DeleteRows(row.BOREHOLLRow.GetSOIL_SAMPLERows());
						}
						else if (row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.СтатическоеЗондирование))
						{
							DbHelper.DeleteRows(row.BOREHOLLRow.GetBOREHOLL_PROBING_STATICRows());
						}
						else if (row.BOREHOLLRow.BH_KIND == Convert.ToByte(Consts.BorehollKind.ДинамическоеЗондирование))
						{
							DbHelper.DeleteRows(row.BOREHOLLRow.GetBOREHOLL_PROBING_DYNAMICRows());
						}
						// Child rows are deleted before the borehole row itself.
						DbHelper.DeleteRows(row.GetBOREHOLL_CHAIN_LINKRows());
						DbHelper.DeleteRows(row.GetBOREHOLL_DIRECTIVERows());
						DbHelper.DeleteRows(row.BOREHOLLRow.GetGROUNDWATERRows());
						row.BOREHOLLRow.Delete();

						// The link now points to the stored borehole and is marked as not the main
						// link.
						row.OSB_IS_MAIN = false;
						row.BH_ID = existingBHID;

						// ClearBeforeFill is false, so filling the stored borehole adds it to
						// BOREHOLL without dropping rows already there.
						borehollTa.FillData(mainDS.BOREHOLL, existingBHID);
					}
				}
			}
			foreach (Main.ORDER_RESULTRow row in mainDS.ORDER_RESULT)
			{
				foreach (Main.GEOTECH_BODYRow geoRow in row.GetGEOTECH_BODYRows())
				{
					// Every geotechnical body of every result row is set active, whatever happened
					// to the boreholes.
					geoRow.STATUS = Consts.GetProcessingStatus(Convert.ToInt32(Consts.ProcessingStatus.Active));
				}
			}
		}

		private void printProtocolButton_Click(object sender, EventArgs e)
		{
			// Prints the log grid as shown; the button is enabled only after a load run has
			// finished.
			grLog.ShowPrintPreview();
		}
	}
}
