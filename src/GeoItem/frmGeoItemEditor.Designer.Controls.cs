namespace GarveVel.GeoItem
{
    partial class frmGeoItemEditor
    {
        // The control fields are declared in frmGeoItemEditor.cs; Dispose is in frmGeoItemEditor.Designer.cs.

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dxErrorProv = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtGNM_NUM = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtGNM_NAME = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.NetWorkCombo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGN_KIND = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNM_CLASS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNM_RANK = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNS_TYPE = new DevExpress.XtraEditors.GridLookUpEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbGNS_CENTER = new DevExpress.XtraEditors.GridLookUpEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinH_CALC = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMapNmb = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_LAYING = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCLT_ORG_LAYING_ID = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deXY_CALC_DATE = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCLT_ORG_CALC_ID = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_H_CALC = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCLT_ORG_H_CALC_ID = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_MODIF = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lookupPlScale500 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupPlScale2000 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupPlScale10000 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgCoord = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridCoords = new DevExpress.XtraGrid.GridControl();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCoordSystems = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grdCoordSys = new DevExpress.XtraGrid.GridControl();
            this.layoutControlItem78 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgGbaseMarkRelate = new DevExpress.XtraLayout.LayoutControlGroup();
            this.btnAddRelate = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grdGbaseMarkRelate = new DevExpress.XtraGrid.GridControl();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgGeoItemState = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbGeoState = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtStateNote = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ceTagSave = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem102 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDateSave = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem103 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupOrgSave = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem104 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup28 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ceTagObserve = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem105 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDateObserve = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem106 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupOrgObserve = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem107 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup29 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ceDestr = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem108 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deDATE_DESTR = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem109 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupOrgDestr = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem110 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtACT_DESTR = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem129 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgKadastr = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtCadNum = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem130 = new DevExpress.XtraLayout.LayoutControlItem();
            this.deCadDate = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem153 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinCadCost = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem154 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCadOrg = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem200 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgAddress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ucAddress1 = new GarveVel.ucAddress();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgFiles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ucGeoItemFiles1 = new GarveVel.GeoItem.ucGeoItemFiles();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit13View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit14View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit15View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView32 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView34 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView35 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewCoords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewGbaseMarkRelate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewCoordSys = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCoordSysGIName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn47 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbRelateType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmbCoordSysType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmbCoordSysUnit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmbCoordSysH = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCoord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCoordSystems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGbaseMarkRelate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGeoItemState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgKadastr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetWorkCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGN_KIND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_CLASS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_RANK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_TYPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_CENTER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinH_CALC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapNmb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_LAYING.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_LAYING_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deXY_CALC_DATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_CALC_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_H_CALC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_H_CALC_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_MODIF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale500.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale2000.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale10000.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCoords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCoordSys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGbaseMarkRelate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGeoState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStateNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagObserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateObserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgObserve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDestr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_DESTR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgDestr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACT_DESTR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem153)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCadDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem154)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCadCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCadOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit13View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit14View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit15View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGbaseMarkRelate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoordSys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbRelateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.btnCancel);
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
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(682, 604);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(101, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(790, 604);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtGNM_NUM
            // 
            this.txtGNM_NUM.Location = new System.Drawing.Point(184, 78);
            this.txtGNM_NUM.MenuManager = this.barManager1;
            this.txtGNM_NUM.Name = "txtGNM_NUM";
            this.txtGNM_NUM.Size = new System.Drawing.Size(256, 20);
            this.txtGNM_NUM.TabIndex = 2;
            // 
            // txtGNM_NAME
            // 
            this.txtGNM_NAME.Location = new System.Drawing.Point(614, 78);
            this.txtGNM_NAME.MenuManager = this.barManager1;
            this.txtGNM_NAME.Name = "txtGNM_NAME";
            this.txtGNM_NAME.Size = new System.Drawing.Size(258, 20);
            this.txtGNM_NAME.TabIndex = 3;
            // 
            // NetWorkCombo
            // 
            this.NetWorkCombo.Location = new System.Drawing.Point(184, 102);
            this.NetWorkCombo.MenuManager = this.barManager1;
            this.NetWorkCombo.Name = "NetWorkCombo";
            this.NetWorkCombo.Properties.NullText = "";
            this.NetWorkCombo.Properties.View = this.gridLookUpEdit1View;
            this.NetWorkCombo.Size = new System.Drawing.Size(256, 20);
            this.NetWorkCombo.TabIndex = 4;
            this.NetWorkCombo.EditValueChanged += new System.EventHandler(this.NetWorkCombo_EditValueChanged);
            // 
            // cmbGN_KIND
            // 
            this.cmbGN_KIND.Location = new System.Drawing.Point(614, 102);
            this.cmbGN_KIND.MenuManager = this.barManager1;
            this.cmbGN_KIND.Name = "cmbGN_KIND";
            this.cmbGN_KIND.Size = new System.Drawing.Size(258, 20);
            this.cmbGN_KIND.TabIndex = 5;
            // 
            // cmbGNM_CLASS
            // 
            this.cmbGNM_CLASS.Location = new System.Drawing.Point(184, 126);
            this.cmbGNM_CLASS.MenuManager = this.barManager1;
            this.cmbGNM_CLASS.Name = "cmbGNM_CLASS";
            this.cmbGNM_CLASS.Properties.NullText = "";
            this.cmbGNM_CLASS.Properties.View = this.gridView20;
            this.cmbGNM_CLASS.Size = new System.Drawing.Size(256, 20);
            this.cmbGNM_CLASS.TabIndex = 6;
            // 
            // cmbGNM_RANK
            // 
            this.cmbGNM_RANK.Location = new System.Drawing.Point(614, 126);
            this.cmbGNM_RANK.MenuManager = this.barManager1;
            this.cmbGNM_RANK.Name = "cmbGNM_RANK";
            this.cmbGNM_RANK.Size = new System.Drawing.Size(258, 20);
            this.cmbGNM_RANK.TabIndex = 7;
            // 
            // cmbGNS_TYPE
            // 
            this.cmbGNS_TYPE.Location = new System.Drawing.Point(184, 150);
            this.cmbGNS_TYPE.MenuManager = this.barManager1;
            this.cmbGNS_TYPE.Name = "cmbGNS_TYPE";
            this.cmbGNS_TYPE.Properties.NullText = "";
            this.cmbGNS_TYPE.Properties.View = this.gridView2;
            this.cmbGNS_TYPE.Size = new System.Drawing.Size(256, 20);
            this.cmbGNS_TYPE.TabIndex = 8;
            // 
            // cmbGNS_CENTER
            // 
            this.cmbGNS_CENTER.Location = new System.Drawing.Point(614, 150);
            this.cmbGNS_CENTER.MenuManager = this.barManager1;
            this.cmbGNS_CENTER.Name = "cmbGNS_CENTER";
            this.cmbGNS_CENTER.Properties.NullText = "";
            this.cmbGNS_CENTER.Properties.View = this.gridView1;
            this.cmbGNS_CENTER.Size = new System.Drawing.Size(258, 20);
            this.cmbGNS_CENTER.TabIndex = 9;
            // 
            // spinH_CALC
            // 
            this.spinH_CALC.Location = new System.Drawing.Point(184, 174);
            this.spinH_CALC.MenuManager = this.barManager1;
            this.spinH_CALC.Name = "spinH_CALC";
            this.spinH_CALC.Properties.MaxValue = new decimal(new int[] {1000000000, 0, 0, 0});
            this.spinH_CALC.Size = new System.Drawing.Size(256, 20);
            this.spinH_CALC.TabIndex = 10;
            // 
            // txtMapNmb
            // 
            this.txtMapNmb.Location = new System.Drawing.Point(614, 174);
            this.txtMapNmb.MenuManager = this.barManager1;
            this.txtMapNmb.Name = "txtMapNmb";
            this.txtMapNmb.Size = new System.Drawing.Size(258, 20);
            this.txtMapNmb.TabIndex = 11;
            // 
            // deDATE_LAYING
            // 
            this.deDATE_LAYING.Location = new System.Drawing.Point(184, 198);
            this.deDATE_LAYING.MenuManager = this.barManager1;
            this.deDATE_LAYING.Name = "deDATE_LAYING";
            this.deDATE_LAYING.Size = new System.Drawing.Size(256, 20);
            this.deDATE_LAYING.TabIndex = 12;
            // 
            // lookupCLT_ORG_LAYING_ID
            // 
            this.lookupCLT_ORG_LAYING_ID.Location = new System.Drawing.Point(614, 198);
            this.lookupCLT_ORG_LAYING_ID.MenuManager = this.barManager1;
            this.lookupCLT_ORG_LAYING_ID.Name = "lookupCLT_ORG_LAYING_ID";
            this.lookupCLT_ORG_LAYING_ID.Properties.NullText = "";
            this.lookupCLT_ORG_LAYING_ID.Properties.View = this.searchLookUpEdit3View;
            this.lookupCLT_ORG_LAYING_ID.Size = new System.Drawing.Size(258, 20);
            this.lookupCLT_ORG_LAYING_ID.TabIndex = 13;
            // 
            // deXY_CALC_DATE
            // 
            this.deXY_CALC_DATE.Location = new System.Drawing.Point(184, 222);
            this.deXY_CALC_DATE.MenuManager = this.barManager1;
            this.deXY_CALC_DATE.Name = "deXY_CALC_DATE";
            this.deXY_CALC_DATE.Size = new System.Drawing.Size(256, 20);
            this.deXY_CALC_DATE.TabIndex = 14;
            // 
            // lookupCLT_ORG_CALC_ID
            // 
            this.lookupCLT_ORG_CALC_ID.Location = new System.Drawing.Point(614, 222);
            this.lookupCLT_ORG_CALC_ID.MenuManager = this.barManager1;
            this.lookupCLT_ORG_CALC_ID.Name = "lookupCLT_ORG_CALC_ID";
            this.lookupCLT_ORG_CALC_ID.Properties.NullText = "";
            this.lookupCLT_ORG_CALC_ID.Properties.View = this.searchLookUpEdit2View;
            this.lookupCLT_ORG_CALC_ID.Size = new System.Drawing.Size(258, 20);
            this.lookupCLT_ORG_CALC_ID.TabIndex = 15;
            // 
            // deDATE_H_CALC
            // 
            this.deDATE_H_CALC.Location = new System.Drawing.Point(184, 246);
            this.deDATE_H_CALC.MenuManager = this.barManager1;
            this.deDATE_H_CALC.Name = "deDATE_H_CALC";
            this.deDATE_H_CALC.Size = new System.Drawing.Size(256, 20);
            this.deDATE_H_CALC.TabIndex = 16;
            // 
            // lookupCLT_ORG_H_CALC_ID
            // 
            this.lookupCLT_ORG_H_CALC_ID.Location = new System.Drawing.Point(614, 246);
            this.lookupCLT_ORG_H_CALC_ID.MenuManager = this.barManager1;
            this.lookupCLT_ORG_H_CALC_ID.Name = "lookupCLT_ORG_H_CALC_ID";
            this.lookupCLT_ORG_H_CALC_ID.Properties.NullText = "";
            this.lookupCLT_ORG_H_CALC_ID.Properties.View = this.searchLookUpEdit1View;
            this.lookupCLT_ORG_H_CALC_ID.Size = new System.Drawing.Size(258, 20);
            this.lookupCLT_ORG_H_CALC_ID.TabIndex = 17;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Location = new System.Drawing.Point(184, 270);
            this.cmbStatus.MenuManager = this.barManager1;
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(256, 20);
            this.cmbStatus.TabIndex = 18;
            // 
            // deDATE_MODIF
            // 
            this.deDATE_MODIF.Location = new System.Drawing.Point(614, 270);
            this.deDATE_MODIF.MenuManager = this.barManager1;
            this.deDATE_MODIF.Name = "deDATE_MODIF";
            this.deDATE_MODIF.Size = new System.Drawing.Size(258, 20);
            this.deDATE_MODIF.TabIndex = 19;
            // 
            // lookupPlScale500
            // 
            this.lookupPlScale500.Location = new System.Drawing.Point(89, 344);
            this.lookupPlScale500.MenuManager = this.barManager1;
            this.lookupPlScale500.Name = "lookupPlScale500";
            this.lookupPlScale500.Properties.NullText = "";
            this.lookupPlScale500.Properties.View = this.gridView32;
            this.lookupPlScale500.Size = new System.Drawing.Size(207, 20);
            this.lookupPlScale500.TabIndex = 20;
            // 
            // lookupPlScale2000
            // 
            this.lookupPlScale2000.Location = new System.Drawing.Point(375, 344);
            this.lookupPlScale2000.MenuManager = this.barManager1;
            this.lookupPlScale2000.Name = "lookupPlScale2000";
            this.lookupPlScale2000.Properties.NullText = "";
            this.lookupPlScale2000.Properties.View = this.gridView34;
            this.lookupPlScale2000.Size = new System.Drawing.Size(207, 20);
            this.lookupPlScale2000.TabIndex = 21;
            // 
            // lookupPlScale10000
            // 
            this.lookupPlScale10000.Location = new System.Drawing.Point(661, 344);
            this.lookupPlScale10000.MenuManager = this.barManager1;
            this.lookupPlScale10000.Name = "lookupPlScale10000";
            this.lookupPlScale10000.Properties.NullText = "";
            this.lookupPlScale10000.Properties.View = this.gridView35;
            this.lookupPlScale10000.Size = new System.Drawing.Size(207, 20);
            this.lookupPlScale10000.TabIndex = 22;
            // 
            // meNote
            // 
            this.meNote.Location = new System.Drawing.Point(152, 384);
            this.meNote.MenuManager = this.barManager1;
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
            this.gridCoords.MenuManager = this.barManager1;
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
            this.grdCoordSys.MenuManager = this.barManager1;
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
            this.grdGbaseMarkRelate.MenuManager = this.barManager1;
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
            this.cmbGeoState.MenuManager = this.barManager1;
            this.cmbGeoState.Name = "cmbGeoState";
            this.cmbGeoState.Size = new System.Drawing.Size(289, 20);
            this.cmbGeoState.TabIndex = 28;
            // 
            // txtStateNote
            // 
            this.txtStateNote.Location = new System.Drawing.Point(590, 52);
            this.txtStateNote.MenuManager = this.barManager1;
            this.txtStateNote.Name = "txtStateNote";
            this.txtStateNote.Size = new System.Drawing.Size(291, 20);
            this.txtStateNote.TabIndex = 29;
            // 
            // ceTagSave
            // 
            this.ceTagSave.Location = new System.Drawing.Point(16, 106);
            this.ceTagSave.MenuManager = this.barManager1;
            this.ceTagSave.Name = "ceTagSave";
            this.ceTagSave.Properties.Caption = "Сдан на сохранность";
            this.ceTagSave.Size = new System.Drawing.Size(196, 20);
            this.ceTagSave.TabIndex = 30;
            this.ceTagSave.CheckedChanged += new System.EventHandler(this.ceTagSave_CheckedChanged);
            // 
            // deDateSave
            // 
            this.deDateSave.Location = new System.Drawing.Point(273, 106);
            this.deDateSave.MenuManager = this.barManager1;
            this.deDateSave.Name = "deDateSave";
            this.deDateSave.Size = new System.Drawing.Size(163, 20);
            this.deDateSave.TabIndex = 31;
            // 
            // lookupOrgSave
            // 
            this.lookupOrgSave.Location = new System.Drawing.Point(537, 106);
            this.lookupOrgSave.MenuManager = this.barManager1;
            this.lookupOrgSave.Name = "lookupOrgSave";
            this.lookupOrgSave.Properties.NullText = "";
            this.lookupOrgSave.Properties.View = this.searchLookUpEdit13View;
            this.lookupOrgSave.Size = new System.Drawing.Size(335, 20);
            this.lookupOrgSave.TabIndex = 32;
            // 
            // ceTagObserve
            // 
            this.ceTagObserve.Location = new System.Drawing.Point(16, 172);
            this.ceTagObserve.MenuManager = this.barManager1;
            this.ceTagObserve.Name = "ceTagObserve";
            this.ceTagObserve.Properties.Caption = "Обследован";
            this.ceTagObserve.Size = new System.Drawing.Size(196, 20);
            this.ceTagObserve.TabIndex = 33;
            this.ceTagObserve.CheckedChanged += new System.EventHandler(this.ceTagObserve_CheckedChanged);
            // 
            // deDateObserve
            // 
            this.deDateObserve.Location = new System.Drawing.Point(273, 172);
            this.deDateObserve.MenuManager = this.barManager1;
            this.deDateObserve.Name = "deDateObserve";
            this.deDateObserve.Size = new System.Drawing.Size(163, 20);
            this.deDateObserve.TabIndex = 34;
            // 
            // lookupOrgObserve
            // 
            this.lookupOrgObserve.Location = new System.Drawing.Point(537, 172);
            this.lookupOrgObserve.MenuManager = this.barManager1;
            this.lookupOrgObserve.Name = "lookupOrgObserve";
            this.lookupOrgObserve.Properties.NullText = "";
            this.lookupOrgObserve.Properties.View = this.searchLookUpEdit14View;
            this.lookupOrgObserve.Size = new System.Drawing.Size(335, 20);
            this.lookupOrgObserve.TabIndex = 35;
            // 
            // ceDestr
            // 
            this.ceDestr.Location = new System.Drawing.Point(16, 238);
            this.ceDestr.MenuManager = this.barManager1;
            this.ceDestr.Name = "ceDestr";
            this.ceDestr.Properties.Caption = "Уничтожен";
            this.ceDestr.Size = new System.Drawing.Size(196, 20);
            this.ceDestr.TabIndex = 36;
            this.ceDestr.CheckedChanged += new System.EventHandler(this.ceDestr_CheckedChanged);
            // 
            // deDATE_DESTR
            // 
            this.deDATE_DESTR.Location = new System.Drawing.Point(273, 238);
            this.deDATE_DESTR.MenuManager = this.barManager1;
            this.deDATE_DESTR.Name = "deDATE_DESTR";
            this.deDATE_DESTR.Size = new System.Drawing.Size(163, 20);
            this.deDATE_DESTR.TabIndex = 37;
            // 
            // lookupOrgDestr
            // 
            this.lookupOrgDestr.Location = new System.Drawing.Point(537, 238);
            this.lookupOrgDestr.MenuManager = this.barManager1;
            this.lookupOrgDestr.Name = "lookupOrgDestr";
            this.lookupOrgDestr.Properties.NullText = "";
            this.lookupOrgDestr.Properties.View = this.searchLookUpEdit15View;
            this.lookupOrgDestr.Size = new System.Drawing.Size(335, 20);
            this.lookupOrgDestr.TabIndex = 38;
            // 
            // txtACT_DESTR
            // 
            this.txtACT_DESTR.Location = new System.Drawing.Point(169, 262);
            this.txtACT_DESTR.MenuManager = this.barManager1;
            this.txtACT_DESTR.Name = "txtACT_DESTR";
            this.txtACT_DESTR.Size = new System.Drawing.Size(703, 20);
            this.txtACT_DESTR.TabIndex = 39;
            // 
            // txtCadNum
            // 
            this.txtCadNum.Location = new System.Drawing.Point(169, 328);
            this.txtCadNum.MenuManager = this.barManager1;
            this.txtCadNum.Name = "txtCadNum";
            this.txtCadNum.Size = new System.Drawing.Size(271, 20);
            this.txtCadNum.TabIndex = 40;
            // 
            // deCadDate
            // 
            this.deCadDate.Location = new System.Drawing.Point(539, 328);
            this.deCadDate.MenuManager = this.barManager1;
            this.deCadDate.Name = "deCadDate";
            this.deCadDate.Size = new System.Drawing.Size(333, 20);
            this.deCadDate.TabIndex = 41;
            // 
            // spinCadCost
            // 
            this.spinCadCost.Location = new System.Drawing.Point(169, 352);
            this.spinCadCost.MenuManager = this.barManager1;
            this.spinCadCost.Name = "spinCadCost";
            this.spinCadCost.Properties.MaxValue = new decimal(new int[] {1000000000, 0, 0, 0});
            this.spinCadCost.Size = new System.Drawing.Size(271, 20);
            this.spinCadCost.TabIndex = 42;
            // 
            // lookupCadOrg
            // 
            this.lookupCadOrg.Location = new System.Drawing.Point(539, 352);
            this.lookupCadOrg.MenuManager = this.barManager1;
            this.lookupCadOrg.Name = "lookupCadOrg";
            this.lookupCadOrg.Properties.NullText = "";
            this.lookupCadOrg.Properties.View = this.searchLookUpEdit4View;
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
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridView20
            // 
            this.gridView20.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView20.Name = "gridView20";
            this.gridView20.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView20.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit2View
            // 
            this.searchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit2View.Name = "searchLookUpEdit2View";
            this.searchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit3View
            // 
            this.searchLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit3View.Name = "searchLookUpEdit3View";
            this.searchLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit4View
            // 
            this.searchLookUpEdit4View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit4View.Name = "searchLookUpEdit4View";
            this.searchLookUpEdit4View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit4View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit13View
            // 
            this.searchLookUpEdit13View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit13View.Name = "searchLookUpEdit13View";
            this.searchLookUpEdit13View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit13View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit14View
            // 
            this.searchLookUpEdit14View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit14View.Name = "searchLookUpEdit14View";
            this.searchLookUpEdit14View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit14View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit15View
            // 
            this.searchLookUpEdit15View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit15View.Name = "searchLookUpEdit15View";
            this.searchLookUpEdit15View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit15View.OptionsView.ShowGroupPanel = false;
            // 
            // gridView32
            // 
            this.gridView32.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView32.Name = "gridView32";
            this.gridView32.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView32.OptionsView.ShowGroupPanel = false;
            // 
            // gridView34
            // 
            this.gridView34.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView34.Name = "gridView34";
            this.gridView34.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView34.OptionsView.ShowGroupPanel = false;
            // 
            // gridView35
            // 
            this.gridView35.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView35.Name = "gridView35";
            this.gridView35.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView35.OptionsView.ShowGroupPanel = false;
            // 
            // viewCoords
            // 
            this.viewCoords.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewCoords.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewCoords.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewCoords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.viewCoords.GridControl = this.gridCoords;
            this.viewCoords.Name = "viewCoords";
            this.viewCoords.OptionsView.ShowGroupPanel = false;
            this.viewCoords.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.viewCoords_RowStyle);
            this.viewCoords.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewCoords_PopupMenuShowing);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Номер";
            this.gridColumn1.FieldName = "GNM_NUM";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Наименование";
            this.gridColumn2.FieldName = "GNM_NAME";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Координата Y";
            this.gridColumn3.FieldName = "COORD_1";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Координата X";
            this.gridColumn4.FieldName = "COORD_2";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Высота";
            this.gridColumn5.FieldName = "COORD_3";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Дата изменения";
            this.gridColumn6.FieldName = "DATE_MODIF";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Код";
            this.gridColumn7.FieldName = "ID";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // viewGbaseMarkRelate
            // 
            this.viewGbaseMarkRelate.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewGbaseMarkRelate.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewGbaseMarkRelate.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewGbaseMarkRelate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn25,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13});
            this.viewGbaseMarkRelate.GridControl = this.grdGbaseMarkRelate;
            this.viewGbaseMarkRelate.Name = "viewGbaseMarkRelate";
            this.viewGbaseMarkRelate.OptionsView.ShowGroupPanel = false;
            this.viewGbaseMarkRelate.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewGbaseMarkRelate_PopupMenuShowing);
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "№";
            this.gridColumn8.FieldName = "ROWNUM";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 40;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Номер";
            this.gridColumn9.FieldName = "GNM_NUM";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Наименование";
            this.gridColumn10.FieldName = "GNM_NAME";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Вид связи";
            this.gridColumn25.ColumnEdit = this.ricmbRelateType;
            this.gridColumn25.FieldName = "RELATE_TYPE";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 3;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Координата Y";
            this.gridColumn11.FieldName = "COORD_1";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Координата X";
            this.gridColumn12.FieldName = "COORD_2";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 5;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Код";
            this.gridColumn13.FieldName = "ID";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // viewCoordSys
            // 
            this.viewCoordSys.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewCoordSys.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewCoordSys.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewCoordSys.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn39,
            this.colCoordSysGIName,
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45,
            this.gridColumn46,
            this.gridColumn47});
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
            this.gridColumn39.Caption = "Система координат";
            this.gridColumn39.ColumnEdit = this.cmbCoordSysType;
            this.gridColumn39.FieldName = "CL_CS_ID";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 0;
            // 
            // colCoordSysGIName
            // 
            this.colCoordSysGIName.Caption = "Пункт";
            this.colCoordSysGIName.Name = "colCoordSysGIName";
            this.colCoordSysGIName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colCoordSysGIName.OptionsColumn.AllowEdit = false;
            this.colCoordSysGIName.Visible = true;
            this.colCoordSysGIName.VisibleIndex = 1;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "Координата Y";
            this.gridColumn41.FieldName = "COORD_1";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 2;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "Координата X";
            this.gridColumn42.FieldName = "COORD_2";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 3;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "Высота";
            this.gridColumn43.FieldName = "COORD_3";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 4;
            // 
            // gridColumn44
            // 
            this.gridColumn44.Caption = "Единицы";
            this.gridColumn44.ColumnEdit = this.cmbCoordSysUnit;
            this.gridColumn44.FieldName = "CLU_ID";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 5;
            // 
            // gridColumn45
            // 
            this.gridColumn45.Caption = "Система высот";
            this.gridColumn45.ColumnEdit = this.cmbCoordSysH;
            this.gridColumn45.FieldName = "CLT_ID_ALT";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 6;
            // 
            // gridColumn46
            // 
            this.gridColumn46.Caption = "Изменил";
            this.gridColumn46.FieldName = "MODIFIER";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.OptionsColumn.AllowEdit = false;
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 7;
            // 
            // gridColumn47
            // 
            this.gridColumn47.Caption = "Дата изменения";
            this.gridColumn47.FieldName = "DATE_MODIF";
            this.gridColumn47.Name = "gridColumn47";
            this.gridColumn47.OptionsColumn.AllowEdit = false;
            this.gridColumn47.Visible = true;
            this.gridColumn47.VisibleIndex = 8;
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
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.tabbedControlGroup1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 640);
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.layoutControlItem31});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(876, 566);
            this.layoutControlGroup2.Text = "Основные сведения";
            this.layoutControlGroup2.GroupBordersVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem25});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(876, 262);
            this.layoutControlGroup4.Text = "Пункт";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 266);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(876, 62);
            this.layoutControlGroup5.Text = "Планшеты";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lcgCoord,
            this.lcgCoordSystems,
            this.lcgGbaseMarkRelate});
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(876, 566);
            this.layoutControlGroup6.Text = "Координаты";
            this.layoutControlGroup6.GroupBordersVisible = false;
            // 
            // lcgCoord
            // 
            this.lcgCoord.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem29});
            this.lcgCoord.Location = new System.Drawing.Point(0, 0);
            this.lcgCoord.Name = "lcgCoord";
            this.lcgCoord.Size = new System.Drawing.Size(876, 132);
            this.lcgCoord.Text = "Координаты пункта";
            // 
            // lcgCoordSystems
            // 
            this.lcgCoordSystems.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem78});
            this.lcgCoordSystems.Location = new System.Drawing.Point(0, 136);
            this.lcgCoordSystems.Name = "lcgCoordSystems";
            this.lcgCoordSystems.Size = new System.Drawing.Size(876, 178);
            this.lcgCoordSystems.Text = "Координаты в других системах";
            // 
            // lcgGbaseMarkRelate
            // 
            this.lcgGbaseMarkRelate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem65,
            this.emptySpaceItem7,
            this.layoutControlItem30});
            this.lcgGbaseMarkRelate.Location = new System.Drawing.Point(0, 318);
            this.lcgGbaseMarkRelate.Name = "lcgGbaseMarkRelate";
            this.lcgGbaseMarkRelate.Size = new System.Drawing.Size(876, 188);
            this.lcgGbaseMarkRelate.Text = "Смежные пункты и реперы";
            // 
            // lcgGeoItemState
            // 
            this.lcgGeoItemState.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlGroup7,
            this.layoutControlGroup28,
            this.layoutControlGroup29,
            this.lcgKadastr});
            this.lcgGeoItemState.Name = "lcgGeoItemState";
            this.lcgGeoItemState.Size = new System.Drawing.Size(876, 566);
            this.lcgGeoItemState.Text = "Состояние";
            this.lcgGeoItemState.GroupBordersVisible = false;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem102,
            this.layoutControlItem103,
            this.layoutControlItem104});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 28);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(876, 62);
            this.layoutControlGroup7.Text = "Сохранность";
            // 
            // layoutControlGroup28
            // 
            this.layoutControlGroup28.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem105,
            this.layoutControlItem106,
            this.layoutControlItem107});
            this.layoutControlGroup28.Location = new System.Drawing.Point(0, 94);
            this.layoutControlGroup28.Name = "layoutControlGroup28";
            this.layoutControlGroup28.Size = new System.Drawing.Size(876, 62);
            this.layoutControlGroup28.Text = "Обследование";
            // 
            // layoutControlGroup29
            // 
            this.layoutControlGroup29.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem108,
            this.layoutControlItem109,
            this.layoutControlItem110,
            this.layoutControlItem129});
            this.layoutControlGroup29.Location = new System.Drawing.Point(0, 160);
            this.layoutControlGroup29.Name = "layoutControlGroup29";
            this.layoutControlGroup29.Size = new System.Drawing.Size(876, 86);
            this.layoutControlGroup29.Text = "Уничтожение";
            // 
            // lcgKadastr
            // 
            this.lcgKadastr.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem130,
            this.layoutControlItem153,
            this.layoutControlItem154,
            this.layoutControlItem200});
            this.lcgKadastr.Location = new System.Drawing.Point(0, 250);
            this.lcgKadastr.Name = "lcgKadastr";
            this.lcgKadastr.Size = new System.Drawing.Size(876, 86);
            this.lcgKadastr.Text = "Кадастровые сведения";
            // 
            // lcgAddress
            // 
            this.lcgAddress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem35,
            this.emptySpaceItem3});
            this.lcgAddress.Name = "lcgAddress";
            this.lcgAddress.Size = new System.Drawing.Size(876, 566);
            this.lcgAddress.Text = "Адрес";
            this.lcgAddress.GroupBordersVisible = false;
            // 
            // lcgFiles
            // 
            this.lcgFiles.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem12});
            this.lcgFiles.Name = "lcgFiles";
            this.lcgFiles.Size = new System.Drawing.Size(876, 566);
            this.lcgFiles.Text = "Файлы";
            this.lcgFiles.GroupBordersVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(896, 596);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.LayoutGroup[] {
                this.layoutControlGroup2,
            this.layoutControlGroup6,
            this.lcgGeoItemState,
            this.lcgAddress,
            this.lcgFiles});
            this.tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 600);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(680, 34);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnOK;
            this.layoutControlItem2.Location = new System.Drawing.Point(680, 602);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(105, 30);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnCancel;
            this.layoutControlItem3.Location = new System.Drawing.Point(788, 602);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(105, 30);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtGNM_NUM;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem4.Text = "Номер пункта";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtGNM_NAME;
            this.layoutControlItem6.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem6.Text = "Наименование";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.NetWorkCombo;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem7.Text = "Сеть";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(165, 13);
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
            this.layoutControlItem8.Control = this.cmbGNM_CLASS;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem8.Text = "Класс";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cmbGNM_RANK;
            this.layoutControlItem9.Location = new System.Drawing.Point(430, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem9.Text = "Разряд";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cmbGNS_TYPE;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem10.Text = "Тип знака";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cmbGNS_CENTER;
            this.layoutControlItem11.Location = new System.Drawing.Point(430, 72);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem11.Text = "Тип центра";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.spinH_CALC;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem13.Text = "Высота знака";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.txtMapNmb;
            this.layoutControlItem14.Location = new System.Drawing.Point(430, 96);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem14.Text = "Номер на карте";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.deDATE_LAYING;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem15.Text = "Дата закладки";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.lookupCLT_ORG_LAYING_ID;
            this.layoutControlItem16.Location = new System.Drawing.Point(430, 120);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem16.Text = "Организация закладки";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.deXY_CALC_DATE;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem17.Text = "Дата вычисления X, Y";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.lookupCLT_ORG_CALC_ID;
            this.layoutControlItem18.Location = new System.Drawing.Point(430, 144);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem18.Text = "Организация-вычислитель";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.deDATE_H_CALC;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem19.Text = "Дата вычисления высоты";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.lookupCLT_ORG_H_CALC_ID;
            this.layoutControlItem22.Location = new System.Drawing.Point(430, 168);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem22.Text = "Вычислитель высоты";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.cmbStatus;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem23.Text = "Статус";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.deDATE_MODIF;
            this.layoutControlItem25.Location = new System.Drawing.Point(430, 192);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem25.Text = "Дата изменения";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(165, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.lookupPlScale500;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem26.Text = "М 1:500";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.lookupPlScale2000;
            this.layoutControlItem27.Location = new System.Drawing.Point(286, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem27.Text = "М 1:2000";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.lookupPlScale10000;
            this.layoutControlItem28.Location = new System.Drawing.Point(572, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem28.Text = "М 1:10000";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(70, 13);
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
            this.layoutControlItem29.Control = this.gridCoords;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(860, 100);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem78
            // 
            this.layoutControlItem78.Control = this.grdCoordSys;
            this.layoutControlItem78.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem78.Name = "layoutControlItem78";
            this.layoutControlItem78.Size = new System.Drawing.Size(860, 146);
            this.layoutControlItem78.TextVisible = false;
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.btnAddRelate;
            this.layoutControlItem65.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(150, 28);
            this.layoutControlItem65.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(150, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(710, 28);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.grdGbaseMarkRelate;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(860, 128);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.cmbGeoState;
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(436, 24);
            this.layoutControlItem32.Text = "Состояние пункта";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(140, 13);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.txtStateNote;
            this.layoutControlItem33.Location = new System.Drawing.Point(438, 0);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem33.Text = "Описание состояния";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(140, 13);
            // 
            // layoutControlItem102
            // 
            this.layoutControlItem102.Control = this.ceTagSave;
            this.layoutControlItem102.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem102.Name = "layoutControlItem102";
            this.layoutControlItem102.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem102.TextVisible = false;
            // 
            // layoutControlItem103
            // 
            this.layoutControlItem103.Control = this.deDateSave;
            this.layoutControlItem103.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem103.Name = "layoutControlItem103";
            this.layoutControlItem103.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem103.Text = "Дата";
            this.layoutControlItem103.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem104
            // 
            this.layoutControlItem104.Control = this.lookupOrgSave;
            this.layoutControlItem104.Location = new System.Drawing.Point(428, 0);
            this.layoutControlItem104.Name = "layoutControlItem104";
            this.layoutControlItem104.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem104.Text = "Организация";
            this.layoutControlItem104.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem105
            // 
            this.layoutControlItem105.Control = this.ceTagObserve;
            this.layoutControlItem105.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem105.Name = "layoutControlItem105";
            this.layoutControlItem105.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem105.TextVisible = false;
            // 
            // layoutControlItem106
            // 
            this.layoutControlItem106.Control = this.deDateObserve;
            this.layoutControlItem106.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem106.Name = "layoutControlItem106";
            this.layoutControlItem106.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem106.Text = "Дата";
            this.layoutControlItem106.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem107
            // 
            this.layoutControlItem107.Control = this.lookupOrgObserve;
            this.layoutControlItem107.Location = new System.Drawing.Point(428, 0);
            this.layoutControlItem107.Name = "layoutControlItem107";
            this.layoutControlItem107.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem107.Text = "Организация";
            this.layoutControlItem107.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem108
            // 
            this.layoutControlItem108.Control = this.ceDestr;
            this.layoutControlItem108.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem108.Name = "layoutControlItem108";
            this.layoutControlItem108.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem108.TextVisible = false;
            // 
            // layoutControlItem109
            // 
            this.layoutControlItem109.Control = this.deDATE_DESTR;
            this.layoutControlItem109.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem109.Name = "layoutControlItem109";
            this.layoutControlItem109.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem109.Text = "Дата";
            this.layoutControlItem109.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem110
            // 
            this.layoutControlItem110.Control = this.lookupOrgDestr;
            this.layoutControlItem110.Location = new System.Drawing.Point(428, 0);
            this.layoutControlItem110.Name = "layoutControlItem110";
            this.layoutControlItem110.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem110.Text = "Организация";
            this.layoutControlItem110.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem129
            // 
            this.layoutControlItem129.Control = this.txtACT_DESTR;
            this.layoutControlItem129.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem129.Name = "layoutControlItem129";
            this.layoutControlItem129.Size = new System.Drawing.Size(860, 24);
            this.layoutControlItem129.Text = "Акт об уничтожении";
            this.layoutControlItem129.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem130
            // 
            this.layoutControlItem130.Control = this.txtCadNum;
            this.layoutControlItem130.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem130.Name = "layoutControlItem130";
            this.layoutControlItem130.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem130.Text = "Кадастровый номер";
            this.layoutControlItem130.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem153
            // 
            this.layoutControlItem153.Control = this.deCadDate;
            this.layoutControlItem153.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem153.Name = "layoutControlItem153";
            this.layoutControlItem153.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem153.Text = "Дата";
            this.layoutControlItem153.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem154
            // 
            this.layoutControlItem154.Control = this.spinCadCost;
            this.layoutControlItem154.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem154.Name = "layoutControlItem154";
            this.layoutControlItem154.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem154.Text = "Кадастровая стоимость";
            this.layoutControlItem154.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem200
            // 
            this.layoutControlItem200.Control = this.lookupCadOrg;
            this.layoutControlItem200.Location = new System.Drawing.Point(430, 24);
            this.layoutControlItem200.Name = "layoutControlItem200";
            this.layoutControlItem200.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem200.Text = "Организация";
            this.layoutControlItem200.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.ucAddress1;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(876, 150);
            this.layoutControlItem35.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 150);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(876, 356);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.ucGeoItemFiles1;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(876, 506);
            this.layoutControlItem12.TextVisible = false;
            // 
            // dxErrorProv
            // 
            this.dxErrorProv.ContainerControl = this;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 640);
            this.barDockControlBottom.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 640);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(900, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 640);
            // 
            // frmGeoItemEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGeoItemEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Геопункт";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGeoItemEditor_FormClosing);
            this.Load += new System.EventHandler(this.frmGeoItemEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoordSysType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbRelateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoordSys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGbaseMarkRelate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCoords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit15View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit14View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit13View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCadOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCadCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem154)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCadDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem153)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCadNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACT_DESTR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgDestr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_DESTR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDestr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgObserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateObserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagObserve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOrgSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTagSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStateNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGeoState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGbaseMarkRelate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCoordSys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCoords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale10000.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale2000.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPlScale500.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_MODIF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_H_CALC_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_H_CALC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_CALC_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deXY_CALC_DATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCLT_ORG_LAYING_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDATE_LAYING.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapNmb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinH_CALC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_CENTER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNS_TYPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_RANK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGNM_CLASS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGN_KIND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetWorkCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGNM_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgKadastr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGeoItemState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGbaseMarkRelate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCoordSystems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCoord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
