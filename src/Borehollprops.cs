/*
 * Shows and edits the properties of one borehole (a drill hole or outcrop) in a window. The
 * properties come from the helper's typed dataset. Each constructor takes a different path to load
 * data. The first two work out which report to use, append the borehole to the dataset and take
 * the BOREHOLL row, and show an error and close if no report is found. The third takes the row,
 * mode, report ID and kind as given. FormLoad then creates or refreshes the row, gets its
 * ORDER_RESULT_BOREHOLL link ID, and fills the grids, lookups and embedded user controls for that
 * borehole.
 */
using System;
using System.Windows.Forms;
using DRARARO_Utils;
using DRARARO_Utils.GridEx;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Data;
using IndexList;
using DevExpress.XtraGrid.Columns;
using DRARARO_Utils.Common;
using DRARARO_Utils.DBAccess;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.UIServices;
using DevExpress.XtraLayout.Customization;
using GarveVel.CoreClasses;
using DevExpress.XtraGrid.Views.Base;
using FormMode = DRARARO_Utils.CommonUtils.FormMode;
using BorehollKind = DRARARO_Utils.Consts.BorehollKind;
using ProcessingStatus = DRARARO_Utils.Consts.ProcessingStatus;
using CL_Types = DRARARO_Utils.Consts.CL_Types;
using AppType = DRARARO_Utils.Consts.AppType;

namespace GarveVel
{
    public partial class BorehollProps : XtraForm
    {
        #region Fields

        //Объект-строка класса TypedDataRow(представлвение данных таблицы BOREHOLL в dataset'e)
        private readonly MainDBHelper _dbhelper;
        /// <summary>
        /// Typed BOREHOLL row being shown. The constructors set it, and FormLoad fetches it again
        /// from _dbhelper.DS, so the final reference is always the dataset's own row.
        /// </summary>
        private BOREHOLLRow _dataRow = null;
        /// <summary>
        /// Defaults to Edit. Only the third constructor and the second LoadData always overwrite
        /// it. The first LoadData keeps Edit whenever no report ID was passed.
        /// </summary>
        private CommonUtils.FormMode _mode = FormMode.Edit;
        //Строка объекта из классификатора геологических индексов
        private string _geoindexRTF;
        private string _geoindexID;
        //Новый ID таблицы BOREHOLL в dataset'e
        private int _new_bd_id = 0;
        //ID записи объекта <см. таблицу BOREHOLL>
        private string _bh_id;
        /// <summary>
        /// Integer form of the borehole ID. The first two constructors set it before loading. The
        /// third leaves it at 0 until FormLoad reads it from the row.
        /// </summary>
        private int _intBH_ID = 0;
        //ID записи отчета <см. таблицу ORDER_RESULT>
        private string _or_id;
        //ID записи СУЩЕСТВУЮЩЕЙ геологической колонки <см. таблицу GEOLOGY>
        private string _gb_id;
        //ID записи для таблицы ORDER_RESULT_BOREHOLL в dataset'e
        private string _osb_id;
        //Вид выработки (скважина, обнажение)
        private BorehollKind _bh_kind;
        //New id для таблицы SOIL_DESCRIPTION
        private int _new_sd_id = 0;
        //New id для таблицы BOREHOLL_STRAT
        private int _new_bs_id = 0;
        //Данные для привязки
        public BorehollInfo NewBhInfo { get; set; }
        #endregion Fields

        #region Properties

        /// <summary>
        /// Returns the string ID that only FormLoad assigns, so it is null if read before the form
        /// has loaded.
        /// </summary>
        public string BH_ID
        {
            // No setter; the value can only come from FormLoad.
            get { return _bh_id; }
        }

        #endregion Properties

        #region Constructors

        private string captionText = "Характеристики выработки ";
        private bool _isDirTopEnable = true;
        private bool _isDirBottomEnable = true;
        private bool isFirstLoad = true;
        private ControlPos pos17 = new ControlPos(11, 197, 175, 194, 7);
        private ControlPos pos12 = new ControlPos(11, 47, 175, 44, 1);
        private ControlPos pos13 = new ControlPos(11, 77, 175, 74, 2);
        private ControlPos pos14 = new ControlPos(11, 107, 175, 104, 3);
        private ControlPos pos15 = new ControlPos(11, 137, 175, 134, 4);

        /// <summary>
        /// Loads by borehole ID. A null or zero OR_ID makes LoadData look the report up, and a null
        /// OR_ID also forces Edit mode.
        /// </summary>
        public BorehollProps(MainDBHelper pDBHelper, int BH_ID, int? OR_ID, FormMode Mode)
        {
            // Designer controls must exist before LoadData, because FreeBorehollError may show a
            // message and close the form.
            InitializeComponent();

            _dbhelper = pDBHelper;
            // Set before LoadData so FreeBorehollError can log the ID even when loading fails.
            _intBH_ID = BH_ID;

            // A false result means no report is linked to the borehole at all.
            if (!LoadData(BH_ID, OR_ID, Mode))
            {
                FreeBorehollError(_intBH_ID);
            }
        }

        [LongAction("Загрузка данных...", true)]
        bool LoadData(int pBH_ID, int? OR_ID, FormMode Mode)
        {
            // Report ID resolved in three steps: the passed value, then the main report, then any
            // linked report. A result of 0 means none was found.
            int or_id;

            // Both null and 0 count as "not given". For example, OR_ID = 0 calls
            // GetMainOR_ID(pBH_ID), while OR_ID = 12 is used as is.
            or_id = (OR_ID == null || OR_ID == 0 ? _dbhelper.GetMainOR_ID(pBH_ID) : OR_ID.Value);

            // Fallback when the borehole has no main report but belongs to some other report.
            if (or_id == 0)
            {
                or_id = _dbhelper.GetAnyOR_ID(pBH_ID);
            }

            // Neither lookup found a report. Returning before AppendBorehollToDatasetEx keeps the
            // dataset untouched.
            if (or_id == 0)
            {
                return false;
            }

            // Must run before FindByBH_ID below, because the BOREHOLL row is looked up in the
            // dataset this call fills.
            _dbhelper.AppendBorehollToDatasetEx(pBH_ID, or_id);
                
            //Присвоение переменным необходимых значений
            _dataRow = _dbhelper.DS.BOREHOLL.FindByBH_ID(pBH_ID);
            // Only a null OR_ID overrides the requested mode. For example, OR_ID = null with Mode
            // = Browse gives Edit, but OR_ID = 0 keeps Browse even though the report was looked
            // up.
            _mode = (OR_ID == null ? FormMode.Edit : Mode);
            // Stored as a string because FormLoad and the user controls convert it back with
            // Convert.ToInt32.
            _or_id = or_id.ToString();
            // BH_KIND is stored as a byte in the row. FormLoad writes it back with (byte)_bh_kind,
            // so the two casts round-trip.
            _bh_kind = (BorehollKind)_dataRow.BH_KIND;

            // Success means the row is in the dataset and _or_id is non-zero.
            return true;
        }


        /// <summary>
        /// Конструктор для компонентов, которые имеют доступ к dataset'y.
        /// Использется для всех компонентов, кроме главного окна и Общих характеристик выработки,
        /// т.к. сдесь идет выбор колонки и ее загрузка в dataset
        /// </summary>
        /// <param name="RowObject">Объект-строка таблицы BOREHOLL dataset'a</param>
        /// <param name="Mode">Режим формы: см. CommonUtils.FormMode</param>
        /// <param name="OR_ID">ID записи отчета <см. таблицу ORDER_RESULT></param>
        /// <param name="NeedFillDataset">Данные выработки уже загружены в dataset</param>
        public BorehollProps(MainDBHelper pDBHelper, BOREHOLLRow RowObject, FormMode Mode, string OR_ID, bool NeedFillDataset)
        {
            // Same order as the first constructor: controls first, then loading, then the error
            // path.
            InitializeComponent();

            _dbhelper = pDBHelper;
            _dataRow = RowObject;
            // The ID is taken from the passed row. LoadData later swaps the row for the dataset's
            // copy found by this ID.
            _intBH_ID = _dataRow.BH_ID;

            // False only when both report lookups return 0.
            if (!LoadData(pDBHelper, Mode, OR_ID, NeedFillDataset))
            {
                FreeBorehollError(_intBH_ID);
            }
        }

        [LongAction("Загрузка данных...", true)]
        bool LoadData(MainDBHelper pDBHelper, FormMode Mode, string OR_ID, bool NeedFillDataset)
        {
            // The passed OR_ID is ignored whenever NeedFillDataset is true. It is also ignored
            // when it is empty or "0". Then the main report is looked up first, then any report.
            if (NeedFillDataset || string.IsNullOrEmpty(OR_ID) || OR_ID == "0")
            {
                // GetMainOR_ID returns an int, so "not found" becomes the string "0" compared
                // below.
                _or_id = pDBHelper.GetMainOR_ID(_intBH_ID).ToString();

                if (_or_id == "0")
                {
                    // Second chance when the borehole has no main report.
                    _or_id = _dbhelper.GetAnyOR_ID(_intBH_ID).ToString();
                }

                // Returning here skips AppendBorehollToDatasetEx, so nothing is added to the
                // dataset for an unlinked borehole.
                if (_or_id == "0")
                {
                    return false;
                }

                // Loads the borehole with the resolved report. Convert.ToInt32 parses the string
                // produced just above.
                _dbhelper.AppendBorehollToDatasetEx(_intBH_ID, Convert.ToInt32(_or_id));
            }
            else
            {
                // A non-empty, non-"0" OR_ID is trusted as the report to load with.
                // Convert.ToInt32 throws FormatException if it is not numeric.
                _or_id = OR_ID;
                // The dataset is filled on both branches, so the row lookup below works either
                // way.
                _dbhelper.AppendBorehollToDatasetEx(_intBH_ID, Convert.ToInt32(_or_id));
            }

            // Unlike the first LoadData, the passed mode is always kept here.
            _mode = Mode;
            //Присвоение переменным необходимых значений
            _dataRow = _dbhelper.DS.BOREHOLL.FindByBH_ID(_intBH_ID);
            // Kind is taken from the row, as in the first LoadData.
            _bh_kind = (BorehollKind)_dataRow.BH_KIND;

            return true;
        }


        //Конструктор для однокомпонентных окон
        public BorehollProps(MainDBHelper pDBHelper, BOREHOLLRow RowObject, FormMode Mode, string OR_ID, BorehollKind BH_KIND)
        {
            // No dataset loading happens here. The caller must supply a row, mode, report ID and
            // kind that FormLoad can use as they are.
            InitializeComponent();

            _dbhelper = pDBHelper;
            // In Create mode FormLoad replaces this row with a new one. In other modes it needs
            // the row's BH_ID to find the dataset copy.
            _dataRow = RowObject;
            _mode = Mode;
            // FormLoad converts this with Convert.ToInt32, so it must be numeric.
            _or_id = OR_ID;
            // Kept separately because in Create mode FormLoad writes it into the new row's
            // BH_KIND.
            _bh_kind = BH_KIND;
        }


        /// <summary>
        /// Shared failure path of the first two constructors when no report can be found for the
        /// borehole.
        /// </summary>
        void FreeBorehollError(int pBH_ID)
        {
            // The same text is used for the user message and for the log entry, which adds the ID.
            string msg = "Обнаружена скважина, не принадлежащая ни одному отчету.";
            // Blocking OK message shown while the form is still being constructed.
            ShowMessage.ShowOK(msg + "\nОкно свойств не может быть показано.", "Ошибка");
            // Logged under code "50000" with the borehole ID appended, for example "...ID=345".
            new ErrorLog().LogError("50000", msg + "ID=" + pBH_ID);

            // Close is called from within the constructor's call path, after the message and the
            // log entry.
            Close();
        }

        #endregion Constructors

        //! ----------------- Выполнение задач при загрузке формы ------------------
        void FormLoad()
        {
            // Fills the BH_TYPE list first, because the Create branch below selects items in it by
            // index.
            FillBHTYPE();

            // Create makes a new BOREHOLL row and report link. Any other mode reloads the existing
            // row and shows its values in the editors.
            if (_mode == FormMode.Create)
            {
                // The ID from GetNewBorehollID is used as a key into DS.BOREHOLL. That row must
                // already exist there, since its fields are written on the next lines.
                _dataRow = _dbhelper.DS.BOREHOLL.FindByBH_ID(_dbhelper.GetNewBorehollID());
                // Stores the kind chosen by the caller into the new row.
                _dataRow.BH_KIND = (byte)_bh_kind;
                // BH_ID only gets its value here or in the edit branch.
                _bh_id = _dataRow.BH_ID.ToString();
                _intBH_ID = _dataRow.BH_ID;
                // Adds the ORDER_RESULT_BOREHOLL row that links the report to the new borehole,
                // and keeps its OSB_ID as a string. That ID later keys the geo-index, directive
                // and stratum grids.
                _osb_id = _dbhelper.DS.ORDER_RESULT_BOREHOLL.AddORDER_RESULT_BOREHOLLRow(_dbhelper.DS.ORDER_RESULT.FindByOR_ID(Convert.ToInt32(_or_id)), _dbhelper.DS.BOREHOLL.FindByBH_ID(_intBH_ID), true).OSB_ID.ToString();
                // Kind values start at 1 while list indexes start at 0, so kind 1 selects index 0.
                BH_KIND.SelectedIndex = _dataRow.BH_KIND - 1;
                // Default type for a new borehole. It is replaced below only for the report-status
                // case.
                BH_TYPE.SelectedIndex = 0;


                //Если скважина горная и вносится в карантинный отчет, то назначаем ей тип 'камеральная'
                if (_bh_kind == BorehollKind.BoreHollWell && !string.IsNullOrEmpty(_or_id))
                {
                    // Looked up again from the dataset by the report ID. It may be null, which is
                    // checked next.
                    var or = _dbhelper.DS.ORDER_RESULT.FindByOR_ID(Convert.ToInt32(_or_id));

                    // Compares the report's status with the status value derived from
                    // ProcessingStatus.EditProcessing.
                    if (or != null && or.OR_STATUS == DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.EditProcessing)))
                    {
                        // Index 2 of BH_TYPE is the type the comment above this block describes.
                        BH_TYPE.SelectedIndex = 2;
                    }
                }

                // New boreholes start with empty coordinates and sheet number unless NewBhInfo
                // fills them below.
                BH_COORD_X.EditValue = null;
                BH_COORD_Y.EditValue = null;
                BH_COORD_Z.EditValue = null;
                // Disabled in Create mode and enabled in the other branch.
                btnRecalcCoordZ.Enabled = false;
                BH_NUM_PL.EditValue = null;

                //Если была вставка скважин на планшет, то подцепляем данные к обновлению
                if (NewBhInfo != null)
                {
                    // Each value is written both to the row and to its editor, so what is saved
                    // matches what is shown.
                    _dataRow.BH_COORD_X = NewBhInfo.BH_COORD_X;
                    BH_COORD_X.EditValue = NewBhInfo.BH_COORD_X;

                    _dataRow.BH_COORD_Y = NewBhInfo.BH_COORD_Y;
                    BH_COORD_Y.EditValue = NewBhInfo.BH_COORD_Y;

                    // A sheet number of 0 or less is treated as not given, and the editor stays
                    // empty.
                    if (NewBhInfo.BH_NUM_PL > 0)
                    {
                        _dataRow.BH_NUM_PL = NewBhInfo.BH_NUM_PL;
                        BH_NUM_PL.EditValue = NewBhInfo.BH_NUM_PL;
                    }

                    // The sheet ID is copied without a check, unlike the sheet number.
                    _dataRow.PL_ID = NewBhInfo.PL_ID;
                    PL_ID.EditValue = NewBhInfo.PL_ID;

                    // Marks the inserted borehole with the ТочкаЗадания status. Later in FormLoad
                    // this same status makes BH_NUM_PL editable.
                    _dataRow.STATUS = DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.ТочкаЗадания));
                    STATUS.EditValue = _dataRow.STATUS;
                }
            }
            else
            {
                //Эта строчка нужна чтобы получить данные строки дата-сета, если форма вызывается из формы геокорреляции скважин
                _dataRow = _dbhelper.DS.BOREHOLL.FindByBH_ID(_dataRow.BH_ID);

                // Both string and integer IDs are refreshed from the dataset row, because the
                // third constructor leaves them unset.
                _bh_id = _dataRow.BH_ID.ToString();
                _intBH_ID = _dataRow.BH_ID;
                // Existing boreholes get their link ID from the helper rather than by creating a
                // new link row.
                _osb_id = _dbhelper.GetOSB_ID_ForBoreholl(_bh_id);


                // Copies the row's values into the editors on pnlDataControls. The Create branch
                // fills them by hand instead.
                CommonUtils.GetDataToControls(pnlDataControls, _dataRow);
                btnRecalcCoordZ.Enabled = true;
            }

            // Properties are set before ucInitComponent and ucReloadDataSource, so the control
            // initialises for this borehole with auto-saving off.
            ucGeotech1.ucAutoSavingToDB = false;
            // In Create mode this is the new row's ID assigned above.
            ucGeotech1.ucBH_ID = _intBH_ID;
            ucGeotech1.ucInitComponent(_dbhelper);
            // Reloads the control's data for the current report ID.
            ucGeotech1.ucReloadDataSource(_or_id);


            SetFormCaption();
            SetTopData();

            // Reparents the properties popup onto panelMain, then places it near the right edge
            // just below the top data panel.
            popupMainProps.Parent = panelMain;
            // X keeps a 30-pixel right margin. For example, Width 900 and popup width 300 give X =
            // 570, and Y is 2 pixels below pnlTopData.
            popupMainProps.Location = new Point(Width - popupMainProps.Width - 30, pnlTopData.Height + 2);
            // Brought to the front so it draws over the other controls on panelMain.
            popupMainProps.BringToFront();

            // Runs after the row and the editors are filled, so the combos and the kind-dependent
            // controls see the final values.
            FillBorehollCombos();
            BH_KIND_Controls_Switch();
            FillCmbGeotech();
           

            // Lookup source for the CLT_ID_TYPE grid column, taken from the CoveringEquipment
            // classifier.
            repCLT_ID_TYPE.DataSource = DRARARO_ClassifiersCore.Utils.GetTermins(Convert.ToInt32(CL_Types.CoveringEquipment));

            // Requires a numeric _osb_id. Both FormLoad branches assign it before this point.
            gridGeoindex.DataSource = DbQueries.GetGeoIndexesByOrderResultBoreholl(Convert.ToInt32(_osb_id));
            // Adds a filter row above the geo-index grid.
            gridView6.OptionsView.ShowAutoFilterRow = true;


            // Directives are reloaded for this link ID before GetDirectives reads them, so the
            // grid shows fresh data.
            _dbhelper.ReloadDirectives(_osb_id);
            gridDirectives.DataSource = _dbhelper.GetDirectives(_osb_id);
            // Strata list for the same ORDER_RESULT_BOREHOLL link.
            gridStratum.DataSource = _dbhelper.GetStratums(_osb_id);
            // Sheet lookup list. It is bound before the null check below sets the editor value.
            PL_ID.Properties.DataSource = _dbhelper.GetPlanshets();
            // A row with no sheet gets DBNull in the editor, which the next statement tests for.
            if (_dataRow.IsPL_IDNull())
            {
                // DBNull rather than null, because the check on the next line compares with
                // DBNull.Value.
                PL_ID.EditValue = DBNull.Value;
            }
            // With no sheet the helper receives a null sheet ID. The kind comes from the BH_KIND
            // editor, not from _bh_kind.
            lblMaxPL_NUM.Text = _dbhelper.GetMaxNumberByPlanshet(PL_ID.EditValue != DBNull.Value ? Convert.ToInt32(PL_ID.EditValue) : (int?)null, Convert.ToInt32(BH_KIND.EditValue));

            // The sheet number is editable only for boreholes in ТочкаЗадания status. Otherwise
            // its ReadOnly setting is left unchanged.
            if (_dataRow.STATUS == DRARARO_Utils.Consts.GetProcessingStatus(Convert.ToInt32(ProcessingStatus.ТочкаЗадания)))
            {
                BH_NUM_PL.Properties.ReadOnly = false;
            }


            // ucLabData1 gets the report, the borehole, the helper and the analysis mode before
            // its state and kind-specific layout are set.
            ucLabData1.ucOR_ID = Convert.ToInt32(_or_id);
            ucLabData1.ucBH_ID = _intBH_ID;
            ucLabData1.ucDBHelper = _dbhelper;
            ucLabData1.ucMode = DRARARO_Utils.Consts.AnaliticMode.Boreholl;
            // Lab data can be edited in every mode except View. The flag passed is true for Insert
            // and Edit.
            ucLabData1.ucSetControlState((_mode != FormMode.Browse));
            // Adjusts the lab-data controls to the borehole kind after their edit state has been
            // set.
            ucLabData1.ucCustomizeControlsByKind(_bh_kind);

            // The geo-lab button in the geotech control is always disabled in this form.
            ucGeotech1.btnShowGeoLabs.Enabled = false;


            // The pile button is hidden for new boreholes and for every kind other than static
            // probing.
            if (_mode == FormMode.Create || _bh_kind != BorehollKind.СтатическоеЗондирование)
            {
                btnCalcPiles.Visible = false;
            }


            //Отображаем кнопку информации о свайных испытаниях
            if (_bh_kind == BorehollKind.СтатическоеЗондирование)
            {
                // Enabled for static probing even in Create mode, where the block above has
                // already hidden it.
                btnCalcPiles.Enabled = true;
            }


            // Cleared only after all the setup above, so code that reads isFirstLoad sees true for
            // the whole load.
            isFirstLoad = false;


            // The lambda is passed to ExecManager together with AppType.Publisher. Its hiding of
            // the graph, column and pile buttons and of the files page is tied to that application
            // type.
            ExecManager.ExecuteCode(
                () =>
                    {
                        btnShowGeoColumn.Visible = false;
                        btnShowProbingGraph.Visible = false;
                        btnCalcPiles.Visible = false;
                        // Hides the files tab page as a whole rather than disabling it.
                        pageFiles.PageVisible = false;
                    }, new AppType[] { AppType.Publisher });
        }

        #region Controls

        /// <summary>
        /// Designer container for the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraTab.XtraTabControl tabMainProps;
        private DevExpress.XtraTab.XtraTabPage pageProbing;
        private DevExpress.XtraTab.XtraTabPage pageLabs;
        private DevExpress.XtraTab.XtraTabPage pageStratums;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl pnlDataControls;
        private DevExpress.XtraEditors.DateEdit BH_DATE_LAB;
        private DevExpress.XtraEditors.DateEdit BH_DATE_BORE;
        private DevExpress.XtraEditors.SpinEdit BH_DEPTH;
        private DevExpress.XtraEditors.SpinEdit BH_COORD_Z;
        private DevExpress.XtraEditors.SpinEdit BH_COORD_Y;
        private DevExpress.XtraEditors.SpinEdit BH_COORD_X;
        private DevExpress.XtraEditors.MemoEdit BH_NOTE;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit BH_EQUIOMENT;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblBH_TYPE;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Editors named after BOREHOLL columns, such as STATUS, BH_TYPE, BH_KIND and the
        /// BH_COORD_* spins. FormLoad writes these by name alongside the matching row fields.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit STATUS;
        private DevExpress.XtraEditors.ImageComboBoxEdit BH_TYPE;
        /// <summary>
        /// Its selected index is the kind value minus one, as set in FormLoad.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit BH_KIND;
        private DevExpress.XtraEditors.TextEdit BH_NUM_FIELD;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraGrid.GridControl gridProbingStatic;
        private DevExpress.XtraGrid.Views.Grid.GridView viewProbingStatic;
        private DevExpress.XtraGrid.GridControl gridProbingDynamic;
        private DevExpress.XtraGrid.Views.Grid.GridView viewProbingDynamic;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DRARARO_Utils.GridEx.GridControlEx gridDirectives;
        private DRARARO_Utils.GridEx.GridViewEx viewDirectives;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DRARARO_Utils.GridEx.GridControlEx gridStratum;
        private DRARARO_Utils.GridEx.GridViewEx viewStratum;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// Geotech control. FormLoad turns off its auto-saving and points it at this borehole and
        /// report.
        /// </summary>
        private ucGeotech ucGeotech1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repCmbGeotech;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repBS_DEPTH;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repBS_WATER_LEVEL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridGeoindex;
        /// <summary>
        /// View of the geo-index grid, with an auto-filter row switched on at load.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repGeoindexPopup;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private ucSoilDescription ucSoilDescription1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repSDpopup;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.SimpleButton btnShowProbingGraph;
        private DevExpress.XtraEditors.SimpleButton btnShowGeoColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repBD_Z_TOP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repBD_Z_BOTTOM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repBD_DISPLAY;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repBD_IS_AUTO;
        /// <summary>
        /// Editor for the CLT_ID_TYPE column, bound to CoveringEquipment classifier terms.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repCLT_ID_TYPE;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCLT_ID_TYPE;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        /// <summary>
        /// Sheet lookup bound to GetPlanshets. Its value is DBNull when the row has no sheet, and
        /// it is read to compute lblMaxPL_NUM.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit PL_ID;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPL_ID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn65;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn66;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn48;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach this repository
        /// item.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repDeep;
        private DevExpress.XtraEditors.PanelControl pnlTopDataAll;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.SimpleButton btnShowMainProps;
        /// <summary>
        /// Properties popup that FormLoad reparents onto panelMain and positions at the top right.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupMainProps;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit lblBHType;
        private DevExpress.XtraEditors.TextEdit lblOrderPermNum;
        private DevExpress.XtraEditors.TextEdit lblORInvNum;
        private DevExpress.XtraEditors.TextEdit lblBHBoreDate;
        /// <summary>
        /// Its height sets the vertical position of popupMainProps.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlTopData;
        /// <summary>
        /// Lab-data control. FormLoad sets its report, borehole, helper and mode, then its edit
        /// state and kind layout.
        /// </summary>
        private ucLabData ucLabData1;
        private DevExpress.XtraEditors.LabelControl lblCLU_ID_LATR;
        private DevExpress.XtraEditors.LabelControl lblCLU_ID_HEADR;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLU_ID_LATR;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLU_ID_HEADR;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repGeoIndex;
        private DevExpress.XtraEditors.SpinEdit lblCoordX;
        private DevExpress.XtraEditors.SpinEdit lblCoordY;
        private DevExpress.XtraEditors.SpinEdit lblCoordZ;
        private DevExpress.XtraEditors.SpinEdit lblBHDepth;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repGeotechGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView repGeotechView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        /// <summary>
        /// Disabled for new boreholes, whose coordinates start empty, and enabled when an existing
        /// row is loaded.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnRecalcCoordZ;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repMemoSD_TEXT;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.TextEdit BH_NUM_ALL;
        private DevExpress.XtraEditors.CheckEdit BH_DATA_VERIFIED;
        private DevExpress.XtraEditors.DropDownButton ddbImportData;
        private DevExpress.XtraBars.PopupMenu pmStaticDataLoad;
        private DevExpress.XtraBars.BarSubItem submStaticLoadGEO;
        private DevExpress.XtraBars.BarSubItem submStaticLoadGRII;
        /// <summary>
        /// Pile calculation button. It is visible only for existing static-probing boreholes, and
        /// hidden again for AppType.Publisher.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnCalcPiles;
        private DevExpress.XtraEditors.CheckEdit BH_TAKED;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Shows the text returned by GetMaxNumberByPlanshet for the current sheet and kind.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblMaxPL_NUM;
        /// <summary>
        /// Number on the sheet. It is filled from NewBhInfo only when that number is positive, and
        /// its ReadOnly is cleared for ТочкаЗадания status.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit BH_NUM_PL;
        /// <summary>
        /// Files tab. It is hidden for AppType.Publisher by the ExecManager call at the end of
        /// FormLoad.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage pageFiles;
        private ucFiles ucFiles1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraTab.XtraTabPage pageStampOld;
        private DevExpress.XtraGrid.GridControl gridStampOld;
        private DevExpress.XtraGrid.Views.Grid.GridView viewStampOld;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn47;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn51;
        /// <summary>
        /// Test-result editors (filtration coefficient, deformation modulus, test depths and date).
        /// They have no use in FormLoad beyond GetDataToControls filling pnlDataControls.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit BH_TEST_FILTR_KOEFF;
        private DevExpress.XtraEditors.SpinEdit BH_TEST_DEFORM_MODUL;
        private DevExpress.XtraEditors.SpinEdit BH_TEST_DEPTH_BOTTOM;
        private DevExpress.XtraEditors.SpinEdit BH_TEST_DEPTH_TOP;
        private DevExpress.XtraEditors.DateEdit BH_TEST_DATE;
        private DevExpress.XtraEditors.LabelControl lblBH_TEST_FILTR_KOEFF;
        private DevExpress.XtraEditors.LabelControl lblBH_TEST_DEFORM_MODUL;
        private DevExpress.XtraEditors.LabelControl lblBH_TEST_DEPTH_BOTTOM;
        private DevExpress.XtraEditors.LabelControl lblBH_TEST_DEPTH_TOP;
        private DevExpress.XtraEditors.LabelControl lblBH_TEST_DATE;
        private DevExpress.XtraTab.XtraTabPage pagePress;
        private DevExpress.XtraGrid.GridControl gridPress;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPress;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn52;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn53;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn54;
        private DevExpress.XtraTab.XtraTabPage pageStamp;
        private DevExpress.XtraGrid.GridControl gridStamp;
        private DevExpress.XtraGrid.Views.Grid.GridView viewStamp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn55;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn56;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn57;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn58;
        private DevExpress.XtraTab.XtraTabPage pageHygro;
        private DevExpress.XtraGrid.GridControl gridHydro;
        private DevExpress.XtraGrid.Views.Grid.GridView viewHydro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn59;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn60;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn61;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn62;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn63;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn64;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTxtNumStamp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTxtNumGidro;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTxtNumPress;
        /// <summary>
        /// Export button for the static probing grid.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnProbesStaticExport;

        #endregion Controls
    }
}
