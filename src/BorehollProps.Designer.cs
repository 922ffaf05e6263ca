namespace GarveVel
{
    partial class BorehollProps
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabMainProps = new DevExpress.XtraTab.XtraTabControl();
            this.pageStratums = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ucGeotech1 = new ucGeotech();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.btnShowGeoColumn = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.popupMainProps = new DevExpress.XtraEditors.PopupContainerControl();
            this.pnlDataControls = new DevExpress.XtraEditors.PanelControl();
            this.BH_TEST_FILTR_KOEFF = new DevExpress.XtraEditors.SpinEdit();
            this.BH_TEST_DEFORM_MODUL = new DevExpress.XtraEditors.SpinEdit();
            this.BH_TEST_DEPTH_BOTTOM = new DevExpress.XtraEditors.SpinEdit();
            this.BH_TEST_DEPTH_TOP = new DevExpress.XtraEditors.SpinEdit();
            this.BH_TEST_DATE = new DevExpress.XtraEditors.DateEdit();
            this.lblBH_TEST_FILTR_KOEFF = new DevExpress.XtraEditors.LabelControl();
            this.lblBH_TEST_DEFORM_MODUL = new DevExpress.XtraEditors.LabelControl();
            this.lblBH_TEST_DEPTH_BOTTOM = new DevExpress.XtraEditors.LabelControl();
            this.lblBH_TEST_DEPTH_TOP = new DevExpress.XtraEditors.LabelControl();
            this.lblBH_TEST_DATE = new DevExpress.XtraEditors.LabelControl();
            this.lblMaxPL_NUM = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.BH_TAKED = new DevExpress.XtraEditors.CheckEdit();
            this.BH_DATA_VERIFIED = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.submStaticLoadGEO = new DevExpress.XtraBars.BarSubItem();
            this.submStaticLoadGRII = new DevExpress.XtraBars.BarSubItem();
            this.btnRecalcCoordZ = new DevExpress.XtraEditors.SimpleButton();
            this.PL_ID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.viewPL_ID = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BH_DATE_LAB = new DevExpress.XtraEditors.DateEdit();
            this.BH_DATE_BORE = new DevExpress.XtraEditors.DateEdit();
            this.BH_NUM_PL = new DevExpress.XtraEditors.SpinEdit();
            this.BH_DEPTH = new DevExpress.XtraEditors.SpinEdit();
            this.BH_COORD_Z = new DevExpress.XtraEditors.SpinEdit();
            this.BH_COORD_Y = new DevExpress.XtraEditors.SpinEdit();
            this.BH_COORD_X = new DevExpress.XtraEditors.SpinEdit();
            this.BH_NOTE = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.BH_EQUIOMENT = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblBH_TYPE = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCLU_ID_LATR = new DevExpress.XtraEditors.LabelControl();
            this.lblCLU_ID_HEADR = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.CLU_ID_LATR = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.CLU_ID_HEADR = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.STATUS = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.BH_TYPE = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.BH_KIND = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.BH_NUM_FIELD = new DevExpress.XtraEditors.TextEdit();
            this.BH_NUM_ALL = new DevExpress.XtraEditors.TextEdit();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridGeoindex = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucSoilDescription1 = new ucSoilDescription();
            this.gridStratum = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewStratum = new DRARARO_Utils.GridEx.GridViewEx();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGeotechGrid = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repGeotechView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGeoindexPopup = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repBS_DEPTH = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repBS_WATER_LEVEL = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repMemoSD_TEXT = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repCmbGeotech = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repSDpopup = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repGeoIndex = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.gridDirectives = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewDirectives = new DRARARO_Utils.GridEx.GridViewEx();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCLT_ID_TYPE = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.viewCLT_ID_TYPE = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repBD_Z_TOP = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repBD_Z_BOTTOM = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repBD_DISPLAY = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repBD_IS_AUTO = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pageLabs = new DevExpress.XtraTab.XtraTabPage();
            this.ucLabData1 = new ucLabData();
            this.pageProbing = new DevExpress.XtraTab.XtraTabPage();
            this.gridProbingStatic = new DevExpress.XtraGrid.GridControl();
            this.viewProbingStatic = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridProbingDynamic = new DevExpress.XtraGrid.GridControl();
            this.viewProbingDynamic = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.btnProbesStaticExport = new DevExpress.XtraEditors.SimpleButton();
            this.ddbImportData = new DevExpress.XtraEditors.DropDownButton();
            this.pmStaticDataLoad = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCalcPiles = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowProbingGraph = new DevExpress.XtraEditors.SimpleButton();
            this.pageStampOld = new DevExpress.XtraTab.XtraTabPage();
            this.gridStampOld = new DevExpress.XtraGrid.GridControl();
            this.viewStampOld = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn47 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn50 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn51 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageStamp = new DevExpress.XtraTab.XtraTabPage();
            this.gridStamp = new DevExpress.XtraGrid.GridControl();
            this.viewStamp = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn55 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn56 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTxtNumStamp = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn57 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn58 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageHygro = new DevExpress.XtraTab.XtraTabPage();
            this.gridHydro = new DevExpress.XtraGrid.GridControl();
            this.viewHydro = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn59 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTxtNumGidro = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn60 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn61 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn62 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn63 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pagePress = new DevExpress.XtraTab.XtraTabPage();
            this.gridPress = new DevExpress.XtraGrid.GridControl();
            this.viewPress = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn52 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn53 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTxtNumPress = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn54 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn64 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageFiles = new DevExpress.XtraTab.XtraTabPage();
            this.ucFiles1 = new ucFiles();
            this.pnlTopDataAll = new DevExpress.XtraEditors.PanelControl();
            this.pnlTopData = new DevExpress.XtraEditors.PanelControl();
            this.lblORInvNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lblBHBoreDate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderPermNum = new DevExpress.XtraEditors.TextEdit();
            this.lblBHType = new DevExpress.XtraEditors.TextEdit();
            this.lblCoordX = new DevExpress.XtraEditors.SpinEdit();
            this.lblCoordY = new DevExpress.XtraEditors.SpinEdit();
            this.lblCoordZ = new DevExpress.XtraEditors.SpinEdit();
            this.lblBHDepth = new DevExpress.XtraEditors.SpinEdit();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.btnShowMainProps = new DevExpress.XtraEditors.SimpleButton();
            this.repDeep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn65 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn66 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn48 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn49 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMainProps)).BeginInit();
            this.tabMainProps.SuspendLayout();
            this.pageStratums.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMainProps)).BeginInit();
            this.popupMainProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).BeginInit();
            this.pnlDataControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_FILTR_KOEFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DEFORM_MODUL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DEPTH_BOTTOM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DEPTH_TOP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DATE.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TAKED.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATA_VERIFIED.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PL_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPL_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_LAB.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_LAB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_BORE.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_BORE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_PL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DEPTH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NOTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_EQUIOMENT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_LATR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_HEADR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.STATUS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TYPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_KIND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_FIELD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_ALL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).BeginInit();
            this.popupContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeoindex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStratum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStratum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoindexPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBS_DEPTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBS_WATER_LEVEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoSD_TEXT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCmbGeotech)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSDpopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDirectives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDirectives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCLT_ID_TYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCLT_ID_TYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_Z_TOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_Z_BOTTOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_DISPLAY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_IS_AUTO)).BeginInit();
            this.pageLabs.SuspendLayout();
            this.pageProbing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProbingStatic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProbingStatic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProbingDynamic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProbingDynamic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmStaticDataLoad)).BeginInit();
            this.pageStampOld.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStampOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStampOld)).BeginInit();
            this.pageStamp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtNumStamp)).BeginInit();
            this.pageHygro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHydro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHydro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtNumGidro)).BeginInit();
            this.pagePress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtNumPress)).BeginInit();
            this.pageFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopDataAll)).BeginInit();
            this.pnlTopDataAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopData)).BeginInit();
            this.pnlTopData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblORInvNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBHBoreDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrderPermNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBHType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoordX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoordY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoordZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBHDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repDeep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabMainProps);
            this.panelMain.Controls.Add(this.pnlTopDataAll);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(2, 2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1182, 928);
            this.panelMain.TabIndex = 5;
            // 
            // tabMainProps
            // 
            this.tabMainProps.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabMainProps.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabMainProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainProps.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next)));
            this.tabMainProps.Location = new System.Drawing.Point(0, 50);
            this.tabMainProps.Name = "tabMainProps";
            this.tabMainProps.SelectedTabPage = this.pageStratums;
            this.tabMainProps.Size = new System.Drawing.Size(1182, 878);
            this.tabMainProps.TabIndex = 0;
            this.tabMainProps.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageStratums,
            this.pageLabs,
            this.pageProbing,
            this.pageStampOld,
            this.pageStamp,
            this.pageHygro,
            this.pagePress,
            this.pageFiles});
            this.tabMainProps.TabPageWidth = 150;
            this.tabMainProps.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabMainProps_SelectedPageChanged);
            this.tabMainProps.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabMainProps_SelectedPageChanging);
            // 
            // pageStratums
            // 
            this.pageStratums.Controls.Add(this.xtraScrollableControl1);
            this.pageStratums.Controls.Add(this.panelControl6);
            this.pageStratums.Controls.Add(this.splitterControl2);
            this.pageStratums.Controls.Add(this.panelControl5);
            this.pageStratums.Controls.Add(this.panelControl4);
            this.pageStratums.Name = "pageStratums";
            this.pageStratums.Size = new System.Drawing.Size(1176, 850);
            this.pageStratums.Text = "Описание слоев";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(0, 370);
            this.xtraScrollableControl1.Controls.Add(this.ucGeotech1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.FireScrollEventOnMouseWheel = true;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 390);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1176, 420);
            this.xtraScrollableControl1.TabIndex = 5;
            // 
            // ucGeotech1
            // 
            this.ucGeotech1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGeotech1.Location = new System.Drawing.Point(0, 0);
            this.ucGeotech1.MinimumSize = new System.Drawing.Size(0, 320);
            this.ucGeotech1.Name = "ucGeotech1";
            this.ucGeotech1.Size = new System.Drawing.Size(1176, 420);
            this.ucGeotech1.TabIndex = 4;
            this.ucGeotech1.TabStop = false;
            this.ucGeotech1.ucAutoSavingToDB = true;
            this.ucGeotech1.ucBH_ID = 0;
            this.ucGeotech1.ucBS_ID = 0;
            this.ucGeotech1.ucEnableCopyButtons = true;
            this.ucGeotech1.ucDataChanged += new System.EventHandler(this.ucGeotech1_ucDataChanged);
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 380);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(1176, 10);
            this.panelControl6.TabIndex = 3;
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl2.Location = new System.Drawing.Point(0, 375);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(1176, 5);
            this.splitterControl2.TabIndex = 2;
            this.splitterControl2.TabStop = false;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.btnShowGeoColumn);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Location = new System.Drawing.Point(0, 810);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(5);
            this.panelControl5.Size = new System.Drawing.Size(1176, 40);
            this.panelControl5.TabIndex = 1;
            // 
            // btnShowGeoColumn
            // 
            this.btnShowGeoColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowGeoColumn.Location = new System.Drawing.Point(8, 9);
            this.btnShowGeoColumn.Name = "btnShowGeoColumn";
            this.btnShowGeoColumn.Size = new System.Drawing.Size(190, 23);
            this.btnShowGeoColumn.TabIndex = 4;
            this.btnShowGeoColumn.Text = "Показать геологическую колонку";
            this.btnShowGeoColumn.Click += new System.EventHandler(this.btnShowGeoColumn_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.popupMainProps);
            this.panelControl4.Controls.Add(this.popupContainerControl2);
            this.panelControl4.Controls.Add(this.popupContainerControl1);
            this.panelControl4.Controls.Add(this.gridStratum);
            this.panelControl4.Controls.Add(this.splitterControl1);
            this.panelControl4.Controls.Add(this.gridDirectives);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1176, 375);
            this.panelControl4.TabIndex = 0;
            // 
            // popupMainProps
            // 
            this.popupMainProps.Controls.Add(this.pnlDataControls);
            this.popupMainProps.Location = new System.Drawing.Point(25, 46);
            this.popupMainProps.Name = "popupMainProps";
            this.popupMainProps.Size = new System.Drawing.Size(817, 252);
            this.popupMainProps.TabIndex = 47;
            // 
            // pnlDataControls
            // 
            this.pnlDataControls.Controls.Add(this.BH_TEST_FILTR_KOEFF);
            this.pnlDataControls.Controls.Add(this.BH_TEST_DEFORM_MODUL);
            this.pnlDataControls.Controls.Add(this.BH_TEST_DEPTH_BOTTOM);
            this.pnlDataControls.Controls.Add(this.BH_TEST_DEPTH_TOP);
            this.pnlDataControls.Controls.Add(this.BH_TEST_DATE);
            this.pnlDataControls.Controls.Add(this.lblBH_TEST_FILTR_KOEFF);
            this.pnlDataControls.Controls.Add(this.lblBH_TEST_DEFORM_MODUL);
            this.pnlDataControls.Controls.Add(this.lblBH_TEST_DEPTH_BOTTOM);
            this.pnlDataControls.Controls.Add(this.lblBH_TEST_DEPTH_TOP);
            this.pnlDataControls.Controls.Add(this.lblBH_TEST_DATE);
            this.pnlDataControls.Controls.Add(this.lblMaxPL_NUM);
            this.pnlDataControls.Controls.Add(this.labelControl3);
            this.pnlDataControls.Controls.Add(this.BH_TAKED);
            this.pnlDataControls.Controls.Add(this.BH_DATA_VERIFIED);
            this.pnlDataControls.Controls.Add(this.btnRecalcCoordZ);
            this.pnlDataControls.Controls.Add(this.PL_ID);
            this.pnlDataControls.Controls.Add(this.BH_DATE_LAB);
            this.pnlDataControls.Controls.Add(this.BH_DATE_BORE);
            this.pnlDataControls.Controls.Add(this.BH_NUM_PL);
            this.pnlDataControls.Controls.Add(this.BH_DEPTH);
            this.pnlDataControls.Controls.Add(this.BH_COORD_Z);
            this.pnlDataControls.Controls.Add(this.BH_COORD_Y);
            this.pnlDataControls.Controls.Add(this.BH_COORD_X);
            this.pnlDataControls.Controls.Add(this.BH_NOTE);
            this.pnlDataControls.Controls.Add(this.labelControl7);
            this.pnlDataControls.Controls.Add(this.BH_EQUIOMENT);
            this.pnlDataControls.Controls.Add(this.labelControl1);
            this.pnlDataControls.Controls.Add(this.labelControl6);
            this.pnlDataControls.Controls.Add(this.labelControl9);
            this.pnlDataControls.Controls.Add(this.labelControl8);
            this.pnlDataControls.Controls.Add(this.labelControl4);
            this.pnlDataControls.Controls.Add(this.lblBH_TYPE);
            this.pnlDataControls.Controls.Add(this.labelControl2);
            this.pnlDataControls.Controls.Add(this.lblCLU_ID_LATR);
            this.pnlDataControls.Controls.Add(this.lblCLU_ID_HEADR);
            this.pnlDataControls.Controls.Add(this.labelControl14);
            this.pnlDataControls.Controls.Add(this.labelControl13);
            this.pnlDataControls.Controls.Add(this.labelControl12);
            this.pnlDataControls.Controls.Add(this.labelControl11);
            this.pnlDataControls.Controls.Add(this.labelControl10);
            this.pnlDataControls.Controls.Add(this.labelControl5);
            this.pnlDataControls.Controls.Add(this.CLU_ID_LATR);
            this.pnlDataControls.Controls.Add(this.CLU_ID_HEADR);
            this.pnlDataControls.Controls.Add(this.STATUS);
            this.pnlDataControls.Controls.Add(this.BH_TYPE);
            this.pnlDataControls.Controls.Add(this.BH_KIND);
            this.pnlDataControls.Controls.Add(this.BH_NUM_FIELD);
            this.pnlDataControls.Controls.Add(this.BH_NUM_ALL);
            this.pnlDataControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataControls.Location = new System.Drawing.Point(0, 0);
            this.pnlDataControls.Name = "pnlDataControls";
            this.pnlDataControls.Size = new System.Drawing.Size(817, 252);
            this.pnlDataControls.TabIndex = 14;
            // 
            // BH_TEST_FILTR_KOEFF
            // 
            this.BH_TEST_FILTR_KOEFF.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_TEST_FILTR_KOEFF.EnterMoveNextControl = true;
            this.BH_TEST_FILTR_KOEFF.Location = new System.Drawing.Point(546, 219);
            this.BH_TEST_FILTR_KOEFF.Name = "BH_TEST_FILTR_KOEFF";
            this.BH_TEST_FILTR_KOEFF.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_TEST_FILTR_KOEFF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_TEST_FILTR_KOEFF.Properties.DisplayFormat.FormatString = "f5";
            this.BH_TEST_FILTR_KOEFF.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_TEST_FILTR_KOEFF.Properties.Mask.EditMask = "f5";
            this.BH_TEST_FILTR_KOEFF.Size = new System.Drawing.Size(100, 20);
            this.BH_TEST_FILTR_KOEFF.TabIndex = 41;
            this.BH_TEST_FILTR_KOEFF.Visible = false;
            this.BH_TEST_FILTR_KOEFF.EditValueChanged += new System.EventHandler(this.BH_TEST_FILTR_KOEFF_EditValueChanged);
            // 
            // BH_TEST_DEFORM_MODUL
            // 
            this.BH_TEST_DEFORM_MODUL.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_TEST_DEFORM_MODUL.EnterMoveNextControl = true;
            this.BH_TEST_DEFORM_MODUL.Location = new System.Drawing.Point(472, 246);
            this.BH_TEST_DEFORM_MODUL.Name = "BH_TEST_DEFORM_MODUL";
            this.BH_TEST_DEFORM_MODUL.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_TEST_DEFORM_MODUL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_TEST_DEFORM_MODUL.Properties.DisplayFormat.FormatString = "f2";
            this.BH_TEST_DEFORM_MODUL.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_TEST_DEFORM_MODUL.Properties.Mask.EditMask = "f2";
            this.BH_TEST_DEFORM_MODUL.Size = new System.Drawing.Size(100, 20);
            this.BH_TEST_DEFORM_MODUL.TabIndex = 40;
            this.BH_TEST_DEFORM_MODUL.Visible = false;
            this.BH_TEST_DEFORM_MODUL.EditValueChanged += new System.EventHandler(this.BH_TEST_DEFORM_MODUL_EditValueChanged);
            // 
            // BH_TEST_DEPTH_BOTTOM
            // 
            this.BH_TEST_DEPTH_BOTTOM.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_TEST_DEPTH_BOTTOM.EnterMoveNextControl = true;
            this.BH_TEST_DEPTH_BOTTOM.Location = new System.Drawing.Point(567, 276);
            this.BH_TEST_DEPTH_BOTTOM.Name = "BH_TEST_DEPTH_BOTTOM";
            this.BH_TEST_DEPTH_BOTTOM.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_TEST_DEPTH_BOTTOM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_TEST_DEPTH_BOTTOM.Properties.DisplayFormat.FormatString = "f2";
            this.BH_TEST_DEPTH_BOTTOM.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_TEST_DEPTH_BOTTOM.Properties.Mask.EditMask = "f2";
            this.BH_TEST_DEPTH_BOTTOM.Size = new System.Drawing.Size(100, 20);
            this.BH_TEST_DEPTH_BOTTOM.TabIndex = 39;
            this.BH_TEST_DEPTH_BOTTOM.Visible = false;
            this.BH_TEST_DEPTH_BOTTOM.EditValueChanged += new System.EventHandler(this.BH_TEST_DEPTH_BOTTOM_EditValueChanged);
            // 
            // BH_TEST_DEPTH_TOP
            // 
            this.BH_TEST_DEPTH_TOP.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_TEST_DEPTH_TOP.EnterMoveNextControl = true;
            this.BH_TEST_DEPTH_TOP.Location = new System.Drawing.Point(181, 276);
            this.BH_TEST_DEPTH_TOP.Name = "BH_TEST_DEPTH_TOP";
            this.BH_TEST_DEPTH_TOP.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_TEST_DEPTH_TOP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_TEST_DEPTH_TOP.Properties.DisplayFormat.FormatString = "f2";
            this.BH_TEST_DEPTH_TOP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_TEST_DEPTH_TOP.Properties.Mask.EditMask = "f2";
            this.BH_TEST_DEPTH_TOP.Size = new System.Drawing.Size(99, 20);
            this.BH_TEST_DEPTH_TOP.TabIndex = 38;
            this.BH_TEST_DEPTH_TOP.Visible = false;
            this.BH_TEST_DEPTH_TOP.EditValueChanged += new System.EventHandler(this.BH_TEST_DEPTH_TOP_EditValueChanged);
            // 
            // BH_TEST_DATE
            // 
            this.BH_TEST_DATE.EditValue = null;
            this.BH_TEST_DATE.EnterMoveNextControl = true;
            this.BH_TEST_DATE.Location = new System.Drawing.Point(175, 246);
            this.BH_TEST_DATE.Name = "BH_TEST_DATE";
            this.BH_TEST_DATE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BH_TEST_DATE.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_TEST_DATE.Size = new System.Drawing.Size(106, 20);
            this.BH_TEST_DATE.TabIndex = 7;
            this.BH_TEST_DATE.Visible = false;
            // 
            // lblBH_TEST_FILTR_KOEFF
            // 
            this.lblBH_TEST_FILTR_KOEFF.Location = new System.Drawing.Point(359, 222);
            this.lblBH_TEST_FILTR_KOEFF.Name = "lblBH_TEST_FILTR_KOEFF";
            this.lblBH_TEST_FILTR_KOEFF.Size = new System.Drawing.Size(181, 13);
            this.lblBH_TEST_FILTR_KOEFF.TabIndex = 36;
            this.lblBH_TEST_FILTR_KOEFF.Text = "Коэффициент фильтрации, k, м/сут";
            this.lblBH_TEST_FILTR_KOEFF.Visible = false;
            // 
            // lblBH_TEST_DEFORM_MODUL
            // 
            this.lblBH_TEST_DEFORM_MODUL.Location = new System.Drawing.Point(359, 249);
            this.lblBH_TEST_DEFORM_MODUL.Name = "lblBH_TEST_DEFORM_MODUL";
            this.lblBH_TEST_DEFORM_MODUL.Size = new System.Drawing.Size(144, 13);
            this.lblBH_TEST_DEFORM_MODUL.TabIndex = 35;
            this.lblBH_TEST_DEFORM_MODUL.Text = "Модуль деформации, Е, мПа";
            this.lblBH_TEST_DEFORM_MODUL.Visible = false;
            // 
            // lblBH_TEST_DEPTH_BOTTOM
            // 
            this.lblBH_TEST_DEPTH_BOTTOM.Location = new System.Drawing.Point(359, 279);
            this.lblBH_TEST_DEPTH_BOTTOM.Name = "lblBH_TEST_DEPTH_BOTTOM";
            this.lblBH_TEST_DEPTH_BOTTOM.Size = new System.Drawing.Size(164, 13);
            this.lblBH_TEST_DEPTH_BOTTOM.TabIndex = 34;
            this.lblBH_TEST_DEPTH_BOTTOM.Text = "Глубина проведения испытания";
            this.lblBH_TEST_DEPTH_BOTTOM.Visible = false;
            // 
            // lblBH_TEST_DEPTH_TOP
            // 
            this.lblBH_TEST_DEPTH_TOP.Location = new System.Drawing.Point(11, 279);
            this.lblBH_TEST_DEPTH_TOP.Name = "lblBH_TEST_DEPTH_TOP";
            this.lblBH_TEST_DEPTH_TOP.Size = new System.Drawing.Size(199, 13);
            this.lblBH_TEST_DEPTH_TOP.TabIndex = 33;
            this.lblBH_TEST_DEPTH_TOP.Text = "Глубина проведения испытаний (верх)";
            this.lblBH_TEST_DEPTH_TOP.Visible = false;
            // 
            // lblBH_TEST_DATE
            // 
            this.lblBH_TEST_DATE.Location = new System.Drawing.Point(11, 249);
            this.lblBH_TEST_DATE.Name = "lblBH_TEST_DATE";
            this.lblBH_TEST_DATE.Size = new System.Drawing.Size(148, 13);
            this.lblBH_TEST_DATE.TabIndex = 32;
            this.lblBH_TEST_DATE.Text = "Дата проведения испытаний";
            this.lblBH_TEST_DATE.Visible = false;
            // 
            // lblMaxPL_NUM
            // 
            this.lblMaxPL_NUM.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMaxPL_NUM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaxPL_NUM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaxPL_NUM.Location = new System.Drawing.Point(557, 167);
            this.lblMaxPL_NUM.Name = "lblMaxPL_NUM";
            this.lblMaxPL_NUM.Size = new System.Drawing.Size(64, 13);
            this.lblMaxPL_NUM.TabIndex = 31;
            this.lblMaxPL_NUM.Text = "-";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl3.Location = new System.Drawing.Point(305, 167);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(246, 13);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "Максимальный порядковый номер по планшету:";
            // 
            // BH_TAKED
            // 
            this.BH_TAKED.Enabled = false;
            this.BH_TAKED.EnterMoveNextControl = true;
            this.BH_TAKED.Location = new System.Drawing.Point(653, 39);
            this.BH_TAKED.Name = "BH_TAKED";
            this.BH_TAKED.Properties.Caption = "Снесенная";
            this.BH_TAKED.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BH_TAKED.Size = new System.Drawing.Size(153, 19);
            this.BH_TAKED.TabIndex = 16;
            // 
            // BH_DATA_VERIFIED
            // 
            this.BH_DATA_VERIFIED.EnterMoveNextControl = true;
            this.BH_DATA_VERIFIED.Location = new System.Drawing.Point(653, 14);
            this.BH_DATA_VERIFIED.MenuManager = this.barManager1;
            this.BH_DATA_VERIFIED.Name = "BH_DATA_VERIFIED";
            this.BH_DATA_VERIFIED.Properties.Caption = "Данные проверены";
            this.BH_DATA_VERIFIED.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BH_DATA_VERIFIED.Size = new System.Drawing.Size(153, 19);
            this.BH_DATA_VERIFIED.TabIndex = 15;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.submStaticLoadGEO,
            this.submStaticLoadGRII});
            this.barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(1182, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 960);
            this.barDockControlBottom.Size = new System.Drawing.Size(1182, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 958);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1184, 2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 958);
            // 
            // submStaticLoadGEO
            // 
            this.submStaticLoadGEO.Caption = "Формат *.А00";
            this.submStaticLoadGEO.Id = 3;
            this.submStaticLoadGEO.Name = "submStaticLoadGEO";
            this.submStaticLoadGEO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.submStaticLoadGEO_ItemClick);
            // 
            // submStaticLoadGRII
            // 
            this.submStaticLoadGRII.Caption = "ГРИИ";
            this.submStaticLoadGRII.Id = 4;
            this.submStaticLoadGRII.Name = "submStaticLoadGRII";
            this.submStaticLoadGRII.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.submStaticLoadGRII_ItemClick);
            // 
            // btnRecalcCoordZ
            // 
            this.btnRecalcCoordZ.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnRecalcCoordZ.Appearance.Options.UseFont = true;
            this.btnRecalcCoordZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecalcCoordZ.Location = new System.Drawing.Point(249, 133);
            this.btnRecalcCoordZ.Name = "btnRecalcCoordZ";
            this.btnRecalcCoordZ.Size = new System.Drawing.Size(31, 21);
            this.btnRecalcCoordZ.TabIndex = 13;
            this.btnRecalcCoordZ.TabStop = false;
            this.btnRecalcCoordZ.Text = "+/-";
            this.btnRecalcCoordZ.ToolTip = "Пересчитать глубины по новому значению абсолютной отметки устья";
            this.btnRecalcCoordZ.Click += new System.EventHandler(this.btnRecalcCoordZ_Click);
            // 
            // PL_ID
            // 
            this.PL_ID.EditValue = "";
            this.PL_ID.EnterMoveNextControl = true;
            this.PL_ID.Location = new System.Drawing.Point(383, 134);
            this.PL_ID.MenuManager = this.barManager1;
            this.PL_ID.Name = "PL_ID";
            this.PL_ID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PL_ID.Properties.DisplayMember = "PL_NAME";
            this.PL_ID.Properties.NullText = "<неизвестен>";
            this.PL_ID.Properties.PopupFormSize = new System.Drawing.Size(150, 350);
            this.PL_ID.Properties.ReadOnly = true;
            this.PL_ID.Properties.ValueMember = "PL_ID";
            this.PL_ID.Properties.View = this.viewPL_ID;
            this.PL_ID.Size = new System.Drawing.Size(112, 20);
            this.PL_ID.TabIndex = 12;
            this.PL_ID.TabStop = false;
            // 
            // viewPL_ID
            // 
            this.viewPL_ID.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn44,
            this.gridColumn45,
            this.gridColumn46});
            this.viewPL_ID.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.viewPL_ID.Name = "viewPL_ID";
            this.viewPL_ID.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewPL_ID.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn44
            // 
            this.gridColumn44.Caption = "PL_ID";
            this.gridColumn44.FieldName = "PL_ID";
            this.gridColumn44.Name = "gridColumn44";
            // 
            // gridColumn45
            // 
            this.gridColumn45.Caption = "Номер планшета";
            this.gridColumn45.FieldName = "PL_NUM";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 0;
            // 
            // gridColumn46
            // 
            this.gridColumn46.Caption = "Год";
            this.gridColumn46.FieldName = "YEAR_STR";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 1;
            // 
            // BH_DATE_LAB
            // 
            this.BH_DATE_LAB.EditValue = null;
            this.BH_DATE_LAB.EnterMoveNextControl = true;
            this.BH_DATE_LAB.Location = new System.Drawing.Point(506, 192);
            this.BH_DATE_LAB.Name = "BH_DATE_LAB";
            this.BH_DATE_LAB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_DATE_LAB.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_DATE_LAB.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.BH_DATE_LAB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BH_DATE_LAB.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this.BH_DATE_LAB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BH_DATE_LAB.Properties.Mask.EditMask = "dd.MM.yyyy";
            this.BH_DATE_LAB.Properties.ShowToday = false;
            this.BH_DATE_LAB.Size = new System.Drawing.Size(115, 20);
            this.BH_DATE_LAB.TabIndex = 14;
            // 
            // BH_DATE_BORE
            // 
            this.BH_DATE_BORE.EditValue = null;
            this.BH_DATE_BORE.EnterMoveNextControl = true;
            this.errorProvider1.SetError(this.BH_DATE_BORE, "Не введена дата бурения");
            this.errorProvider1.SetIconAlignment(this.BH_DATE_BORE, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.BH_DATE_BORE.Location = new System.Drawing.Point(175, 44);
            this.BH_DATE_BORE.Name = "BH_DATE_BORE";
            this.BH_DATE_BORE.Properties.Appearance.Options.UseTextOptions = true;
            this.BH_DATE_BORE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.BH_DATE_BORE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_DATE_BORE.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_DATE_BORE.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.BH_DATE_BORE.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BH_DATE_BORE.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this.BH_DATE_BORE.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BH_DATE_BORE.Properties.Mask.EditMask = "dd.MM.yyyy";
            this.BH_DATE_BORE.Properties.ShowToday = false;
            this.BH_DATE_BORE.Size = new System.Drawing.Size(105, 20);
            this.BH_DATE_BORE.TabIndex = 1;
            this.BH_DATE_BORE.Leave += new System.EventHandler(this.BH_DATE_BORE_Leave);
            // 
            // BH_NUM_PL
            // 
            this.BH_NUM_PL.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_NUM_PL.EnterMoveNextControl = true;
            this.BH_NUM_PL.Location = new System.Drawing.Point(506, 134);
            this.BH_NUM_PL.Name = "BH_NUM_PL";
            this.BH_NUM_PL.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_NUM_PL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.BH_NUM_PL.Properties.DisplayFormat.FormatString = "f0";
            this.BH_NUM_PL.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_NUM_PL.Properties.IsFloatValue = false;
            this.BH_NUM_PL.Properties.Mask.EditMask = "f0";
            this.BH_NUM_PL.Properties.MaxLength = 12;
            this.BH_NUM_PL.Properties.ReadOnly = true;
            this.BH_NUM_PL.Size = new System.Drawing.Size(115, 20);
            this.BH_NUM_PL.TabIndex = 13;
            this.BH_NUM_PL.TabStop = false;
            this.BH_NUM_PL.ToolTip = "Порядковый номер по планшету";
            this.BH_NUM_PL.EditValueChanged += new System.EventHandler(this.BH_NUM_PL_EditValueChanged);
            this.BH_NUM_PL.Leave += new System.EventHandler(this.BH_NUM_PL_Leave);
            // 
            // BH_DEPTH
            // 
            this.BH_DEPTH.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_DEPTH.EnterMoveNextControl = true;
            this.BH_DEPTH.Location = new System.Drawing.Point(175, 164);
            this.BH_DEPTH.Name = "BH_DEPTH";
            this.BH_DEPTH.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_DEPTH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_DEPTH.Properties.DisplayFormat.FormatString = "f2";
            this.BH_DEPTH.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_DEPTH.Properties.Mask.EditMask = "f2";
            this.BH_DEPTH.Size = new System.Drawing.Size(105, 20);
            this.BH_DEPTH.TabIndex = 5;
            this.BH_DEPTH.EditValueChanged += new System.EventHandler(this.BH_DEPTH_EditValueChanged);
            // 
            // BH_COORD_Z
            // 
            this.BH_COORD_Z.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_COORD_Z.EnterMoveNextControl = true;
            this.errorProvider1.SetError(this.BH_COORD_Z, "Абсолютная отметка устья");
            this.errorProvider1.SetIconAlignment(this.BH_COORD_Z, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider1.SetIconPadding(this.BH_COORD_Z, 2);
            this.BH_COORD_Z.Location = new System.Drawing.Point(175, 134);
            this.BH_COORD_Z.Name = "BH_COORD_Z";
            this.BH_COORD_Z.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_COORD_Z.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_COORD_Z.Properties.DisplayFormat.FormatString = "f2";
            this.BH_COORD_Z.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_COORD_Z.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.BH_COORD_Z.Properties.Mask.EditMask = "f2";
            this.BH_COORD_Z.Size = new System.Drawing.Size(67, 20);
            this.BH_COORD_Z.TabIndex = 4;
            this.BH_COORD_Z.EditValueChanged += new System.EventHandler(this.BH_COORD_Z_EditValueChanged);
            this.BH_COORD_Z.Leave += new System.EventHandler(this.BH_COORD_Z_Leave);
            // 
            // BH_COORD_Y
            // 
            this.BH_COORD_Y.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_COORD_Y.EnterMoveNextControl = true;
            this.errorProvider1.SetError(this.BH_COORD_Y, "Не введене координата Y");
            this.errorProvider1.SetIconAlignment(this.BH_COORD_Y, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider1.SetIconPadding(this.BH_COORD_Y, 2);
            this.BH_COORD_Y.Location = new System.Drawing.Point(175, 74);
            this.BH_COORD_Y.Name = "BH_COORD_Y";
            this.BH_COORD_Y.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_COORD_Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_COORD_Y.Properties.DisplayFormat.FormatString = "f2";
            this.BH_COORD_Y.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_COORD_Y.Properties.Mask.EditMask = "f2";
            this.BH_COORD_Y.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.BH_COORD_Y.Properties.MinValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            -2147483648});
            this.BH_COORD_Y.Size = new System.Drawing.Size(105, 20);
            this.BH_COORD_Y.TabIndex = 2;
            this.BH_COORD_Y.EditValueChanged += new System.EventHandler(this.BH_COORD_Y_EditValueChanged);
            this.BH_COORD_Y.Leave += new System.EventHandler(this.BH_COORD_Y_Leave);
            // 
            // BH_COORD_X
            // 
            this.BH_COORD_X.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BH_COORD_X.EnterMoveNextControl = true;
            this.errorProvider1.SetError(this.BH_COORD_X, "Не введена координата Х");
            this.errorProvider1.SetIconAlignment(this.BH_COORD_X, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider1.SetIconPadding(this.BH_COORD_X, 2);
            this.BH_COORD_X.Location = new System.Drawing.Point(175, 104);
            this.BH_COORD_X.Name = "BH_COORD_X";
            this.BH_COORD_X.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BH_COORD_X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BH_COORD_X.Properties.DisplayFormat.FormatString = "f2";
            this.BH_COORD_X.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BH_COORD_X.Properties.Mask.EditMask = "f2";
            this.BH_COORD_X.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.BH_COORD_X.Properties.MinValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            -2147483648});
            this.BH_COORD_X.Size = new System.Drawing.Size(105, 20);
            this.BH_COORD_X.TabIndex = 3;
            this.BH_COORD_X.EditValueChanged += new System.EventHandler(this.BH_COORD_X_EditValueChanged);
            this.BH_COORD_X.Leave += new System.EventHandler(this.BH_COORD_X_Leave);
            // 
            // BH_NOTE
            // 
            this.BH_NOTE.EnterMoveNextControl = true;
            this.BH_NOTE.Location = new System.Drawing.Point(653, 149);
            this.BH_NOTE.Name = "BH_NOTE";
            this.BH_NOTE.Properties.MaxLength = 500;
            this.BH_NOTE.Size = new System.Drawing.Size(153, 35);
            this.BH_NOTE.TabIndex = 18;
            this.BH_NOTE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BH_NOTE_KeyPress);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl7.Location = new System.Drawing.Point(653, 130);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(61, 13);
            this.labelControl7.TabIndex = 28;
            this.labelControl7.Text = "Примечание";
            // 
            // BH_EQUIOMENT
            // 
            this.BH_EQUIOMENT.EnterMoveNextControl = true;
            this.BH_EQUIOMENT.Location = new System.Drawing.Point(653, 86);
            this.BH_EQUIOMENT.Name = "BH_EQUIOMENT";
            this.BH_EQUIOMENT.Properties.MaxLength = 500;
            this.BH_EQUIOMENT.Size = new System.Drawing.Size(153, 35);
            this.BH_EQUIOMENT.TabIndex = 17;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(305, 137);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(45, 13);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "Планшет";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl6.Location = new System.Drawing.Point(653, 67);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(94, 13);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "Тип оборудования";
            // 
            // labelControl9
            // 
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl9.Location = new System.Drawing.Point(305, 107);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(97, 13);
            this.labelControl9.TabIndex = 30;
            this.labelControl9.Text = "Порядковый номер";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(11, 17);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(76, 13);
            this.labelControl8.TabIndex = 29;
            this.labelControl8.Text = "Полевой номер";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(305, 77);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 13);
            this.labelControl4.TabIndex = 19;
            this.labelControl4.Text = "Статус";
            // 
            // lblBH_TYPE
            // 
            this.lblBH_TYPE.Location = new System.Drawing.Point(305, 17);
            this.lblBH_TYPE.Name = "lblBH_TYPE";
            this.lblBH_TYPE.Size = new System.Drawing.Size(18, 13);
            this.lblBH_TYPE.TabIndex = 20;
            this.lblBH_TYPE.Text = "Тип";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(305, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(19, 13);
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = "Вид";
            // 
            // lblCLU_ID_LATR
            // 
            this.lblCLU_ID_LATR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCLU_ID_LATR.Location = new System.Drawing.Point(11, 222);
            this.lblCLU_ID_LATR.Name = "lblCLU_ID_LATR";
            this.lblCLU_ID_LATR.Size = new System.Drawing.Size(122, 13);
            this.lblCLU_ID_LATR.TabIndex = 16;
            this.lblCLU_ID_LATR.Text = "Боковое сопротивление";
            this.lblCLU_ID_LATR.Visible = false;
            // 
            // lblCLU_ID_HEADR
            // 
            this.lblCLU_ID_HEADR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCLU_ID_HEADR.Location = new System.Drawing.Point(11, 195);
            this.lblCLU_ID_HEADR.Name = "lblCLU_ID_HEADR";
            this.lblCLU_ID_HEADR.Size = new System.Drawing.Size(123, 13);
            this.lblCLU_ID_HEADR.TabIndex = 16;
            this.lblCLU_ID_HEADR.Text = "Лобовое сопротивление";
            this.lblCLU_ID_HEADR.Visible = false;
            // 
            // labelControl14
            // 
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl14.Location = new System.Drawing.Point(11, 167);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(42, 13);
            this.labelControl14.TabIndex = 16;
            this.labelControl14.Text = "Глубина";
            // 
            // labelControl13
            // 
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl13.Location = new System.Drawing.Point(11, 137);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(140, 13);
            this.labelControl13.TabIndex = 17;
            this.labelControl13.Text = "Абсолютная отметка устья";
            // 
            // labelControl12
            // 
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl12.Location = new System.Drawing.Point(11, 107);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(71, 13);
            this.labelControl12.TabIndex = 21;
            this.labelControl12.Text = "Координата Y";
            // 
            // labelControl11
            // 
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl11.Location = new System.Drawing.Point(11, 77);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(71, 13);
            this.labelControl11.TabIndex = 25;
            this.labelControl11.Text = "Координата X";
            // 
            // labelControl10
            // 
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl10.Location = new System.Drawing.Point(305, 195);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(136, 13);
            this.labelControl10.TabIndex = 26;
            this.labelControl10.Text = "Дата лабораторных работ";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(11, 47);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(71, 13);
            this.labelControl5.TabIndex = 24;
            this.labelControl5.Text = "Дата бурения";
            // 
            // CLU_ID_LATR
            // 
            this.CLU_ID_LATR.EnterMoveNextControl = true;
            this.CLU_ID_LATR.Location = new System.Drawing.Point(175, 219);
            this.CLU_ID_LATR.Name = "CLU_ID_LATR";
            this.CLU_ID_LATR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLU_ID_LATR.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("<неизвестно>", null, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кгс/см2", 22, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("МПа", 23, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кПа", 24, -1)});
            this.CLU_ID_LATR.Size = new System.Drawing.Size(105, 20);
            this.CLU_ID_LATR.TabIndex = 7;
            this.CLU_ID_LATR.Visible = false;
            this.CLU_ID_LATR.EditValueChanged += new System.EventHandler(this.BH_STATUS_EditValueChanged);
            // 
            // CLU_ID_HEADR
            // 
            this.CLU_ID_HEADR.EnterMoveNextControl = true;
            this.CLU_ID_HEADR.Location = new System.Drawing.Point(175, 192);
            this.CLU_ID_HEADR.Name = "CLU_ID_HEADR";
            this.CLU_ID_HEADR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLU_ID_HEADR.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("<неизвестно>", null, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кгс/см2", 22, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("МПа", 23, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("КПа", 24, -1)});
            this.CLU_ID_HEADR.Size = new System.Drawing.Size(105, 20);
            this.CLU_ID_HEADR.TabIndex = 6;
            this.CLU_ID_HEADR.Visible = false;
            this.CLU_ID_HEADR.EditValueChanged += new System.EventHandler(this.BH_STATUS_EditValueChanged);
            // 
            // STATUS
            // 
            this.STATUS.EnterMoveNextControl = true;
            this.errorProvider1.SetIconAlignment(this.STATUS, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider1.SetIconPadding(this.STATUS, 2);
            this.STATUS.Location = new System.Drawing.Point(383, 74);
            this.STATUS.Name = "STATUS";
            this.STATUS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.STATUS.Properties.ReadOnly = true;
            this.STATUS.Size = new System.Drawing.Size(238, 20);
            this.STATUS.TabIndex = 10;
            this.STATUS.TabStop = false;
            this.STATUS.EditValueChanged += new System.EventHandler(this.BH_STATUS_EditValueChanged);
            // 
            // BH_TYPE
            // 
            this.BH_TYPE.EnterMoveNextControl = true;
            this.BH_TYPE.Location = new System.Drawing.Point(383, 14);
            this.BH_TYPE.Name = "BH_TYPE";
            this.BH_TYPE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BH_TYPE.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("не определено", null, -1)});
            this.BH_TYPE.Size = new System.Drawing.Size(238, 20);
            this.BH_TYPE.TabIndex = 8;
            // 
            // BH_KIND
            // 
            this.BH_KIND.EnterMoveNextControl = true;
            this.errorProvider1.SetIconAlignment(this.BH_KIND, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider1.SetIconPadding(this.BH_KIND, 2);
            this.BH_KIND.Location = new System.Drawing.Point(383, 44);
            this.BH_KIND.Name = "BH_KIND";
            this.BH_KIND.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BH_KIND.Properties.ReadOnly = true;
            this.BH_KIND.Size = new System.Drawing.Size(238, 20);
            this.BH_KIND.TabIndex = 9;
            this.BH_KIND.TabStop = false;
            // 
            // BH_NUM_FIELD
            // 
            this.BH_NUM_FIELD.EnterMoveNextControl = true;
            this.errorProvider1.SetError(this.BH_NUM_FIELD, "111");
            this.errorProvider1.SetIconAlignment(this.BH_NUM_FIELD, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider1.SetIconPadding(this.BH_NUM_FIELD, 2);
            this.BH_NUM_FIELD.Location = new System.Drawing.Point(175, 14);
            this.BH_NUM_FIELD.Name = "BH_NUM_FIELD";
            this.BH_NUM_FIELD.Properties.MaxLength = 200;
            this.BH_NUM_FIELD.Size = new System.Drawing.Size(105, 20);
            this.BH_NUM_FIELD.TabIndex = 0;
            this.BH_NUM_FIELD.EditValueChanged += new System.EventHandler(this.BH_NUM_FIELD_EditValueChanged);
            // 
            // BH_NUM_ALL
            // 
            this.BH_NUM_ALL.EditValue = "";
            this.BH_NUM_ALL.EnterMoveNextControl = true;
            this.BH_NUM_ALL.Location = new System.Drawing.Point(506, 104);
            this.BH_NUM_ALL.MenuManager = this.barManager1;
            this.BH_NUM_ALL.Name = "BH_NUM_ALL";
            this.BH_NUM_ALL.Properties.Appearance.Options.UseTextOptions = true;
            this.BH_NUM_ALL.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BH_NUM_ALL.Properties.ReadOnly = true;
            this.BH_NUM_ALL.Size = new System.Drawing.Size(115, 20);
            this.BH_NUM_ALL.TabIndex = 11;
            this.BH_NUM_ALL.TabStop = false;
            this.BH_NUM_ALL.EditValueChanged += new System.EventHandler(this.BH_NUM_ALL_EditValueChanged);
            // 
            // popupContainerControl2
            // 
            this.popupContainerControl2.Controls.Add(this.gridGeoindex);
            this.popupContainerControl2.Location = new System.Drawing.Point(131, 123);
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.popupContainerControl2.Size = new System.Drawing.Size(350, 278);
            this.popupContainerControl2.TabIndex = 9;
            // 
            // gridGeoindex
            // 
            this.gridGeoindex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGeoindex.Location = new System.Drawing.Point(0, 0);
            this.gridGeoindex.MainView = this.gridView6;
            this.gridGeoindex.Name = "gridGeoindex";
            this.gridGeoindex.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit1,
            this.repositoryItemTextEdit1});
            this.gridGeoindex.Size = new System.Drawing.Size(350, 278);
            this.gridGeoindex.TabIndex = 0;
            this.gridGeoindex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView6});
            this.gridGeoindex.Enter += new System.EventHandler(this.gridGeoindex_Enter);
            // 
            // gridView6
            // 
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17});
            this.gridView6.GridControl = this.gridGeoindex;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView6.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView6.OptionsBehavior.Editable = false;
            this.gridView6.OptionsBehavior.ReadOnly = true;
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            this.gridView6.DoubleClick += new System.EventHandler(this.gridView6_DoubleClick);
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "gridColumn15";
            this.gridColumn13.FieldName = "GI_ID";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridColumn14.AppearanceCell.Options.UseFont = true;
            this.gridColumn14.Caption = "Шифр";
            this.gridColumn14.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn14.FieldName = "GI_CODE";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            this.gridColumn14.Width = 81;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Appearance.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.repositoryItemTextEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Наименование";
            this.gridColumn15.FieldName = "GI_NAME";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            this.gridColumn15.Width = 127;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Цвет";
            this.gridColumn16.ColumnEdit = this.repositoryItemColorEdit1;
            this.gridColumn16.FieldName = "GI_COLOR";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 2;
            this.gridColumn16.Width = 58;
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Примечание";
            this.gridColumn17.FieldName = "GI_NOTE";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 3;
            this.gridColumn17.Width = 118;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.ucSoilDescription1);
            this.popupContainerControl1.Location = new System.Drawing.Point(22, 184);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(459, 370);
            this.popupContainerControl1.TabIndex = 10;
            // 
            // ucSoilDescription1
            // 
            this.ucSoilDescription1.BackColor = System.Drawing.Color.Transparent;
            this.ucSoilDescription1.BS_ID = 0;
            this.ucSoilDescription1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSoilDescription1.GB_ID = 0;
            this.ucSoilDescription1.Location = new System.Drawing.Point(0, 0);
            this.ucSoilDescription1.Name = "ucSoilDescription1";
            this.ucSoilDescription1.Size = new System.Drawing.Size(459, 370);
            this.ucSoilDescription1.TabIndex = 0;
            this.ucSoilDescription1.ucBS_WATER_LEVEL = ((double?)(null));
            this.ucSoilDescription1.ucSD_ID = null;
            this.ucSoilDescription1.ucTextUser = "";
            this.ucSoilDescription1.ucClickOK += new System.EventHandler(this.ucSoilDescription1_ucClickOK);
            // 
            // gridStratum
            // 
            this.gridStratum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridStratum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStratum.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridStratum.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridStratum_EmbeddedNavigator_ButtonClick);
            this.gridStratum.Location = new System.Drawing.Point(2, 2);
            this.gridStratum.MainView = this.viewStratum;
            this.gridStratum.MenuManager = this.barManager1;
            this.gridStratum.Name = "gridStratum";
            this.gridStratum.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCmbGeotech,
            this.repBS_DEPTH,
            this.repBS_WATER_LEVEL,
            this.repGeoindexPopup,
            this.repSDpopup,
            this.repGeoIndex,
            this.repGeotechGrid,
            this.repMemoSD_TEXT,
            this.repositoryItemTextEdit3});
            this.gridStratum.Size = new System.Drawing.Size(808, 371);
            this.gridStratum.TabIndex = 0;
            this.gridStratum.TabStop = false;
            this.gridStratum.UseEmbeddedNavigator = true;
            this.gridStratum.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewStratum});
            // 
            // viewStratum
            // 
            this.viewStratum.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewStratum.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewStratum.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewStratum.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.viewStratum.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewStratum.ColumnPanelRowHeight = 50;
            this.viewStratum.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn20,
            this.gridColumn11,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn32,
            this.gridColumn18,
            this.gridColumn31,
            this.gridColumn12,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn29});
            this.viewStratum.GridControl = this.gridStratum;
            this.viewStratum.Name = "viewStratum";
            this.viewStratum.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.viewStratum.OptionsView.RowAutoHeight = true;
            this.viewStratum.OptionsView.ShowGroupPanel = false;
            this.viewStratum.OptionsView.ShowViewCaption = true;
            this.viewStratum.ViewCaption = "Слои скважины";
            this.viewStratum.CancelUpdateCurrentRowEx += new System.EventHandler(this.viewStratum_CancelUpdateCurrentRowEx);
            this.viewStratum.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.viewStratum_CustomRowCellEditForEditing);
            this.viewStratum.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewStratum_InitNewRow);
            this.viewStratum.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewStratum_FocusedRowChanged);
            this.viewStratum.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewStratum_ValidateRow);
            this.viewStratum.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewStratum_RowUpdated);
            this.viewStratum.RowCountChanged += new System.EventHandler(this.viewStratum_RowCountChanged);
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Код слоя";
            this.gridColumn20.FieldName = "BS_ID";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Width = 20;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Код скважины_в_задании";
            this.gridColumn11.FieldName = "OSB_ID";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Width = 20;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Код скважины";
            this.gridColumn21.FieldName = "BH_ID";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Width = 20;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Код описания грунта";
            this.gridColumn22.FieldName = "SD_ID";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Width = 20;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "Код ИГЭ";
            this.gridColumn32.FieldName = "GB_ID";
            this.gridColumn32.Name = "gridColumn32";
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.Caption = "№ слоя";
            this.gridColumn18.FieldName = "BS_NMB";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowEdit = false;
            this.gridColumn18.OptionsColumn.AllowFocus = false;
            this.gridColumn18.OptionsColumn.ReadOnly = true;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 0;
            this.gridColumn18.Width = 40;
            // 
            // gridColumn31
            // 
            this.gridColumn31.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn31.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn31.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn31.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn31.Caption = "Г.Э.";
            this.gridColumn31.ColumnEdit = this.repGeotechGrid;
            this.gridColumn31.FieldName = "GB_ID";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.OptionsFilter.AllowFilter = false;
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 1;
            this.gridColumn31.Width = 50;
            // 
            // repGeotechGrid
            // 
            this.repGeotechGrid.AutoHeight = false;
            this.repGeotechGrid.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repGeotechGrid.DisplayMember = "GB_NAME";
            this.repGeotechGrid.Name = "repGeotechGrid";
            this.repGeotechGrid.NullText = "";
            this.repGeotechGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2});
            this.repGeotechGrid.ValueMember = "GB_ID";
            this.repGeotechGrid.View = this.repGeotechView;
            this.repGeotechGrid.EditValueChanged += new System.EventHandler(this.repGeotechGrid_EditValueChanged);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Appearance.Font = new System.Drawing.Font("DRARAROGeoIndex", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.repositoryItemTextEdit2.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repGeotechView
            // 
            this.repGeotechView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn19,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn30});
            this.repGeotechView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repGeotechView.Name = "repGeotechView";
            this.repGeotechView.OptionsBehavior.Editable = false;
            this.repGeotechView.OptionsBehavior.ReadOnly = true;
            this.repGeotechView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repGeotechView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "GB_ID";
            this.gridColumn19.FieldName = "GB_ID";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn23
            // 
            this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.Caption = "№";
            this.gridColumn23.FieldName = "GB_NMB";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 0;
            this.gridColumn23.Width = 40;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Г.Э.";
            this.gridColumn24.FieldName = "GB_NAME";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 1;
            this.gridColumn24.Width = 90;
            // 
            // gridColumn30
            // 
            this.gridColumn30.AppearanceCell.Font = new System.Drawing.Font("DRARAROGeoIndex", 9F);
            this.gridColumn30.AppearanceCell.Options.UseFont = true;
            this.gridColumn30.Caption = "Геоиндекс";
            this.gridColumn30.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn30.FieldName = "GI_CODE";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 2;
            this.gridColumn30.Width = 254;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridColumn12.AppearanceCell.Options.UseFont = true;
            this.gridColumn12.Caption = "Гео индекс";
            this.gridColumn12.ColumnEdit = this.repGeoindexPopup;
            this.gridColumn12.FieldName = "GI_CODE";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 2;
            this.gridColumn12.Width = 55;
            // 
            // repGeoindexPopup
            // 
            this.repGeoindexPopup.AutoHeight = false;
            this.repGeoindexPopup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repGeoindexPopup.Name = "repGeoindexPopup";
            this.repGeoindexPopup.PopupControl = this.popupContainerControl2;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Глубина подошвы";
            this.gridColumn25.ColumnEdit = this.repBS_DEPTH;
            this.gridColumn25.DisplayFormat.FormatString = "f2";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "BS_DEPTH";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 3;
            this.gridColumn25.Width = 60;
            // 
            // repBS_DEPTH
            // 
            this.repBS_DEPTH.AutoHeight = false;
            this.repBS_DEPTH.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.repBS_DEPTH.DisplayFormat.FormatString = "f2";
            this.repBS_DEPTH.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repBS_DEPTH.EditFormat.FormatString = "f2";
            this.repBS_DEPTH.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repBS_DEPTH.Mask.EditMask = "f2";
            this.repBS_DEPTH.Name = "repBS_DEPTH";
            this.repBS_DEPTH.Leave += new System.EventHandler(this.repBS_DEPTH_Leave);
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Отметка слоя";
            this.gridColumn26.DisplayFormat.FormatString = "f2";
            this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.FieldName = "BS_MARK";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.AllowEdit = false;
            this.gridColumn26.OptionsColumn.AllowFocus = false;
            this.gridColumn26.OptionsColumn.ReadOnly = true;
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 4;
            this.gridColumn26.Width = 60;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Мощность слоя";
            this.gridColumn27.DisplayFormat.FormatString = "f2";
            this.gridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn27.FieldName = "BS_THICKNESS";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.AllowEdit = false;
            this.gridColumn27.OptionsColumn.AllowFocus = false;
            this.gridColumn27.OptionsColumn.ReadOnly = true;
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 5;
            this.gridColumn27.Width = 60;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Насыщ. водой с глубины";
            this.gridColumn28.ColumnEdit = this.repBS_WATER_LEVEL;
            this.gridColumn28.DisplayFormat.FormatString = "f2";
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn28.FieldName = "BS_WATER_LEVEL";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 6;
            this.gridColumn28.Width = 70;
            // 
            // repBS_WATER_LEVEL
            // 
            this.repBS_WATER_LEVEL.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repBS_WATER_LEVEL.AutoHeight = false;
            this.repBS_WATER_LEVEL.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.repBS_WATER_LEVEL.DisplayFormat.FormatString = "f2";
            this.repBS_WATER_LEVEL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repBS_WATER_LEVEL.EditFormat.FormatString = "f2";
            this.repBS_WATER_LEVEL.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repBS_WATER_LEVEL.Mask.EditMask = "f2";
            this.repBS_WATER_LEVEL.Name = "repBS_WATER_LEVEL";
            this.repBS_WATER_LEVEL.EditValueChanged += new System.EventHandler(this.repBS_WATER_LEVEL_EditValueChanged);
            // 
            // gridColumn29
            // 
            this.gridColumn29.AppearanceCell.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gridColumn29.AppearanceCell.Options.UseFont = true;
            this.gridColumn29.Caption = "Описание грунта";
            this.gridColumn29.ColumnEdit = this.repMemoSD_TEXT;
            this.gridColumn29.FieldName = "SD_TEXT";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 7;
            this.gridColumn29.Width = 330;
            // 
            // repMemoSD_TEXT
            // 
            this.repMemoSD_TEXT.Name = "repMemoSD_TEXT";
            // 
            // repCmbGeotech
            // 
            this.repCmbGeotech.AutoHeight = false;
            this.repCmbGeotech.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repCmbGeotech.Name = "repCmbGeotech";
            this.repCmbGeotech.EditValueChanged += new System.EventHandler(this.repCmbGeotech_EditValueChanged);
            // 
            // repSDpopup
            // 
            this.repSDpopup.AutoHeight = false;
            this.repSDpopup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repSDpopup.CloseOnLostFocus = false;
            this.repSDpopup.CloseOnOuterMouseClick = false;
            this.repSDpopup.Name = "repSDpopup";
            this.repSDpopup.PopupControl = this.popupContainerControl1;
            this.repSDpopup.PopupSizeable = false;
            this.repSDpopup.ShowPopupCloseButton = false;
            this.repSDpopup.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repSDpopup_QueryPopUp);
            // 
            // repGeoIndex
            // 
            this.repGeoIndex.Appearance.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.repGeoIndex.Appearance.Options.UseFont = true;
            this.repGeoIndex.AutoHeight = false;
            this.repGeoIndex.Name = "repGeoIndex";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl1.Location = new System.Drawing.Point(810, 2);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 371);
            this.splitterControl1.TabIndex = 1;
            this.splitterControl1.TabStop = false;
            // 
            // gridDirectives
            // 
            this.gridDirectives.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridDirectives.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridDirectives.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridDirectives.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridDirectives_EmbeddedNavigator_ButtonClick);
            this.gridDirectives.Location = new System.Drawing.Point(815, 2);
            this.gridDirectives.MainView = this.viewDirectives;
            this.gridDirectives.MenuManager = this.barManager1;
            this.gridDirectives.Name = "gridDirectives";
            this.gridDirectives.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repBD_IS_AUTO,
            this.repBD_DISPLAY,
            this.repBD_Z_TOP,
            this.repBD_Z_BOTTOM,
            this.repCLT_ID_TYPE});
            this.gridDirectives.Size = new System.Drawing.Size(359, 371);
            this.gridDirectives.TabIndex = 2;
            this.gridDirectives.TabStop = false;
            this.gridDirectives.UseEmbeddedNavigator = true;
            this.gridDirectives.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDirectives});
            // 
            // viewDirectives
            // 
            this.viewDirectives.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewDirectives.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewDirectives.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewDirectives.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.viewDirectives.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewDirectives.ColumnPanelRowHeight = 40;
            this.viewDirectives.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn33,
            this.gridColumn35,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn40});
            this.viewDirectives.GridControl = this.gridDirectives;
            this.viewDirectives.Name = "viewDirectives";
            this.viewDirectives.OptionsView.ShowGroupPanel = false;
            this.viewDirectives.OptionsView.ShowViewCaption = true;
            this.viewDirectives.ViewCaption = "Директивы";
            this.viewDirectives.CancelUpdateCurrentRowEx += new System.EventHandler(this.viewDirectives_CancelUpdateCurrentRowEx);
            this.viewDirectives.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewDirectives_InitNewRow);
            this.viewDirectives.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewDirectives_FocusedRowChanged);
            this.viewDirectives.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewDirectives_ValidateRow);
            this.viewDirectives.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewDirectives_RowUpdated);
            this.viewDirectives.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viewDirectives_ValidatingEditor);
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "BD_ID";
            this.gridColumn33.FieldName = "BD_ID";
            this.gridColumn33.Name = "gridColumn33";
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "Тип директивы";
            this.gridColumn35.ColumnEdit = this.repCLT_ID_TYPE;
            this.gridColumn35.FieldName = "CLT_ID_TYPE";
            this.gridColumn35.MinWidth = 80;
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 0;
            this.gridColumn35.Width = 111;
            // 
            // repCLT_ID_TYPE
            // 
            this.repCLT_ID_TYPE.AutoHeight = false;
            this.repCLT_ID_TYPE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repCLT_ID_TYPE.DisplayMember = "name";
            this.repCLT_ID_TYPE.Name = "repCLT_ID_TYPE";
            this.repCLT_ID_TYPE.NullText = "";
            this.repCLT_ID_TYPE.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.repCLT_ID_TYPE.ValueMember = "CLT_ID";
            this.repCLT_ID_TYPE.View = this.viewCLT_ID_TYPE;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // viewCLT_ID_TYPE
            // 
            this.viewCLT_ID_TYPE.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn43,
            this.gridColumn36,
            this.gridColumn41,
            this.gridColumn42});
            this.viewCLT_ID_TYPE.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.viewCLT_ID_TYPE.Name = "viewCLT_ID_TYPE";
            this.viewCLT_ID_TYPE.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewCLT_ID_TYPE.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "CLT_ID";
            this.gridColumn43.FieldName = "CLT_ID";
            this.gridColumn43.Name = "gridColumn43";
            // 
            // gridColumn36
            // 
            this.gridColumn36.Caption = "Наименование";
            this.gridColumn36.FieldName = "name";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.Visible = true;
            this.gridColumn36.VisibleIndex = 0;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "Глубина. Верх";
            this.gridColumn41.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn41.FieldName = "depth_top";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 1;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "Глубина. Низ";
            this.gridColumn42.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn42.FieldName = "depth_bottom";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 2;
            // 
            // gridColumn37
            // 
            this.gridColumn37.Caption = "Глубина. Верх";
            this.gridColumn37.ColumnEdit = this.repBD_Z_TOP;
            this.gridColumn37.DisplayFormat.FormatString = "f2";
            this.gridColumn37.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn37.FieldName = "BD_Z_TOP";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 1;
            this.gridColumn37.Width = 64;
            // 
            // repBD_Z_TOP
            // 
            this.repBD_Z_TOP.AutoHeight = false;
            this.repBD_Z_TOP.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.repBD_Z_TOP.DisplayFormat.FormatString = "f2";
            this.repBD_Z_TOP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repBD_Z_TOP.Mask.EditMask = "f2";
            this.repBD_Z_TOP.Name = "repBD_Z_TOP";
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "Глубина. Низ";
            this.gridColumn38.ColumnEdit = this.repBD_Z_BOTTOM;
            this.gridColumn38.DisplayFormat.FormatString = "f2";
            this.gridColumn38.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn38.FieldName = "BD_Z_BOTTOM";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 2;
            this.gridColumn38.Width = 56;
            // 
            // repBD_Z_BOTTOM
            // 
            this.repBD_Z_BOTTOM.AutoHeight = false;
            this.repBD_Z_BOTTOM.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            this.repBD_Z_BOTTOM.DisplayFormat.FormatString = "f2";
            this.repBD_Z_BOTTOM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repBD_Z_BOTTOM.Mask.EditMask = "f2";
            this.repBD_Z_BOTTOM.Name = "repBD_Z_BOTTOM";
            // 
            // gridColumn39
            // 
            this.gridColumn39.Caption = "Отобра- жать";
            this.gridColumn39.ColumnEdit = this.repBD_DISPLAY;
            this.gridColumn39.FieldName = "BD_DISPLAY";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 3;
            this.gridColumn39.Width = 58;
            // 
            // repBD_DISPLAY
            // 
            this.repBD_DISPLAY.AutoHeight = false;
            this.repBD_DISPLAY.Name = "repBD_DISPLAY";
            // 
            // gridColumn40
            // 
            this.gridColumn40.Caption = "Авто";
            this.gridColumn40.ColumnEdit = this.repBD_IS_AUTO;
            this.gridColumn40.FieldName = "BD_IS_AUTO";
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.OptionsColumn.AllowEdit = false;
            this.gridColumn40.OptionsColumn.AllowFocus = false;
            this.gridColumn40.OptionsColumn.ReadOnly = true;
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 4;
            this.gridColumn40.Width = 52;
            // 
            // repBD_IS_AUTO
            // 
            this.repBD_IS_AUTO.AutoHeight = false;
            this.repBD_IS_AUTO.Name = "repBD_IS_AUTO";
            // 
            // pageLabs
            // 
            this.pageLabs.Controls.Add(this.ucLabData1);
            this.pageLabs.Name = "pageLabs";
            this.pageLabs.Padding = new System.Windows.Forms.Padding(2);
            this.pageLabs.Size = new System.Drawing.Size(1176, 660);
            this.pageLabs.Text = "Лабораторные показатели";
            // 
            // ucLabData1
            // 
            this.ucLabData1.BackColor = System.Drawing.Color.Transparent;
            this.ucLabData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLabData1.Location = new System.Drawing.Point(2, 2);
            this.ucLabData1.Name = "ucLabData1";
            this.ucLabData1.Size = new System.Drawing.Size(1172, 656);
            this.ucLabData1.TabIndex = 0;
            this.ucLabData1.ucBH_ID = 0;
            this.ucLabData1.ucDBHelper = null;
            this.ucLabData1.ucMode = DRARARO_Utils.Consts.AnaliticMode.Boreholl;
            this.ucLabData1.ucOR_ID = 0;
            // 
            // pageProbing
            // 
            this.pageProbing.Controls.Add(this.gridProbingStatic);
            this.pageProbing.Controls.Add(this.gridProbingDynamic);
            this.pageProbing.Controls.Add(this.panelControl7);
            this.pageProbing.Name = "pageProbing";
            this.pageProbing.Padding = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.pageProbing.Size = new System.Drawing.Size(1176, 660);
            this.pageProbing.Text = "Данные зондирования";
            // 
            // gridProbingStatic
            // 
            this.gridProbingStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProbingStatic.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridProbingStatic.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridProbingStatic.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridProbingStatic_EmbeddedNavigator_ButtonClick);
            this.gridProbingStatic.Location = new System.Drawing.Point(2, 10);
            this.gridProbingStatic.MainView = this.viewProbingStatic;
            this.gridProbingStatic.Name = "gridProbingStatic";
            this.gridProbingStatic.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.gridProbingStatic.Size = new System.Drawing.Size(1172, 608);
            this.gridProbingStatic.TabIndex = 0;
            this.gridProbingStatic.UseEmbeddedNavigator = true;
            this.gridProbingStatic.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewProbingStatic});
            // 
            // viewProbingStatic
            // 
            this.viewProbingStatic.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewProbingStatic.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewProbingStatic.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewProbingStatic.ColumnPanelRowHeight = 40;
            this.viewProbingStatic.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.viewProbingStatic.GridControl = this.gridProbingStatic;
            this.viewProbingStatic.Name = "viewProbingStatic";
            this.viewProbingStatic.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.viewProbingStatic.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewProbingStatic_InitNewRow);
            this.viewProbingStatic.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewProbingStatic_ValidateRow);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "PS_ID";
            this.gridColumn1.FieldName = "PS_ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Глубина зонда от устья скважины";
            this.gridColumn2.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gridColumn2.FieldName = "PS_DEPTH";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Лобовое сопротивление (q)";
            this.gridColumn3.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gridColumn3.FieldName = "PS_HEAD_RESIST";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Боковое сопротивление (f)";
            this.gridColumn4.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gridColumn4.FieldName = "PS_LATERAL_RESIST";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Показатель Rf";
            this.gridColumn5.FieldName = "gridColumn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.UnboundExpression = "Round([PS_LATERAL_RESIST] / [PS_HEAD_RESIST] * 100, 2)";
            this.gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            // 
            // gridProbingDynamic
            // 
            this.gridProbingDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProbingDynamic.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridProbingDynamic.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridProbingDynamic.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridProbingDynamic_EmbeddedNavigator_ButtonClick);
            this.gridProbingDynamic.Location = new System.Drawing.Point(2, 10);
            this.gridProbingDynamic.MainView = this.viewProbingDynamic;
            this.gridProbingDynamic.Name = "gridProbingDynamic";
            this.gridProbingDynamic.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit2});
            this.gridProbingDynamic.Size = new System.Drawing.Size(1172, 608);
            this.gridProbingDynamic.TabIndex = 0;
            this.gridProbingDynamic.UseEmbeddedNavigator = true;
            this.gridProbingDynamic.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewProbingDynamic});
            // 
            // viewProbingDynamic
            // 
            this.viewProbingDynamic.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewProbingDynamic.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewProbingDynamic.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewProbingDynamic.ColumnPanelRowHeight = 40;
            this.viewProbingDynamic.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            this.viewProbingDynamic.GridControl = this.gridProbingDynamic;
            this.viewProbingDynamic.Name = "viewProbingDynamic";
            this.viewProbingDynamic.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.viewProbingDynamic.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewProbingDynamic_InitNewRow);
            this.viewProbingDynamic.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewProbingDynamic_ValidateRow);
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "PD_ID";
            this.gridColumn6.FieldName = "PD_ID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Глубина зонда от устья скважины";
            this.gridColumn7.ColumnEdit = this.repositoryItemSpinEdit2;
            this.gridColumn7.FieldName = "PD_DEPTH";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Отсчет (м/с)";
            this.gridColumn8.ColumnEdit = this.repositoryItemSpinEdit2;
            this.gridColumn8.FieldName = "PD_COUNT";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Время (с)";
            this.gridColumn9.ColumnEdit = this.repositoryItemSpinEdit2;
            this.gridColumn9.FieldName = "PD_TIME";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Условное динамическое сопротивление (q)";
            this.gridColumn10.ColumnEdit = this.repositoryItemSpinEdit2;
            this.gridColumn10.FieldName = "PD_DYN_RESIST";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.btnProbesStaticExport);
            this.panelControl7.Controls.Add(this.ddbImportData);
            this.panelControl7.Controls.Add(this.btnCalcPiles);
            this.panelControl7.Controls.Add(this.btnShowProbingGraph);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl7.Location = new System.Drawing.Point(2, 618);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(1172, 40);
            this.panelControl7.TabIndex = 15;
            // 
            // btnProbesStaticExport
            // 
            this.btnProbesStaticExport.Location = new System.Drawing.Point(206, 9);
            this.btnProbesStaticExport.Name = "btnProbesStaticExport";
            this.btnProbesStaticExport.Size = new System.Drawing.Size(188, 23);
            this.btnProbesStaticExport.TabIndex = 9;
            this.btnProbesStaticExport.Text = "Экспорт данных зондирования";
            this.btnProbesStaticExport.Click += new System.EventHandler(this.btnProbesStaticExport_Click);
            // 
            // ddbImportData
            // 
            this.ddbImportData.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbImportData.DropDownControl = this.pmStaticDataLoad;
            this.ddbImportData.Location = new System.Drawing.Point(400, 9);
            this.ddbImportData.MenuManager = this.barManager1;
            this.ddbImportData.Name = "ddbImportData";
            this.ddbImportData.Size = new System.Drawing.Size(190, 23);
            this.ddbImportData.TabIndex = 2;
            this.ddbImportData.Text = "Импорт данных зондирования";
            // 
            // pmStaticDataLoad
            // 
            this.pmStaticDataLoad.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.submStaticLoadGEO),
            new DevExpress.XtraBars.LinkPersistInfo(this.submStaticLoadGRII)});
            this.pmStaticDataLoad.Manager = this.barManager1;
            this.pmStaticDataLoad.Name = "pmStaticDataLoad";
            // 
            // btnCalcPiles
            // 
            this.btnCalcPiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalcPiles.Location = new System.Drawing.Point(596, 9);
            this.btnCalcPiles.Name = "btnCalcPiles";
            this.btnCalcPiles.Size = new System.Drawing.Size(190, 24);
            this.btnCalcPiles.TabIndex = 1;
            this.btnCalcPiles.Text = "Расчет несущей способности свай";
            this.btnCalcPiles.Click += new System.EventHandler(this.btnCalcPiles_Click);
            // 
            // btnShowProbingGraph
            // 
            this.btnShowProbingGraph.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowProbingGraph.Location = new System.Drawing.Point(10, 8);
            this.btnShowProbingGraph.Name = "btnShowProbingGraph";
            this.btnShowProbingGraph.Size = new System.Drawing.Size(190, 24);
            this.btnShowProbingGraph.TabIndex = 1;
            this.btnShowProbingGraph.Text = "Показать график зондирования";
            this.btnShowProbingGraph.Click += new System.EventHandler(this.btnShowProbingGraph_Click);
            // 
            // pageStampOld
            // 
            this.pageStampOld.Controls.Add(this.gridStampOld);
            this.pageStampOld.Name = "pageStampOld";
            this.pageStampOld.PageVisible = false;
            this.pageStampOld.Size = new System.Drawing.Size(1176, 660);
            this.pageStampOld.Text = "Штамповые испытания (старые)";
            // 
            // gridStampOld
            // 
            this.gridStampOld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStampOld.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridStamp_EmbeddedNavigator_ButtonClick);
            this.gridStampOld.Location = new System.Drawing.Point(0, 0);
            this.gridStampOld.MainView = this.viewStampOld;
            this.gridStampOld.Name = "gridStampOld";
            this.gridStampOld.Size = new System.Drawing.Size(1176, 660);
            this.gridStampOld.TabIndex = 0;
            this.gridStampOld.UseEmbeddedNavigator = true;
            this.gridStampOld.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewStampOld});
            // 
            // viewStampOld
            // 
            this.viewStampOld.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn47,
            this.gridColumn50,
            this.gridColumn51});
            this.viewStampOld.GridControl = this.gridStampOld;
            this.viewStampOld.Name = "viewStampOld";
            this.viewStampOld.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewStampOld.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewStamp_InitNewRow);
            this.viewStampOld.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewStamp_ValidateRow);
            // 
            // gridColumn47
            // 
            this.gridColumn47.Caption = "Идентификатор";
            this.gridColumn47.FieldName = "PSP_ID";
            this.gridColumn47.Name = "gridColumn47";
            // 
            // gridColumn50
            // 
            this.gridColumn50.Caption = "Давление на подошве штампа Р, МПа";
            this.gridColumn50.FieldName = "PSP_PRESSURE";
            this.gridColumn50.Name = "gridColumn50";
            this.gridColumn50.Visible = true;
            this.gridColumn50.VisibleIndex = 0;
            // 
            // gridColumn51
            // 
            this.gridColumn51.Caption = "Осадка штампа S, мм";
            this.gridColumn51.FieldName = "PSP_UPSETTING";
            this.gridColumn51.Name = "gridColumn51";
            this.gridColumn51.Visible = true;
            this.gridColumn51.VisibleIndex = 1;
            // 
            // pageStamp
            // 
            this.pageStamp.Controls.Add(this.gridStamp);
            this.pageStamp.Name = "pageStamp";
            this.pageStamp.Size = new System.Drawing.Size(1176, 660);
            this.pageStamp.Text = "Штамповые испытания";
            // 
            // gridStamp
            // 
            this.gridStamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStamp.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridStamp_EmbeddedNavigator_ButtonClick);
            this.gridStamp.Location = new System.Drawing.Point(0, 0);
            this.gridStamp.MainView = this.viewStamp;
            this.gridStamp.Name = "gridStamp";
            this.gridStamp.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTxtNumStamp});
            this.gridStamp.Size = new System.Drawing.Size(1176, 660);
            this.gridStamp.TabIndex = 1;
            this.gridStamp.UseEmbeddedNavigator = true;
            this.gridStamp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewStamp});
            // 
            // viewStamp
            // 
            this.viewStamp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn55,
            this.gridColumn56,
            this.gridColumn57,
            this.gridColumn58});
            this.viewStamp.GridControl = this.gridStamp;
            this.viewStamp.Name = "viewStamp";
            this.viewStamp.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewStamp.OptionsView.ShowAutoFilterRow = true;
            this.viewStamp.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewStamp_InitNewRow);
            this.viewStamp.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewStamp_ValidateRow);
            // 
            // gridColumn55
            // 
            this.gridColumn55.Caption = "Идентификатор";
            this.gridColumn55.FieldName = "BPP_ID";
            this.gridColumn55.Name = "gridColumn55";
            // 
            // gridColumn56
            // 
            this.gridColumn56.Caption = "Глубина проведения испытания, м";
            this.gridColumn56.ColumnEdit = this.repTxtNumStamp;
            this.gridColumn56.FieldName = "BPP_DEEP";
            this.gridColumn56.Name = "gridColumn56";
            this.gridColumn56.ToolTip = "Глубина проведения испытания, м";
            this.gridColumn56.Visible = true;
            this.gridColumn56.VisibleIndex = 0;
            // 
            // repTxtNumStamp
            // 
            this.repTxtNumStamp.AutoHeight = false;
            this.repTxtNumStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repTxtNumStamp.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repTxtNumStamp.Name = "repTxtNumStamp";
            // 
            // gridColumn57
            // 
            this.gridColumn57.Caption = "Модуль деформации, МПа";
            this.gridColumn57.ColumnEdit = this.repTxtNumStamp;
            this.gridColumn57.FieldName = "BPP_DEF_MOD";
            this.gridColumn57.Name = "gridColumn57";
            this.gridColumn57.ToolTip = "Модуль деформации, МПа";
            this.gridColumn57.Visible = true;
            this.gridColumn57.VisibleIndex = 1;
            // 
            // gridColumn58
            // 
            this.gridColumn58.Caption = "Дата проведения испытания";
            this.gridColumn58.FieldName = "BPP_DATE";
            this.gridColumn58.Name = "gridColumn58";
            this.gridColumn58.ToolTip = "Дата проведения испытания";
            this.gridColumn58.Visible = true;
            this.gridColumn58.VisibleIndex = 2;
            // 
            // pageHygro
            // 
            this.pageHygro.Controls.Add(this.gridHydro);
            this.pageHygro.Name = "pageHygro";
            this.pageHygro.Size = new System.Drawing.Size(1176, 660);
            this.pageHygro.Text = "Гидрогеолог. испытания";
            // 
            // gridHydro
            // 
            this.gridHydro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHydro.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridHydro_EmbeddedNavigator_ButtonClick);
            this.gridHydro.Location = new System.Drawing.Point(0, 0);
            this.gridHydro.MainView = this.viewHydro;
            this.gridHydro.MenuManager = this.barManager1;
            this.gridHydro.Name = "gridHydro";
            this.gridHydro.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTxtNumGidro});
            this.gridHydro.Size = new System.Drawing.Size(1176, 660);
            this.gridHydro.TabIndex = 0;
            this.gridHydro.UseEmbeddedNavigator = true;
            this.gridHydro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewHydro});
            // 
            // viewHydro
            // 
            this.viewHydro.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn59,
            this.gridColumn60,
            this.gridColumn61,
            this.gridColumn62,
            this.gridColumn63});
            this.viewHydro.GridControl = this.gridHydro;
            this.viewHydro.Name = "viewHydro";
            this.viewHydro.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewHydro.OptionsView.ShowAutoFilterRow = true;
            this.viewHydro.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewHydro_InitNewRow);
            this.viewHydro.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewHydro_ValidateRow);
            // 
            // gridColumn59
            // 
            this.gridColumn59.Caption = "Интервал опробования (низ), м";
            this.gridColumn59.ColumnEdit = this.repTxtNumGidro;
            this.gridColumn59.FieldName = "BPG_DEPTH_BOTTOM";
            this.gridColumn59.Name = "gridColumn59";
            this.gridColumn59.ToolTip = "Интервал опробования (низ), м";
            this.gridColumn59.Visible = true;
            this.gridColumn59.VisibleIndex = 0;
            // 
            // repTxtNumGidro
            // 
            this.repTxtNumGidro.AutoHeight = false;
            this.repTxtNumGidro.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repTxtNumGidro.Name = "repTxtNumGidro";
            // 
            // gridColumn60
            // 
            this.gridColumn60.Caption = "Интервал опробования (верх), м";
            this.gridColumn60.ColumnEdit = this.repTxtNumGidro;
            this.gridColumn60.FieldName = "BPG_DEPTH_TOP";
            this.gridColumn60.Name = "gridColumn60";
            this.gridColumn60.ToolTip = "Интервал опробования (верх), м";
            this.gridColumn60.Visible = true;
            this.gridColumn60.VisibleIndex = 1;
            // 
            // gridColumn61
            // 
            this.gridColumn61.Caption = "Коэффициент фильтрации, м/сут";
            this.gridColumn61.ColumnEdit = this.repTxtNumGidro;
            this.gridColumn61.FieldName = "BPG_FILTR_KOEFF";
            this.gridColumn61.Name = "gridColumn61";
            this.gridColumn61.ToolTip = "Коэффициент фильтрации, м/сут";
            this.gridColumn61.Visible = true;
            this.gridColumn61.VisibleIndex = 2;
            // 
            // gridColumn62
            // 
            this.gridColumn62.Caption = "Дата проведения опыта";
            this.gridColumn62.FieldName = "BPG_DATE";
            this.gridColumn62.Name = "gridColumn62";
            this.gridColumn62.ToolTip = "Дата проведения опыта";
            this.gridColumn62.Visible = true;
            this.gridColumn62.VisibleIndex = 3;
            // 
            // gridColumn63
            // 
            this.gridColumn63.Caption = "Идентификатор";
            this.gridColumn63.FieldName = "BPG_ID";
            this.gridColumn63.Name = "gridColumn63";
            // 
            // pagePress
            // 
            this.pagePress.Controls.Add(this.gridPress);
            this.pagePress.Name = "pagePress";
            this.pagePress.Size = new System.Drawing.Size(1176, 660);
            this.pagePress.Text = "Прессиометр. испытания";
            // 
            // gridPress
            // 
            this.gridPress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPress.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridPress_EmbeddedNavigator_ButtonClick);
            this.gridPress.Location = new System.Drawing.Point(0, 0);
            this.gridPress.MainView = this.viewPress;
            this.gridPress.MenuManager = this.barManager1;
            this.gridPress.Name = "gridPress";
            this.gridPress.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTxtNumPress});
            this.gridPress.Size = new System.Drawing.Size(1176, 660);
            this.gridPress.TabIndex = 0;
            this.gridPress.UseEmbeddedNavigator = true;
            this.gridPress.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPress});
            // 
            // viewPress
            // 
            this.viewPress.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn52,
            this.gridColumn53,
            this.gridColumn54,
            this.gridColumn64});
            this.viewPress.GridControl = this.gridPress;
            this.viewPress.Name = "viewPress";
            this.viewPress.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewPress.OptionsView.ShowAutoFilterRow = true;
            this.viewPress.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewPress_InitNewRow);
            this.viewPress.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewPress_ValidateRow);
            // 
            // gridColumn52
            // 
            this.gridColumn52.Caption = "Идентификатор";
            this.gridColumn52.FieldName = "BPP_ID";
            this.gridColumn52.Name = "gridColumn52";
            // 
            // gridColumn53
            // 
            this.gridColumn53.Caption = "Глубина, м";
            this.gridColumn53.ColumnEdit = this.repTxtNumPress;
            this.gridColumn53.FieldName = "BPP_DEEP";
            this.gridColumn53.Name = "gridColumn53";
            this.gridColumn53.ToolTip = "Глубина, м";
            this.gridColumn53.Visible = true;
            this.gridColumn53.VisibleIndex = 0;
            // 
            // repTxtNumPress
            // 
            this.repTxtNumPress.AutoHeight = false;
            this.repTxtNumPress.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repTxtNumPress.Name = "repTxtNumPress";
            // 
            // gridColumn54
            // 
            this.gridColumn54.Caption = "Модуль деформации, МПа";
            this.gridColumn54.ColumnEdit = this.repTxtNumPress;
            this.gridColumn54.FieldName = "BPP_DEF_MOD";
            this.gridColumn54.Name = "gridColumn54";
            this.gridColumn54.ToolTip = "Модуль деформации, МПа";
            this.gridColumn54.Visible = true;
            this.gridColumn54.VisibleIndex = 1;
            // 
            // gridColumn64
            // 
            this.gridColumn64.Caption = "Дата проведения опыта";
            this.gridColumn64.FieldName = "BPP_DATE";
            this.gridColumn64.Name = "gridColumn64";
            this.gridColumn64.ToolTip = "Дата проведения опыта";
            this.gridColumn64.Visible = true;
            this.gridColumn64.VisibleIndex = 2;
            // 
            // pageFiles
            // 
            this.pageFiles.Controls.Add(this.ucFiles1);
            this.pageFiles.Name = "pageFiles";
            this.pageFiles.Padding = new System.Windows.Forms.Padding(2);
            this.pageFiles.Size = new System.Drawing.Size(1176, 660);
            this.pageFiles.Text = "Файлы";
            // 
            // ucFiles1
            // 
            this.ucFiles1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFiles1.Location = new System.Drawing.Point(2, 2);
            this.ucFiles1.Name = "ucFiles1";
            this.ucFiles1.Size = new System.Drawing.Size(1172, 656);
            this.ucFiles1.TabIndex = 0;
            // 
            // pnlTopDataAll
            // 
            this.pnlTopDataAll.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTopDataAll.Controls.Add(this.pnlTopData);
            this.pnlTopDataAll.Controls.Add(this.panelControl10);
            this.pnlTopDataAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopDataAll.Location = new System.Drawing.Point(0, 0);
            this.pnlTopDataAll.Name = "pnlTopDataAll";
            this.pnlTopDataAll.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.pnlTopDataAll.Size = new System.Drawing.Size(1182, 50);
            this.pnlTopDataAll.TabIndex = 1;
            // 
            // pnlTopData
            // 
            this.pnlTopData.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlTopData.Appearance.Options.UseBackColor = true;
            this.pnlTopData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.pnlTopData.Controls.Add(this.lblORInvNum);
            this.pnlTopData.Controls.Add(this.labelControl15);
            this.pnlTopData.Controls.Add(this.lblBHBoreDate);
            this.pnlTopData.Controls.Add(this.labelControl18);
            this.pnlTopData.Controls.Add(this.labelControl16);
            this.pnlTopData.Controls.Add(this.labelControl19);
            this.pnlTopData.Controls.Add(this.labelControl20);
            this.pnlTopData.Controls.Add(this.labelControl17);
            this.pnlTopData.Controls.Add(this.lblOrderPermNum);
            this.pnlTopData.Controls.Add(this.lblBHType);
            this.pnlTopData.Controls.Add(this.lblCoordX);
            this.pnlTopData.Controls.Add(this.lblCoordY);
            this.pnlTopData.Controls.Add(this.lblCoordZ);
            this.pnlTopData.Controls.Add(this.lblBHDepth);
            this.pnlTopData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopData.Location = new System.Drawing.Point(0, 0);
            this.pnlTopData.Name = "pnlTopData";
            this.pnlTopData.Size = new System.Drawing.Size(1145, 46);
            this.pnlTopData.TabIndex = 3;
            // 
            // lblORInvNum
            // 
            this.lblORInvNum.Location = new System.Drawing.Point(326, 3);
            this.lblORInvNum.Name = "lblORInvNum";
            this.lblORInvNum.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblORInvNum.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblORInvNum.Properties.Appearance.Options.UseBackColor = true;
            this.lblORInvNum.Properties.Appearance.Options.UseFont = true;
            this.lblORInvNum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblORInvNum.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblORInvNum.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblORInvNum.Properties.ReadOnly = true;
            this.lblORInvNum.Size = new System.Drawing.Size(84, 18);
            this.lblORInvNum.TabIndex = 1;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(9, 5);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(105, 13);
            this.labelControl15.TabIndex = 1;
            this.labelControl15.Text = "Номер уведомления:";
            // 
            // lblBHBoreDate
            // 
            this.lblBHBoreDate.Location = new System.Drawing.Point(622, 24);
            this.lblBHBoreDate.Name = "lblBHBoreDate";
            this.lblBHBoreDate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBHBoreDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBHBoreDate.Properties.Appearance.Options.UseBackColor = true;
            this.lblBHBoreDate.Properties.Appearance.Options.UseFont = true;
            this.lblBHBoreDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblBHBoreDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblBHBoreDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblBHBoreDate.Properties.ReadOnly = true;
            this.lblBHBoreDate.Size = new System.Drawing.Size(84, 18);
            this.lblBHBoreDate.TabIndex = 7;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(9, 26);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(111, 13);
            this.labelControl18.TabIndex = 1;
            this.labelControl18.Text = "Координаты (X, Y, Z):";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(214, 5);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(106, 13);
            this.labelControl16.TabIndex = 1;
            this.labelControl16.Text = "Инвентарный номер:";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(398, 26);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(46, 13);
            this.labelControl19.TabIndex = 1;
            this.labelControl19.Text = "Глубина:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(541, 26);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(75, 13);
            this.labelControl20.TabIndex = 1;
            this.labelControl20.Text = "Дата бурения:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(422, 5);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(22, 13);
            this.labelControl17.TabIndex = 1;
            this.labelControl17.Text = "Тип:";
            // 
            // lblOrderPermNum
            // 
            this.lblOrderPermNum.Location = new System.Drawing.Point(120, 3);
            this.lblOrderPermNum.Name = "lblOrderPermNum";
            this.lblOrderPermNum.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderPermNum.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOrderPermNum.Properties.Appearance.Options.UseBackColor = true;
            this.lblOrderPermNum.Properties.Appearance.Options.UseFont = true;
            this.lblOrderPermNum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblOrderPermNum.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblOrderPermNum.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblOrderPermNum.Properties.ReadOnly = true;
            this.lblOrderPermNum.Size = new System.Drawing.Size(84, 18);
            this.lblOrderPermNum.TabIndex = 0;
            // 
            // lblBHType
            // 
            this.lblBHType.Location = new System.Drawing.Point(448, 3);
            this.lblBHType.MenuManager = this.barManager1;
            this.lblBHType.Name = "lblBHType";
            this.lblBHType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBHType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBHType.Properties.Appearance.Options.UseBackColor = true;
            this.lblBHType.Properties.Appearance.Options.UseFont = true;
            this.lblBHType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblBHType.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblBHType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblBHType.Properties.ReadOnly = true;
            this.lblBHType.Size = new System.Drawing.Size(118, 18);
            this.lblBHType.TabIndex = 2;
            // 
            // lblCoordX
            // 
            this.lblCoordX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lblCoordX.Location = new System.Drawing.Point(190, 24);
            this.lblCoordX.Name = "lblCoordX";
            this.lblCoordX.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCoordX.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCoordX.Properties.Appearance.Options.UseBackColor = true;
            this.lblCoordX.Properties.Appearance.Options.UseFont = true;
            this.lblCoordX.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblCoordX.Properties.DisplayFormat.FormatString = "f2";
            this.lblCoordX.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblCoordX.Properties.EditFormat.FormatString = "f2";
            this.lblCoordX.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblCoordX.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lblCoordX.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblCoordX.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblCoordX.Properties.Mask.EditMask = "f2";
            this.lblCoordX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.lblCoordX.Properties.ReadOnly = true;
            this.lblCoordX.Size = new System.Drawing.Size(70, 18);
            this.lblCoordX.TabIndex = 4;
            // 
            // lblCoordY
            // 
            this.lblCoordY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lblCoordY.Location = new System.Drawing.Point(121, 24);
            this.lblCoordY.Name = "lblCoordY";
            this.lblCoordY.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCoordY.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCoordY.Properties.Appearance.Options.UseBackColor = true;
            this.lblCoordY.Properties.Appearance.Options.UseFont = true;
            this.lblCoordY.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblCoordY.Properties.DisplayFormat.FormatString = "f2";
            this.lblCoordY.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblCoordY.Properties.EditFormat.FormatString = "f2";
            this.lblCoordY.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblCoordY.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lblCoordY.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblCoordY.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblCoordY.Properties.Mask.EditMask = "f2";
            this.lblCoordY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.lblCoordY.Properties.ReadOnly = true;
            this.lblCoordY.Size = new System.Drawing.Size(70, 18);
            this.lblCoordY.TabIndex = 3;
            // 
            // lblCoordZ
            // 
            this.lblCoordZ.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lblCoordZ.Location = new System.Drawing.Point(260, 24);
            this.lblCoordZ.Name = "lblCoordZ";
            this.lblCoordZ.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCoordZ.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCoordZ.Properties.Appearance.Options.UseBackColor = true;
            this.lblCoordZ.Properties.Appearance.Options.UseFont = true;
            this.lblCoordZ.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblCoordZ.Properties.DisplayFormat.FormatString = "f2";
            this.lblCoordZ.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblCoordZ.Properties.EditFormat.FormatString = "f2";
            this.lblCoordZ.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblCoordZ.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lblCoordZ.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblCoordZ.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblCoordZ.Properties.Mask.EditMask = "f2";
            this.lblCoordZ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.lblCoordZ.Properties.ReadOnly = true;
            this.lblCoordZ.Size = new System.Drawing.Size(70, 18);
            this.lblCoordZ.TabIndex = 5;
            // 
            // lblBHDepth
            // 
            this.lblBHDepth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lblBHDepth.Location = new System.Drawing.Point(448, 24);
            this.lblBHDepth.Name = "lblBHDepth";
            this.lblBHDepth.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBHDepth.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBHDepth.Properties.Appearance.Options.UseBackColor = true;
            this.lblBHDepth.Properties.Appearance.Options.UseFont = true;
            this.lblBHDepth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblBHDepth.Properties.DisplayFormat.FormatString = "f2";
            this.lblBHDepth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblBHDepth.Properties.EditFormat.FormatString = "f2";
            this.lblBHDepth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lblBHDepth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lblBHDepth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblBHDepth.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblBHDepth.Properties.Mask.EditMask = "f2";
            this.lblBHDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.lblBHDepth.Properties.ReadOnly = true;
            this.lblBHDepth.Size = new System.Drawing.Size(84, 18);
            this.lblBHDepth.TabIndex = 6;
            // 
            // panelControl10
            // 
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.btnShowMainProps);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl10.Location = new System.Drawing.Point(1145, 0);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(37, 46);
            this.panelControl10.TabIndex = 0;
            // 
            // btnShowMainProps
            // 
            this.btnShowMainProps.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnShowMainProps.Appearance.Options.UseFont = true;
            this.btnShowMainProps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowMainProps.Location = new System.Drawing.Point(4, 22);
            this.btnShowMainProps.Name = "btnShowMainProps";
            this.btnShowMainProps.Size = new System.Drawing.Size(30, 23);
            this.btnShowMainProps.TabIndex = 8;
            this.btnShowMainProps.Text = "...";
            this.btnShowMainProps.ToolTip = "Основные свойства выработки";
            this.btnShowMainProps.Click += new System.EventHandler(this.btnShowMainProps_Click);
            // 
            // repDeep
            // 
            this.repDeep.AutoHeight = false;
            this.repDeep.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repDeep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDeep.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repDeep.MaxLength = 10;
            this.repDeep.Name = "repDeep";
            this.repDeep.PopupFormMinSize = new System.Drawing.Size(80, 150);
            this.repDeep.PopupFormSize = new System.Drawing.Size(80, 150);
            this.repDeep.PopupSizeable = false;
            this.repDeep.ShowPopupCloseButton = false;
            this.repDeep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(246, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(15, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "Сохранить";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(2, 930);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1182, 30);
            this.panelControl2.TabIndex = 6;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnApply);
            this.panelControl3.Controls.Add(this.btnCancel);
            this.panelControl3.Controls.Add(this.btnOK);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl3.Location = new System.Drawing.Point(845, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(337, 30);
            this.panelControl3.TabIndex = 5;
            // 
            // btnApply
            // 
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Location = new System.Drawing.Point(131, 4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Применить";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "OSB_ID";
            this.gridColumn34.FieldName = "OSB_ID";
            this.gridColumn34.Name = "gridColumn34";
            // 
            // gridColumn65
            // 
            this.gridColumn65.Caption = "SS_ID";
            this.gridColumn65.FieldName = "SS_ID";
            this.gridColumn65.Name = "gridColumn65";
            // 
            // gridColumn66
            // 
            this.gridColumn66.Caption = "BH_ID";
            this.gridColumn66.FieldName = "BH_ID";
            this.gridColumn66.Name = "gridColumn66";
            // 
            // gridColumn48
            // 
            this.gridColumn48.Caption = "SS_ID";
            this.gridColumn48.FieldName = "SS_ID";
            this.gridColumn48.Name = "gridColumn48";
            // 
            // gridColumn49
            // 
            this.gridColumn49.Caption = "Глубина";
            this.gridColumn49.FieldName = "SS_DEEP";
            this.gridColumn49.Name = "gridColumn49";
            this.gridColumn49.OptionsColumn.AllowEdit = false;
            this.gridColumn49.OptionsColumn.AllowFocus = false;
            this.gridColumn49.OptionsColumn.ReadOnly = true;
            this.gridColumn49.Visible = true;
            this.gridColumn49.VisibleIndex = 0;
            // 
            // BorehollProps
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1184, 962);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "BorehollProps";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Характеристики выработки";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BorehollProps_FormClosed);
            this.Load += new System.EventHandler(this.BorehollProps_Load);
            this.Resize += new System.EventHandler(this.BorehollProps_Resize);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMainProps)).EndInit();
            this.tabMainProps.ResumeLayout(false);
            this.pageStratums.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMainProps)).EndInit();
            this.popupMainProps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).EndInit();
            this.pnlDataControls.ResumeLayout(false);
            this.pnlDataControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_FILTR_KOEFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DEFORM_MODUL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DEPTH_BOTTOM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DEPTH_TOP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DATE.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TEST_DATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TAKED.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATA_VERIFIED.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PL_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPL_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_LAB.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_LAB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_BORE.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DATE_BORE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_PL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_DEPTH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_COORD_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NOTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_EQUIOMENT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_LATR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_HEADR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.STATUS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_TYPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_KIND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_FIELD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BH_NUM_ALL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl2)).EndInit();
            this.popupContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGeoindex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStratum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStratum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeotechView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoindexPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBS_DEPTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBS_WATER_LEVEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoSD_TEXT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCmbGeotech)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSDpopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGeoIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDirectives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDirectives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCLT_ID_TYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCLT_ID_TYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_Z_TOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_Z_BOTTOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_DISPLAY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBD_IS_AUTO)).EndInit();
            this.pageLabs.ResumeLayout(false);
            this.pageProbing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProbingStatic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProbingStatic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProbingDynamic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProbingDynamic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pmStaticDataLoad)).EndInit();
            this.pageStampOld.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStampOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStampOld)).EndInit();
            this.pageStamp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtNumStamp)).EndInit();
            this.pageHygro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHydro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHydro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtNumGidro)).EndInit();
            this.pagePress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtNumPress)).EndInit();
            this.pageFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopDataAll)).EndInit();
            this.pnlTopDataAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopData)).EndInit();
            this.pnlTopData.ResumeLayout(false);
            this.pnlTopData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblORInvNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBHBoreDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrderPermNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBHType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoordX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoordY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCoordZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBHDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repDeep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
