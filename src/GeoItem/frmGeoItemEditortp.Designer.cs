namespace GarveVel.GeoItem
{
    partial class frmGeoItemEditortp
    {
        // Dispose is in frmGeoItemEditortp.Coordinates.cs.

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            DevExpress.XtraBars.BarManager barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            DevExpress.XtraBars.BarDockControl barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            DevExpress.XtraBars.BarDockControl barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            DevExpress.XtraBars.BarDockControl barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            DevExpress.XtraBars.BarDockControl barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dxErrorProv = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            DevExpress.XtraEditors.SimpleButton btnOK = new DevExpress.XtraEditors.SimpleButton();
            DevExpress.XtraEditors.SimpleButton btnCancel = new DevExpress.XtraEditors.SimpleButton();
            DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtGNM_NUM = new DevExpress.XtraEditors.TextEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtGNM_NAME = new DevExpress.XtraEditors.TextEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.NetWorkCombo = new DevExpress.XtraEditors.GridLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGN_KIND = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNM_CLASS = new DevExpress.XtraEditors.GridLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNM_RANK = new DevExpress.XtraEditors.ImageComboBoxEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNS_TYPE = new DevExpress.XtraEditors.GridLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNS_CENTER = new DevExpress.XtraEditors.GridLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinH_CALC = new DevExpress.XtraEditors.SpinEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMapNmb = new DevExpress.XtraEditors.TextEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_LAYING = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCLT_ORG_LAYING_ID = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deXY_CALC_DATE = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCLT_ORG_CALC_ID = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_H_CALC = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCLT_ORG_H_CALC_ID = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_MODIF = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lookupPlScale500 = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupPlScale2000 = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupPlScale10000 = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.LayoutControlGroup lcgCoord = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridCoords = new DevExpress.XtraGrid.GridControl();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup lcgCoordSystems = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grdCoordSys = new DevExpress.XtraGrid.GridControl();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem78 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup lcgGbaseMarkRelate = new DevExpress.XtraLayout.LayoutControlGroup();
            this.btnAddRelate = new DevExpress.XtraEditors.SimpleButton();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grdGbaseMarkRelate = new DevExpress.XtraGrid.GridControl();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup lcgGeoItemState = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbGeoState = new DevExpress.XtraEditors.ImageComboBoxEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtStateNote = new DevExpress.XtraEditors.TextEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ceTagSave = new DevExpress.XtraEditors.CheckEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem102 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDateSave = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem103 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupOrgSave = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem104 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup28 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ceTagObserve = new DevExpress.XtraEditors.CheckEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem105 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDateObserve = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem106 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupOrgObserve = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem107 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup29 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ceDestr = new DevExpress.XtraEditors.CheckEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem108 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_DESTR = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem109 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupOrgDestr = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem110 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtACT_DESTR = new DevExpress.XtraEditors.TextEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem129 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup lcgKadastr = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtCadNum = new DevExpress.XtraEditors.TextEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem130 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deCadDate = new DevExpress.XtraEditors.DateEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem153 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinCadCost = new DevExpress.XtraEditors.SpinEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem154 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCadOrg = new DevExpress.XtraEditors.SearchLookUpEdit();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem200 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup lcgAddress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ucAddress1 = new GarveVel.ucAddress();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            DevExpress.XtraLayout.LayoutControlGroup lcgFiles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ucGeoItemFiles1 = new GarveVel.GeoItem.ucGeoItemFiles();
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit13View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit14View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit15View = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView gridView32 = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView gridView34 = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Views.Grid.GridView gridView35 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewCoords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewGbaseMarkRelate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewCoordSys = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colCoordSysGIName = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn47 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbRelateType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmbCoordSysType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmbCoordSysUnit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmbCoordSysH = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgCoord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgCoordSystems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgGbaseMarkRelate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgGeoItemState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgKadastr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetWorkCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGN_KIND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_CLASS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_RANK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_TYPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_CENTER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinH_CALC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapNmb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_LAYING.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_LAYING_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deXY_CALC_DATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_CALC_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_H_CALC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_H_CALC_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_MODIF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale500.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale2000.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale10000.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCoords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCoordSys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGbaseMarkRelate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGeoState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStateNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagObserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateObserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgObserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDestr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_DESTR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgDestr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACT_DESTR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem153)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCadDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem154)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCadCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCadOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit13View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit14View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit15View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGbaseMarkRelate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoordSys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbRelateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(btnOK);
            this.layoutControl1.Controls.Add(btnCancel);
            this.layoutControl1.Controls.Add(this.txtGNM_NUM);
            this.layoutControl1.Controls.Add(this.txtGNM_NAME);
            this.layoutControl1.Controls.Add(this.NetWorkCombo);
            this.layoutControl1.Controls.Add(this.cmbGN_KIND);
            this.layoutControl1.Controls.Add(this.cmbGNM_CLASS);
            this.layoutControl1.Controls.Add(this.cmbGNM_RANK);
            this.layoutControl1.Controls.Add(this.cmbGNS_TYPE);
            this.layoutControl1.Controls.Add(this.cmbGNS_CENTER);
            this.layoutControl1.Controls.Add(this.spinH_CALC);
            this.layoutControl1.Controls.Add(this.txtMapNmb);
            this.layoutControl1.Controls.Add(this.deDATE_LAYING);
            this.layoutControl1.Controls.Add(this.lookupCLT_ORG_LAYING_ID);
            this.layoutControl1.Controls.Add(this.deXY_CALC_DATE);
            this.layoutControl1.Controls.Add(this.lookupCLT_ORG_CALC_ID);
            this.layoutControl1.Controls.Add(this.deDATE_H_CALC);
            this.layoutControl1.Controls.Add(this.lookupCLT_ORG_H_CALC_ID);
            this.layoutControl1.Controls.Add(this.cmbStatus);
            this.layoutControl1.Controls.Add(this.deDATE_MODIF);
            this.layoutControl1.Controls.Add(this.lookupPlScale500);
            this.layoutControl1.Controls.Add(this.lookupPlScale2000);
            this.layoutControl1.Controls.Add(this.lookupPlScale10000);
            this.layoutControl1.Controls.Add(this.meNote);
            this.layoutControl1.Controls.Add(this.gridCoords);
            this.layoutControl1.Controls.Add(this.grdCoordSys);
            this.layoutControl1.Controls.Add(this.btnAddRelate);
            this.layoutControl1.Controls.Add(this.grdGbaseMarkRelate);
            this.layoutControl1.Controls.Add(this.cmbGeoState);
            this.layoutControl1.Controls.Add(this.txtStateNote);
            this.layoutControl1.Controls.Add(this.ceTagSave);
            this.layoutControl1.Controls.Add(this.deDateSave);
            this.layoutControl1.Controls.Add(this.lookupOrgSave);
            this.layoutControl1.Controls.Add(this.ceTagObserve);
            this.layoutControl1.Controls.Add(this.deDateObserve);
            this.layoutControl1.Controls.Add(this.lookupOrgObserve);
            this.layoutControl1.Controls.Add(this.ceDestr);
            this.layoutControl1.Controls.Add(this.deDATE_DESTR);
            this.layoutControl1.Controls.Add(this.lookupOrgDestr);
            this.layoutControl1.Controls.Add(this.txtACT_DESTR);
            this.layoutControl1.Controls.Add(this.txtCadNum);
            this.layoutControl1.Controls.Add(this.deCadDate);
            this.layoutControl1.Controls.Add(this.spinCadCost);
            this.layoutControl1.Controls.Add(this.lookupCadOrg);
            this.layoutControl1.Controls.Add(this.ucAddress1);
            this.layoutControl1.Controls.Add(this.ucGeoItemFiles1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Size = new System.Drawing.Size(900, 640);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Root = layoutControlGroup1;
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(682, 604);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(101, 26);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(790, 604);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(101, 26);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Отмена";
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtGNM_NUM
            // 
            this.txtGNM_NUM.Location = new System.Drawing.Point(184, 78);
            this.txtGNM_NUM.MenuManager = barManager1;
            this.txtGNM_NUM.Name = "txtGNM_NUM";
            this.txtGNM_NUM.Size = new System.Drawing.Size(256, 20);
            this.txtGNM_NUM.TabIndex = 2;
            // 
            // txtGNM_NAME
            // 
            this.txtGNM_NAME.Location = new System.Drawing.Point(614, 78);
            this.txtGNM_NAME.MenuManager = barManager1;
            this.txtGNM_NAME.Name = "txtGNM_NAME";
            this.txtGNM_NAME.Size = new System.Drawing.Size(258, 20);
            this.txtGNM_NAME.TabIndex = 3;
            // 
            // NetWorkCombo
            // 
            this.NetWorkCombo.Location = new System.Drawing.Point(184, 102);
            this.NetWorkCombo.MenuManager = barManager1;
            this.NetWorkCombo.Name = "NetWorkCombo";
            this.NetWorkCombo.Properties.NullText = "";
            this.NetWorkCombo.Properties.View = gridLookUpEdit1View;
            this.NetWorkCombo.Size = new System.Drawing.Size(256, 20);
            this.NetWorkCombo.TabIndex = 4;
            this.NetWorkCombo.EditValueChanged += new System.EventHandler(this.NetWorkCombo_EditValueChanged);
            // 
            // cmbGN_KIND
            // 
            this.cmbGN_KIND.Location = new System.Drawing.Point(614, 102);
            this.cmbGN_KIND.MenuManager = barManager1;
            this.cmbGN_KIND.Name = "cmbGN_KIND";
            this.cmbGN_KIND.Size = new System.Drawing.Size(258, 20);
            this.cmbGN_KIND.TabIndex = 5;
            // 
            // cmbGNM_CLASS
            // 
            this.cmbGNM_CLASS.Location = new System.Drawing.Point(184, 126);
            this.cmbGNM_CLASS.MenuManager = barManager1;
            this.cmbGNM_CLASS.Name = "cmbGNM_CLASS";
            this.cmbGNM_CLASS.Properties.NullText = "";
            this.cmbGNM_CLASS.Properties.View = gridView20;
            this.cmbGNM_CLASS.Size = new System.Drawing.Size(256, 20);
            this.cmbGNM_CLASS.TabIndex = 6;
            // 
            // cmbGNM_RANK
            // 
            this.cmbGNM_RANK.Location = new System.Drawing.Point(614, 126);
            this.cmbGNM_RANK.MenuManager = barManager1;
            this.cmbGNM_RANK.Name = "cmbGNM_RANK";
            this.cmbGNM_RANK.Size = new System.Drawing.Size(258, 20);
            this.cmbGNM_RANK.TabIndex = 7;
            // 
            // cmbGNS_TYPE
            // 
            this.cmbGNS_TYPE.Location = new System.Drawing.Point(184, 150);
            this.cmbGNS_TYPE.MenuManager = barManager1;
            this.cmbGNS_TYPE.Name = "cmbGNS_TYPE";
            this.cmbGNS_TYPE.Properties.NullText = "";
            this.cmbGNS_TYPE.Properties.View = gridView2;
            this.cmbGNS_TYPE.Size = new System.Drawing.Size(256, 20);
            this.cmbGNS_TYPE.TabIndex = 8;
            // 
            // cmbGNS_CENTER
            // 
            this.cmbGNS_CENTER.Location = new System.Drawing.Point(614, 150);
            this.cmbGNS_CENTER.MenuManager = barManager1;
            this.cmbGNS_CENTER.Name = "cmbGNS_CENTER";
            this.cmbGNS_CENTER.Properties.NullText = "";
            this.cmbGNS_CENTER.Properties.View = gridView1;
            this.cmbGNS_CENTER.Size = new System.Drawing.Size(258, 20);
            this.cmbGNS_CENTER.TabIndex = 9;
            // 
            // spinH_CALC
            // 
            this.spinH_CALC.Location = new System.Drawing.Point(184, 174);
            this.spinH_CALC.MenuManager = barManager1;
            this.spinH_CALC.Name = "spinH_CALC";
            this.spinH_CALC.Properties.MaxValue = new decimal(new int[] {1000000000, 0, 0, 0});
            this.spinH_CALC.Size = new System.Drawing.Size(256, 20);
            this.spinH_CALC.TabIndex = 10;
            // 
            // txtMapNmb
            // 
            this.txtMapNmb.Location = new System.Drawing.Point(614, 174);
            this.txtMapNmb.MenuManager = barManager1;
            this.txtMapNmb.Name = "txtMapNmb";
            this.txtMapNmb.Size = new System.Drawing.Size(258, 20);
            this.txtMapNmb.TabIndex = 11;
            // 
            // deDATE_LAYING
            // 
            this.deDATE_LAYING.Location = new System.Drawing.Point(184, 198);
            this.deDATE_LAYING.MenuManager = barManager1;
            this.deDATE_LAYING.Name = "deDATE_LAYING";
            this.deDATE_LAYING.Size = new System.Drawing.Size(256, 20);
            this.deDATE_LAYING.TabIndex = 12;
            // 
            // lookupCLT_ORG_LAYING_ID
            // 
            this.lookupCLT_ORG_LAYING_ID.Location = new System.Drawing.Point(614, 198);
            this.lookupCLT_ORG_LAYING_ID.MenuManager = barManager1;
            this.lookupCLT_ORG_LAYING_ID.Name = "lookupCLT_ORG_LAYING_ID";
            this.lookupCLT_ORG_LAYING_ID.Properties.NullText = "";
            this.lookupCLT_ORG_LAYING_ID.Properties.View = searchLookUpEdit3View;
            this.lookupCLT_ORG_LAYING_ID.Size = new System.Drawing.Size(258, 20);
            this.lookupCLT_ORG_LAYING_ID.TabIndex = 13;
            // 
            // deXY_CALC_DATE
            // 
            this.deXY_CALC_DATE.Location = new System.Drawing.Point(184, 222);
            this.deXY_CALC_DATE.MenuManager = barManager1;
            this.deXY_CALC_DATE.Name = "deXY_CALC_DATE";
            this.deXY_CALC_DATE.Size = new System.Drawing.Size(256, 20);
            this.deXY_CALC_DATE.TabIndex = 14;
            // 
            // lookupCLT_ORG_CALC_ID
            // 
            this.lookupCLT_ORG_CALC_ID.Location = new System.Drawing.Point(614, 222);
            this.lookupCLT_ORG_CALC_ID.MenuManager = barManager1;
            this.lookupCLT_ORG_CALC_ID.Name = "lookupCLT_ORG_CALC_ID";
            this.lookupCLT_ORG_CALC_ID.Properties.NullText = "";
            this.lookupCLT_ORG_CALC_ID.Properties.View = searchLookUpEdit2View;
            this.lookupCLT_ORG_CALC_ID.Size = new System.Drawing.Size(258, 20);
            this.lookupCLT_ORG_CALC_ID.TabIndex = 15;
            // 
            // deDATE_H_CALC
            // 
            this.deDATE_H_CALC.Location = new System.Drawing.Point(184, 246);
            this.deDATE_H_CALC.MenuManager = barManager1;
            this.deDATE_H_CALC.Name = "deDATE_H_CALC";
            this.deDATE_H_CALC.Size = new System.Drawing.Size(256, 20);
            this.deDATE_H_CALC.TabIndex = 16;
            // 
            // lookupCLT_ORG_H_CALC_ID
            // 
            this.lookupCLT_ORG_H_CALC_ID.Location = new System.Drawing.Point(614, 246);
            this.lookupCLT_ORG_H_CALC_ID.MenuManager = barManager1;
            this.lookupCLT_ORG_H_CALC_ID.Name = "lookupCLT_ORG_H_CALC_ID";
            this.lookupCLT_ORG_H_CALC_ID.Properties.NullText = "";
            this.lookupCLT_ORG_H_CALC_ID.Properties.View = searchLookUpEdit1View;
            this.lookupCLT_ORG_H_CALC_ID.Size = new System.Drawing.Size(258, 20);
            this.lookupCLT_ORG_H_CALC_ID.TabIndex = 17;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Location = new System.Drawing.Point(184, 270);
            this.cmbStatus.MenuManager = barManager1;
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(256, 20);
            this.cmbStatus.TabIndex = 18;
            // 
            // deDATE_MODIF
            // 
            this.deDATE_MODIF.Location = new System.Drawing.Point(614, 270);
            this.deDATE_MODIF.MenuManager = barManager1;
            this.deDATE_MODIF.Name = "deDATE_MODIF";
            this.deDATE_MODIF.Size = new System.Drawing.Size(258, 20);
            this.deDATE_MODIF.TabIndex = 19;
            // 
            // lookupPlScale500
            // 
            this.lookupPlScale500.Location = new System.Drawing.Point(89, 344);
            this.lookupPlScale500.MenuManager = barManager1;
            this.lookupPlScale500.Name = "lookupPlScale500";
            this.lookupPlScale500.Properties.NullText = "";
            this.lookupPlScale500.Properties.View = gridView32;
            this.lookupPlScale500.Size = new System.Drawing.Size(207, 20);
            this.lookupPlScale500.TabIndex = 20;
            // 
            // lookupPlScale2000
            // 
            this.lookupPlScale2000.Location = new System.Drawing.Point(375, 344);
            this.lookupPlScale2000.MenuManager = barManager1;
            this.lookupPlScale2000.Name = "lookupPlScale2000";
            this.lookupPlScale2000.Properties.NullText = "";
            this.lookupPlScale2000.Properties.View = gridView34;
            this.lookupPlScale2000.Size = new System.Drawing.Size(207, 20);
            this.lookupPlScale2000.TabIndex = 21;
            // 
            // lookupPlScale10000
            // 
            this.lookupPlScale10000.Location = new System.Drawing.Point(661, 344);
            this.lookupPlScale10000.MenuManager = barManager1;
            this.lookupPlScale10000.Name = "lookupPlScale10000";
            this.lookupPlScale10000.Properties.NullText = "";
            this.lookupPlScale10000.Properties.View = gridView35;
            this.lookupPlScale10000.Size = new System.Drawing.Size(207, 20);
            this.lookupPlScale10000.TabIndex = 22;
            // 
            // meNote
            // 
            this.meNote.Location = new System.Drawing.Point(152, 384);
            this.meNote.MenuManager = barManager1;
            this.meNote.Name = "meNote";
            this.meNote.Size = new System.Drawing.Size(729, 80);
            this.meNote.TabIndex = 23;
            // 
            // gridCoords
            // 
            this.gridCoords.Location = new System.Drawing.Point(16, 78);
            this.gridCoords.Name = "gridCoords";
            this.gridCoords.Size = new System.Drawing.Size(856, 96);
            this.gridCoords.TabIndex = 24;
            this.gridCoords.MainView = this.viewCoords;
            this.gridCoords.MenuManager = barManager1;
            this.gridCoords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.viewCoords});
            // 
            // grdCoordSys
            // 
            this.grdCoordSys.Location = new System.Drawing.Point(16, 214);
            this.grdCoordSys.Name = "grdCoordSys";
            this.grdCoordSys.Size = new System.Drawing.Size(856, 142);
            this.grdCoordSys.TabIndex = 25;
            this.grdCoordSys.MainView = this.viewCoordSys;
            this.grdCoordSys.MenuManager = barManager1;
            this.grdCoordSys.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.cmbCoordSysType, this.cmbCoordSysUnit, this.cmbCoordSysH});
            this.grdCoordSys.UseEmbeddedNavigator = true;
            this.grdCoordSys.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.viewCoordSys});
            // 
            // btnAddRelate
            // 
            this.btnAddRelate.Location = new System.Drawing.Point(16, 396);
            this.btnAddRelate.Name = "btnAddRelate";
            this.btnAddRelate.Size = new System.Drawing.Size(146, 24);
            this.btnAddRelate.TabIndex = 26;
            this.btnAddRelate.Text = "Добавить пункт";
            this.btnAddRelate.Click += new System.EventHandler(this.btnAddRelate_Click);
            // 
            // grdGbaseMarkRelate
            // 
            this.grdGbaseMarkRelate.Location = new System.Drawing.Point(16, 424);
            this.grdGbaseMarkRelate.Name = "grdGbaseMarkRelate";
            this.grdGbaseMarkRelate.Size = new System.Drawing.Size(856, 124);
            this.grdGbaseMarkRelate.TabIndex = 27;
            this.grdGbaseMarkRelate.MainView = this.viewGbaseMarkRelate;
            this.grdGbaseMarkRelate.MenuManager = barManager1;
            this.grdGbaseMarkRelate.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.ricmbRelateType});
            this.grdGbaseMarkRelate.UseEmbeddedNavigator = true;
            this.grdGbaseMarkRelate.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.grdGbaseMarkRelate_EmbeddedNavigator_ButtonClick);
            this.grdGbaseMarkRelate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.viewGbaseMarkRelate});
            // 
            // cmbGeoState
            // 
            this.cmbGeoState.Location = new System.Drawing.Point(152, 52);
            this.cmbGeoState.MenuManager = barManager1;
            this.cmbGeoState.Name = "cmbGeoState";
            this.cmbGeoState.Size = new System.Drawing.Size(289, 20);
            this.cmbGeoState.TabIndex = 28;
            // 
            // txtStateNote
            // 
            this.txtStateNote.Location = new System.Drawing.Point(590, 52);
            this.txtStateNote.MenuManager = barManager1;
            this.txtStateNote.Name = "txtStateNote";
            this.txtStateNote.Size = new System.Drawing.Size(291, 20);
            this.txtStateNote.TabIndex = 29;
            // 
            // ceTagSave
            // 
            this.ceTagSave.Location = new System.Drawing.Point(16, 106);
            this.ceTagSave.MenuManager = barManager1;
            this.ceTagSave.Name = "ceTagSave";
            this.ceTagSave.Properties.Caption = "Сдан на сохранность";
            this.ceTagSave.Size = new System.Drawing.Size(196, 20);
            this.ceTagSave.TabIndex = 30;
            this.ceTagSave.CheckedChanged += new System.EventHandler(this.ceTagSave_CheckedChanged);
            // 
            // deDateSave
            // 
            this.deDateSave.Location = new System.Drawing.Point(273, 106);
            this.deDateSave.MenuManager = barManager1;
            this.deDateSave.Name = "deDateSave";
            this.deDateSave.Size = new System.Drawing.Size(163, 20);
            this.deDateSave.TabIndex = 31;
            // 
            // lookupOrgSave
            // 
            this.lookupOrgSave.Location = new System.Drawing.Point(537, 106);
            this.lookupOrgSave.MenuManager = barManager1;
            this.lookupOrgSave.Name = "lookupOrgSave";
            this.lookupOrgSave.Properties.NullText = "";
            this.lookupOrgSave.Properties.View = searchLookUpEdit13View;
            this.lookupOrgSave.Size = new System.Drawing.Size(335, 20);
            this.lookupOrgSave.TabIndex = 32;
            // 
            // ceTagObserve
            // 
            this.ceTagObserve.Location = new System.Drawing.Point(16, 172);
            this.ceTagObserve.MenuManager = barManager1;
            this.ceTagObserve.Name = "ceTagObserve";
            this.ceTagObserve.Properties.Caption = "Обследован";
            this.ceTagObserve.Size = new System.Drawing.Size(196, 20);
            this.ceTagObserve.TabIndex = 33;
            this.ceTagObserve.CheckedChanged += new System.EventHandler(this.ceTagObserve_CheckedChanged);
            // 
            // deDateObserve
            // 
            this.deDateObserve.Location = new System.Drawing.Point(273, 172);
            this.deDateObserve.MenuManager = barManager1;
            this.deDateObserve.Name = "deDateObserve";
            this.deDateObserve.Size = new System.Drawing.Size(163, 20);
            this.deDateObserve.TabIndex = 34;
            // 
            // lookupOrgObserve
            // 
            this.lookupOrgObserve.Location = new System.Drawing.Point(537, 172);
            this.lookupOrgObserve.MenuManager = barManager1;
            this.lookupOrgObserve.Name = "lookupOrgObserve";
            this.lookupOrgObserve.Properties.NullText = "";
            this.lookupOrgObserve.Properties.View = searchLookUpEdit14View;
            this.lookupOrgObserve.Size = new System.Drawing.Size(335, 20);
            this.lookupOrgObserve.TabIndex = 35;
            // 
            // ceDestr
            // 
            this.ceDestr.Location = new System.Drawing.Point(16, 238);
            this.ceDestr.MenuManager = barManager1;
            this.ceDestr.Name = "ceDestr";
            this.ceDestr.Properties.Caption = "Уничтожен";
            this.ceDestr.Size = new System.Drawing.Size(196, 20);
            this.ceDestr.TabIndex = 36;
            this.ceDestr.CheckedChanged += new System.EventHandler(this.ceDestr_CheckedChanged);
            // 
            // deDATE_DESTR
            // 
            this.deDATE_DESTR.Location = new System.Drawing.Point(273, 238);
            this.deDATE_DESTR.MenuManager = barManager1;
            this.deDATE_DESTR.Name = "deDATE_DESTR";
            this.deDATE_DESTR.Size = new System.Drawing.Size(163, 20);
            this.deDATE_DESTR.TabIndex = 37;
            // 
            // lookupOrgDestr
            // 
            this.lookupOrgDestr.Location = new System.Drawing.Point(537, 238);
            this.lookupOrgDestr.MenuManager = barManager1;
            this.lookupOrgDestr.Name = "lookupOrgDestr";
            this.lookupOrgDestr.Properties.NullText = "";
            this.lookupOrgDestr.Properties.View = searchLookUpEdit15View;
            this.lookupOrgDestr.Size = new System.Drawing.Size(335, 20);
            this.lookupOrgDestr.TabIndex = 38;
            // 
            // txtACT_DESTR
            // 
            this.txtACT_DESTR.Location = new System.Drawing.Point(169, 262);
            this.txtACT_DESTR.MenuManager = barManager1;
            this.txtACT_DESTR.Name = "txtACT_DESTR";
            this.txtACT_DESTR.Size = new System.Drawing.Size(703, 20);
            this.txtACT_DESTR.TabIndex = 39;
            // 
            // txtCadNum
            // 
            this.txtCadNum.Location = new System.Drawing.Point(169, 328);
            this.txtCadNum.MenuManager = barManager1;
            this.txtCadNum.Name = "txtCadNum";
            this.txtCadNum.Size = new System.Drawing.Size(271, 20);
            this.txtCadNum.TabIndex = 40;
            // 
            // deCadDate
            // 
            this.deCadDate.Location = new System.Drawing.Point(539, 328);
            this.deCadDate.MenuManager = barManager1;
            this.deCadDate.Name = "deCadDate";
            this.deCadDate.Size = new System.Drawing.Size(333, 20);
            this.deCadDate.TabIndex = 41;
            // 
            // spinCadCost
            // 
            this.spinCadCost.Location = new System.Drawing.Point(169, 352);
            this.spinCadCost.MenuManager = barManager1;
            this.spinCadCost.Name = "spinCadCost";
            this.spinCadCost.Properties.MaxValue = new decimal(new int[] {1000000000, 0, 0, 0});
            this.spinCadCost.Size = new System.Drawing.Size(271, 20);
            this.spinCadCost.TabIndex = 42;
            // 
            // lookupCadOrg
            // 
            this.lookupCadOrg.Location = new System.Drawing.Point(539, 352);
            this.lookupCadOrg.MenuManager = barManager1;
            this.lookupCadOrg.Name = "lookupCadOrg";
            this.lookupCadOrg.Properties.NullText = "";
            this.lookupCadOrg.Properties.View = searchLookUpEdit4View;
            this.lookupCadOrg.Size = new System.Drawing.Size(333, 20);
            this.lookupCadOrg.TabIndex = 43;
            // 
            // ucAddress1
            // 
            this.ucAddress1.Location = new System.Drawing.Point(9, 52);
            this.ucAddress1.Name = "ucAddress1";
            this.ucAddress1.Size = new System.Drawing.Size(872, 146);
            this.ucAddress1.TabIndex = 44;
            // 
            // ucGeoItemFiles1
            // 
            this.ucGeoItemFiles1.Location = new System.Drawing.Point(9, 52);
            this.ucGeoItemFiles1.Name = "ucGeoItemFiles1";
            this.ucGeoItemFiles1.Size = new System.Drawing.Size(872, 502);
            this.ucGeoItemFiles1.TabIndex = 45;
            // 
            // gridLookUpEdit1View
            // 
            gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView2.Name = "gridView2";
            gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridView20
            // 
            gridView20.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView20.Name = "gridView20";
            gridView20.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView20.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit2View
            // 
            searchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit2View.Name = "searchLookUpEdit2View";
            searchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit3View
            // 
            searchLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit3View.Name = "searchLookUpEdit3View";
            searchLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit4View
            // 
            searchLookUpEdit4View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit4View.Name = "searchLookUpEdit4View";
            searchLookUpEdit4View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit4View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit13View
            // 
            searchLookUpEdit13View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit13View.Name = "searchLookUpEdit13View";
            searchLookUpEdit13View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit13View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit14View
            // 
            searchLookUpEdit14View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit14View.Name = "searchLookUpEdit14View";
            searchLookUpEdit14View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit14View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit15View
            // 
            searchLookUpEdit15View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit15View.Name = "searchLookUpEdit15View";
            searchLookUpEdit15View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit15View.OptionsView.ShowGroupPanel = false;
            // 
            // gridView32
            // 
            gridView32.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView32.Name = "gridView32";
            gridView32.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView32.OptionsView.ShowGroupPanel = false;
            // 
            // gridView34
            // 
            gridView34.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView34.Name = "gridView34";
            gridView34.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView34.OptionsView.ShowGroupPanel = false;
            // 
            // gridView35
            // 
            gridView35.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView35.Name = "gridView35";
            gridView35.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView35.OptionsView.ShowGroupPanel = false;
            // 
            // viewCoords
            // 
            this.viewCoords.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewCoords.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewCoords.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewCoords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn1,
            gridColumn2,
            gridColumn3,
            gridColumn4,
            gridColumn5,
            gridColumn6,
            gridColumn7});
            this.viewCoords.GridControl = this.gridCoords;
            this.viewCoords.Name = "viewCoords";
            this.viewCoords.OptionsView.ShowGroupPanel = false;
            this.viewCoords.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.viewCoords_RowStyle);
            this.viewCoords.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewCoords_PopupMenuShowing);
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Номер";
            gridColumn1.FieldName = "GNM_NUM";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Наименование";
            gridColumn2.FieldName = "GNM_NAME";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Координата Y";
            gridColumn3.FieldName = "COORD_1";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.AllowEdit = false;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Координата X";
            gridColumn4.FieldName = "COORD_2";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.AllowEdit = false;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Высота";
            gridColumn5.FieldName = "COORD_3";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Дата изменения";
            gridColumn6.FieldName = "DATE_MODIF";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.AllowEdit = false;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Код";
            gridColumn7.FieldName = "ID";
            gridColumn7.Name = "gridColumn7";
            // 
            // viewGbaseMarkRelate
            // 
            this.viewGbaseMarkRelate.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewGbaseMarkRelate.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewGbaseMarkRelate.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewGbaseMarkRelate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn8,
            gridColumn9,
            gridColumn10,
            gridColumn25,
            gridColumn11,
            gridColumn12,
            gridColumn13});
            this.viewGbaseMarkRelate.GridControl = this.grdGbaseMarkRelate;
            this.viewGbaseMarkRelate.Name = "viewGbaseMarkRelate";
            this.viewGbaseMarkRelate.OptionsView.ShowGroupPanel = false;
            this.viewGbaseMarkRelate.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewGbaseMarkRelate_PopupMenuShowing);
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "№";
            gridColumn8.FieldName = "ROWNUM";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.AllowEdit = false;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 0;
            gridColumn8.Width = 40;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "Номер";
            gridColumn9.FieldName = "GNM_NUM";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.AllowEdit = false;
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 1;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Наименование";
            gridColumn10.FieldName = "GNM_NAME";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.AllowEdit = false;
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 2;
            // 
            // gridColumn25
            // 
            gridColumn25.Caption = "Вид связи";
            gridColumn25.ColumnEdit = this.ricmbRelateType;
            gridColumn25.FieldName = "RELATE_TYPE";
            gridColumn25.Name = "gridColumn25";
            gridColumn25.Visible = true;
            gridColumn25.VisibleIndex = 3;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Координата Y";
            gridColumn11.FieldName = "COORD_1";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.AllowEdit = false;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 4;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Координата X";
            gridColumn12.FieldName = "COORD_2";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.AllowEdit = false;
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 5;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "Код";
            gridColumn13.FieldName = "ID";
            gridColumn13.Name = "gridColumn13";
            // 
            // viewCoordSys
            // 
            this.viewCoordSys.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewCoordSys.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewCoordSys.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewCoordSys.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn39,
            colCoordSysGIName,
            gridColumn41,
            gridColumn42,
            gridColumn43,
            gridColumn44,
            gridColumn45,
            gridColumn46,
            gridColumn47});
            this.viewCoordSys.GridControl = this.grdCoordSys;
            this.viewCoordSys.Name = "viewCoordSys";
            this.viewCoordSys.OptionsView.ShowGroupPanel = false;
            this.viewCoordSys.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.viewCoordSys_CustomUnboundColumnData);
            this.viewCoordSys.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewCoordSys_InitNewRow);
            this.viewCoordSys.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewCoordSys_RowUpdated);
            this.viewCoordSys.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viewCoordSys_ValidatingEditor);
            this.viewCoordSys.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewCoordSys_ValidateRow);
            this.viewCoordSys.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewCoordSys_PopupMenuShowing);
            // 
            // gridColumn39
            // 
            gridColumn39.Caption = "Система координат";
            gridColumn39.ColumnEdit = this.cmbCoordSysType;
            gridColumn39.FieldName = "CL_CS_ID";
            gridColumn39.Name = "gridColumn39";
            gridColumn39.Visible = true;
            gridColumn39.VisibleIndex = 0;
            // 
            // colCoordSysGIName
            // 
            colCoordSysGIName.Caption = "Пункт";
            colCoordSysGIName.Name = "colCoordSysGIName";
            colCoordSysGIName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            colCoordSysGIName.OptionsColumn.AllowEdit = false;
            colCoordSysGIName.Visible = true;
            colCoordSysGIName.VisibleIndex = 1;
            // 
            // gridColumn41
            // 
            gridColumn41.Caption = "Координата Y";
            gridColumn41.FieldName = "COORD_1";
            gridColumn41.Name = "gridColumn41";
            gridColumn41.Visible = true;
            gridColumn41.VisibleIndex = 2;
            // 
            // gridColumn42
            // 
            gridColumn42.Caption = "Координата X";
            gridColumn42.FieldName = "COORD_2";
            gridColumn42.Name = "gridColumn42";
            gridColumn42.Visible = true;
            gridColumn42.VisibleIndex = 3;
            // 
            // gridColumn43
            // 
            gridColumn43.Caption = "Высота";
            gridColumn43.FieldName = "COORD_3";
            gridColumn43.Name = "gridColumn43";
            gridColumn43.Visible = true;
            gridColumn43.VisibleIndex = 4;
            // 
            // gridColumn44
            // 
            gridColumn44.Caption = "Единицы";
            gridColumn44.ColumnEdit = this.cmbCoordSysUnit;
            gridColumn44.FieldName = "CLU_ID";
            gridColumn44.Name = "gridColumn44";
            gridColumn44.Visible = true;
            gridColumn44.VisibleIndex = 5;
            // 
            // gridColumn45
            // 
            gridColumn45.Caption = "Система высот";
            gridColumn45.ColumnEdit = this.cmbCoordSysH;
            gridColumn45.FieldName = "CLT_ID_ALT";
            gridColumn45.Name = "gridColumn45";
            gridColumn45.Visible = true;
            gridColumn45.VisibleIndex = 6;
            // 
            // gridColumn46
            // 
            gridColumn46.Caption = "Изменил";
            gridColumn46.FieldName = "MODIFIER";
            gridColumn46.Name = "gridColumn46";
            gridColumn46.OptionsColumn.AllowEdit = false;
            gridColumn46.Visible = true;
            gridColumn46.VisibleIndex = 7;
            // 
            // gridColumn47
            // 
            gridColumn47.Caption = "Дата изменения";
            gridColumn47.FieldName = "DATE_MODIF";
            gridColumn47.Name = "gridColumn47";
            gridColumn47.OptionsColumn.AllowEdit = false;
            gridColumn47.Visible = true;
            gridColumn47.VisibleIndex = 8;
            // 
            // ricmbRelateType
            // 
            this.ricmbRelateType.AutoHeight = false;
            this.ricmbRelateType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricmbRelateType.Name = "ricmbRelateType";
            // 
            // cmbCoordSysType
            // 
            this.cmbCoordSysType.AutoHeight = false;
            this.cmbCoordSysType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCoordSysType.Name = "cmbCoordSysType";
            // 
            // cmbCoordSysUnit
            // 
            this.cmbCoordSysUnit.AutoHeight = false;
            this.cmbCoordSysUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCoordSysUnit.Name = "cmbCoordSysUnit";
            // 
            // cmbCoordSysH
            // 
            this.cmbCoordSysH.AutoHeight = false;
            this.cmbCoordSysH.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCoordSysH.Name = "cmbCoordSysH";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                tabbedControlGroup1,
            emptySpaceItem2,
            layoutControlItem2,
            layoutControlItem3});
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(900, 640);
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlGroup4,
            layoutControlGroup5,
            this.layoutControlItem31});
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(876, 566);
            layoutControlGroup2.Text = "Основные сведения";
            layoutControlGroup2.GroupBordersVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem4,
            layoutControlItem6,
            layoutControlItem7,
            this.layoutControlItem5,
            layoutControlItem8,
            layoutControlItem9,
            layoutControlItem10,
            layoutControlItem11,
            layoutControlItem13,
            layoutControlItem14,
            layoutControlItem15,
            layoutControlItem16,
            layoutControlItem17,
            layoutControlItem18,
            layoutControlItem19,
            layoutControlItem22,
            layoutControlItem23,
            layoutControlItem25});
            layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(876, 262);
            layoutControlGroup4.Text = "Пункт";
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem26,
            layoutControlItem27,
            layoutControlItem28});
            layoutControlGroup5.Location = new System.Drawing.Point(0, 266);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new System.Drawing.Size(876, 62);
            layoutControlGroup5.Text = "Планшеты";
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lcgCoord,
            lcgCoordSystems,
            lcgGbaseMarkRelate});
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Size = new System.Drawing.Size(876, 566);
            layoutControlGroup6.Text = "Координаты";
            layoutControlGroup6.GroupBordersVisible = false;
            // 
            // lcgCoord
            // 
            lcgCoord.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem29});
            lcgCoord.Location = new System.Drawing.Point(0, 0);
            lcgCoord.Name = "lcgCoord";
            lcgCoord.Size = new System.Drawing.Size(876, 132);
            lcgCoord.Text = "Координаты пункта";
            // 
            // lcgCoordSystems
            // 
            lcgCoordSystems.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem78});
            lcgCoordSystems.Location = new System.Drawing.Point(0, 136);
            lcgCoordSystems.Name = "lcgCoordSystems";
            lcgCoordSystems.Size = new System.Drawing.Size(876, 178);
            lcgCoordSystems.Text = "Координаты в других системах";
            // 
            // lcgGbaseMarkRelate
            // 
            lcgGbaseMarkRelate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem65,
            emptySpaceItem7,
            layoutControlItem30});
            lcgGbaseMarkRelate.Location = new System.Drawing.Point(0, 318);
            lcgGbaseMarkRelate.Name = "lcgGbaseMarkRelate";
            lcgGbaseMarkRelate.Size = new System.Drawing.Size(876, 188);
            lcgGbaseMarkRelate.Text = "Смежные пункты и реперы";
            // 
            // lcgGeoItemState
            // 
            lcgGeoItemState.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem32,
            layoutControlItem33,
            layoutControlGroup7,
            layoutControlGroup28,
            layoutControlGroup29,
            lcgKadastr});
            lcgGeoItemState.Name = "lcgGeoItemState";
            lcgGeoItemState.Size = new System.Drawing.Size(876, 566);
            lcgGeoItemState.Text = "Состояние";
            lcgGeoItemState.GroupBordersVisible = false;
            // 
            // layoutControlGroup7
            // 
            layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem102,
            layoutControlItem103,
            layoutControlItem104});
            layoutControlGroup7.Location = new System.Drawing.Point(0, 28);
            layoutControlGroup7.Name = "layoutControlGroup7";
            layoutControlGroup7.Size = new System.Drawing.Size(876, 62);
            layoutControlGroup7.Text = "Сохранность";
            // 
            // layoutControlGroup28
            // 
            layoutControlGroup28.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem105,
            layoutControlItem106,
            layoutControlItem107});
            layoutControlGroup28.Location = new System.Drawing.Point(0, 94);
            layoutControlGroup28.Name = "layoutControlGroup28";
            layoutControlGroup28.Size = new System.Drawing.Size(876, 62);
            layoutControlGroup28.Text = "Обследование";
            // 
            // layoutControlGroup29
            // 
            layoutControlGroup29.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem108,
            layoutControlItem109,
            layoutControlItem110,
            layoutControlItem129});
            layoutControlGroup29.Location = new System.Drawing.Point(0, 160);
            layoutControlGroup29.Name = "layoutControlGroup29";
            layoutControlGroup29.Size = new System.Drawing.Size(876, 86);
            layoutControlGroup29.Text = "Уничтожение";
            // 
            // lcgKadastr
            // 
            lcgKadastr.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem130,
            layoutControlItem153,
            layoutControlItem154,
            layoutControlItem200});
            lcgKadastr.Location = new System.Drawing.Point(0, 250);
            lcgKadastr.Name = "lcgKadastr";
            lcgKadastr.Size = new System.Drawing.Size(876, 86);
            lcgKadastr.Text = "Кадастровые сведения";
            // 
            // lcgAddress
            // 
            lcgAddress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem35,
            emptySpaceItem3});
            lcgAddress.Name = "lcgAddress";
            lcgAddress.Size = new System.Drawing.Size(876, 566);
            lcgAddress.Text = "Адрес";
            lcgAddress.GroupBordersVisible = false;
            // 
            // lcgFiles
            // 
            lcgFiles.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem12});
            lcgFiles.Name = "lcgFiles";
            lcgFiles.Size = new System.Drawing.Size(876, 566);
            lcgFiles.Text = "Файлы";
            lcgFiles.GroupBordersVisible = false;
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup2;
            tabbedControlGroup1.Size = new System.Drawing.Size(896, 596);
            tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.LayoutGroup[] {
                layoutControlGroup2,
            layoutControlGroup6,
            lcgGeoItemState,
            lcgAddress,
            lcgFiles});
            tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 600);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(680, 34);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = btnOK;
            layoutControlItem2.Location = new System.Drawing.Point(680, 602);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(105, 30);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = btnCancel;
            layoutControlItem3.Location = new System.Drawing.Point(788, 602);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(105, 30);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = this.txtGNM_NUM;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(428, 24);
            layoutControlItem4.Text = "Номер пункта";
            layoutControlItem4.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = this.txtGNM_NAME;
            layoutControlItem6.Location = new System.Drawing.Point(430, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(430, 24);
            layoutControlItem6.Text = "Наименование";
            layoutControlItem6.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = this.NetWorkCombo;
            layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(428, 24);
            layoutControlItem7.Text = "Сеть";
            layoutControlItem7.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmbGN_KIND;
            this.layoutControlItem5.Location = new System.Drawing.Point(430, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem5.Text = "Вид сети";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = this.cmbGNM_CLASS;
            layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(428, 24);
            layoutControlItem8.Text = "Класс";
            layoutControlItem8.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = this.cmbGNM_RANK;
            layoutControlItem9.Location = new System.Drawing.Point(430, 48);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(430, 24);
            layoutControlItem9.Text = "Разряд";
            layoutControlItem9.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = this.cmbGNS_TYPE;
            layoutControlItem10.Location = new System.Drawing.Point(0, 72);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(428, 24);
            layoutControlItem10.Text = "Тип знака";
            layoutControlItem10.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = this.cmbGNS_CENTER;
            layoutControlItem11.Location = new System.Drawing.Point(430, 72);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(430, 24);
            layoutControlItem11.Text = "Тип центра";
            layoutControlItem11.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = this.spinH_CALC;
            layoutControlItem13.Location = new System.Drawing.Point(0, 96);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(428, 24);
            layoutControlItem13.Text = "Высота знака";
            layoutControlItem13.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = this.txtMapNmb;
            layoutControlItem14.Location = new System.Drawing.Point(430, 96);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(430, 24);
            layoutControlItem14.Text = "Номер на карте";
            layoutControlItem14.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = this.deDATE_LAYING;
            layoutControlItem15.Location = new System.Drawing.Point(0, 120);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(428, 24);
            layoutControlItem15.Text = "Дата закладки";
            layoutControlItem15.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = this.lookupCLT_ORG_LAYING_ID;
            layoutControlItem16.Location = new System.Drawing.Point(430, 120);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(430, 24);
            layoutControlItem16.Text = "Организация закладки";
            layoutControlItem16.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = this.deXY_CALC_DATE;
            layoutControlItem17.Location = new System.Drawing.Point(0, 144);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(428, 24);
            layoutControlItem17.Text = "Дата вычисления X, Y";
            layoutControlItem17.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = this.lookupCLT_ORG_CALC_ID;
            layoutControlItem18.Location = new System.Drawing.Point(430, 144);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(430, 24);
            layoutControlItem18.Text = "Организация-вычислитель";
            layoutControlItem18.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = this.deDATE_H_CALC;
            layoutControlItem19.Location = new System.Drawing.Point(0, 168);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(428, 24);
            layoutControlItem19.Text = "Дата вычисления высоты";
            layoutControlItem19.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = this.lookupCLT_ORG_H_CALC_ID;
            layoutControlItem22.Location = new System.Drawing.Point(430, 168);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(430, 24);
            layoutControlItem22.Text = "Вычислитель высоты";
            layoutControlItem22.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = this.cmbStatus;
            layoutControlItem23.Location = new System.Drawing.Point(0, 192);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(428, 24);
            layoutControlItem23.Text = "Статус";
            layoutControlItem23.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = this.deDATE_MODIF;
            layoutControlItem25.Location = new System.Drawing.Point(430, 192);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(430, 24);
            layoutControlItem25.Text = "Дата изменения";
            layoutControlItem25.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = this.lookupPlScale500;
            layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(284, 24);
            layoutControlItem26.Text = "М 1:500";
            layoutControlItem26.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = this.lookupPlScale2000;
            layoutControlItem27.Location = new System.Drawing.Point(286, 0);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(284, 24);
            layoutControlItem27.Text = "М 1:2000";
            layoutControlItem27.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem28
            // 
            layoutControlItem28.Control = this.lookupPlScale10000;
            layoutControlItem28.Location = new System.Drawing.Point(572, 0);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Size = new System.Drawing.Size(284, 24);
            layoutControlItem28.Text = "М 1:10000";
            layoutControlItem28.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.meNote;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(876, 84);
            this.layoutControlItem31.Text = "Примечание";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(140, 13);
            // 
            // layoutControlItem29
            // 
            layoutControlItem29.Control = this.gridCoords;
            layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            layoutControlItem29.Name = "layoutControlItem29";
            layoutControlItem29.Size = new System.Drawing.Size(860, 100);
            layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem78
            // 
            layoutControlItem78.Control = this.grdCoordSys;
            layoutControlItem78.Location = new System.Drawing.Point(0, 0);
            layoutControlItem78.Name = "layoutControlItem78";
            layoutControlItem78.Size = new System.Drawing.Size(860, 146);
            layoutControlItem78.TextVisible = false;
            // 
            // layoutControlItem65
            // 
            layoutControlItem65.Control = this.btnAddRelate;
            layoutControlItem65.Location = new System.Drawing.Point(0, 0);
            layoutControlItem65.Name = "layoutControlItem65";
            layoutControlItem65.Size = new System.Drawing.Size(150, 28);
            layoutControlItem65.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.Location = new System.Drawing.Point(150, 0);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(710, 28);
            // 
            // layoutControlItem30
            // 
            layoutControlItem30.Control = this.grdGbaseMarkRelate;
            layoutControlItem30.Location = new System.Drawing.Point(0, 28);
            layoutControlItem30.Name = "layoutControlItem30";
            layoutControlItem30.Size = new System.Drawing.Size(860, 128);
            layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            layoutControlItem32.Control = this.cmbGeoState;
            layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            layoutControlItem32.Name = "layoutControlItem32";
            layoutControlItem32.Size = new System.Drawing.Size(436, 24);
            layoutControlItem32.Text = "Состояние пункта";
            layoutControlItem32.TextSize = new System.Drawing.Size(140, 13);
            // 
            // layoutControlItem33
            // 
            layoutControlItem33.Control = this.txtStateNote;
            layoutControlItem33.Location = new System.Drawing.Point(438, 0);
            layoutControlItem33.Name = "layoutControlItem33";
            layoutControlItem33.Size = new System.Drawing.Size(438, 24);
            layoutControlItem33.Text = "Описание состояния";
            layoutControlItem33.TextSize = new System.Drawing.Size(140, 13);
            // 
            // layoutControlItem102
            // 
            layoutControlItem102.Control = this.ceTagSave;
            layoutControlItem102.Location = new System.Drawing.Point(0, 0);
            layoutControlItem102.Name = "layoutControlItem102";
            layoutControlItem102.Size = new System.Drawing.Size(200, 24);
            layoutControlItem102.TextVisible = false;
            // 
            // layoutControlItem103
            // 
            layoutControlItem103.Control = this.deDateSave;
            layoutControlItem103.Location = new System.Drawing.Point(204, 0);
            layoutControlItem103.Name = "layoutControlItem103";
            layoutControlItem103.Size = new System.Drawing.Size(220, 24);
            layoutControlItem103.Text = "Дата";
            layoutControlItem103.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem104
            // 
            layoutControlItem104.Control = this.lookupOrgSave;
            layoutControlItem104.Location = new System.Drawing.Point(428, 0);
            layoutControlItem104.Name = "layoutControlItem104";
            layoutControlItem104.Size = new System.Drawing.Size(432, 24);
            layoutControlItem104.Text = "Организация";
            layoutControlItem104.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem105
            // 
            layoutControlItem105.Control = this.ceTagObserve;
            layoutControlItem105.Location = new System.Drawing.Point(0, 0);
            layoutControlItem105.Name = "layoutControlItem105";
            layoutControlItem105.Size = new System.Drawing.Size(200, 24);
            layoutControlItem105.TextVisible = false;
            // 
            // layoutControlItem106
            // 
            layoutControlItem106.Control = this.deDateObserve;
            layoutControlItem106.Location = new System.Drawing.Point(204, 0);
            layoutControlItem106.Name = "layoutControlItem106";
            layoutControlItem106.Size = new System.Drawing.Size(220, 24);
            layoutControlItem106.Text = "Дата";
            layoutControlItem106.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem107
            // 
            layoutControlItem107.Control = this.lookupOrgObserve;
            layoutControlItem107.Location = new System.Drawing.Point(428, 0);
            layoutControlItem107.Name = "layoutControlItem107";
            layoutControlItem107.Size = new System.Drawing.Size(432, 24);
            layoutControlItem107.Text = "Организация";
            layoutControlItem107.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem108
            // 
            layoutControlItem108.Control = this.ceDestr;
            layoutControlItem108.Location = new System.Drawing.Point(0, 0);
            layoutControlItem108.Name = "layoutControlItem108";
            layoutControlItem108.Size = new System.Drawing.Size(200, 24);
            layoutControlItem108.TextVisible = false;
            // 
            // layoutControlItem109
            // 
            layoutControlItem109.Control = this.deDATE_DESTR;
            layoutControlItem109.Location = new System.Drawing.Point(204, 0);
            layoutControlItem109.Name = "layoutControlItem109";
            layoutControlItem109.Size = new System.Drawing.Size(220, 24);
            layoutControlItem109.Text = "Дата";
            layoutControlItem109.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem110
            // 
            layoutControlItem110.Control = this.lookupOrgDestr;
            layoutControlItem110.Location = new System.Drawing.Point(428, 0);
            layoutControlItem110.Name = "layoutControlItem110";
            layoutControlItem110.Size = new System.Drawing.Size(432, 24);
            layoutControlItem110.Text = "Организация";
            layoutControlItem110.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem129
            // 
            layoutControlItem129.Control = this.txtACT_DESTR;
            layoutControlItem129.Location = new System.Drawing.Point(0, 24);
            layoutControlItem129.Name = "layoutControlItem129";
            layoutControlItem129.Size = new System.Drawing.Size(860, 24);
            layoutControlItem129.Text = "Акт об уничтожении";
            layoutControlItem129.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem130
            // 
            layoutControlItem130.Control = this.txtCadNum;
            layoutControlItem130.Location = new System.Drawing.Point(0, 0);
            layoutControlItem130.Name = "layoutControlItem130";
            layoutControlItem130.Size = new System.Drawing.Size(428, 24);
            layoutControlItem130.Text = "Кадастровый номер";
            layoutControlItem130.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem153
            // 
            layoutControlItem153.Control = this.deCadDate;
            layoutControlItem153.Location = new System.Drawing.Point(430, 0);
            layoutControlItem153.Name = "layoutControlItem153";
            layoutControlItem153.Size = new System.Drawing.Size(430, 24);
            layoutControlItem153.Text = "Дата";
            layoutControlItem153.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem154
            // 
            layoutControlItem154.Control = this.spinCadCost;
            layoutControlItem154.Location = new System.Drawing.Point(0, 24);
            layoutControlItem154.Name = "layoutControlItem154";
            layoutControlItem154.Size = new System.Drawing.Size(428, 24);
            layoutControlItem154.Text = "Кадастровая стоимость";
            layoutControlItem154.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem200
            // 
            layoutControlItem200.Control = this.lookupCadOrg;
            layoutControlItem200.Location = new System.Drawing.Point(430, 24);
            layoutControlItem200.Name = "layoutControlItem200";
            layoutControlItem200.Size = new System.Drawing.Size(430, 24);
            layoutControlItem200.Text = "Организация";
            layoutControlItem200.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem35
            // 
            layoutControlItem35.Control = this.ucAddress1;
            layoutControlItem35.Location = new System.Drawing.Point(0, 0);
            layoutControlItem35.Name = "layoutControlItem35";
            layoutControlItem35.Size = new System.Drawing.Size(876, 150);
            layoutControlItem35.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(0, 150);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(876, 356);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = this.ucGeoItemFiles1;
            layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(876, 506);
            layoutControlItem12.TextVisible = false;
            // 
            // dxErrorProv
            // 
            this.dxErrorProv.ContainerControl = this;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 640);
            barDockControlBottom.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 640);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(900, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 640);
            // 
            // frmGeoItemEditortp
            // 
            this.AcceptButton = btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(barDockControlLeft);
            this.Controls.Add(barDockControlRight);
            this.Controls.Add(barDockControlBottom);
            this.Controls.Add(barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGeoItemEditortp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Геопункт";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGeoItemEditortp_FormClosing);
            this.Load += new System.EventHandler(this.frmGeoItemEditortp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbRelateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoordSys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGbaseMarkRelate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit15View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit14View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit13View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCadOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCadCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem154)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCadDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem153)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACT_DESTR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgDestr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_DESTR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDestr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgObserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateObserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagObserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStateNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGeoState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGbaseMarkRelate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCoordSys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCoords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale10000.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale2000.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale500.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_MODIF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_H_CALC_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_H_CALC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_CALC_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deXY_CALC_DATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_LAYING_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_LAYING.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapNmb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinH_CALC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_CENTER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_TYPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_RANK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_CLASS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGN_KIND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetWorkCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgKadastr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgGeoItemState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgGbaseMarkRelate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgCoordSystems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgCoord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProv;
        private DevExpress.XtraEditors.TextEdit txtGNM_NUM;
        private DevExpress.XtraEditors.TextEdit txtGNM_NAME;
        private DevExpress.XtraEditors.GridLookUpEdit NetWorkCombo;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGN_KIND;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.GridLookUpEdit cmbGNM_CLASS;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGNM_RANK;
        private DevExpress.XtraEditors.GridLookUpEdit cmbGNS_TYPE;
        private DevExpress.XtraEditors.GridLookUpEdit cmbGNS_CENTER;
        private DevExpress.XtraEditors.SpinEdit spinH_CALC;
        private DevExpress.XtraEditors.TextEdit txtMapNmb;
        private DevExpress.XtraEditors.DateEdit deDATE_LAYING;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCLT_ORG_LAYING_ID;
        private DevExpress.XtraEditors.DateEdit deXY_CALC_DATE;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCLT_ORG_CALC_ID;
        private DevExpress.XtraEditors.DateEdit deDATE_H_CALC;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCLT_ORG_H_CALC_ID;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbStatus;
        private DevExpress.XtraEditors.DateEdit deDATE_MODIF;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupPlScale500;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupPlScale2000;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupPlScale10000;
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraGrid.GridControl gridCoords;
        private DevExpress.XtraGrid.GridControl grdCoordSys;
        private DevExpress.XtraEditors.SimpleButton btnAddRelate;
        private DevExpress.XtraGrid.GridControl grdGbaseMarkRelate;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGeoState;
        private DevExpress.XtraEditors.TextEdit txtStateNote;
        private DevExpress.XtraEditors.CheckEdit ceTagSave;
        private DevExpress.XtraEditors.DateEdit deDateSave;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupOrgSave;
        private DevExpress.XtraEditors.CheckEdit ceTagObserve;
        private DevExpress.XtraEditors.DateEdit deDateObserve;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupOrgObserve;
        private DevExpress.XtraEditors.CheckEdit ceDestr;
        private DevExpress.XtraEditors.DateEdit deDATE_DESTR;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupOrgDestr;
        private DevExpress.XtraEditors.TextEdit txtACT_DESTR;
        private DevExpress.XtraEditors.TextEdit txtCadNum;
        private DevExpress.XtraEditors.DateEdit deCadDate;
        private DevExpress.XtraEditors.SpinEdit spinCadCost;
        private DevExpress.XtraEditors.SearchLookUpEdit lookupCadOrg;
        private GarveVel.ucAddress ucAddress1;
        private GarveVel.GeoItem.ucGeoItemFiles ucGeoItemFiles1;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCoords;
        private DevExpress.XtraGrid.Views.Grid.GridView viewGbaseMarkRelate;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCoordSys;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricmbRelateType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cmbCoordSysType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cmbCoordSysUnit;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cmbCoordSysH;
    }
}
