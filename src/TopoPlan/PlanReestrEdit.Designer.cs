namespace GarveVel.TopoPlan
{
    partial class PlanReestrEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblPL_NUM = new DevExpress.XtraEditors.LabelControl();
            this.lblCREATOR = new DevExpress.XtraEditors.LabelControl();
            this.lblDATE_CR = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tabProperties = new DevExpress.XtraTab.XtraTabControl();
            this.pageCommon = new DevExpress.XtraTab.XtraTabPage();
            this.pnlDataControls = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.CLT_TOPO_TYPE = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.TP_MANAGER = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.TP_CHECKER = new DevExpress.XtraEditors.TextEdit();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.TP_EXECUTOR = new DevExpress.XtraEditors.TextEdit();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.btnSTORAGE_PATH = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenExplorer = new DevExpress.XtraEditors.SimpleButton();
            this.TP_STORAGE_PATH = new DevExpress.XtraEditors.TextEdit();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.DATE_CR = new DevExpress.XtraEditors.DateEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.CREATOR = new DevExpress.XtraEditors.TextEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.TP_DATE = new DevExpress.XtraEditors.DateEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.PL_NUM = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblCLT_TOPO_TYPE = new DevExpress.XtraEditors.LabelControl();
            this.chTP_GIS_KGA = new System.Windows.Forms.CheckBox();
            this.lblTP_MANAGER = new DevExpress.XtraEditors.LabelControl();
            this.lblTP_CHECKER = new DevExpress.XtraEditors.LabelControl();
            this.lblTP_DATE = new DevExpress.XtraEditors.LabelControl();
            this.lblTP_STORAGE_PATH = new DevExpress.XtraEditors.LabelControl();
            this.lblTP_EXECUTOR = new DevExpress.XtraEditors.LabelControl();
            this.pageFiles = new DevExpress.XtraTab.XtraTabPage();
            this.ucGeoItemFiles1 = new GarveVel.GeoItem.ucGeoItemFiles();
            this.oFDSTORAGE_PATH = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabProperties)).BeginInit();
            this.tabProperties.SuspendLayout();
            this.pageCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).BeginInit();
            this.pnlDataControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CLT_TOPO_TYPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TP_MANAGER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TP_CHECKER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TP_EXECUTOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TP_STORAGE_PATH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DATE_CR.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DATE_CR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CREATOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TP_DATE.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TP_DATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PL_NUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.pageFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // lblPL_NUM
            // 
            this.lblPL_NUM.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblPL_NUM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblPL_NUM, "Выберите номер планшета");
            this.lblPL_NUM.Location = new System.Drawing.Point(9, 6);
            this.lblPL_NUM.Name = "lblPL_NUM";
            this.lblPL_NUM.Size = new System.Drawing.Size(112, 20);
            this.lblPL_NUM.TabIndex = 5;
            this.lblPL_NUM.Text = "Номер планшета";
            // 
            // lblCREATOR
            // 
            this.lblCREATOR.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCREATOR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblCREATOR, "Введите значение");
            this.lblCREATOR.Location = new System.Drawing.Point(9, 63);
            this.lblCREATOR.Name = "lblCREATOR";
            this.lblCREATOR.Size = new System.Drawing.Size(112, 20);
            this.lblCREATOR.TabIndex = 2;
            this.lblCREATOR.Text = "Создатель";
            // 
            // lblDATE_CR
            // 
            this.lblDATE_CR.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDATE_CR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorProvider1.SetError(this.lblDATE_CR, "Введите значение");
            this.lblDATE_CR.Location = new System.Drawing.Point(9, 91);
            this.lblDATE_CR.Name = "lblDATE_CR";
            this.lblDATE_CR.Size = new System.Drawing.Size(112, 20);
            this.lblDATE_CR.TabIndex = 1;
            this.lblDATE_CR.Text = "Дата создания";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 517);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(804, 54);
            this.pnlButtons.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(724, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(643, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Сохранить";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabProperties
            // 
            this.tabProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProperties.Location = new System.Drawing.Point(0, 0);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.SelectedTabPage = this.pageCommon;
            this.tabProperties.Size = new System.Drawing.Size(804, 517);
            this.tabProperties.TabIndex = 6;
            this.tabProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageCommon,
            this.pageFiles});
            this.tabProperties.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabProperties_SelectedPageChanged);
            // 
            // pageCommon
            // 
            this.pageCommon.Controls.Add(this.pnlDataControls);
            this.pageCommon.Name = "pageCommon";
            this.pageCommon.Size = new System.Drawing.Size(798, 489);
            this.pageCommon.Text = "Свойства";
            // 
            // pnlDataControls
            // 
            this.pnlDataControls.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataControls.Appearance.Options.UseBackColor = true;
            this.pnlDataControls.Controls.Add(this.panelControl3);
            this.pnlDataControls.Controls.Add(this.panelControl1);
            this.pnlDataControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataControls.Location = new System.Drawing.Point(0, 0);
            this.pnlDataControls.Name = "pnlDataControls";
            this.pnlDataControls.Size = new System.Drawing.Size(798, 489);
            this.pnlDataControls.TabIndex = 1;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.panelControl9);
            this.panelControl3.Controls.Add(this.panelControl8);
            this.panelControl3.Controls.Add(this.panelControl2);
            this.panelControl3.Controls.Add(this.panelControl11);
            this.panelControl3.Controls.Add(this.panelControl10);
            this.panelControl3.Controls.Add(this.panelControl7);
            this.panelControl3.Controls.Add(this.panelControl6);
            this.panelControl3.Controls.Add(this.panelControl5);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(162, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl3.Size = new System.Drawing.Size(634, 485);
            this.panelControl3.TabIndex = 7;
            // 
            // panelControl9
            // 
            this.panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl9.Controls.Add(this.CLT_TOPO_TYPE);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl9.Location = new System.Drawing.Point(3, 221);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl9.Size = new System.Drawing.Size(628, 26);
            this.panelControl9.TabIndex = 30;
            // 
            // CLT_TOPO_TYPE
            // 
            this.CLT_TOPO_TYPE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLT_TOPO_TYPE.Location = new System.Drawing.Point(4, 4);
            this.CLT_TOPO_TYPE.Name = "CLT_TOPO_TYPE";
            this.CLT_TOPO_TYPE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLT_TOPO_TYPE.Size = new System.Drawing.Size(620, 20);
            this.CLT_TOPO_TYPE.TabIndex = 29;
            // 
            // panelControl8
            // 
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.TP_MANAGER);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl8.Location = new System.Drawing.Point(3, 195);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl8.Size = new System.Drawing.Size(628, 26);
            this.panelControl8.TabIndex = 13;
            // 
            // TP_MANAGER
            // 
            this.TP_MANAGER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TP_MANAGER.Location = new System.Drawing.Point(4, 4);
            this.TP_MANAGER.Name = "TP_MANAGER";
            this.TP_MANAGER.Properties.MaxLength = 100;
            this.TP_MANAGER.Size = new System.Drawing.Size(620, 20);
            this.TP_MANAGER.TabIndex = 6;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.TP_CHECKER);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(3, 169);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl2.Size = new System.Drawing.Size(628, 26);
            this.panelControl2.TabIndex = 12;
            // 
            // TP_CHECKER
            // 
            this.TP_CHECKER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TP_CHECKER.Location = new System.Drawing.Point(4, 4);
            this.TP_CHECKER.Name = "TP_CHECKER";
            this.TP_CHECKER.Properties.MaxLength = 100;
            this.TP_CHECKER.Size = new System.Drawing.Size(620, 20);
            this.TP_CHECKER.TabIndex = 6;
            // 
            // panelControl11
            // 
            this.panelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl11.Controls.Add(this.TP_EXECUTOR);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(3, 143);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl11.Size = new System.Drawing.Size(628, 26);
            this.panelControl11.TabIndex = 11;
            // 
            // TP_EXECUTOR
            // 
            this.TP_EXECUTOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TP_EXECUTOR.Location = new System.Drawing.Point(4, 4);
            this.TP_EXECUTOR.Name = "TP_EXECUTOR";
            this.TP_EXECUTOR.Properties.MaxLength = 100;
            this.TP_EXECUTOR.Size = new System.Drawing.Size(620, 20);
            this.TP_EXECUTOR.TabIndex = 6;
            // 
            // panelControl10
            // 
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.btnSTORAGE_PATH);
            this.panelControl10.Controls.Add(this.btnOpenExplorer);
            this.panelControl10.Controls.Add(this.TP_STORAGE_PATH);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl10.Location = new System.Drawing.Point(3, 115);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl10.Size = new System.Drawing.Size(628, 28);
            this.panelControl10.TabIndex = 10;
            // 
            // btnSTORAGE_PATH
            // 
            this.btnSTORAGE_PATH.Location = new System.Drawing.Point(464, 4);
            this.btnSTORAGE_PATH.Name = "btnSTORAGE_PATH";
            this.btnSTORAGE_PATH.Size = new System.Drawing.Size(88, 20);
            this.btnSTORAGE_PATH.TabIndex = 16;
            this.btnSTORAGE_PATH.Text = "Указать путь";
            this.btnSTORAGE_PATH.Click += new System.EventHandler(this.btnSTORAGE_PATH_Click);
            // 
            // btnOpenExplorer
            // 
            this.btnOpenExplorer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOpenExplorer.Location = new System.Drawing.Point(558, 4);
            this.btnOpenExplorer.Name = "btnOpenExplorer";
            this.btnOpenExplorer.Size = new System.Drawing.Size(63, 20);
            this.btnOpenExplorer.TabIndex = 15;
            this.btnOpenExplorer.Text = "Открыть";
            this.btnOpenExplorer.Click += new System.EventHandler(this.btnOpenExplorer_Click);
            // 
            // TP_STORAGE_PATH
            // 
            this.TP_STORAGE_PATH.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TP_STORAGE_PATH.Location = new System.Drawing.Point(4, 4);
            this.TP_STORAGE_PATH.Name = "TP_STORAGE_PATH";
            this.TP_STORAGE_PATH.Properties.MaxLength = 100;
            this.TP_STORAGE_PATH.Size = new System.Drawing.Size(454, 20);
            this.TP_STORAGE_PATH.TabIndex = 14;
            this.TP_STORAGE_PATH.MouseHover += new System.EventHandler(this.TP_STORAGE_PATH_MouseHover);
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.DATE_CR);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(3, 87);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl7.Size = new System.Drawing.Size(628, 28);
            this.panelControl7.TabIndex = 7;
            // 
            // DATE_CR
            // 
            this.DATE_CR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DATE_CR.EditValue = null;
            this.DATE_CR.Location = new System.Drawing.Point(4, 4);
            this.DATE_CR.Name = "DATE_CR";
            this.DATE_CR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DATE_CR.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DATE_CR.Size = new System.Drawing.Size(620, 20);
            this.DATE_CR.TabIndex = 5;
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.CREATOR);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(3, 59);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl6.Size = new System.Drawing.Size(628, 28);
            this.panelControl6.TabIndex = 6;
            // 
            // CREATOR
            // 
            this.CREATOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CREATOR.Location = new System.Drawing.Point(4, 4);
            this.CREATOR.Name = "CREATOR";
            this.CREATOR.Properties.MaxLength = 100;
            this.CREATOR.Size = new System.Drawing.Size(620, 20);
            this.CREATOR.TabIndex = 6;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.TP_DATE);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(3, 31);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl5.Size = new System.Drawing.Size(628, 28);
            this.panelControl5.TabIndex = 5;
            // 
            // TP_DATE
            // 
            this.TP_DATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TP_DATE.EditValue = null;
            this.TP_DATE.Location = new System.Drawing.Point(4, 4);
            this.TP_DATE.Name = "TP_DATE";
            this.TP_DATE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TP_DATE.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TP_DATE.Size = new System.Drawing.Size(620, 20);
            this.TP_DATE.TabIndex = 6;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.PL_NUM);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(3, 3);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl4.Size = new System.Drawing.Size(628, 28);
            this.panelControl4.TabIndex = 4;
            // 
            // PL_NUM
            // 
            this.PL_NUM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PL_NUM.Location = new System.Drawing.Point(4, 4);
            this.PL_NUM.Name = "PL_NUM";
            this.PL_NUM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PL_NUM.Properties.NullText = "";
            this.PL_NUM.Properties.View = this.gridLookUpEdit1View;
            this.PL_NUM.Size = new System.Drawing.Size(620, 20);
            this.PL_NUM.TabIndex = 7;
            this.PL_NUM.EditValueChanged += new System.EventHandler(this.PL_NUM_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblCLT_TOPO_TYPE);
            this.panelControl1.Controls.Add(this.chTP_GIS_KGA);
            this.panelControl1.Controls.Add(this.lblTP_MANAGER);
            this.panelControl1.Controls.Add(this.lblTP_CHECKER);
            this.panelControl1.Controls.Add(this.lblPL_NUM);
            this.panelControl1.Controls.Add(this.lblCREATOR);
            this.panelControl1.Controls.Add(this.lblDATE_CR);
            this.panelControl1.Controls.Add(this.lblTP_DATE);
            this.panelControl1.Controls.Add(this.lblTP_STORAGE_PATH);
            this.panelControl1.Controls.Add(this.lblTP_EXECUTOR);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(160, 485);
            this.panelControl1.TabIndex = 6;
            // 
            // lblCLT_TOPO_TYPE
            // 
            this.lblCLT_TOPO_TYPE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCLT_TOPO_TYPE.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCLT_TOPO_TYPE.Location = new System.Drawing.Point(9, 225);
            this.lblCLT_TOPO_TYPE.Name = "lblCLT_TOPO_TYPE";
            this.lblCLT_TOPO_TYPE.Size = new System.Drawing.Size(112, 20);
            this.lblCLT_TOPO_TYPE.TabIndex = 15;
            this.lblCLT_TOPO_TYPE.Text = "Тип съёмки";
            // 
            // chTP_GIS_KGA
            // 
            this.chTP_GIS_KGA.AutoSize = true;
            this.chTP_GIS_KGA.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chTP_GIS_KGA.Location = new System.Drawing.Point(3, 465);
            this.chTP_GIS_KGA.Name = "chTP_GIS_KGA";
            this.chTP_GIS_KGA.Size = new System.Drawing.Size(154, 17);
            this.chTP_GIS_KGA.TabIndex = 14;
            this.chTP_GIS_KGA.Text = "Выгрузка для ГИС Вектор";
            this.chTP_GIS_KGA.UseVisualStyleBackColor = true;
            // 
            // lblTP_MANAGER
            // 
            this.lblTP_MANAGER.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTP_MANAGER.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTP_MANAGER.Location = new System.Drawing.Point(9, 199);
            this.lblTP_MANAGER.Name = "lblTP_MANAGER";
            this.lblTP_MANAGER.Size = new System.Drawing.Size(112, 20);
            this.lblTP_MANAGER.TabIndex = 7;
            this.lblTP_MANAGER.Text = "Руководитель";
            // 
            // lblTP_CHECKER
            // 
            this.lblTP_CHECKER.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTP_CHECKER.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTP_CHECKER.Location = new System.Drawing.Point(9, 173);
            this.lblTP_CHECKER.Name = "lblTP_CHECKER";
            this.lblTP_CHECKER.Size = new System.Drawing.Size(112, 20);
            this.lblTP_CHECKER.TabIndex = 6;
            this.lblTP_CHECKER.Text = "Проверяющий";
            // 
            // lblTP_DATE
            // 
            this.lblTP_DATE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTP_DATE.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTP_DATE.Location = new System.Drawing.Point(9, 35);
            this.lblTP_DATE.Name = "lblTP_DATE";
            this.lblTP_DATE.Size = new System.Drawing.Size(112, 20);
            this.lblTP_DATE.TabIndex = 0;
            this.lblTP_DATE.Text = "Дата съемки";
            // 
            // lblTP_STORAGE_PATH
            // 
            this.lblTP_STORAGE_PATH.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTP_STORAGE_PATH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTP_STORAGE_PATH.Location = new System.Drawing.Point(9, 119);
            this.lblTP_STORAGE_PATH.Name = "lblTP_STORAGE_PATH";
            this.lblTP_STORAGE_PATH.Size = new System.Drawing.Size(112, 20);
            this.lblTP_STORAGE_PATH.TabIndex = 0;
            this.lblTP_STORAGE_PATH.Text = "Место хранения";
            // 
            // lblTP_EXECUTOR
            // 
            this.lblTP_EXECUTOR.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTP_EXECUTOR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTP_EXECUTOR.Location = new System.Drawing.Point(9, 147);
            this.lblTP_EXECUTOR.Name = "lblTP_EXECUTOR";
            this.lblTP_EXECUTOR.Size = new System.Drawing.Size(112, 20);
            this.lblTP_EXECUTOR.TabIndex = 0;
            this.lblTP_EXECUTOR.Text = "Исполнитель";
            // 
            // pageFiles
            // 
            this.pageFiles.Controls.Add(this.ucGeoItemFiles1);
            this.pageFiles.Name = "pageFiles";
            this.pageFiles.Size = new System.Drawing.Size(798, 489);
            this.pageFiles.Text = "Файлы";
            // 
            // ucGeoItemFiles1
            // 
            this.ucGeoItemFiles1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGeoItemFiles1.Location = new System.Drawing.Point(0, 0);
            this.ucGeoItemFiles1.Name = "ucGeoItemFiles1";
            this.ucGeoItemFiles1.Size = new System.Drawing.Size(798, 489);
            this.ucGeoItemFiles1.TabIndex = 0;
            // 
            // PlanReestrEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 571);
            this.Controls.Add(this.tabProperties);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1303, 834);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(690, 558);
            this.Name = "PlanReestrEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Топографическая съемка";
            this.Load += new System.EventHandler(this.PlanReestrEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabProperties)).EndInit();
            this.tabProperties.ResumeLayout(false);
            this.pageCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataControls)).EndInit();
            this.pnlDataControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CLT_TOPO_TYPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TP_MANAGER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TP_CHECKER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TP_EXECUTOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TP_STORAGE_PATH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DATE_CR.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DATE_CR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CREATOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TP_DATE.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TP_DATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PL_NUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.pageFiles.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraTab.XtraTabControl tabProperties;
        private DevExpress.XtraTab.XtraTabPage pageCommon;
        private DevExpress.XtraEditors.PanelControl pnlDataControls;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.TextEdit TP_MANAGER;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit TP_CHECKER;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.TextEdit TP_EXECUTOR;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.DateEdit DATE_CR;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.TextEdit CREATOR;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.DateEdit TP_DATE;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit PL_NUM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblTP_MANAGER;
        private DevExpress.XtraEditors.LabelControl lblTP_CHECKER;
        private DevExpress.XtraEditors.LabelControl lblPL_NUM;
        private DevExpress.XtraEditors.LabelControl lblCREATOR;
        private DevExpress.XtraEditors.LabelControl lblDATE_CR;
        private DevExpress.XtraEditors.LabelControl lblTP_DATE;
        private DevExpress.XtraEditors.LabelControl lblTP_STORAGE_PATH;
        private DevExpress.XtraEditors.LabelControl lblTP_EXECUTOR;
        private DevExpress.XtraTab.XtraTabPage pageFiles;
        private GarveVel.GeoItem.ucGeoItemFiles ucGeoItemFiles1;
        private DevExpress.XtraEditors.TextEdit TP_STORAGE_PATH;
        private System.Windows.Forms.CheckBox chTP_GIS_KGA;
        private System.Windows.Forms.FolderBrowserDialog oFDSTORAGE_PATH;
        private DevExpress.XtraEditors.LabelControl lblCLT_TOPO_TYPE;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLT_TOPO_TYPE;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SimpleButton btnOpenExplorer;
        private DevExpress.XtraEditors.SimpleButton btnSTORAGE_PATH;
    }
}
