namespace GarveVel
{
    partial class ucLabData
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.lblGroupSelect = new System.Windows.Forms.Label();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.btnPasteRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnLayoutSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.ucGridProps = new DRARARO_Utils.GridUtils.GridProps();
            this.ludGroupSelector = new DevExpress.XtraEditors.LookUpEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tabLabData = new DevExpress.XtraTab.XtraTabControl();
            this.pagePhysical = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.gridPhysical = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewPhysical = new DRARARO_Utils.GridEx.GridViewEx();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.txtSampleSDText = new DevExpress.XtraEditors.TextEdit();
            this.lbSampleSoilDescr = new DevExpress.XtraEditors.LabelControl();
            this.btnPhysicCellIgnore = new DevExpress.XtraEditors.SimpleButton();
            this.btnPhysicRowIgnore = new DevExpress.XtraEditors.SimpleButton();
            this.btnSumCorrect = new DevExpress.XtraEditors.SimpleButton();
            this.popDeep = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridDeep = new DevExpress.XtraGrid.GridControl();
            this.viewDeep = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn67 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn68 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridPhysicalAnalytic = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewPhysicalAnalytic = new DRARARO_Utils.GridEx.GridViewEx();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lcPhysical = new DevExpress.XtraLayout.LayoutControl();
            this.txtPhysSD_TEXTClassif = new DevExpress.XtraEditors.TextEdit();
            this.txtPhysSD_TEXTCalc = new DevExpress.XtraEditors.TextEdit();
            this.btnPrintPhysStat = new DevExpress.XtraEditors.SimpleButton();
            this.lblGeoIndex = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPhysicalBS_Name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblAnalyticCaption = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pagePhysicalAfterExperiment = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl19 = new DevExpress.XtraEditors.PanelControl();
            this.gridPhysicalAnalyticExp = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewPhysicalAnalyticExp = new DRARARO_Utils.GridEx.GridViewEx();
            this.panelControl1Exp = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblGeoIndexExp = new DevExpress.XtraEditors.LabelControl();
            this.txtPhysSD_TEXTClassifExp = new DevExpress.XtraEditors.TextEdit();
            this.txtPhysSD_TEXTCalcExp = new DevExpress.XtraEditors.TextEdit();
            this.btnPrintPhysStatExp = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPhysicalBS_NameExp = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterControl5 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl20 = new DevExpress.XtraEditors.PanelControl();
            this.gridPhysicalExp = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewPhysicalExp = new DRARARO_Utils.GridEx.GridViewEx();
            this.panelControl11Exp = new DevExpress.XtraEditors.PanelControl();
            this.txtSampleSDTextExp = new DevExpress.XtraEditors.TextEdit();
            this.lbSampleSoilDescrExp = new DevExpress.XtraEditors.LabelControl();
            this.btnPhysicCellIgnoreExp = new DevExpress.XtraEditors.SimpleButton();
            this.btnPhysicRowIgnoreExp = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.pageGranulo = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl13 = new DevExpress.XtraEditors.PanelControl();
            this.gridGranulo2 = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewGranulo2 = new DRARARO_Utils.GridEx.GridViewEx();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridGranuloAnalytic = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewGranuloAnalytic = new DRARARO_Utils.GridEx.GridViewEx();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lblgridGranAnalCaption = new DevExpress.XtraEditors.LabelControl();
            this.btnPrintGranAnal = new DevExpress.XtraEditors.SimpleButton();
            this.pageChemicalWater = new DevExpress.XtraTab.XtraTabPage();
            this.gridChemicalWater = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewChemicalWater = new DRARARO_Utils.GridEx.GridViewEx();
            this.pageChemicalWaterExtr = new DevExpress.XtraTab.XtraTabPage();
            this.gridChemicalWaterExtr = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewChemicalWaterExtr = new DRARARO_Utils.GridEx.GridViewEx();
            this.pageCorrosive = new DevExpress.XtraTab.XtraTabPage();
            this.gridCorrosive = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewCorrosive = new DRARARO_Utils.GridEx.GridViewEx();
            this.gridColumn47 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn64 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.corrosiveDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn50 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn51 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageGroundwater = new DevExpress.XtraTab.XtraTabPage();
            this.gridGroundWater = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewGroundWater = new DRARARO_Utils.GridEx.GridViewEx();
            this.gridColumn59 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn61 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGW_DEPTH = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn63 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn62 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGW_DATE = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn60 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGW_PRESSURE_W = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pageCompressive = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
            this.btnCompressiveCellIgnore = new DevExpress.XtraEditors.SimpleButton();
            this.btnCompressiveRowIgnore = new DevExpress.XtraEditors.SimpleButton();
            this.gridCompressive = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewCompression = new DRARARO_Utils.GridEx.GridViewEx();
            this.repFT_TYPE = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.splitterControl4 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.gridCompressiveStat = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewCompressiveStat = new DRARARO_Utils.GridEx.GridViewEx();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.lblCompressiveBS_Name = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCompressStat = new DevExpress.XtraEditors.TextEdit();
            this.lblCompressStat = new DevExpress.XtraEditors.LabelControl();
            this.btnPrintCompressStat = new DevExpress.XtraEditors.SimpleButton();
            this.pageShearing = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl17 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl18 = new DevExpress.XtraEditors.PanelControl();
            this.btnShearingCellIgnore = new DevExpress.XtraEditors.SimpleButton();
            this.btnShearingRowIgnore = new DevExpress.XtraEditors.SimpleButton();
            this.gridShearing = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewShearing = new DRARARO_Utils.GridEx.GridViewEx();
            this.splitterControl3 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.gridShearingStat = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewShearingStat = new DRARARO_Utils.GridEx.GridViewEx();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblShearBS_NAME = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtShearingStat = new DevExpress.XtraEditors.TextEdit();
            this.lblShearingStat = new DevExpress.XtraEditors.LabelControl();
            this.btnPrintShearingStat = new DevExpress.XtraEditors.SimpleButton();
            this.pageMoisture = new DevExpress.XtraTab.XtraTabPage();
            this.gridMOISTURE = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewMOISTURE = new DRARARO_Utils.GridEx.GridViewEx();
            this.gridColumn52 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn53 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.moistureDeep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn55 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn56 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn57 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn58 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageFiltration = new DevExpress.XtraTab.XtraTabPage();
            this.gridFiltration = new DRARARO_Utils.GridEx.GridControlEx();
            this.viewFiltration = new DRARARO_Utils.GridEx.GridViewEx();
            this.repDeep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ludGroupSelector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLabData)).BeginInit();
            this.tabLabData.SuspendLayout();
            this.pagePhysical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            this.panelControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSampleSDText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeep)).BeginInit();
            this.popDeep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysicalAnalytic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysicalAnalytic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcPhysical)).BeginInit();
            this.lcPhysical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTClassif.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTCalc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhysicalBS_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnalyticCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.pagePhysicalAfterExperiment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).BeginInit();
            this.panelControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysicalAnalyticExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysicalAnalyticExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1Exp)).BeginInit();
            this.panelControl1Exp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTClassifExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhysSD_TEXTCalcExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhysicalBS_NameExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).BeginInit();
            this.panelControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPhysicalExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPhysicalExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11Exp)).BeginInit();
            this.panelControl11Exp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSampleSDTextExp.Properties)).BeginInit();
            this.pageGranulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).BeginInit();
            this.panelControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGranulo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGranulo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGranuloAnalytic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGranuloAnalytic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.pageChemicalWater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChemicalWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewChemicalWater)).BeginInit();
            this.pageChemicalWaterExtr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChemicalWaterExtr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewChemicalWaterExtr)).BeginInit();
            this.pageCorrosive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCorrosive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCorrosive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit7)).BeginInit();
            this.pageGroundwater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroundWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGroundWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_DEPTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_DATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_DATE.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGW_PRESSURE_W)).BeginInit();
            this.pageCompressive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
            this.panelControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).BeginInit();
            this.panelControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompressive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCompression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFT_TYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompressiveStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCompressiveStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompressStat.Properties)).BeginInit();
            this.pageShearing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).BeginInit();
            this.panelControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl18)).BeginInit();
            this.panelControl18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridShearing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewShearing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridShearingStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewShearingStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShearingStat.Properties)).BeginInit();
            this.pageMoisture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMOISTURE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMOISTURE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit5)).BeginInit();
            this.pageFiltration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiltration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiltration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDeep)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl8
            // 
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.lblGroupSelect);
            this.panelControl8.Controls.Add(this.panelControl5);
            this.panelControl8.Controls.Add(this.ludGroupSelector);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(950, 38);
            this.panelControl8.TabIndex = 2;
            // 
            // lblGroupSelect
            // 
            this.lblGroupSelect.AutoSize = true;
            this.lblGroupSelect.ForeColor = System.Drawing.Color.Black;
            this.lblGroupSelect.Location = new System.Drawing.Point(8, 13);
            this.lblGroupSelect.Name = "lblGroupSelect";
            this.lblGroupSelect.Size = new System.Drawing.Size(108, 13);
            this.lblGroupSelect.TabIndex = 22;
            this.lblGroupSelect.Text = "Группы выработок:";
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.btnPasteRow);
            this.panelControl5.Controls.Add(this.btnLayoutSave);
            this.panelControl5.Controls.Add(this.btnPrint);
            this.panelControl5.Controls.Add(this.ucGridProps);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl5.Location = new System.Drawing.Point(628, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(322, 38);
            this.panelControl5.TabIndex = 21;
            // 
            // btnPasteRow
            // 
            this.btnPasteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPasteRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPasteRow.Location = new System.Drawing.Point(201, 9);
            this.btnPasteRow.Name = "btnPasteRow";
            this.btnPasteRow.Size = new System.Drawing.Size(30, 23);
            this.btnPasteRow.TabIndex = 21;
            this.btnPasteRow.ToolTip = "Вставить строку показателей из буфера обмена";
            this.btnPasteRow.Click += new System.EventHandler(this.btnPasteRow_Click);
            // 
            // btnLayoutSave
            // 
            this.btnLayoutSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLayoutSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLayoutSave.Location = new System.Drawing.Point(3, 9);
            this.btnLayoutSave.Name = "btnLayoutSave";
            this.btnLayoutSave.Size = new System.Drawing.Size(80, 23);
            this.btnLayoutSave.TabIndex = 18;
            this.btnLayoutSave.Text = "Сохр. макет";
            this.btnLayoutSave.Click += new System.EventHandler(this.btnLayoutSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Location = new System.Drawing.Point(239, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 23);
            this.btnPrint.TabIndex = 16;
            this.btnPrint.Text = "Напечатать";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ucGridProps
            // 
            this.ucGridProps.gridview = null;
            this.ucGridProps.Location = new System.Drawing.Point(95, 9);
            this.ucGridProps.Name = "ucGridProps";
            this.ucGridProps.Size = new System.Drawing.Size(80, 28);
            this.ucGridProps.TabIndex = 20;
            // 
            // ludGroupSelector
            // 
            this.ludGroupSelector.EditValue = "";
            this.ludGroupSelector.Location = new System.Drawing.Point(120, 9);
            this.ludGroupSelector.MenuManager = this.barManager1;
            this.ludGroupSelector.Name = "ludGroupSelector";
            this.ludGroupSelector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ludGroupSelector.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("G_ID", "G_ID", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("G_NAME", "Группа")});
            this.ludGroupSelector.Size = new System.Drawing.Size(176, 20);
            this.ludGroupSelector.TabIndex = 23;
            this.ludGroupSelector.EditValueChanged += new System.EventHandler(this.ludGroupSelector_EditValueChanged);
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
            this.barDockControlTop.Size = new System.Drawing.Size(950, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 633);
            this.barDockControlBottom.Size = new System.Drawing.Size(950, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 633);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(950, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 633);
            // 
            // tabLabData
            // 
            this.tabLabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLabData.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.tabLabData.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabLabData.Location = new System.Drawing.Point(0, 38);
            this.tabLabData.MultiLine = DevExpress.Utils.DefaultBoolean.False;
            this.tabLabData.Name = "tabLabData";
            this.tabLabData.SelectedTabPage = this.pagePhysical;
            this.tabLabData.Size = new System.Drawing.Size(950, 595);
            this.tabLabData.TabIndex = 3;
            this.tabLabData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagePhysical,
            this.pagePhysicalAfterExperiment,
            this.pageGranulo,
            this.pageChemicalWater,
            this.pageChemicalWaterExtr,
            this.pageCorrosive,
            this.pageGroundwater,
            this.pageCompressive,
            this.pageShearing,
            this.pageMoisture,
            this.pageFiltration});
            this.tabLabData.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabLabData_SelectedPageChanged);
            // 
            // pagePhysical
            // 
            this.pagePhysical.Controls.Add(this.panelControl12);
            this.pagePhysical.Controls.Add(this.panelControl11);
            this.pagePhysical.Controls.Add(this.popDeep);
            this.pagePhysical.Controls.Add(this.splitterControl1);
            this.pagePhysical.Controls.Add(this.panelControl2);
            this.pagePhysical.Name = "pagePhysical";
            this.pagePhysical.Size = new System.Drawing.Size(944, 567);
            this.pagePhysical.Text = "Физ. показатели";
            // 
            // panelControl12
            // 
            this.panelControl12.Controls.Add(this.gridPhysical);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl12.Location = new System.Drawing.Point(0, 0);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Size = new System.Drawing.Size(944, 216);
            this.panelControl12.TabIndex = 12;
            // 
            // gridPhysical
            // 
            this.gridPhysical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPhysical.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridPhysical_EmbeddedNavigator_ButtonClick);
            this.gridPhysical.Location = new System.Drawing.Point(2, 2);
            this.gridPhysical.MainView = this.viewPhysical;
            this.gridPhysical.MenuManager = this.barManager1;
            this.gridPhysical.Name = "gridPhysical";
            this.gridPhysical.Size = new System.Drawing.Size(940, 212);
            this.gridPhysical.TabIndex = 10;
            this.gridPhysical.UseEmbeddedNavigator = true;
            this.gridPhysical.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPhysical});
            this.gridPhysical.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridPhysical_ProcessGridKey);
            this.gridPhysical.Enter += new System.EventHandler(this.gridPhysical_Enter);
            // 
            // viewPhysical
            // 
            this.viewPhysical.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewPhysical.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viewPhysical.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewPhysical.ColumnPanelRowHeight = 60;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
            this.InitializeComponentPart9();
            this.InitializeComponentPart10();
        }

        #endregion
    }
}
