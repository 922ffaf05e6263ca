/*
 * Imports laboratory results for the boreholes of one order result from an .xls workbook into the
 * in-memory database model, then saves them. A format description is read as XML when the form is
 * built. The user picks a format name and a file, and btnLoad_Click stores the chosen name in the
 * format field, which every XML lookup method then filters on. LoadDataFromFOD reads the sheet
 * through OLE DB into a typed dsFGisFOD set, either one sample per row (physical table) or one
 * sample per column block (chemical table), and normalises depths and numbers. LoadLabData matches
 * those rows to each borehole by number and writes them through MainDBHelper, while progress and
 * warnings go to a log grid on the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.Logging;

using System.Xml.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using ExcelExporter;

namespace GarveVel.DataLoad
{
    /// <summary>
    /// Keeps the selected format and file between user actions. The constructor must run
    /// ReadFormatXml before any lookup, and a load needs both a selected list entry and a picked
    /// file.
    /// </summary>
    public class LabDataImportForOR : XtraForm
    {
        #region Mebers

        /// <summary>
        /// Parsed format description. Under its root are Format elements (Name, IsCol, ListName,
        /// Start_Num and, for column layouts, Interval) and Param elements (FormatName, Name,
        /// LabName, Location and an optional Offset).
        /// </summary>
        XDocument xDocFormat;

        /// <summary>
        /// Path of the workbook picked in btnFileSelect_Click. btnLoad stays disabled until this is
        /// set, so LoadDataFromFOD never runs without a path.
        /// </summary>
        String fileName;
        /// <summary>
        /// Name of the format chosen at load time. GetLocationDataFromXML, GetOffsetDataFromXML,
        /// GetFormatDataFromXML and GetFormatType all select by it, so it must be set before
        /// LoadDataFromFOD runs.
        /// </summary>
        String format;
        
        /// <summary>
        /// True when the format stores one sample per column block rather than one per row. It is
        /// set on list selection and set again in btnLoad_Click, and it decides which branch
        /// LoadDataFromFOD takes.
        /// </summary>
        Boolean isCol;

        /// <summary>
        /// Key of the order result whose boreholes receive the imported data; btnLoad_Click looks
        /// it up through dbHelper.
        /// </summary>
        int or_id;
        /// <summary>
        /// Shared database helper. Its in-memory set supplies the boreholes and receives sample and
        /// factor values, and SaveBorehollLabPhysAndHimToDB then persists them.
        /// </summary>
        MainDBHelper dbHelper;
        /// <summary>
        /// Adds progress rows to dsLog, which the grid shows through bsDataLoadLog.
        /// </summary>
        Logging log;

        /// <summary>
        /// Index of the current step's log record, as returned by LogRecordAdd, so the step can be
        /// updated when it finishes.
        /// </summary>
        int iStep;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the format names read from the XML. Its selected item decides which format a load
        /// uses.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl lbFileFormatTypes;
        private DevExpress.XtraEditors.LabelControl lblFileFormats;
        private DevExpress.XtraEditors.TextEdit txtFile;
        private DevExpress.XtraEditors.LabelControl lblFileName;
        private DevExpress.XtraEditors.SimpleButton btnFileSelect;
        private System.Windows.Forms.OpenFileDialog fdFileSelect;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Log grid bound to dsLog through bsDataLoadLog; Logging writes to the same dsLog.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Binds the grid to the dtDataLoadLog table of dsLog.
        /// </summary>
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;

        #endregion

        /// <summary>
        /// Raised after the save succeeds so the caller can refresh what it shows for the order. It
        /// is not raised when the load fails.
        /// </summary>
        public event Action OrderDataUpdated;
        /// <summary>
        /// InitializeComponent must run first. It creates dsLog, grLog and gridView3, which the
        /// Logging instance is built on, and lbFileFormatTypes, which FillFormatTypesList fills.
        /// ReadFormatXml must come before FillFormatTypesList because the list is taken from
        /// xDocFormat.
        /// </summary>
        public LabDataImportForOR(MainDBHelper dbHelper, int or_id)
        {
            InitializeComponent();
            this.dbHelper = dbHelper;
            this.or_id = or_id;
            this.log = new Logging(dsLog, grLog, gridView3);
            ReadFormatXml();
            FillFormatTypesList();
        }

        #region Methods

        #region XML Methods

        /// <summary>
        /// Loads the format XML and strips a default namespace declaration. The unqualified names
        /// used by Elements("Format") and Elements("Param") only match elements outside a
        /// namespace, so without this step the format list would stay empty.
        /// </summary>
        private void ReadFormatXml()
        {
            string xmlStr = CommonUtils.GetFormatXmlForLabDataImport();

            // Only the first "xmlns" occurrence is handled.
            if (xmlStr.Contains("xmlns"))
            {
                // Keeps everything before the first "xmlns". The +7 skips the seven characters
                // xmlns=" so the search finds the closing quote of the value. For <Root xmlns="x">
                // the result is <Root >, with the attribute and its value cut out.
                string removeStr = xmlStr.Substring(0, xmlStr.IndexOf("xmlns"));
                int endValIndex = xmlStr.IndexOf("\"", xmlStr.IndexOf("xmlns") + 7);
                xmlStr = removeStr + xmlStr.Substring(endValIndex + 1);
            }

            // Stored for the whole life of the form; every lookup method below reads from it.
            xDocFormat = XDocument.Parse(xmlStr);
        }

        /// <summary>
        /// Adds one list entry per Format element, in document order, showing its Name text.
        /// </summary>
        private void FillFormatTypesList()
        {
            foreach (XElement format in xDocFormat.Root.Elements("Format"))
                lbFileFormatTypes.Items.Add(format.Element("Name").Value.ToString());
        }

        /// <summary>
        /// Finds the Format whose Name equals formatName and reads its IsCol flag. A value of 1
        /// means column layout; any other number means row layout.
        /// </summary>
        private void SetIsCol(string formatName)
        {
            XElement format = xDocFormat.Root.Elements("Format").Where(
                el => el.Element("Name").Value == formatName).FirstOrDefault();

            isCol = Convert.ToInt32(format.Element("IsCol").Value) == 1;
        }

        /// <summary>
        /// Keeps isCol in step with the list selection. btnLoad_Click reads the flag again from the
        /// selected item before loading, so that later value is the one the load uses.
        /// </summary>
        private void lbFileFormatTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetIsCol(lbFileFormatTypes.SelectedValue.ToString());
        }

        /// <summary>
        /// Builds a format description with four formats and writes it to C:\LabData.xml. The
        /// Format and Param tables of dsLabDataLoad carry the same names the lookup methods query,
        /// so the file has the shape ReadFormatXml expects. For row formats, Location is a sheet
        /// column number used as F&lt;Location&gt; in the OLE DB query. For the column format it is
        /// a 1-based row number, and Offset is added to the sample's column.
        /// </summary>
        private void CreateXML()
        {
            dsLabDataLoad dsTemp = new dsLabDataLoad();

            #region Морион

            // Row format with one sample per sheet row. Start_Num 16 means the first 15 rows of
            // sheet "Лист1" are dropped before data rows are read.
            dsLabDataLoad.FormatDataTable FTM = dsTemp.Format;
            dsLabDataLoad.FormatRow frM = FTM.NewFormatRow() as dsLabDataLoad.FormatRow;
            frM.Name = "Морион";
            frM.IsCol = 0;
            frM.ListName = "Лист1";
            frM.Start_Num = 16;
            FTM.AddFormatRow(frM);


            // Each Param row ties a parameter Name to the column alias LabName used in the SELECT
            // and to its Location. BUR and GL become i_Bur and f_Gl, the borehole number and depth
            // columns that later matching and depth parsing depend on.
            dsLabDataLoad.ParamDataTable LPTM = dsTemp.Param;
            dsLabDataLoad.ParamRow lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "BUR";
            lprTM.LabName = "i_Bur";
            lprTM.Location = 2;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "GL";
            lprTM.LabName = "f_Gl";
            lprTM.Location = 3;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "W";
            lprTM.LabName = "W";
            lprTM.Location = 18;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "WT";
            lprTM.LabName = "WT";
            lprTM.Location = 14;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "WR";
            lprTM.LabName = "WR";
            lprTM.Location = 15;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "PFIZ";
            lprTM.LabName = "PFIZ";
            lprTM.Location = 19;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "PS";
            lprTM.LabName = "PS";
            lprTM.Location = 20;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "CB";
            lprTM.LabName = "CB";
            lprTM.Location = 24;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R01";
            lprTM.LabName = "R01";
            lprTM.Location = 4;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            // This format has no R02_1, so AddColumnToQuery reads R02 from column F5 alone.
            lprTM.Name = "R02_0";
            lprTM.LabName = "R02_0";
            lprTM.Location = 5;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R03";
            lprTM.LabName = "R03";
            lprTM.Location = 6;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R04";
            lprTM.LabName = "R04";
            lprTM.Location = 7;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R05";
            lprTM.LabName = "R05";
            lprTM.Location = 8;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R06";
            lprTM.LabName = "R06";
            lprTM.Location = 9;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R07";
            lprTM.LabName = "R07";
            lprTM.Location = 10;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R08";
            lprTM.LabName = "R08";
            lprTM.Location = 11;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R09";
            lprTM.LabName = "R09";
            lprTM.Location = 12;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "R10";
            lprTM.LabName = "R10";
            lprTM.Location = 13;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Морион";
            lprTM.Name = "PPP";
            lprTM.LabName = "PPP";
            lprTM.Location = 17;
            LPTM.AddParamRow(lprTM);

            #endregion

            #region Геостатика
            // Same row layout. Data starts at sheet row 7 of the sheet named in ListName.
            dsLabDataLoad.FormatRow frG = FTM.NewFormatRow() as dsLabDataLoad.FormatRow;
            frG.Name = "Геостатика";
            frG.IsCol = 0;
            frG.ListName = "Перв# обраб#";
            frG.Start_Num = 7;
            FTM.AddFormatRow(frG);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "BUR";
            lprTM.LabName = "i_Bur";
            lprTM.Location = 2;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "GL";
            lprTM.LabName = "f_Gl";
            lprTM.Location = 3;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "W";
            lprTM.LabName = "W";
            lprTM.Location = 17;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "WT";
            lprTM.LabName = "WT";
            lprTM.Location = 23;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "WR";
            lprTM.LabName = "WR";
            lprTM.Location = 24;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "PFIZ";
            lprTM.LabName = "PFIZ";
            lprTM.Location = 18;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "PS";
            lprTM.LabName = "PS";
            lprTM.Location = 20;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "CB";
            lprTM.LabName = "CB";
            lprTM.Location = 27;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R01";
            lprTM.LabName = "R01";
            lprTM.Location = 4;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R02_0";
            lprTM.LabName = "R02_0";
            lprTM.Location = 5;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            // R02_0 at column 5 and R02_1 at column 6 make AddColumnToQuery join F5 and F6 with
            // '!' into one R02 value. LoadDataFromFOD then splits that value and sums the two
            // parts.
            lprTM.Name = "R02_1";
            lprTM.LabName = "R02_1";
            lprTM.Location = 6;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R03";
            lprTM.LabName = "R03";
            lprTM.Location = 7;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R04";
            lprTM.LabName = "R04";
            lprTM.Location = 8;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R05";
            lprTM.LabName = "R05";
            lprTM.Location = 9;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R06";
            lprTM.LabName = "R06";
            lprTM.Location = 10;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R07";
            lprTM.LabName = "R07";
            lprTM.Location = 11;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R08";
            lprTM.LabName = "R08";
            lprTM.Location = 12;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R09";
            lprTM.LabName = "R09";
            lprTM.Location = 13;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "R10";
            lprTM.LabName = "R10";
            lprTM.Location = 14;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "Геостатика";
            lprTM.Name = "PPP";
            lprTM.LabName = "PPP";
            lprTM.Location = 28;
            LPTM.AddParamRow(lprTM);
            #endregion

            #region  ТрестГРИИ_Физ
            // Row format whose fraction columns R01 to R10 sit at columns 37 to 46.
            dsLabDataLoad.FormatRow frTGF;
            frTGF = FTM.NewFormatRow() as dsLabDataLoad.FormatRow;
            frTGF.Name = "ТрестГРИИ_Физ";
            frTGF.IsCol = 0;
            frTGF.ListName = "Лист1";
            frTGF.Start_Num = 9;
            FTM.AddFormatRow(frTGF);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "BUR";
            lprTM.LabName = "i_Bur";
            lprTM.Location = 2;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "GL";
            lprTM.LabName = "f_Gl";
            lprTM.Location = 3;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "W";
            lprTM.LabName = "W";
            lprTM.Location = 8;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "WT";
            lprTM.LabName = "WT";
            lprTM.Location = 4;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "WR";
            lprTM.LabName = "WR";
            lprTM.Location = 5;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "PFIZ";
            lprTM.LabName = "PFIZ";
            lprTM.Location = 9;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "PS";
            lprTM.LabName = "PS";
            lprTM.Location = 10;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "CB";
            lprTM.LabName = "CB";
            lprTM.Location = 14;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R01";
            lprTM.LabName = "R01";
            lprTM.Location = 37;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R02_0";
            lprTM.LabName = "R02_0";
            lprTM.Location = 38;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R03";
            lprTM.LabName = "R03";
            lprTM.Location = 39;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R04";
            lprTM.LabName = "R04";
            lprTM.Location = 40;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R05";
            lprTM.LabName = "R05";
            lprTM.Location = 41;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R06";
            lprTM.LabName = "R06";
            lprTM.Location = 42;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R07";
            lprTM.LabName = "R07";
            lprTM.Location = 43;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R08";
            lprTM.LabName = "R08";
            lprTM.Location = 44;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R09";
            lprTM.LabName = "R09";
            lprTM.Location = 45;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "R10";
            lprTM.LabName = "R10";
            lprTM.Location = 46;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Физ";
            lprTM.Name = "PPP";
            lprTM.LabName = "PPP";
            lprTM.Location = 7;
            LPTM.AddParamRow(lprTM);
            #endregion

            #region  ТрестГРИИ_Хим
            // The only column format built here: IsCol is 1, the first sample block is at column
            // index 1, and a new block starts every 3 columns.
            dsLabDataLoad.FormatRow frTGKh;
            frTGKh = FTM.NewFormatRow() as dsLabDataLoad.FormatRow;
            frTGKh.Name = "ТрестГРИИ_Хим";
            frTGKh.IsCol = 1;
            frTGKh.ListName = "Лист1";
            frTGKh.Start_Num = 1;
            frTGKh.Interval = 3;
            FTM.AddFormatRow(frTGKh);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "BUR";
            lprTM.LabName = "i_Bur";
            lprTM.Location = 5;
            // Offset 1 reads BUR one column to the right of the block start, from row 5. GL
            // likewise uses row 8 with offset 1. Parameters without Offset read the block's first
            // column.
            lprTM.Offset = 1;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "GL";
            lprTM.LabName = "f_Gl";
            lprTM.Location = 8;
            lprTM.Offset = 1;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            // The chemical parameters have no Offset, so each reads the cell at its row in the
            // block's first column.
            lprTM.Name = "CA";
            lprTM.LabName = "CA";
            lprTM.Location = 10;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "Mg";
            lprTM.LabName = "Mg";
            lprTM.Location = 11;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "K_Na";
            lprTM.LabName = "K_Na";
            lprTM.Location = 12;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "NH4";
            lprTM.LabName = "NH4";
            lprTM.Location = 13;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "SO4";
            lprTM.LabName = "SO4";
            lprTM.Location = 15;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "Cl";
            lprTM.LabName = "Cl";
            lprTM.Location = 16;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "HCO3";
            lprTM.LabName = "HCO3";
            lprTM.Location = 17;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "CO3";
            lprTM.LabName = "CO3";
            lprTM.Location = 18;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "NO2";
            lprTM.LabName = "NO2";
            lprTM.Location = 19;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "NO3";
            lprTM.LabName = "NO3";
            lprTM.Location = 20;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "FREST";
            lprTM.LabName = "FREST";
            lprTM.Location = 22;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "MINER";
            lprTM.LabName = "MINER";
            lprTM.Location = 23;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "PROKAL";
            lprTM.LabName = "PROKAL";
            lprTM.Location = 24;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "HARD";
            lprTM.LabName = "HARD";
            lprTM.Location = 25;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "HARD_C";
            lprTM.LabName = "HARD_C";
            lprTM.Location = 26;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "HARD_NOC";
            lprTM.LabName = "HARD_NOC";
            lprTM.Location = 27;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "Fe2_Fe3";
            lprTM.LabName = "Fe2_Fe3";
            lprTM.Location = 28;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "Fe_Al2O3";
            lprTM.LabName = "Fe_Al2O3";
            lprTM.Location = 29;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "H2S";
            lprTM.LabName = "H2S";
            lprTM.Location = 30;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "O_2";
            lprTM.LabName = "O_2";
            lprTM.Location = 31;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "CO2_Free";
            lprTM.LabName = "CO2_Free";
            lprTM.Location = 32;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "CO2_Agr";
            lprTM.LabName = "CO2_Agr";
            lprTM.Location = 33;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "PH";
            lprTM.LabName = "PH";
            lprTM.Location = 34;
            LPTM.AddParamRow(lprTM);
            lprTM = LPTM.NewParamRow();
            lprTM.FormatName = "ТрестГРИИ_Хим";
            lprTM.Name = "Humus";
            lprTM.LabName = "Humus";
            lprTM.Location = 35;
            LPTM.AddParamRow(lprTM);
            #endregion

            // Any earlier file at this path is deleted before the set is written.
            if (System.IO.File.Exists(@"C:\LabData.xml"))
                System.IO.File.Delete(@"C:\LabData.xml");

            dsTemp.WriteXml(@"C:\LabData.xml");
        }

        #endregion

        /// <summary>
        /// Starts in the folder saved from the previous pick if it still exists, otherwise in C:. A
        /// cancelled dialog leaves fileName, the text box and the log unchanged.
        /// </summary>
        private void btnFileSelect_Click(object sender, EventArgs e)
        {
            fdFileSelect.InitialDirectory = "C:";
            object path = CommonUtils.getUserAppDataRegistryValue("LabDataImportPath");
            if (path != null && System.IO.Directory.Exists(path.ToString()))
                fdFileSelect.InitialDirectory = path.ToString();

            if (fdFileSelect.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // Remembers the chosen folder for the next pick.
            CommonUtils.setUserAppDataRegistryValue("LabDataImportPath",
                System.IO.Path.GetDirectoryName(fdFileSelect.FileName));

            txtFile.Text = fdFileSelect.FileName;
            fileName = fdFileSelect.FileName;
            // Enabling load here ensures fileName is set before btnLoad_Click can run. The log
            // from any earlier import is then cleared for the new file.
            btnLoad.Enabled = true;

            dsLog.dtDataLoadLog.Clear();
            grLog.Refresh();
        }

        #region Full Data Loading Methods

        /// <summary>
        /// Reads the workbook into a new dsFGisFOD. Row formats fill only _FizGr_ and column
        /// formats fill only _Him_, so each import yields either physical or chemical rows. Rows
        /// whose depth text does not parse as a number are logged and dropped, and each kept row
        /// gets DEEP rounded to 2 decimals. Numeric text fields are rewritten as rounded text; text
        /// that does not parse is left as read.
        /// </summary>
        private dsFGisFOD LoadDataFromFOD(string sFileName)
        {
            dsFGisFOD dsTemp = new dsFGisFOD();

            // The Jet provider reads .xls workbooks. HDR=No makes it name the columns F1, F2 and
            // so on instead of taking the first row as headers, which the F<Location> references
            // depend on. IMEX=1 reads mixed-type columns as text.
            string sConnPath = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sFileName + ";Extended Properties=\"Excel 8.0;HDR=No;IMEX=1\"";
            // The connection is closed by the using block on every exit, including exceptions
            // thrown while filling or normalising.
            using (OleDbConnection cn = new OleDbConnection(sConnPath))
            {
                String query;
                cn.Open();

                if (!isCol)
                {
                    // Builds one select item per Param of the current format, such as F2 as i_Bur,
                    // each followed by a comma and a space.
                    query = "SELECT ";
                    IEnumerable<XElement> DTElems = xDocFormat.Root.Elements("Param").Where(
                        el => el.Element("FormatName").Value == format);

                    foreach (XElement DTElem in DTElems)
                        query += AddColumnToQuery(DTElem.Element("Name").Value,DTElem.Element("LabName").Value);

                    // Removes the trailing ", " after the last item. "SELECT " alone is already
                    // longer than one character, so this trim runs for every query.
                    if (query.Length > 1)
                        query = query.Substring(0, query.Length - 2);
             
                    // The sheet is addressed as [ListName$], the provider's form for a whole
                    // worksheet.
                    OleDbDataAdapter daExcell = new OleDbDataAdapter(
                        new OleDbCommand(query + " FROM [" + GetFormatDataFromXML("ListName") + "$]", cn)
                        { CommandType = CommandType.Text });
                    // The adapter names its first result "Table". Mapping that to FizGr$ makes
                    // Fill write into the typed table that is read below as _FizGr_.
                    daExcell.TableMappings.Add("Table", "FizGr$");
                    daExcell.Fill(dsTemp);

                    int iStart = Convert.ToInt32(GetFormatDataFromXML("Start_Num"));

                    // With HDR=No, sheet row 1 is table row 0. Removing Start_Num - 1 rows from
                    // the front leaves the first data row at index 0; for Start_Num 7, six rows
                    // are removed.
                    for (int i = 0; i < iStart - 1; i++)
                        dsTemp._FizGr_.Rows.RemoveAt(0);

                    for (int i = 0; i < dsTemp._FizGr_.Rows.Count; i++)
                    {
                        dsFGisFOD._FizGr_Row dr = dsTemp._FizGr_.Rows[i] as dsFGisFOD._FizGr_Row;
                        // Drops rows with no borehole number, including cells that hold only a
                        // double quote. The index steps back after each removal so the row that
                        // slides into position i is also checked.
                        if (dr.Isi_BurNull() || String.IsNullOrEmpty(dr.i_Bur) || dr.i_Bur == "\"")
                        {
                            dsTemp._FizGr_.Rows.RemoveAt(i);
                            i--;
                        }
                    }

                    for (int i = 0; i < dsTemp._FizGr_.Rows.Count; i++)
                    {
                        dsFGisFOD._FizGr_Row dr = dsTemp._FizGr_.Rows[i] as dsFGisFOD._FizGr_Row;
                        // A '!' marks the joined R02_0 and R02_1 cells. Both halves are parsed and
                        // summed, so "10!5" becomes 15. If either half is empty or not a number,
                        // R02 becomes an empty string, which later fails to parse and is skipped.
                        if (!dr.IsR02Null() && dr.R02.Contains('!'))
                        {
                            String val1 = dr.R02.Substring(0, dr.R02.IndexOf('!'));
                            String val2 = dr.R02.Substring(dr.R02.IndexOf('!') + 1);
                            Double valD1, valD2;
                            if (Double.TryParse(val1, out valD1) && Double.TryParse(val2, out valD2))
                                dr.R02 = (valD1 + valD2).ToString();
                            else
                                dr.R02 = String.Empty;
                        }
                    }

                    for (int i = 0; i < dsTemp._FizGr_.Rows.Count; i++)
                    {
                        dsFGisFOD._FizGr_Row dr = dsTemp._FizGr_.Rows[i] as dsFGisFOD._FizGr_Row;

                        double val;
                        // Depth decides whether the row is kept. Depth text such as 3.456 gives
                        // DEEP 3.46. Unparsable depth text is logged with its value and the row is
                        // removed, with i stepped back so the next row is not skipped.
                        if (Double.TryParse(dr.f_GL, out val))
                            dr.DEEP = Math.Round(val, 2);
                        else
                        {
                            log.LogRecordAdd(String.Format("Запись о физических показателях с глубиной '{0}' удалена", dr.f_GL), false);
                            dsTemp._FizGr_.Rows.Remove(dr);
                            i--;
                            continue;
                        }

                        // Rounding is written back into the string fields, so the values saved
                        // later already have the target precision. W, WT, WR and CB keep 3
                        // decimals; PFIZ, PS and PPP keep 2; the R fractions, SIGMA and ORG keep
                        // 1.
                        if (!dr.IsWNull() && Double.TryParse(dr.W, out val))
                            dr.W = Math.Round(val, 3).ToString();

                        if (!dr.IsWTNull() && Double.TryParse(dr.WT, out val))
                            dr.WT = Math.Round(val, 3).ToString();

                        if (!dr.IsWRNull() && Double.TryParse(dr.WR, out val))
                            dr.WR = Math.Round(val, 3).ToString();

                        if (!dr.IsPFIZNull() && Double.TryParse(dr.PFIZ, out val))
                            dr.PFIZ = Math.Round(val, 2).ToString();

                        if (!dr.IsPSNull() && Double.TryParse(dr.PS, out val))
                            dr.PS = Math.Round(val, 2).ToString();

                        if (!dr.IsCBNull() && Double.TryParse(dr.CB, out val))
                            dr.CB = Math.Round(val, 3).ToString();

                        if (!dr.IsR01Null() && Double.TryParse(dr.R01, out val))
                            dr.R01 = Math.Round(val, 1).ToString();

                        if (!dr.IsR02Null() && Double.TryParse(dr.R02, out val))
                            dr.R02 = Math.Round(val, 1).ToString();

                        if (!dr.IsR03Null() && Double.TryParse(dr.R03, out val))
                            dr.R03 = Math.Round(val, 1).ToString();

                        if (!dr.IsR04Null() && Double.TryParse(dr.R04, out val))
                            dr.R04 = Math.Round(val, 1).ToString();

                        if (!dr.IsR05Null() && Double.TryParse(dr.R05, out val))
                            dr.R05 = Math.Round(val, 1).ToString();

                        if (!dr.IsR06Null() && Double.TryParse(dr.R06, out val))
                            dr.R06 = Math.Round(val, 1).ToString();

                        if (!dr.IsR07Null() && Double.TryParse(dr.R07, out val))
                            dr.R07 = Math.Round(val, 1).ToString();

                        if (!dr.IsR08Null() && Double.TryParse(dr.R08, out val))
                            dr.R08 = Math.Round(val, 1).ToString();

                        if (!dr.IsR09Null() && Double.TryParse(dr.R09, out val))
                            dr.R09 = Math.Round(val, 1).ToString();

                        if (!dr.IsR10Null() && Double.TryParse(dr.R10, out val))
                            dr.R10 = Math.Round(val, 1).ToString();

                        if (!dr.IsPPPNull() && Double.TryParse(dr.PPP, out val))
                            dr.PPP = Math.Round(val, 2).ToString();

                        if (!dr.IsSIGMANull() && Double.TryParse(dr.SIGMA, out val))
                            dr.SIGMA = Math.Round(val, 1).ToString();

                        if (!dr.IsORGNull() && Double.TryParse(dr.ORG, out val))
                            dr.ORG = Math.Round(val, 1).ToString();
                    }
                }
                else
                {
                    // Reads the whole sheet. Cells are then picked by row and column index through
                    // GetParamFromChemical instead of by query.
                    OleDbDataAdapter daExcell = new OleDbDataAdapter(
                        new OleDbCommand("select * from [" + GetFormatDataFromXML("ListName") + "$]", cn)
                        { CommandType = CommandType.Text });
                    DataTable dtChemical = new DataTable();
                    daExcell.Fill(dtChemical);

                    // iCol is the DataTable column index of the first sample block, and each
                    // further block starts Interval columns later. With Start_Num 1 and Interval
                    // 3, the blocks start at indices 1, 4, 7 and so on.
                    int iCol = Convert.ToInt32(GetFormatDataFromXML("Start_Num"));
                    int iInterval = Convert.ToInt32(GetFormatDataFromXML("Interval"));

                    String sBur = GetParamFromChemical(dtChemical, iCol, "BUR");
                    // The walk stops at the first block whose BUR cell is empty or lies past the
                    // last column, because GetParamFromChemical returns null in both cases.
                    while (!String.IsNullOrEmpty(sBur))
                    {
                        // NH4 is copied into the row like the other parameters the format
                        // defines, so the NH4 save in LoadLabData can run.
                        dsFGisFOD._Him_Row drHim = dsTemp._Him_.New_Him_Row();

                        // Every parameter is read from the same block. A parameter the format does
                        // not define, or whose cell is empty, is read as null.
                        drHim.i_Bur = sBur;
                        drHim.f_GL = GetParamFromChemical(dtChemical, iCol, "GL");
                        drHim.CA = GetParamFromChemical(dtChemical, iCol, "CA");
                        drHim.Mg = GetParamFromChemical(dtChemical, iCol, "Mg");
                        drHim.K_Na = GetParamFromChemical(dtChemical, iCol, "K_Na");
                        drHim.NH4 = GetParamFromChemical(dtChemical, iCol, "NH4");
                        drHim.SO4 = GetParamFromChemical(dtChemical, iCol, "SO4");
                        drHim.Cl = GetParamFromChemical(dtChemical, iCol, "Cl");
                        drHim.HCO3 = GetParamFromChemical(dtChemical, iCol, "HCO3");
                        drHim.CO3 = GetParamFromChemical(dtChemical, iCol, "CO3");
                        drHim.NO2 = GetParamFromChemical(dtChemical, iCol, "NO2");
                        drHim.NO3 = GetParamFromChemical(dtChemical, iCol, "NO3");
                        drHim.FREST = GetParamFromChemical(dtChemical, iCol, "FREST");
                        drHim.MINER = GetParamFromChemical(dtChemical, iCol, "MINER");
                        drHim.PROKAL = GetParamFromChemical(dtChemical, iCol, "PROKAL");
                        drHim.HARD = GetParamFromChemical(dtChemical, iCol, "HARD");
                        drHim.HARD_C = GetParamFromChemical(dtChemical, iCol, "HARD_C");
                        drHim.HARD_NOC = GetParamFromChemical(dtChemical, iCol, "HARD_NOC");
                        drHim.Fe2_Fe3 = GetParamFromChemical(dtChemical, iCol, "Fe2_Fe3");
                        drHim.Fe_Al2O3 = GetParamFromChemical(dtChemical, iCol, "Fe_Al2O3");
                        drHim.H2S = GetParamFromChemical(dtChemical, iCol, "H2S");
                        drHim.O_2 = GetParamFromChemical(dtChemical, iCol, "O_2");
                        drHim.CO2_Free = GetParamFromChemical(dtChemical, iCol, "CO2_Free");
                        drHim.CO2_Agr = GetParamFromChemical(dtChemical, iCol, "CO2_Agr");
                        drHim.PH = GetParamFromChemical(dtChemical, iCol, "PH");
                        drHim.Humus = GetParamFromChemical(dtChemical, iCol, "Humus");

                        // The row is added before the depth check; rows with bad depth are removed
                        // in the next loop.
                        dsTemp._Him_.Rows.Add(drHim);

                        iCol += iInterval;
                        sBur = GetParamFromChemical(dtChemical, iCol, "BUR");
                    }

                    // Select() returns a separate array of rows, so removing a row inside this
                    // loop does not disturb the enumeration.
                    foreach (DataRow dr in dsTemp._Him_.Select())
                    {
                        dsFGisFOD._Him_Row drHim = dr as dsFGisFOD._Him_Row;

                        double val;
                        // As in the row branch, rows with unparsable depth are logged and removed,
                        // and kept rows get DEEP rounded to 2 decimals.
                        if (Double.TryParse(drHim.f_GL, out val))
                            drHim.DEEP = Math.Round(val, 2);
                        else
                        {
                            log.LogRecordAdd(String.Format("Запись о химических показателях с глубиной '{0}' удалена", drHim.f_GL), false);
                            dsTemp._Him_.Rows.Remove(drHim);
                            continue;
                        }

                        // Most values are rounded to 1 decimal, and NO2, NO3 and PH to 2. NH4 is
                        // not rounded in this pass; LoadLabData rounds it to 1 when saving it.
                        if (!drHim.IsCANull() && Double.TryParse(drHim.CA, out val))
                            drHim.CA = Math.Round(val, 1).ToString();

                        if (!drHim.IsMgNull() && Double.TryParse(drHim.Mg, out val))
                            drHim.Mg = Math.Round(val, 1).ToString();

                        if (!drHim.IsK_NaNull() && Double.TryParse(drHim.K_Na, out val))
                            drHim.K_Na = Math.Round(val, 1).ToString();

                        if (!drHim.IsSO4Null() && Double.TryParse(drHim.SO4, out val))
                            drHim.SO4 = Math.Round(val, 1).ToString();

                        if (!drHim.IsClNull() && Double.TryParse(drHim.Cl, out val))
                            drHim.Cl = Math.Round(val, 1).ToString();

                        if (!drHim.IsHCO3Null() && Double.TryParse(drHim.HCO3, out val))
                            drHim.HCO3 = Math.Round(val, 1).ToString();

                        if (!drHim.IsCO3Null() && Double.TryParse(drHim.CO3, out val))
                            drHim.CO3 = Math.Round(val, 1).ToString();

                        if (!drHim.IsNO2Null() && Double.TryParse(drHim.NO2, out val))
                            drHim.NO2 = Math.Round(val, 2).ToString();

                        if (!drHim.IsNO3Null() && Double.TryParse(drHim.NO3, out val))
                            drHim.NO3 = Math.Round(val, 2).ToString();

                        if (!drHim.IsFRESTNull() && Double.TryParse(drHim.FREST, out val))
                            drHim.FREST = Math.Round(val, 1).ToString();

                        if (!drHim.IsMINERNull() && Double.TryParse(drHim.MINER, out val))
                            drHim.MINER = Math.Round(val, 1).ToString();

                        if (!drHim.IsPROKALNull() && Double.TryParse(drHim.PROKAL, out val))
                            drHim.PROKAL = Math.Round(val, 1).ToString();

                        if (!drHim.IsHARDNull() && Double.TryParse(drHim.HARD, out val))
                            drHim.HARD = Math.Round(val, 1).ToString();

                        if (!drHim.IsHARD_CNull() && Double.TryParse(drHim.HARD_C, out val))
                            drHim.HARD_C = Math.Round(val, 1).ToString();

                        if (!drHim.IsHARD_NOCNull() && Double.TryParse(drHim.HARD_NOC, out val))
                            drHim.HARD_NOC = Math.Round(val, 1).ToString();

                        if (!drHim.IsFe2_Fe3Null() && Double.TryParse(drHim.Fe2_Fe3, out val))
                            drHim.Fe2_Fe3 = Math.Round(val, 1).ToString();

                        if (!drHim.IsFe_Al2O3Null() && Double.TryParse(drHim.Fe_Al2O3, out val))
                            drHim.Fe_Al2O3 = Math.Round(val, 1).ToString();

                        if (!drHim.IsH2SNull() && Double.TryParse(drHim.H2S, out val))
                            drHim.H2S = Math.Round(val, 1).ToString();

                        if (!drHim.IsO_2Null() && Double.TryParse(drHim.O_2, out val))
                            drHim.O_2 = Math.Round(val, 1).ToString();

                        if (!drHim.IsCO2_FreeNull() && Double.TryParse(drHim.CO2_Free, out val))
                            drHim.CO2_Free = Math.Round(val, 1).ToString();

                        if (!drHim.IsCO2_AgrNull() && Double.TryParse(drHim.CO2_Agr, out val))
                            drHim.CO2_Agr = Math.Round(val, 1).ToString();

                        if (!drHim.IsPHNull() && Double.TryParse(drHim.PH, out val))
                            drHim.PH = Math.Round(val, 2).ToString();

                        if (!drHim.IsHumusNull() && Double.TryParse(drHim.Humus, out val))
                            drHim.Humus = Math.Round(val, 1).ToString();
                    }
                }
            }

            return dsTemp;
        }

        /// <summary>
        /// Returns the text of the cell for one parameter inside the sample block that starts at
        /// column colNum. The row is the parameter's Location taken as 1-based, and the column is
        /// colNum plus its Offset. For BUR with Location 5 and Offset 1 in the block at index 4,
        /// this reads dt.Rows[4][5]. Null is returned when the parameter has no Param entry, the
        /// position is outside the table, or the cell is DBNull.
        /// </summary>
        private String GetParamFromChemical(DataTable dt, int colNum, String paramName)
        {
            int iOffset = GetOffsetDataFromXML(paramName);
            // colNum, the offset column and the row index are all checked against the table
            // size.
            if (colNum >= dt.Columns.Count || colNum + iOffset >= dt.Columns.Count)
                return null;

            // Location text for this parameter in the current format. Null or empty means the
            // format does not define the parameter.
            String rowNum = GetLocationDataFromXML(paramName);
            if (String.IsNullOrEmpty(rowNum))
                return null;
            else if (Convert.ToInt32(rowNum) > dt.Rows.Count)
                return null;
            else if (dt.Rows[Convert.ToInt32(rowNum) - 1][colNum + iOffset] != DBNull.Value)
                return dt.Rows[Convert.ToInt32(rowNum) - 1][colNum + iOffset].ToString();
            else
                return null;
        }

        /// <summary>
        /// Looks up the Location text of a parameter in the current format. Null means the format
        /// does not define it, and AddColumnToQuery and GetParamFromChemical both treat that as
        /// "skip".
        /// </summary>
        private String GetLocationDataFromXML(String labParamName)
        {
            XElement param = xDocFormat.Root.Elements("Param").Where(
                el => el.Element("FormatName").Value == format && el.Element("Name").Value == labParamName).FirstOrDefault();

            if (param == null)
                return null;

            return param.Element("Location").Value;
        }

        /// <summary>
        /// A missing parameter and a missing Offset element both give 0, so only parameters with an
        /// explicit Offset move away from the block's first column.
        /// </summary>
        private int GetOffsetDataFromXML(String labParamName)
        {
            XElement param = xDocFormat.Root.Elements("Param").Where(
                el => el.Element("FormatName").Value == format && el.Element("Name").Value == labParamName).FirstOrDefault();

            if (param == null)
                return 0;

            if(param.Element("Offset") == null)
                return 0;

            return Convert.ToInt32(param.Element("Offset").Value);
        }

        /// <summary>
        /// Returns the text of one child of the current Format element, or null when no Format
        /// matches the format field. Callers convert numeric results with Convert.ToInt32, which
        /// turns a null string into 0.
        /// </summary>
        private String GetFormatDataFromXML(String formatParamName)
        {
            XElement f = xDocFormat.Root.Elements("Format").Where(
                el => el.Element("Name").Value == format).FirstOrDefault();

            if (f == null)
                return null;

            return f.Element(formatParamName).Value;
        }

        /// <summary>
        /// The same IsCol test as SetIsCol, but applied to the format field set in btnLoad_Click.
        /// </summary>
        private Boolean GetFormatType()
        {
            XElement f = xDocFormat.Root.Elements("Format").Where(
                el => el.Element("Name").Value == format).FirstOrDefault();

            return Convert.ToInt32(f.Element("IsCol").Value) == 1;
        }

        /// <summary>
        /// Turns one Param into a select item. Most parameters give F&lt;Location&gt; as
        /// &lt;alias&gt;, for example F2 as i_Bur. R02_0 produces the R02 column: if R02_1 is also
        /// defined, the two cells are joined with '!' (F5 + '!' + F6 as R02); otherwise it is F5 as
        /// R02. R02_1 itself, and any parameter without a Location, adds nothing.
        /// </summary>
        private String AddColumnToQuery(String colName, String colAlias)
        {
            if (colName != "R02_0" && colName != "R02_1")
            {
                if (GetLocationDataFromXML(colName) != null)
                    return "F" + GetLocationDataFromXML(colName) + " as " + colAlias + ", ";
            }
            else
            {
                if (colName == "R02_0")
                {
                    if (GetLocationDataFromXML("R02_1") != null)
                        return "F" + GetLocationDataFromXML("R02_0") + " + '!' + F" + GetLocationDataFromXML("R02_1") + " as R02, ";
                    else
                        return "F" + GetLocationDataFromXML("R02_0") + " as R02, ";
                }
            }

            return String.Empty;
        }

        #endregion

        #region Entire Data Loading Methods

        /// <summary>
        /// Runs one whole import: read the file, match its borehole numbers against the boreholes
        /// of the order result, write matched data into dbHelper's set, save, and report. An
        /// exception in any of these steps is written to the error log and a failure line is
        /// logged. The method then returns without raising OrderDataUpdated.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Without a selected format there is nothing to look up, so the click does nothing.
            if (lbFileFormatTypes.SelectedItem == null)
                return;

            // Within this form the button is re-enabled only by picking a file again, so each pick
            // allows one import.
            btnLoad.Enabled = false;
            // format must be set before GetFormatType and every other XML lookup below, because
            // they all filter on it.
            format = lbFileFormatTypes.SelectedItem.ToString();
            isCol = GetFormatType();


            log.ClearStyleData();
            iStep = 0;

            // iNameInfo is the top log record for the whole import. It is updated at the end on
            // both success and failure.
            int iNameInfo = log.LogRecordAdd("Импорт лабораторных данных из файла " + txtFile.Text, true);

            // Boreholes of the order for which LoadLabData found no rows in the file.
            List<string> bhNumsMissing = new List<string>();
            // Starts as every distinct borehole number in the file. The loop below removes numbers
            // that match a borehole of the order, so what remains was found in the file but not in
            // the system.
            List<string> bhNumsNotFound = new List<string>();
            try
            {
                // получить данные из файла
                iStep = log.LogRecordAdd("Загрузка данных из файла", true);
                dsFGisFOD dsFOD = LoadDataFromFOD(fileName);
                // Marks the file-reading step as finished.
                log.LogRecordSetValues(iStep, null, DateTime.MinValue, DateTime.Now, 1);

                foreach (DataRow dr in dsFOD._FizGr_.Rows)
                {
                    if (!bhNumsNotFound.Contains(dr["i_Bur"].ToString()))
                        bhNumsNotFound.Add(dr["i_Bur"].ToString());
                }

                // Only one of _FizGr_ and _Him_ has rows after LoadDataFromFOD, so one of these
                // two loops finds nothing.
                foreach (DataRow dr in dsFOD._Him_.Rows)
                {
                    if (!bhNumsNotFound.Contains(dr["i_Bur"].ToString()))
                        bhNumsNotFound.Add(dr["i_Bur"].ToString());
                }

                // для каждой скважины найти данные из файла и загрузить в БД
                foreach (ORDER_RESULT_BOREHOLLRow rResult in dbHelper.DS.ORDER_RESULT.FindByOR_ID(or_id).GetORDER_RESULT_BOREHOLLRows())
                {
                    // Every borehole of the order is removed from the not-found list, whatever its
                    // kind or status.
                    BOREHOLLRow rBH = rResult.BOREHOLLRow;
                    bhNumsNotFound.Remove(rBH.BH_NUM_FIELD);
                    // dbHelper.LoadLabsData runs for each borehole before LoadLabData inspects
                    // that borehole's soil-sample rows.
                    dbHelper.LoadLabsData(rBH.BH_ID, false);

                    // Only boreholes with BH_KIND 1 that are not cancelled are imported. Because
                    // of short-circuit evaluation, LoadLabData is not called for the others. A
                    // false return means the file held no rows for that number.
                    if (rBH.BH_KIND == 1 && rBH.STATUS != Consts.GetProcessingStatus(Consts.ProcessingStatus.Canceled) && !LoadLabData(dsFOD, rBH))
                        bhNumsMissing.Add(rBH.BH_NUM_FIELD);
                }

                if (bhNumsMissing.Count > 0)
                {
                    // A single number uses the singular word. For 12 and 15 the text reads "Для
                    // скважин 12, 15 не найдено соответствия в файле.", with the trailing ", "
                    // after the last number trimmed.
                    String firstLine = bhNumsMissing.Count == 1 ? "скважины" : "скважин";
                    String bhsMissing = String.Format("Для {0} ", firstLine);
                    foreach (String bhNum in bhNumsMissing)
                        bhsMissing += bhNum + ", ";
                    bhsMissing = bhsMissing.Substring(0, bhsMissing.Length - 2);
                    bhsMissing += " не найдено соответствия в файле.";
                    log.LogRecordAdd(bhsMissing, false);
                }

                // The same message format, for numbers found in the file but not among the order's
                // boreholes.
                if (bhNumsNotFound.Count > 0)
                {
                    String firstLine = bhNumsNotFound.Count == 1 ? "скважины" : "скважин";
                    String bhsNotFound = String.Format("Для {0} ", firstLine);
                    foreach (String bhNum in bhNumsNotFound)
                        bhsNotFound += bhNum + ", ";
                    bhsNotFound = bhsNotFound.Substring(0, bhsNotFound.Length - 2);
                    bhsNotFound += " не найдено соответствия в системе.";
                    log.LogRecordAdd(bhsNotFound, false);
                }

                iStep = log.LogRecordAdd("Сохранение данных в БД", true);
                // Persists everything LoadLabData added to dbHelper's set, then notifies listeners
                // before the save step is marked complete.
                dbHelper.SaveBorehollLabPhysAndHimToDB();
                RaiseOrderDataUpdated();
                log.LogRecordSetValues(iStep, null, DateTime.MinValue, DateTime.Now, 1);

            }
            catch (Exception ex)
            {
                // Errors from any step, including reading the file and the save, end up here. The
                // import stops and the top log record is closed.
                new ErrorLog().LogError(ex);
                log.LogRecordAdd(String.Format("Не удалось загрузить лабораторные данные"), false);
                log.LogRecordSetValues(iNameInfo, null, DateTime.MinValue, DateTime.Now, 1);

                return;
            }

            // Reached only when every step above finished without an exception.
            log.LogRecordAdd(String.Format("Импорт завершен"), false);
            log.LogRecordSetValues(iNameInfo, null, DateTime.MinValue, DateTime.Now, 1);
        }

        // загрузка данных для одной скважины
        public bool LoadLabData(dsFGisFOD dsFOD, BOREHOLLRow drBh)
        {
            // Becomes true when the file has chemical or physical rows for this borehole. That
            // holds even if the user keeps existing data or every row is skipped as a duplicate.
            bool hasData = false;

            // получить физические данные
            String i_Bur = drBh.BH_NUM_FIELD;
            // Doubles single quotes for the DataTable filter expression, so the number 12'A gives
            // the filter i_Bur='12''A'.
            String i_BurFilter = i_Bur.Replace("'", "''");
            // Sorting by DEEP puts equal depths next to each other, which the duplicate checks
            // below depend on.
            DataRow[] drFizGr = dsFOD._FizGr_.Select("i_Bur='" + i_BurFilter + "'", "DEEP ASC");

            // получить химические данные
            DataRow[] drHim = dsFOD._Him_.Select("i_Bur='" + i_BurFilter + "'", "DEEP ASC");

            double dDepth;
            DateTime dtDate = DateTime.MinValue;
            // Soil-sample rows already attached to the borehole. They are used here only to detect
            // existing chemical or physical data.
            SOIL_SAMPLERow[] soilSamplRows = drBh.GetSOIL_SAMPLERows();

            #region chemical

            // Chemical data is handled before physical data. In one import at most one of the two
            // blocks runs, because LoadDataFromFOD fills only one table.
            if (drHim != null && drHim.Length > 0)
            {
                hasData = true;

                // проверить наличие данных
                if (soilSamplRows.Length > 0)
                {
                    foreach (SOIL_SAMPLERow rSoilSample in soilSamplRows)
                    {
                        // The user is asked once, at the first sample that has chemical factors.
                        // Yes deletes the borehole's chemical lab data through dbHelper. No keeps
                        // it, and the file's rows are still added. The loop ends after the
                        // question either way.
                        if (rSoilSample.GetSOIL_FACTOR_CHEMICALRows().Length > 0)
                        {
                            if (ShowMessage.ShowYesNo(
                                      String.Format("Выработка '{0}' содержит данные по химическим показателям, заменить?", i_Bur),
                                      "Внимание!") == System.Windows.Forms.DialogResult.Yes)
                            {
                                dbHelper.DeleteBorehollLabChem(drBh);
                                break;
                            }
                            else
                                break;
                        }
                    }
                }

                // Logged once per borehole, before its rows are written.
                log.LogRecordAdd("Загрузка данных по химическим показателям для скважины " + i_Bur, false);

                for (int i = 0; i < drHim.Length; i++)
                {
                    dsFGisFOD._Him_Row drChem = drHim[i] as dsFGisFOD._Him_Row;
                    dDepth = drChem.DEEP;

                    // Compares with the previous row in sorted order. For depths 1.5, 1.5, 2.0 the
                    // second 1.5 is logged and skipped; a third equal depth would also be skipped
                    // because it matches the skipped row.
                    if (i > 0 && dDepth == (drHim[i - 1] as dsFGisFOD._Him_Row).DEEP)
                    {
                        log.LogRecordAdd(String.Format("Химические показатели: глубина '{0}' продублирована, данные по пробе воды игнорируются", dDepth), false);
                        continue;
                    }

                    // Each kept depth gets a sample ID from GetNewSoilSampleID and a chemical
                    // factor record. The record is dated from FDate when that parses, otherwise
                    // from the borehole's drilling date.
                    int sId = dbHelper.GetNewSoilSampleID(drBh.BH_ID, dDepth);
                    if (drChem.IsFDateNull() || !DateTime.TryParse(drChem.FDate, out dtDate))
                        dtDate = drBh.BH_DATE_BORE;
                    int sfId = dbHelper.GetSFactorChemical(sId, dtDate, (byte)1, false, "", false);

                    double tempVal;
                    // A value is saved only when its text parses, and that TryParse guard lets the
                    // following Double.Parse of the same text succeed. Chemical values pass sfId
                    // as the fourth argument of SaveSoilFactorValue, and the
                    // LabTypeChemicalWaterTrial member selects the factor type.
                    if (!drChem.IsCANull() && Double.TryParse(drChem.CA, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.CA), null, null, sfId, null, null,
                                    Math.Round(Double.Parse(drChem.CA), 1));

                    if (!drChem.IsMgNull() && Double.TryParse(drChem.Mg, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Mg), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.Mg), 1));

                    if (!drChem.IsK_NaNull() && Double.TryParse(drChem.K_Na, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.K_Na), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.K_Na), 1));

                    // NH4 is saved as Anion_NH4 and gets its rounding to 1 decimal here, since
                    // LoadDataFromFOD leaves it unrounded.
                    if (!drChem.IsNH4Null() && Double.TryParse(drChem.NH4, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Anion_NH4), null, null, sfId, null, null,
                            (Math.Round(Double.Parse(drChem.NH4), 1)));

                    if (!drChem.IsSO4Null() && Double.TryParse(drChem.SO4, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.SO4), null, null, sfId, null, null,
                            (Math.Round(Double.Parse(drChem.SO4), 1)));

                    if (!drChem.IsClNull() && Double.TryParse(drChem.Cl, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Cl), null, null, sfId, null, null,
                            (Math.Round(Double.Parse(drChem.Cl), 1)));

                    if (!drChem.IsHCO3Null() && Double.TryParse(drChem.HCO3, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.HCO3), null, null, sfId, null, null,
                            (Math.Round(Double.Parse(drChem.HCO3), 1)));

                    if (!drChem.IsCO3Null() && Double.TryParse(drChem.CO3, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.CO3), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.CO3), 1));

                    // NO2, NO3 and PH keep 2 decimals here, matching the rounding in
                    // LoadDataFromFOD.
                    if (!drChem.IsNO2Null() && Double.TryParse(drChem.NO2, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.NO2), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.NO2), 2));

                    if (!drChem.IsNO3Null() && Double.TryParse(drChem.NO3, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.NO3), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.NO3), 2));

                    // FREST, MINER and PROKAL are saved as Salts_Sum, Total_Mineral_Salinity and
                    // Residue_Of_Evaporation. The pairing of each _Him_ column with its type
                    // exists only in these calls.
                    if (!drChem.IsFRESTNull() && Double.TryParse(drChem.FREST, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Salts_Sum), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.FREST), 1));

                    if (!drChem.IsMINERNull() && Double.TryParse(drChem.MINER, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Total_Mineral_Salinity), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.MINER), 1));

                    if (!drChem.IsPROKALNull() && Double.TryParse(drChem.PROKAL, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Residue_Of_Evaporation), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.PROKAL), 1));

                    if (!drChem.IsHARDNull() && Double.TryParse(drChem.HARD, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.HardnessGeneral), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.HARD), 1));

                    if (!drChem.IsHARD_CNull() && Double.TryParse(drChem.HARD_C, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Carbonate_Rigidity), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.HARD_C), 1));

                    if (!drChem.IsHARD_NOCNull() && Double.TryParse(drChem.HARD_NOC, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Non_Carbonate_Rigidity), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.HARD_NOC), 1));

                    if (!drChem.IsFe2_Fe3Null() && Double.TryParse(drChem.Fe2_Fe3, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Fe2_Fe3), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.Fe2_Fe3), 1));

                    if (!drChem.IsFe_Al2O3Null() && Double.TryParse(drChem.Fe_Al2O3, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Fe_Al2O3), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.Fe_Al2O3), 1));

                    if (!drChem.IsH2SNull() && Double.TryParse(drChem.H2S, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.H2S), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.H2S), 1));

                    if (!drChem.IsO_2Null() && Double.TryParse(drChem.O_2, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Dissolved_Oxygen), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.O_2), 1));

                    if (!drChem.IsCO2_FreeNull() && Double.TryParse(drChem.CO2_Free, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.CO2_Free), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.CO2_Free), 1));

                    if (!drChem.IsCO2_AgrNull() && Double.TryParse(drChem.CO2_Agr, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.CO2_Agressive), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.CO2_Agr), 1));

                    if (!drChem.IsPHNull() && Double.TryParse(drChem.PH, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.PH), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.PH), 2));

                    if (!drChem.IsHumusNull() && Double.TryParse(drChem.Humus, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypeChemicalWaterTrial.Organics), null, null, sfId, null, null,
                            Math.Round(Double.Parse(drChem.Humus), 1));
                }
            }

            #endregion

            #region physical

            // Same flow as the chemical block, with its own replace question about physical
            // factors and DeleteBorehollLabPhys on Yes.
            if (drFizGr != null && drFizGr.Length > 0)
            {
                hasData = true;

                // проверить наличие данных
                if (soilSamplRows.Length > 0)
                {
                    foreach (SOIL_SAMPLERow rSoilSample in soilSamplRows)
                    {
                        if (rSoilSample.GetSOIL_FACTOR_PHYSICALRows().Length > 0)
                        {
                            if (ShowMessage.ShowYesNo(
                                      String.Format("Выработка '{0}' содержит данные по физическим показателям, заменить?", i_Bur),
                                      "Внимание!") == System.Windows.Forms.DialogResult.Yes)
                            {
                                dbHelper.DeleteBorehollLabPhys(drBh);
                                break;
                            }
                            else
                                break;
                        }
                    }
                }

                // Logged once per borehole, before its physical rows are written.
                log.LogRecordAdd("Загрузка данных по физическим показателям для скважины " + i_Bur, false);

                for (int i = 0; i < drFizGr.Length; i++)
                {
                    dsFGisFOD._FizGr_Row drFiz = drFizGr[i] as dsFGisFOD._FizGr_Row;
                    dDepth = drFiz.DEEP;

                    // Same adjacent-depth duplicate check as the chemical rows, relying on the
                    // DEEP sort.
                    if (i > 0 && dDepth == (drFizGr[i - 1] as dsFGisFOD._FizGr_Row).DEEP)
                    {
                        log.LogRecordAdd(String.Format("Физические показатели: глубина '{0}' продублирована, данные игнорируются", dDepth), false);
                        continue;
                    }

                    // сохранить в БД данные по физическим показателям
                    int sId = dbHelper.GetSoilSampleID(drBh.BH_ID, dDepth);
                    // Physical values use GetSoilSampleID rather than GetNewSoilSampleID, and the
                    // factor ID comes from GetSFactorPhysID for that sample.
                    int sfId = dbHelper.GetSFactorPhysID(sId);

                    double tempVal;
                    // Physical values pass sfId as the sixth argument of SaveSoilFactorValue. W,
                    // WT, WR and CB keep 3 decimals; PFIZ, PS and PPP keep 2.
                    if (!drFiz.IsWNull() && Double.TryParse(drFiz.W, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.Natural_Humidity), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.W), 3));

                    if (!drFiz.IsWTNull() && Double.TryParse(drFiz.WT, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.Humidity_At_Liquefied), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.WT), 3));

                    if (!drFiz.IsWRNull() && Double.TryParse(drFiz.WR, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.Humidity_At_Rooling), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.WR), 3));

                    if (!drFiz.IsPFIZNull() && Double.TryParse(drFiz.PFIZ, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.Volume_Weight), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.PFIZ), 2));

                    if (!drFiz.IsPSNull() && Double.TryParse(drFiz.PS, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.Density), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.PS), 2));                                                                       

                    if (!drFiz.IsCBNull() && Double.TryParse(drFiz.CB, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.PhysSwell), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.CB), 3));

                    if (!drFiz.IsPPPNull() && Double.TryParse(drFiz.PPP, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.PPP), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.PPP), 2));

                    // SIGMA and ORG are rounded to 2 here, but LoadDataFromFOD has already rounded
                    // them to 1, so the stored values have 1 decimal.
                    if (!drFiz.IsSIGMANull() && Double.TryParse(drFiz.SIGMA, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.Inclination_Resistance), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.SIGMA), 2));

                    if (!drFiz.IsORGNull() && Double.TryParse(drFiz.ORG, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.Organics), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.ORG), 2));

                    // Fractions R01 to R10 keep 1 decimal. R02 holds the sum built in
                    // LoadDataFromFOD when the format splits it across two columns.
                    if (!drFiz.IsR01Null() && Double.TryParse(drFiz.R01, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R01), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R01), 1));

                    if (!drFiz.IsR02Null() && Double.TryParse(drFiz.R02, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R02), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R02), 1));

                    if (!drFiz.IsR03Null() && Double.TryParse(drFiz.R03, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R03), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R03), 1));

                    if (!drFiz.IsR04Null() && Double.TryParse(drFiz.R04, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R04), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R04), 1));

                    if (!drFiz.IsR05Null() && Double.TryParse(drFiz.R05, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R05), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R05), 1));

                    if (!drFiz.IsR06Null() && Double.TryParse(drFiz.R06, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R06), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R06), 1));

                    if (!drFiz.IsR07Null() && Double.TryParse(drFiz.R07, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R07), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R07), 1));

                    if (!drFiz.IsR08Null() && Double.TryParse(drFiz.R08, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R08), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R08), 1));

                    if (!drFiz.IsR09Null() && Double.TryParse(drFiz.R09, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R09), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R09), 1));

                    if (!drFiz.IsR10Null() && Double.TryParse(drFiz.R10, out tempVal))
                        dbHelper.SaveSoilFactorValue(Convert.ToInt32(Consts.LabTypePhysical.R10), null, null, null, null, sfId,
                            Math.Round(Double.Parse(drFiz.R10), 1));
                }
            }
            #endregion

            // False only when neither table had rows for the borehole number; btnLoad_Click then
            // lists the number as missing from the file.
            return hasData;
        }
        #endregion
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Invokes the handlers only when at least one is attached, so raising the event with no
        /// subscribers does not throw.
        /// </summary>
        private void RaiseOrderDataUpdated()
        {
            if (OrderDataUpdated != null)
                OrderDataUpdated();
        }

        /// <summary>
        /// Disposes the designer container, which owns bsDataLoadLog, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: btnLoad starts disabled, the file dialog lists only .xls files, and the
        /// log grid is bound to dsLog's dtDataLoadLog through bsDataLoadLog. The grid view is
        /// read-only, and users cannot sort, filter or group the log rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.lbFileFormatTypes = new DevExpress.XtraEditors.ListBoxControl();
            this.lblFileFormats = new DevExpress.XtraEditors.LabelControl();
            this.txtFile = new DevExpress.XtraEditors.TextEdit();
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.btnFileSelect = new DevExpress.XtraEditors.SimpleButton();
            this.fdFileSelect = new System.Windows.Forms.OpenFileDialog();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            ((System.ComponentModel.ISupportInitialize)(this.lbFileFormatTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFileFormatTypes
            // 
            this.lbFileFormatTypes.Location = new System.Drawing.Point(6, 42);
            this.lbFileFormatTypes.Name = "lbFileFormatTypes";
            this.lbFileFormatTypes.Size = new System.Drawing.Size(227, 130);
            this.lbFileFormatTypes.TabIndex = 0;
            this.lbFileFormatTypes.SelectedIndexChanged += new System.EventHandler(this.lbFileFormatTypes_SelectedIndexChanged);
            // 
            // lblFileFormats
            // 
            this.lblFileFormats.Location = new System.Drawing.Point(6, 20);
            this.lblFileFormats.Name = "lblFileFormats";
            this.lblFileFormats.Size = new System.Drawing.Size(114, 13);
            this.lblFileFormats.TabIndex = 1;
            this.lblFileFormats.Text = "Выбор формата файла";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(257, 42);
            this.txtFile.Name = "txtFile";
            this.txtFile.Properties.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(373, 20);
            this.txtFile.TabIndex = 2;
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(257, 20);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(67, 13);
            this.lblFileName.TabIndex = 3;
            this.lblFileName.Text = "Выбор файла";
            // 
            // btnFileSelect
            // 
            this.btnFileSelect.Location = new System.Drawing.Point(636, 42);
            this.btnFileSelect.Name = "btnFileSelect";
            this.btnFileSelect.Size = new System.Drawing.Size(38, 20);
            this.btnFileSelect.TabIndex = 4;
            this.btnFileSelect.Text = "...";
            this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
            // 
            // fdFileSelect
            // 
            this.fdFileSelect.Filter = "Файл с лабораторными данными|*.xls";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(635, 486);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Enabled = false;
            this.btnLoad.Location = new System.Drawing.Point(542, 486);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Загрузить";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 204);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(698, 276);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
            // 
            // grLog
            // 
            this.grLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLog.DataSource = this.bsDataLoadLog;
            gridLevelNode1.RelationName = "Level1";
            this.grLog.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grLog.Location = new System.Drawing.Point(6, 20);
            this.grLog.MainView = this.gridView3;
            this.grLog.Name = "grLog";
            this.grLog.Size = new System.Drawing.Size(686, 250);
            this.grLog.TabIndex = 5;
            this.grLog.TabStop = false;
            this.grLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNMB,
            this.colName,
            this.colComplete,
            this.colDTStart,
            this.colDTEnd});
            this.gridView3.GridControl = this.grLog;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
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
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "Операция";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 120;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 321;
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
            // colDTStart
            // 
            this.colDTStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTStart.Caption = "Начало";
            this.colDTStart.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDTStart.FieldName = "DTStart";
            this.colDTStart.Name = "colDTStart";
            this.colDTStart.Visible = true;
            this.colDTStart.VisibleIndex = 3;
            this.colDTStart.Width = 114;
            // 
            // colDTEnd
            // 
            this.colDTEnd.AppearanceHeader.Options.UseTextOptions = true;
            this.colDTEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDTEnd.Caption = "Окончание";
            this.colDTEnd.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDTEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDTEnd.FieldName = "DTEnd";
            this.colDTEnd.Name = "colDTEnd";
            this.colDTEnd.Visible = true;
            this.colDTEnd.VisibleIndex = 4;
            this.colDTEnd.Width = 126;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblFileName);
            this.groupBox2.Controls.Add(this.txtFile);
            this.groupBox2.Controls.Add(this.btnFileSelect);
            this.groupBox2.Controls.Add(this.lblFileFormats);
            this.groupBox2.Controls.Add(this.lbFileFormatTypes);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(698, 186);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Параметры загрузки";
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
            // LabDataImportForOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 521);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LabDataImportForOR";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Загрузка данных лаборатории";
            ((System.ComponentModel.ISupportInitialize)(this.lbFileFormatTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
