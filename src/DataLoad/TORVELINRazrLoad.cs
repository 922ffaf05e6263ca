/*
 * Reads a folder of Paradox tables through ODBC into a typed dataset and writes each notification
 * row into the target database through DataLoadDBHelper, logging every step into the on-form grid.
 * The chosen folder is kept in a per-user registry value, restored at construction and replaced
 * whenever the user picks a new one. LoadData fills the lookup tables first (organisation types,
 * cities, districts, streets, work kinds, organisations) and the notifications last, so each
 * notification's codes can be resolved in memory. Each log step is opened with LogRecordAdd, which
 * returns its step number, and closed with LogRecordCloseStep; the start and stop boxes show times
 * read back from those log rows.
 */
namespace GarveVel.DataLoad
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Drawing.Printing;
	using System.Data.Common;
	using System.Data.Odbc;

	using DevExpress.XtraEditors;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraRichEdit;

	using GarveVel.DataLoad;
	using DRARARO_Utils;
	using DRARARO_Utils.Logging;

	public partial class TORVELINRazrLoad : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Shared by the four Log* wrappers at the end of the class; it owns the log dataset and
		/// the grid that shows it.
		/// </summary>
		readonly Logging log;

		public TORVELINRazrLoad()
		{
			InitializeComponent();

			// The saved folder is restored only if it still exists; otherwise the path box stays
			// empty and the load button keeps the disabled state set in the designer.
			object oValue = CommonUtils.getUserAppDataRegistryValue("FolderTORVELINRazrImport");
			if (oValue != null && System.IO.Directory.Exists(oValue.ToString()))
			{
				this.tbDir.Text = oValue.ToString();
				this.btnDRARARORazrLoad.Enabled = true;
			}

			// Built after InitializeComponent because dsLog, grLog and gridView3 are created
			// there.
			log = new Logging(this.dsLog, this.grLog, this.gridView3);
		}

		private void LoadData(string sYearRazr)
		{
			this.Cursor = Cursors.WaitCursor;
			this.btnDRARARORazrLoad.Enabled = false;
			this.printProtocolButton.Enabled = false;
			if (this.tbDir.Text == string.Empty)
				return;

			DataLoad.dsDRARARORazr ds = new DataLoad.dsDRARARORazr();
			// The dbq part points the driver at the chosen folder, so each table adapter reads the
			// table files found in that directory.
			OdbcConnection myConn = new OdbcConnection("Driver={Microsoft Paradox Driver (*.db )};DriverID=538;Fil=Paradox 5.X;DefaultDir=c:\\;CollatingSequence=ASCII;dbq=" + this.tbDir.Text + ";");

			int step = LogRecordAdd("Чтение таблицы 'Тип организации'", true);
			// The start time shown comes from log record 1, the first step of the run.
			dsDataLoadLog.dtDataLoadLogRow row = LogRecordGet(1);
			this.startTime.Text = row.DTStart.ToLongDateString() + " " + row.DTStart.ToLongTimeString();

			DataLoad.dsDRARARORazrTableAdapters.KindorgTableAdapter taKindorg = new DataLoad.dsDRARARORazrTableAdapters.KindorgTableAdapter { Connection = myConn };
			try
			{
				// Only this first read is guarded: it is where a wrong folder or a locked file
				// shows up first.
				taKindorg.Fill(ds.Kindorg);
			}
			catch (OdbcException oe)
			{
				// Native error -1305 gets the message that no permit files were found and the path
				// should be checked, -5015 the message that a file may be open in another program;
				// any other error shows the driver's own text. The run then ends with the step
				// closed and printing enabled.
				step = LogRecordAdd(oe.Errors[0].NativeError == -1305
										? "Не найдено файлов разрешений CALDANOR OBRERIA. Проверьте правильность введенного пути."
										: (oe.Errors[0].NativeError == -5015
											   ? "Возможно, один из файлов разрешений CALDANOR OBRERIA открыт в сторонней программе.\r\nЕсли это так, закройте его, и повторите попытку импорта."
											   : oe.Message), true);
				LogRecordCloseStep(step);

				row = LogRecordGet(step);
				this.stopTime.Text = row.DTEnd.ToLongDateString() + " " + row.DTEnd.ToLongTimeString();
				this.printProtocolButton.Enabled = true;
				this.Cursor = Cursors.Default;
				return;
			}
			LogRecordCloseStep(step);

			step = LogRecordAdd("Чтение таблицы 'Города'", true);
			DataLoad.dsDRARARORazrTableAdapters.CityTableAdapter taCity = new DataLoad.dsDRARARORazrTableAdapters.CityTableAdapter { Connection = myConn };
			taCity.Fill(ds.City);
			LogRecordCloseStep(step);

			step = LogRecordAdd("Чтение таблицы 'Районы'", true);
			DataLoad.dsDRARARORazrTableAdapters.RayonTableAdapter taRayon = new DataLoad.dsDRARARORazrTableAdapters.RayonTableAdapter { Connection = myConn };
			taRayon.Fill(ds.Rayon);
			LogRecordCloseStep(step);

			step = LogRecordAdd("Чтение таблицы 'Улицы'", true);
			DataLoad.dsDRARARORazrTableAdapters.StreetTableAdapter taStreet = new DataLoad.dsDRARARORazrTableAdapters.StreetTableAdapter { Connection = myConn };
			taStreet.Fill(ds.Street);
			LogRecordCloseStep(step);

			step = LogRecordAdd("Чтение таблицы 'Вид работ'", true);
			DataLoad.dsDRARARORazrTableAdapters.PurposeTableAdapter taPurpos = new DataLoad.dsDRARARORazrTableAdapters.PurposeTableAdapter { Connection = myConn };
			taPurpos.Fill(ds.Purpose);
			LogRecordCloseStep(step);

			// One helper serves every row of the loop below.
			DataLoadDBHelper dbHelper = new DataLoadDBHelper();

			step = LogRecordAdd("Чтение таблицы 'Организации'", true);
			DataLoad.dsDRARARORazrTableAdapters.Org1TableAdapter taOrg = new DataLoad.dsDRARARORazrTableAdapters.Org1TableAdapter { Connection = myConn };
			taOrg.Fill(ds.Org1);
			LogRecordCloseStep(step);

			step = LogRecordAdd("Чтение таблицы 'Уведомления'", true);
			DataLoad.dsDRARARORazrTableAdapters.RazrTableAdapter taRazr = new DataLoad.dsDRARARORazrTableAdapters.RazrTableAdapter { Connection = myConn };
			taRazr.Fill(ds.Razr);
			LogRecordCloseStep(step);

			int iRazrs = ds.Razr.Rows.Count;

			int iProcessed = 0, iLoaded = 0;
			// Equals iRazrs; it is used only as the total in the summary that has no year.
			int iRecordsCount = iRazrs;

			// The year only chooses the wording of the final summary.
			bool isYearOgov = sYearRazr != string.Empty;

			if (iRazrs > 0)
			{
				foreach (DataRow r in ds.Razr.Rows)
				{
					DataLoad.dsDRARARORazr.RazrRow rowRazr = r as DataLoad.dsDRARARORazr.RazrRow;

					// Builds the lookup key from the number padded to four digits and the year,
					// e.g. 7 and 98 give "0007-98"; a number of five or more digits is left as is.
					string sNumberOGOV = rowRazr.NO_RAZR.ToString().PadLeft(4, '0') + "-" + rowRazr.YEAR_RAZR;
					int RazrID = dbHelper.GetRazrID(sNumberOGOV);

					// Scale is 1 when both probing points and geology length are null or zero,
					// else 2; e.g. a null STAT_ZOND with LEN_GEO 3.5 gives 2. It then decides
					// which measures SaveOrderInfo receives.
					int scale = (rowRazr.IsSTAT_ZONDNull() || rowRazr.STAT_ZOND == 0) && (rowRazr.IsLEN_GEONull() || rowRazr.LEN_GEO == 0)
									? 1
									: 2;

					// A missing contractor falls back to a fresh row from NewOrg1Row, which is
					// never added to the table; the null checks below then decide what is passed
					// for each of its fields.
					DataLoad.dsDRARARORazr.Org1Row rowOrg1 = ds.Org1.FindById(rowRazr.KOD_PODRAD) ?? ds.Org1.NewOrg1Row();

					string sOrgType = "Неизвестно";
					if (!rowOrg1.IsKOD_TIPNull())
					{
						// The type code is turned into an int through its string form; an unknown
						// code keeps "Неизвестно" (unknown).
						DataLoad.dsDRARARORazr.KindorgRow rowKindOrg = ds.Kindorg.FindById(int.Parse(rowOrg1.KOD_TIP.ToString()));
						if (rowKindOrg != null)
						{
							sOrgType = rowKindOrg.NAME;
						}
					}

					// Called for every notification, whether or not it already exists; dates are
					// passed as yyyy-MM-dd text and missing ones as empty strings.
					int OrgID = dbHelper.GetOrgID(
						rowOrg1.IsNAME_FULLNull() ? "Неизвестно" : rowOrg1.NAME_FULL,
						sOrgType,
						rowOrg1.IsADDRESSNull() ? "Неизвестно" : rowOrg1.ADDRESS,
						rowOrg1.IsNO_STROINull() ? "" : rowOrg1.NO_STROI,
						rowOrg1.IsDA_STROINull() ? "" : rowOrg1.DA_STROI.ToString("yyyy-MM-dd"),
						rowOrg1.IsNO_GEONull() ? "" : rowOrg1.NO_GEO,
						rowOrg1.IsDA_GEONull() ? "" : rowOrg1.DA_GEO.ToString("yyyy-MM-dd"),
						rowOrg1.IsYEAR_INNull() ? "" : rowOrg1.YEAR_IN.ToString("yyyy-MM-dd"),
						rowOrg1.IsPHONENull() ? "" : rowOrg1.PHONE,
						rowOrg1.IsACCOUNTNull() ? "" : rowOrg1.ACCOUNT
						);

					// An existing notification is only logged and counted as processed; a new one
					// is inserted below.
					if (RazrID > 0)
					{
						step = LogRecordAdd(string.Format("Обработка уведомления '{0}'", sNumberOGOV), true);
						LogRecordCloseStep(step);
						iProcessed++;
					}
					else
					{
						step = LogRecordAdd(string.Format("Добавление уведомления '{0}'", sNumberOGOV), true);

						string sPropose = "Неизвестно";
						DataLoad.dsDRARARORazr.PurposeRow rowPurpose = ds.Purpose.FindById(rowRazr.PURPOS_KOD);
						if (rowPurpose != null)
							sPropose = rowPurpose.NAME;
						int ProposeID = dbHelper.GetPuproseID(sPropose);

						string sPrefix = "";
						if (!rowRazr.IsFI_CITYNull())
						{
							DataLoad.dsDRARARORazr.CityRow rowCity = ds.City.FindById(rowRazr.FI_CITY);
							if (rowCity != null)
							{
								// City and street names are each wrapped in percent signs and
								// joined, e.g. city A and street B give "%A%%B%"; with neither the
								// prefix is empty.
								sPrefix += "%" + rowCity.NAME + "%";
							}
						}
						if (!rowRazr.IsFI_STREETNull())
						{
							DataLoad.dsDRARARORazr.StreetRow rowStreet = ds.Street.FindById(rowRazr.FI_STREET);
							if (rowStreet != null)
							{
								sPrefix += "%" + rowStreet.NAME + "%";
							}
						}
						int PrefixID = dbHelper.GetPrefiksID(sPrefix);
						// A prefix that resolves to less than 1 is replaced by the "%неизвестно%"
						// (unknown) prefix.
						if (PrefixID < 1)
							PrefixID = dbHelper.GetPrefiksID("%неизвестно%");


						// Every inserted notification gets the "Неизвестно" (unknown) destination.
						int DestID = dbHelper.GetDestID("Неизвестно");

						string sDistr = "";
						DataLoad.dsDRARARORazr.RayonRow rowRayon = ds.Rayon.FindById(rowRazr.FI_RAYON);
						if (rowRayon != null)
						{
							sDistr = rowRayon.NAME;
						}
						RazrID = dbHelper.AddRazr(
							PrefixID,
							OrgID,
							DestID,
							ProposeID,
							sNumberOGOV,
							rowRazr.IsNAME_CUSTMNull() ? "Неизвестно" : rowRazr.NAME_CUSTM,
							rowRazr.IsNO_ZAYAVLNull() ? "" : rowRazr.NO_ZAYAVL,
							rowRazr.IsDA_INNull() ? DateTime.MinValue : rowRazr.DA_IN,
							rowRazr.IsDA_FINNull() ? DateTime.MinValue : rowRazr.DA_FIN,
							rowRazr.IsN_AKT_GEONull() ? "" : rowRazr.N_AKT_GEO,
							rowRazr.IsDA_AKT_GEONull() ? DateTime.MinValue : rowRazr.DA_AKT_GEO,
							rowRazr.IsFI_DOMNull() ? "" : rowRazr.FI_DOM,
							sDistr
							);

						// Renames the open step to say the notification was added, sets its end to
						// now and its completed value to 1.
						LogRecordSetValues(step, string.Format("Уведомление '{0}' добавлено", sNumberOGOV), DateTime.MinValue, DateTime.Now, 1);

						iLoaded++;
					}
					// Runs for existing and new notifications alike; here missing dates go as
					// null, whereas AddRazr above received DateTime.MinValue.
					dbHelper.UpdateOrder(RazrID,
						rowRazr.IsDA_INNull() ? (DateTime?)null : rowRazr.DA_IN,
						rowRazr.IsDA_FINNull() ? (DateTime?)null : rowRazr.DA_FIN
						);
					dbHelper.SaveOrderInfo(
						RazrID,
						scale,
						rowRazr.IsSCALENull() ? (int?)null : (rowRazr.SCALE == "1" ? 500 : rowRazr.SCALE == "2" ? 200 : 2000),
						rowRazr.IsSTATUSNull() || rowRazr.STATUS == 2 ? 0 : (rowRazr.STATUS == 3 ? 1 : 2),
						scale != 2 ? (int?)null : rowRazr.IsOTHER_GEONull() ? (int?)null : System.Convert.ToInt32(rowRazr.OTHER_GEO),
						!rowRazr.IsLEN_GEONull() && scale != 1 ? rowRazr.LEN_GEO : (double?)null,
						!rowRazr.IsSTAT_ZONDNull() && scale != 1 ? rowRazr.STAT_ZOND : (double?)null,
						scale != 1 ? (int?)null : rowRazr.IsKIND_WORKNull() ? (int?)null : System.Convert.ToInt32(rowRazr.KIND_WORK),
						!rowRazr.IsAREANull() && scale != 2 ? rowRazr.AREA : (double?)null,
						!rowRazr.IsLEN_TOPNull() && scale != 2 ? rowRazr.LEN_TOP : (double?)null,
						rowRazr.IsNAME_OTHERNull() ? null : rowRazr.NAME_OTHER
						);
				}
			}

			// sYearRazr is never empty when this method is started from the load button, so that
			// path always uses this wording.
			if (isYearOgov)
			{
				step = LogRecordAdd(String.Format("За указанный период ({0} год) загружено уведомлений: {1} ({2} добавлено ранее)", sYearRazr, iLoaded, iProcessed), true);
			}
			else
			{
				step = LogRecordAdd(String.Format("Загружено уведомлений: {0} из {1} ({2} добавлено ранее)", iLoaded, iRecordsCount, iProcessed), true);
			}

			LogRecordCloseStep(step);

			// The stop time comes from the summary step, the last one written.
			row = LogRecordGet(step);
			this.stopTime.Text = row.DTEnd.ToLongDateString() + " " + row.DTEnd.ToLongTimeString();
			this.printProtocolButton.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		#region EventHandlers

		private void bntDRARARORazrLoad_Click(object sender, EventArgs e)
		{
			// Passes today's year as two digits.
			this.LoadData(DateTime.Today.ToString("yy"));
		}

		private void bntSelectDWGFile_Click(object sender, EventArgs e)
		{
			if (this.fbdDRARARORazr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.tbDir.Text = this.fbdDRARARORazr.SelectedPath;
				CommonUtils.setUserAppDataRegistryValue("FolderTORVELINRazrImport", this.fbdDRARARORazr.SelectedPath);
				this.btnDRARARORazrLoad.Enabled = true;
				// A new folder starts a fresh session: the old log, the times and the print option
				// are cleared.
				this.dsLog.dtDataLoadLog.Clear();
				this.grLog.Refresh();
				this.printProtocolButton.Enabled = false;
				this.startTime.Text = this.stopTime.Text = "";
			}
		}

		private void printProtocolButton_Click(object sender, EventArgs e)
		{
			// Previews and prints the log grid as the protocol.
			this.grLog.ShowPrintPreview();
		}

		#endregion

		#region Logging

		/// <summary>
		/// Returns the step number that the other three wrappers take; every call in this file
		/// passes true.
		/// </summary>
		private int LogRecordAdd(string sName, bool isStartStep)
		{
			return log.LogRecordAdd(sName, isStartStep);
		}
		private dsDataLoadLog.dtDataLoadLogRow LogRecordGet(int iStep)
		{
			return log.LogRecordGet(iStep);
		}
		private void LogRecordSetValues(int iStep, string sName, DateTime dtStart, DateTime dtEnd, int iCompleted)
		{
			log.LogRecordSetValues(iStep, sName, dtStart, dtEnd, iCompleted);
		}
		private void LogRecordCloseStep(int iStep)
		{
			log.LogRecordCloseStep(iStep);
		}
		#endregion

	}
}
