/*
 * A WinForms user control that shows a borehole's laboratory results in a tab control, with one
 * grid per tab, and writes their calculated columns back to the database. The constructor ties
 * each tab page to its grid through the page Tag. ucSetControlState switches editing on or off
 * while keeping printing and group selection usable. ucSaveCalculatedColumns copies a grid's
 * DataTable and rewrites each unbound-expression column with the value rounded to the editor's
 * display precision. It then trims the matching ignored-cell set and passes every non-deleted row
 * to ucDBHelper.SaveSoilFactorValues with ucBH_ID, so both must be set before saving.
 * ucCustomizeControlsByKind shows or hides tabs for the borehole kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DRARARO_Utils;
using static DRARARO_Utils.Consts;
using DRARARO_Utils.DBAccess;
using DRARARO_Utils.GridEx;
using DRARARO_Utils.GridUtils;
using DRARARO_Domain;
using System.Linq;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace GarveVel
{
    public partial class ucLabData : UserControl
    {
        #region fields

        /// <summary>
        /// Holds the last value given to ucSetControlState, which passes it on to
        /// CommonUtils.SetControlsState.
        /// </summary>
        private bool _isEnable;
        
        /// <summary>
        /// The constructor sets this to gridPhysical, the grid it ties to pagePhysical.
        /// </summary>
        DevExpress.XtraGrid.GridControl _currentGrid;
        DevExpress.XtraGrid.Views.Grid.GridView _currentView;
        private int _G_ID;
        private bool _isLabLoaded;
        private decimal repSpinValue;
        private int co_id, sm_id, gw_id, fp_id, fp_id_exp, fc_id, ct_id, st_id, ff_id;
        private bool cancelChangeStatFocusedRow;

        #endregion

        #region Controls

        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repDeep;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.SimpleButton btnLayoutSave;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraTab.XtraTabControl tabLabData;
        private DevExpress.XtraTab.XtraTabPage pagePhysical;
        private DevExpress.XtraTab.XtraTabPage pageGranulo;
        private DRARARO_Utils.GridEx.GridControlEx gridGranulo2;
        private DRARARO_Utils.GridEx.GridViewEx viewGranulo2;
        private DevExpress.XtraTab.XtraTabPage pageChemicalWater;
        private DRARARO_Utils.GridEx.GridControlEx gridChemicalWater;
        private DRARARO_Utils.GridEx.GridViewEx viewChemicalWater;
        private DevExpress.XtraTab.XtraTabPage pageChemicalWaterExtr;
        private DRARARO_Utils.GridEx.GridControlEx gridChemicalWaterExtr;
        private DRARARO_Utils.GridEx.GridViewEx viewChemicalWaterExtr;
        private DevExpress.XtraTab.XtraTabPage pageCorrosive;
        private DRARARO_Utils.GridEx.GridControlEx gridCorrosive;
        private DRARARO_Utils.GridEx.GridViewEx viewCorrosive;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn47;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn64;
        private DevExpress.XtraGrid.Columns.GridColumn corrosiveDepth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn51;
        private DevExpress.XtraTab.XtraTabPage pageGroundwater;
        private DRARARO_Utils.GridEx.GridControlEx gridGroundWater;
        private DRARARO_Utils.GridEx.GridViewEx viewGroundWater;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn59;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn61;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repGW_DEPTH;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn63;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn62;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repGW_DATE;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn60;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repGW_PRESSURE_W;
        private DevExpress.XtraTab.XtraTabPage pageCompressive;
        private DRARARO_Utils.GridEx.GridControlEx gridCompressive;
        private DRARARO_Utils.GridEx.GridViewEx viewCompression;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repFT_TYPE;
        private DevExpress.XtraTab.XtraTabPage pageShearing;
        private DRARARO_Utils.GridEx.GridControlEx gridShearing;
        private DRARARO_Utils.GridEx.GridViewEx viewShearing;
        private DevExpress.XtraTab.XtraTabPage pageMoisture;
        private DRARARO_Utils.GridEx.GridControlEx gridMOISTURE;
        private DRARARO_Utils.GridEx.GridViewEx viewMOISTURE;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn52;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn53;
        private DevExpress.XtraGrid.Columns.GridColumn moistureDeep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn55;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn56;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn57;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn58;
        private DevExpress.XtraEditors.PopupContainerControl popDeep;
        private DevExpress.XtraGrid.GridControl gridDeep;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn67;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn68;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DRARARO_Utils.GridEx.GridControlEx gridPhysicalAnalytic;
        private DRARARO_Utils.GridEx.GridViewEx viewPhysicalAnalytic;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DRARARO_Utils.GridEx.GridControlEx gridGranuloAnalytic;
        private DRARARO_Utils.GridEx.GridViewEx viewGranuloAnalytic;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lblgridGranAnalCaption;
        private DevExpress.XtraEditors.SimpleButton btnPrintGranAnal;
        private DevExpress.XtraEditors.SimpleButton btnPrintPhysStat;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DRARARO_Utils.GridUtils.GridProps ucGridProps;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SplitterControl splitterControl4;
        private DRARARO_Utils.GridEx.GridControlEx gridCompressiveStat;
        private DRARARO_Utils.GridEx.GridViewEx viewCompressiveStat;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private System.Windows.Forms.Label lblCompressiveBS_Name;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtCompressStat;
        private DevExpress.XtraEditors.LabelControl lblCompressStat;
        private DevExpress.XtraEditors.SimpleButton btnPrintCompressStat;
        private DevExpress.XtraEditors.SplitterControl splitterControl3;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DRARARO_Utils.GridEx.GridControlEx gridShearingStat;
        private DRARARO_Utils.GridEx.GridViewEx viewShearingStat;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.Label lblShearBS_NAME;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit txtShearingStat;
        private DevExpress.XtraEditors.LabelControl lblShearingStat;
        private DevExpress.XtraEditors.SimpleButton btnPrintShearingStat;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.SimpleButton btnSumCorrect;
        private DevExpress.XtraEditors.SimpleButton btnPhysicRowIgnore;
        private DevExpress.XtraEditors.SimpleButton btnPhysicCellIgnore;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl18;
        private DevExpress.XtraEditors.PanelControl panelControl17;
        private DevExpress.XtraEditors.SimpleButton btnCompressiveCellIgnore;
        private DevExpress.XtraEditors.SimpleButton btnCompressiveRowIgnore;
        private DevExpress.XtraEditors.SimpleButton btnShearingCellIgnore;
        private DevExpress.XtraEditors.SimpleButton btnShearingRowIgnore;
        private DevExpress.XtraTab.XtraTabPage pagePhysicalAfterExperiment;
        private DevExpress.XtraEditors.PanelControl panelControl11Exp;
        private DevExpress.XtraEditors.SimpleButton btnPhysicCellIgnoreExp;
        private DevExpress.XtraEditors.SimpleButton btnPhysicRowIgnoreExp;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.PanelControl panelControl1Exp;
        private DRARARO_Utils.GridEx.GridControlEx gridPhysical;
        private DRARARO_Utils.GridEx.GridViewEx viewPhysical;
        private DevExpress.XtraEditors.PanelControl panelControl19;
        private DevExpress.XtraEditors.SplitterControl splitterControl5;
        private DevExpress.XtraEditors.PanelControl panelControl20;
        private DRARARO_Utils.GridEx.GridControlEx gridPhysicalAnalyticExp;
        private DRARARO_Utils.GridEx.GridViewEx viewPhysicalAnalyticExp;
        private DRARARO_Utils.GridEx.GridControlEx gridPhysicalExp;
        private DRARARO_Utils.GridEx.GridViewEx viewPhysicalExp;
        private DevExpress.XtraEditors.SimpleButton btnPasteRow;
        private System.Windows.Forms.Label lblGroupSelect;
        private DevExpress.XtraEditors.LookUpEdit ludGroupSelector;
        private DevExpress.XtraEditors.LabelControl lbSampleSoilDescr;
        private DevExpress.XtraEditors.LabelControl lbSampleSoilDescrExp;
        private DevExpress.XtraEditors.TextEdit txtSampleSDText;
        private DevExpress.XtraEditors.TextEdit txtPhysSD_TEXTCalc;
        private DevExpress.XtraEditors.TextEdit txtSampleSDTextExp;
        private DevExpress.XtraEditors.TextEdit txtPhysSD_TEXTClassif;
        private DevExpress.XtraLayout.LayoutControl lcPhysical;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleLabelItem lblPhysicalBS_Name;
        private DevExpress.XtraLayout.SimpleLabelItem lblAnalyticCaption;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl lblGeoIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit txtPhysSD_TEXTCalcExp;
        private DevExpress.XtraEditors.TextEdit txtPhysSD_TEXTClassifExp;
        private DevExpress.XtraEditors.SimpleButton btnPrintPhysStatExp;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl lblGeoIndexExp;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.SimpleLabelItem lblPhysicalBS_NameExp;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTab.XtraTabPage pageFiltration;
        private DRARARO_Utils.GridEx.GridControlEx gridFiltration;
        private DRARARO_Utils.GridEx.GridViewEx viewFiltration;

        #endregion
       
        /// <summary>
        /// InitializeComponent must run first, because every later step uses controls that it
        /// creates.
        /// </summary>
        public ucLabData()
        {
            InitializeComponent();

            // The granulometry page is hidden here with no condition, and
            // ucCustomizeControlsByKind never shows it again.
            pageGranulo.PageVisible = false;
            // Gives the paste button the shared data icon, placed at the middle right of the
            // button.
            btnPasteRow.Image = CommonUtils.GetImage(CommonUtils.ImageType.Data);
            btnPasteRow.ImageLocation = ImageLocation.MiddleRight;

            // Pages are matched by their Name string, so renaming a page in the designer silently
            // loses its grid link. Pages not listed here, such as pageGranulo, keep whatever Tag
            // the designer gave them. Code that handles a page can then reach its grid through
            // page.Tag.
            foreach (XtraTabPage page in tabLabData.TabPages)
            {
                switch (page.Name)
                {
                    case "pagePhysical":
                        page.Tag = gridPhysical;
                        break;
                    case "pagePhysicalAfterExperiment":
                        page.Tag = gridPhysicalExp;
                        break;
                    case "pageChemicalWater":
                        page.Tag = gridChemicalWater;
                        break;
                    case "pageChemicalWaterExtr":
                        page.Tag = gridChemicalWaterExtr;
                        break;
                    case "pageCorrosive":
                        page.Tag = gridCorrosive;
                        break;
                    case "pageGroundwater":
                        page.Tag = gridGroundWater;
                        break;
                    case "pageCompressive":
                        page.Tag = gridCompressive;
                        break;
                    case "pageShearing":
                        page.Tag = gridShearing;
                        break;
                    case "pageMoisture":
                        page.Tag = gridMOISTURE;
                        break;
                    case "pageFiltration":
                        page.Tag = gridFiltration;
                        break;
                }
            }
            // Starts out on the physical grid, which matches the grid stored in pagePhysical's
            // Tag.
            _currentGrid = gridPhysical;
        }

        #region Properties
        /// <summary>
        /// участок работ
        /// </summary>
        public MainDBHelper ucDBHelper { get; set; }

        /// <summary>
        /// id скважины
        /// </summary>
        public int ucBH_ID { get; set; }

        public int ucOR_ID { get; set; }
        #endregion





        #region Workin' home

        /// <summary>
        /// The blanket state change comes first and the overrides after it; in the other order
        /// SetControlsState would undo the overrides.
        /// </summary>
        public void ucSetControlState(bool IsEnable)
        {
            _isEnable = IsEnable;
            CommonUtils.SetControlsState(this, _isEnable);
            
            // The print buttons stay usable whether or not editing is enabled.
            btnPrint.Enabled = 
            btnPrintPhysStat.Enabled = 
            btnPrintCompressStat.Enabled =
            btnPrintShearingStat.Enabled = true;

            // The description text boxes are read-only in both modes, even when the rest of the
            // control is editable.
            txtPhysSD_TEXTClassif.Properties.ReadOnly =
            txtPhysSD_TEXTCalc.Properties.ReadOnly =
            txtSampleSDText.Properties.ReadOnly =
            txtPhysSD_TEXTClassifExp.Properties.ReadOnly =
            txtPhysSD_TEXTCalcExp.Properties.ReadOnly =
            txtSampleSDTextExp.Properties.ReadOnly =
            txtCompressStat.Properties.ReadOnly =
            txtShearingStat.Properties.ReadOnly = true;

            // The ignore buttons are set again after the blanket change, per view, instead of
            // keeping the state SetControlsState gave them.
            setPhysicalIgnoreButtonsEnable(viewPhysical);
            setPhysicalExpIgnoreButtonsEnable(viewPhysicalExp);
            setShearingIgnoreButtonsEnable();
            setCompressiveIgnoreButtonsEnable();

            // The group selector and panelControl8 stay enabled in both modes.
            ludGroupSelector.Enabled =
            panelControl8.Enabled = true;
        }


        /// <summary>
        /// режим работы - полевой/лабораторный анализ
        /// </summary>
        public AnaliticMode ucMode { get; set; }

        #endregion

        #region Ignoring

        /// <summary>
        /// коллекция строк - физ показатели
        /// ключ: SS_ID_FP_ID
        /// </summary>
        private Dictionary<string, int> ldPhysicalIgnoreRows = new Dictionary<string, int>();

        /// <summary>
        /// коллекция полей - физ показатели
        /// ключ: SS_ID_FP_ID_colname
        /// </summary>
        private Dictionary<string, int> ldPhysicalIgnoreCells = new Dictionary<string, int>();

        /// <summary>
        /// коллекция строк - компресс
        /// ключ: SS_ID_FC_ID
        /// </summary>
        private Dictionary<string, int> ldCompressiveIgnoreRows = new Dictionary<string, int>();

        /// <summary>
        /// коллекция полей - компресс
        /// ключ: SS_ID_FC_ID_colname
        /// </summary>
        private Dictionary<string, int> ldCompressiveIgnoreCells = new Dictionary<string, int>();

        /// <summary>
        /// коллекция строк - сдвиг
        /// ключ: SS_ID_ST_ID
        /// </summary>
        private Dictionary<string, int> ldShearingIgnoreRows = new Dictionary<string, int>();

        /// <summary>
        /// коллекция полей - сдвиг
        /// </summary>
        private Dictionary<string, int> ldShearingIgnoreCells = new Dictionary<string, int>();

        #endregion

        #region Calc-save columns

        /// <summary>
        /// сохранение всех расчетных полей лаб. данных
        /// </summary>
        public void ucSaveCalculatedColumns()
        {
            // через метод "имя грида-тип отчета"
            ucSaveCalculatedColumns(gridPhysical, DRARARO_Utils.CommonUtils.LabTypes.PhisMechSandClayHalf);
            // The grids are saved one after another, each with its lab type. That type picks which
            // ignore sets the overload checks, and only the physical, physical-after-experiment,
            // compressive and shearing types have such sets. The moisture, corrosive and
            // groundwater grids are not saved here.
            ucSaveCalculatedColumns(gridPhysicalExp, DRARARO_Utils.CommonUtils.LabTypes.FizmehsvoistvaExp);
            ucSaveCalculatedColumns(gridChemicalWater, DRARARO_Utils.CommonUtils.LabTypes.ChemicalWater);
            ucSaveCalculatedColumns(gridChemicalWaterExtr, DRARARO_Utils.CommonUtils.LabTypes.ChemicalWaterExtr);
            ucSaveCalculatedColumns(gridCompressive, DRARARO_Utils.CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия);
            ucSaveCalculatedColumns(gridShearing, DRARARO_Utils.CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний);
            ucSaveCalculatedColumns(gridFiltration, DRARARO_Utils.CommonUtils.LabTypes.Filtration);

        }

        /// <summary>
        /// сохранение расчетных полей выбранного в параметре грида лаб-данных
        /// </summary>
        /// <param name="GridIn">грид, в котором производятся расчеты</param>
        /// <param name="LabType">тип отчета - для синхронизации с боркой</param>
        public void ucSaveCalculatedColumns(GridControl GridIn, CommonUtils.LabTypes LabType)
        {
            // A grid with no data source saves nothing; the cast below expects the data source to
            // be a DataTable.
            if (GridIn.DataSource == null) return;

            // Values are read from the view, which holds the computed unbound values, and written
            // into a copy of the table, so the table the grid is bound to is left unchanged.
            var dg = GridIn.DefaultView as GridView;
            var dtNew = (GridIn.DataSource as DataTable).Copy();
            // An empty table has nothing to save, so no database call is made.
            if (dtNew.Rows.Count == 0) return;

            //  заполняем калькулированные ячейки
            foreach (GridColumn column in dg.Columns)
            {
                // Only calculated columns take part, and only when the table has a column with the
                // grid column's Name. The view, by contrast, is read by FieldName.
                if (string.IsNullOrEmpty(column.UnboundExpression)) continue;
                if (!dtNew.Columns.Contains(column.Name)) continue;

                // The stored column is dropped and re-added as double so it can hold the rounded
                // unbound value. Re-adding puts it at the end of the column list; the stored values
                // are copied back so rows skipped below keep them.
                var oldValues = new Dictionary<DataRow, object>();
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                foreach (DataRow r in dtNew.Rows)
                    if (r.RowState != DataRowState.Deleted) oldValues[r] = r[column.Name];
                dtNew.Columns.Remove(column.Name);
                dtNew.Columns.Add(column.Name, typeof (double));
                // Null and DBNull stay DBNull, and every other stored value is turned into a
                // double before it goes into the new double column.
                foreach (var kv in oldValues)
                    kv.Key[column.Name] = kv.Value == null || kv.Value == DBNull.Value
                        ? (object) DBNull.Value
                        : Convert.ToDouble(kv.Value);

                // Runs over the view's row handles from 0 to RowCount - 1 and matches each one
                // back to the copied table.
                for (int i = 0; i < dg.RowCount; i++)
                {
                    // A view row with an empty SS_ID has no table row to update and is skipped.
                    var sSS_ID = dg.GetRowCellValue(i, "SS_ID").ToString();
                    if (string.IsNullOrEmpty(sSS_ID)) continue;

                    // The SS_ID is joined into the filter without quotes, so a value of 57 gives
                    // "SS_ID=57". This needs a numeric key with at least one matching row, and the
                    // first match is used.
                    DataRow dr = dtNew.Select("SS_ID="+sSS_ID)[0];

                    // An empty cell in the view clears the saved value to DBNull.
                    if (dg.GetRowCellValue(i, column.FieldName) != null &&
                        dg.GetRowCellValue(i, column.FieldName) != DBNull.Value)
                    {
                        // The number of decimals comes from the editor's DisplayFormat. For
                        // "0.00", splitting on '.' gives "00", so the count is 2 and 3.14159 is
                        // formatted "f2" into "3.14" and then parsed to 3.14. With no editor, or a
                        // format without '.', the exception is caught and "f0" is used, so 3.7
                        // becomes 4. Formatting and parsing both use the current culture.
                        string sValue = "0";
                        try
                        {
                            int decCount = column.ColumnEdit.DisplayFormat.FormatString.Split('.')[1].Length;
                            sValue = decCount.ToString();
                        }
                        catch (Exception)
                        {
                        }

                        var value = Convert.ToDouble(dg.GetRowCellValue(i, column.FieldName));
                        var newValue = Convert.ToDouble(value.ToString("f" + sValue));

                        dr[column.Name] = newValue;
                    }
                    else
                    {
                        // This check always passes, because only columns found in dtNew get this
                        // far.
                        if (dr.Table.Columns.Contains(column.Name))
                            dr[column.Name] = DBNull.Value;
                    }
                }
            }

            // Starts empty, so lab types with no ignore set pass an empty dictionary to
            // SaveSoilFactorValues.
            Dictionary<string, int> lsCalcCols = new Dictionary<string, int>();
            GridViewEx curView = null;
            Dictionary<string, int> lsCalcColsWhole = null;

            // Both physical lab types share ldPhysicalIgnoreCells. For the chemical and filtration
            // types, curView and lsCalcColsWhole stay null and no trimming happens.
            switch (LabType)
            {
                case DRARARO_Utils.CommonUtils.LabTypes.PhisMechSandClayHalf:
                    curView = viewPhysical;
                    lsCalcColsWhole = ldPhysicalIgnoreCells;
                    break;

                case DRARARO_Utils.CommonUtils.LabTypes.FizmehsvoistvaExp:
                    curView = viewPhysicalExp;
                    lsCalcColsWhole = ldPhysicalIgnoreCells;
                    break;

                case DRARARO_Utils.CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                    curView = viewCompression;
                    lsCalcColsWhole = ldCompressiveIgnoreCells;
                    break;

                case DRARARO_Utils.CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                    curView = viewShearing;
                    lsCalcColsWhole = ldShearingIgnoreCells;
                    break;
              

            }

            // Entries are removed only from this copy, so the stored ignore set is not changed and
            // enumerating the original stays valid.
            if (lsCalcColsWhole != null && curView!=null)
            {
                lsCalcCols = new Dictionary<string, int>(lsCalcColsWhole);

                // убираем из лог лицо имена колонок, которых уже нет в гриде (удаленные ч/з папку)
                foreach (var rez in lsCalcColsWhole.Keys)
                {
                    // The column name is everything from the last "col" to the end, so the key
                    // "12_34_colW" gives "colW". A key with no "col" in it makes Substring throw.
                    // Keys whose column is gone from the view are dropped.
                    var colname = rez.Substring(rez.LastIndexOf("col"));
                    if (curView.Columns.ColumnByFieldName(colname) == null)
                        lsCalcCols.Remove(rez);
                }
                // убираем из логлиц на игнорировании имена колонок, когда была только что суммизация (не была сохранена)
                foreach (var rez in lsCalcColsWhole.Keys)
                {
                    var colname = rez.Substring(rez.LastIndexOf("col"));
                    
                    // Looks for keys whose column is missing from the saved table and whose column
                    // name has an underscore after its first character. For example, "5_7_colA_2"
                    // gives "colA_2". If the table lacks that column, the key is replaced by
                    // itself minus its last character, "5_7_colA_", with value 0, and this is
                    // added only once.
                    if (!dtNew.Columns.Contains(colname) && colname.LastIndexOf("_")>0 && lsCalcCols.ContainsKey(rez))
                    {
                        lsCalcCols.Remove(rez);
                        if (!lsCalcCols.ContainsKey(rez.Substring(0, rez.Length - 1)))
                        {
                            
                            lsCalcCols.Add(rez.Substring(0, rez.Length - 1), 0);    
                        }
                        
                    }    
                    
                }
            }
            // Each non-deleted row is saved with its own database call.
            foreach (DataRow dr in dtNew.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Despite its name, true means the row is NOT in the ignore set, and it stays
                    // true for lab types that have no row set. The lookup uses only the row's
                    // FP_ID, CT_ID or ST_ID text as the key.
                    bool logrowIgnore=true;
                    switch (LabType)
                    {
                        case DRARARO_Utils.CommonUtils.LabTypes.PhisMechSandClayHalf:
                        case DRARARO_Utils.CommonUtils.LabTypes.FizmehsvoistvaExp:
                            logrowIgnore = !ldPhysicalIgnoreRows.ContainsKey(dr["FP_ID"].ToString());
                            break;

                        case DRARARO_Utils.CommonUtils.LabTypes.РезультатыКомпрессионногоСжатия:
                            logrowIgnore = !ldCompressiveIgnoreRows.ContainsKey(dr["CT_ID"].ToString());
                            break;

                        case DRARARO_Utils.CommonUtils.LabTypes.РезультатыСдвиговыхИспытаний:
                            logrowIgnore = !ldShearingIgnoreRows.ContainsKey(dr["ST_ID"].ToString());
                            break;
                    }
                    // Needs ucDBHelper and ucBH_ID to be set. Every row gets the same trimmed
                    // ignored-cell dictionary.
                    ucDBHelper.SaveSoilFactorValues(ucBH_ID, dr, LabType, logrowIgnore, lsCalcCols);
                }
            }
        }

        #endregion

        #region Gran 2

        /// <summary>
        /// On load, the print buttons are enabled, the grid-properties panel and the layout save
        /// button are hidden, and then initGroupMode runs.
        /// </summary>
        private void ucLabData_Load(object sender, EventArgs e)
        {
            btnPrint.Enabled =
            btnPrintPhysStat.Enabled =
            
            btnPrintGranAnal.Enabled = true;

            ucGridProps.Visible = false;
            btnLayoutSave.Visible = false;
            initGroupMode();
        }

        


        #endregion


        /// <summary>
        /// Changes only tab visibility and one caption, and does not reset pages hidden by an
        /// earlier call. After a plate-test call, a later call with BoreHollWell leaves corrosive,
        /// compressive, shearing and moisture hidden, and leaves the physical caption changed.
        /// </summary>
        public void ucCustomizeControlsByKind(BorehollKind bKind)
        {
            switch (bKind)
            {
                // An ordinary well hides only the after-experiment page and leaves all other pages
                // as they were.
                case BorehollKind.BoreHollWell:
                    pagePhysicalAfterExperiment.PageVisible = false;
                    break;
                // A plate test shows the after-experiment page, hides four test pages, and renames
                // the physical page to mark it as the values before the test.
                case BorehollKind.ШтампИспытание:

                    pagePhysicalAfterExperiment.PageVisible = true;
                    pageCorrosive.PageVisible = false;
                    pageCompressive.PageVisible = false;
                    pageShearing.PageVisible = false;
                    pageMoisture.PageVisible = false;
                    pagePhysical.Text = "Физ. показатели (до опыта)";
                    break;

// ReSharper disable once SwitchStatementMissingSomeCases
                default:
                    // Any kind not listed returns without changing any page.
                    return;
                // Pressuremeter and hydrogeological tests hide the same four pages as a plate test
                // and also hide the after-experiment page; they keep the physical page caption.
                case BorehollKind.PressiometrTests:
                case BorehollKind.ГидрогеологИспытание:

                    pagePhysicalAfterExperiment.PageVisible = false;
                    pageCorrosive.PageVisible = false;
                    pageCompressive.PageVisible = false;
                    pageShearing.PageVisible = false;
                    pageMoisture.PageVisible = false;
                    
                    break;
            }
        }

      

    }
}
