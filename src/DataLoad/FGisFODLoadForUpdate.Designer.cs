namespace GarveVel.DataLoad
{
    partial class FGisFODLoadForUpdate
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveCur = new DevExpress.XtraEditors.SimpleButton();
            this.btnStopLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnContinueLoad = new DevExpress.XtraEditors.SimpleButton();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkErrorCrit = new DevExpress.XtraEditors.CheckEdit();
            this.chkErrorNotCrit = new DevExpress.XtraEditors.CheckEdit();
            this.bntSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.stopTime = new DevExpress.XtraEditors.TextEdit();
            this.tbDir = new DevExpress.XtraEditors.TextEdit();
            this.startTime = new DevExpress.XtraEditors.TextEdit();
            this.fbdDRARARORazr = new System.Windows.Forms.FolderBrowserDialog();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.lblCLU_ID_LATR = new DevExpress.XtraEditors.LabelControl();
            this.lblCLU_ID_HEADR = new DevExpress.XtraEditors.LabelControl();
            this.CLU_ID_LATR = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.gbLoadParams = new System.Windows.Forms.GroupBox();
            this.btnSelectFolder = new DevExpress.XtraEditors.SimpleButton();
            this.seDistanceSelection = new DevExpress.XtraEditors.SpinEdit();
            this.lblDistance = new DevExpress.XtraEditors.LabelControl();
            this.CLU_ID_HEADR = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbeAxes = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.finishTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataImport = new System.Windows.Forms.GroupBox();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCrit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorNotCrit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_LATR.Properties)).BeginInit();
            this.dataForImport.SuspendLayout();
            this.gbLoadParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seDistanceSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_HEADR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAxes.Properties)).BeginInit();
            this.dataImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSaveCur);
            this.groupBox1.Controls.Add(this.btnStopLoad);
            this.groupBox1.Controls.Add(this.btnContinueLoad);
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 201);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(952, 275);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
            // 
            // btnSaveCur
            // 
            this.btnSaveCur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveCur.Enabled = false;
            this.btnSaveCur.Location = new System.Drawing.Point(634, 246);
            this.btnSaveCur.Name = "btnSaveCur";
            this.btnSaveCur.Size = new System.Drawing.Size(100, 23);
            this.btnSaveCur.TabIndex = 23;
            this.btnSaveCur.Text = "Сохранить";
            this.btnSaveCur.Click += new System.EventHandler(this.btnSaveCur_Click);
            // 
            // btnStopLoad
            // 
            this.btnStopLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopLoad.Enabled = false;
            this.btnStopLoad.Location = new System.Drawing.Point(846, 246);
            this.btnStopLoad.Name = "btnStopLoad";
            this.btnStopLoad.Size = new System.Drawing.Size(100, 23);
            this.btnStopLoad.TabIndex = 22;
            this.btnStopLoad.Text = "Отменить";
            this.btnStopLoad.Click += new System.EventHandler(this.btnStopLoad_Click);
            // 
            // btnContinueLoad
            // 
            this.btnContinueLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinueLoad.Enabled = false;
            this.btnContinueLoad.Location = new System.Drawing.Point(740, 246);
            this.btnContinueLoad.Name = "btnContinueLoad";
            this.btnContinueLoad.Size = new System.Drawing.Size(100, 23);
            this.btnContinueLoad.TabIndex = 21;
            this.btnContinueLoad.Text = "Продолжить";
            this.btnContinueLoad.Click += new System.EventHandler(this.btnContinueLoad_Click);
            // 
            // grLog
            // 
            this.grLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLog.DataSource = this.bsDataLoadLog;
            gridLevelNode5.RelationName = "Level1";
            this.grLog.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode5});
            this.grLog.Location = new System.Drawing.Point(6, 20);
            this.grLog.MainView = this.gridView3;
            this.grLog.Name = "grLog";
            this.grLog.Size = new System.Drawing.Size(940, 220);
            this.grLog.TabIndex = 5;
            this.grLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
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
            this.colDTStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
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
            this.colDTEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDTEnd.FieldName = "DTEnd";
            this.colDTEnd.Name = "colDTEnd";
            this.colDTEnd.Visible = true;
            this.colDTEnd.VisibleIndex = 4;
            this.colDTEnd.Width = 126;
            // 
            // chkErrorCrit
            // 
            this.chkErrorCrit.Location = new System.Drawing.Point(335, 15);
            this.chkErrorCrit.Name = "chkErrorCrit";
            this.chkErrorCrit.Properties.Caption = "Автоматически останавливать при критических ошибках";
            this.chkErrorCrit.Size = new System.Drawing.Size(321, 19);
            this.chkErrorCrit.TabIndex = 26;
            // 
            // chkErrorNotCrit
            // 
            this.chkErrorNotCrit.Location = new System.Drawing.Point(6, 15);
            this.chkErrorNotCrit.Name = "chkErrorNotCrit";
            this.chkErrorNotCrit.Properties.Caption = "Автоматически сохранять с некритическими ошибками";
            this.chkErrorNotCrit.Size = new System.Drawing.Size(307, 19);
            this.chkErrorNotCrit.TabIndex = 25;
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSelectFile.Location = new System.Drawing.Point(877, 20);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new System.Drawing.Size(23, 23);
            this.bntSelectFile.TabIndex = 6;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.ToolTip = "Выбор файлов";
            this.bntSelectFile.Click += new System.EventHandler(this.bntSelectFile_Click);
            // 
            // stopTime
            // 
            this.stopTime.Enabled = false;
            this.stopTime.Location = new System.Drawing.Point(470, 17);
            this.stopTime.Name = "stopTime";
            this.stopTime.Size = new System.Drawing.Size(204, 20);
            this.stopTime.TabIndex = 4;
            // 
            // tbDir
            // 
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(137, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(734, 20);
            this.tbDir.TabIndex = 5;
            // 
            // startTime
            // 
            this.startTime.Enabled = false;
            this.startTime.Location = new System.Drawing.Point(104, 17);
            this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(204, 20);
            this.startTime.TabIndex = 3;
            // 
            // fbdDRARARORazr
            // 
            this.fbdDRARARORazr.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.fbdDRARARORazr.ShowNewFolderButton = false;
            // 
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(827, 158);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 19;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(725, 158);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(82, 23);
            this.btnLoadData.TabIndex = 18;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // lblCLU_ID_LATR
            // 
            this.lblCLU_ID_LATR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCLU_ID_LATR.Location = new System.Drawing.Point(517, 54);
            this.lblCLU_ID_LATR.Name = "lblCLU_ID_LATR";
            this.lblCLU_ID_LATR.Size = new System.Drawing.Size(122, 13);
            this.lblCLU_ID_LATR.TabIndex = 33;
            this.lblCLU_ID_LATR.Text = "Боковое сопротивление";
            // 
            // lblCLU_ID_HEADR
            // 
            this.lblCLU_ID_HEADR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCLU_ID_HEADR.Location = new System.Drawing.Point(265, 54);
            this.lblCLU_ID_HEADR.Name = "lblCLU_ID_HEADR";
            this.lblCLU_ID_HEADR.Size = new System.Drawing.Size(123, 13);
            this.lblCLU_ID_HEADR.TabIndex = 32;
            this.lblCLU_ID_HEADR.Text = "Лобовое сопротивление";
            // 
            // CLU_ID_LATR
            // 
            this.CLU_ID_LATR.Location = new System.Drawing.Point(659, 50);
            this.CLU_ID_LATR.Name = "CLU_ID_LATR";
            this.CLU_ID_LATR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLU_ID_LATR.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кгс/см2", 22, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("МПа", 23, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кПа", 24, -1)});
            this.CLU_ID_LATR.Size = new System.Drawing.Size(62, 20);
            this.CLU_ID_LATR.TabIndex = 35;
            // 
            // dataForImport
            // 
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataForImport.Controls.Add(this.gbLoadParams);
            this.dataForImport.Controls.Add(this.btnSelectFolder);
            this.dataForImport.Controls.Add(this.seDistanceSelection);
            this.dataForImport.Controls.Add(this.lblDistance);
            this.dataForImport.Controls.Add(this.lblCLU_ID_LATR);
            this.dataForImport.Controls.Add(this.lblCLU_ID_HEADR);
            this.dataForImport.Controls.Add(this.CLU_ID_LATR);
            this.dataForImport.Controls.Add(this.CLU_ID_HEADR);
            this.dataForImport.Controls.Add(this.cbeAxes);
            this.dataForImport.Controls.Add(this.labelControl1);
            this.dataForImport.Controls.Add(this.bntSelectFile);
            this.dataForImport.Controls.Add(this.tbDir);
            this.dataForImport.Controls.Add(this.underlyingFileLabel);
            this.dataForImport.Location = new System.Drawing.Point(12, 12);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(952, 126);
            this.dataForImport.TabIndex = 16;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // gbLoadParams
            // 
            this.gbLoadParams.Controls.Add(this.chkErrorCrit);
            this.gbLoadParams.Controls.Add(this.chkErrorNotCrit);
            this.gbLoadParams.Location = new System.Drawing.Point(18, 80);
            this.gbLoadParams.Name = "gbLoadParams";
            this.gbLoadParams.Size = new System.Drawing.Size(911, 40);
            this.gbLoadParams.TabIndex = 39;
            this.gbLoadParams.TabStop = false;
            this.gbLoadParams.Text = "Параметры загрузки";
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFolder.Location = new System.Drawing.Point(906, 20);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(23, 23);
            this.btnSelectFolder.TabIndex = 38;
            this.btnSelectFolder.Text = "...";
            this.btnSelectFolder.ToolTip = "Выбор папок";
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // seDistanceSelection
            // 
            this.seDistanceSelection.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.seDistanceSelection.Location = new System.Drawing.Point(853, 50);
            this.seDistanceSelection.Name = "seDistanceSelection";
            this.seDistanceSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seDistanceSelection.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.seDistanceSelection.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.seDistanceSelection.Size = new System.Drawing.Size(60, 20);
            this.seDistanceSelection.TabIndex = 37;
            // 
            // lblDistance
            // 
            this.lblDistance.Location = new System.Drawing.Point(756, 53);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(79, 13);
            this.lblDistance.TabIndex = 36;
            this.lblDistance.Text = "Расстояние (м.)";
            // 
            // CLU_ID_HEADR
            // 
            this.CLU_ID_HEADR.Location = new System.Drawing.Point(405, 50);
            this.CLU_ID_HEADR.Name = "CLU_ID_HEADR";
            this.CLU_ID_HEADR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CLU_ID_HEADR.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("кгс/см2", 22, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("МПа", 23, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("КПа", 24, -1)});
            this.CLU_ID_HEADR.Size = new System.Drawing.Size(77, 20);
            this.CLU_ID_HEADR.TabIndex = 34;
            // 
            // cbeAxes
            // 
            this.cbeAxes.EditValue = ((short)(2));
            this.cbeAxes.Location = new System.Drawing.Point(137, 50);
            this.cbeAxes.Name = "cbeAxes";
            this.cbeAxes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeAxes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Запад-Восток", ((short)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Юг-Север", ((short)(2)), -1)});
            this.cbeAxes.Size = new System.Drawing.Size(97, 20);
            this.cbeAxes.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 54);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(102, 13);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Ось X (координаты)";
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(18, 26);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(113, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файл обмена данными";
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.Location = new System.Drawing.Point(18, 20);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.startTimeLabel.TabIndex = 0;
            this.startTimeLabel.Text = "Время начала";
            // 
            // finishTimeLabel
            // 
            this.finishTimeLabel.Location = new System.Drawing.Point(365, 20);
            this.finishTimeLabel.Name = "finishTimeLabel";
            this.finishTimeLabel.Size = new System.Drawing.Size(87, 13);
            this.finishTimeLabel.TabIndex = 2;
            this.finishTimeLabel.Text = "Время окончания";
            // 
            // dataImport
            // 
            this.dataImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataImport.Controls.Add(this.stopTime);
            this.dataImport.Controls.Add(this.startTime);
            this.dataImport.Controls.Add(this.finishTimeLabel);
            this.dataImport.Controls.Add(this.startTimeLabel);
            this.dataImport.Location = new System.Drawing.Point(12, 144);
            this.dataImport.Name = "dataImport";
            this.dataImport.Size = new System.Drawing.Size(696, 51);
            this.dataImport.TabIndex = 17;
            this.dataImport.TabStop = false;
            this.dataImport.Text = "Импорт данных";
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл ФОД|*.xls|Все файлы|*.*";
            this.ofSelectFile.Multiselect = true;
            // 
            // FGisFODLoadForUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 488);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.dataForImport);
            this.Controls.Add(this.dataImport);
            this.Name = "FGisFODLoadForUpdate";
            this.Text = "FGisFODLoadForUpdate";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCrit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorNotCrit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_LATR.Properties)).EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            this.gbLoadParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seDistanceSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLU_ID_HEADR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAxes.Properties)).EndInit();
            this.dataImport.ResumeLayout(false);
            this.dataImport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Controls
        #region Common
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grLog;
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraEditors.SimpleButton bntSelectFile;
        private DevExpress.XtraEditors.TextEdit stopTime;
        private DevExpress.XtraEditors.TextEdit tbDir;
        private DevExpress.XtraEditors.TextEdit startTime;
        private System.Windows.Forms.FolderBrowserDialog fbdDRARARORazr;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraEditors.LabelControl lblCLU_ID_LATR;
        private DevExpress.XtraEditors.LabelControl lblCLU_ID_HEADR;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLU_ID_LATR;
        private System.Windows.Forms.GroupBox dataForImport;
        private DevExpress.XtraEditors.ImageComboBoxEdit CLU_ID_HEADR;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbeAxes;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private DevExpress.XtraEditors.LabelControl startTimeLabel;
        private DevExpress.XtraEditors.LabelControl finishTimeLabel;
        private System.Windows.Forms.GroupBox dataImport;
        private System.Windows.Forms.OpenFileDialog ofSelectFile;
        private DevExpress.XtraEditors.LabelControl lblDistance;
        private DevExpress.XtraEditors.SpinEdit seDistanceSelection;
        private DevExpress.XtraEditors.SimpleButton btnContinueLoad;
        private DevExpress.XtraEditors.SimpleButton btnStopLoad;
        private DevExpress.XtraEditors.CheckEdit chkErrorCrit;
        private DevExpress.XtraEditors.CheckEdit chkErrorNotCrit;
        private DevExpress.XtraEditors.SimpleButton btnSelectFolder;
        private System.Windows.Forms.FolderBrowserDialog fbdSelectFolder;
        private System.Windows.Forms.GroupBox gbLoadParams;
        private DevExpress.XtraEditors.SimpleButton btnSaveCur;
        #endregion
        #endregion
    }
}
