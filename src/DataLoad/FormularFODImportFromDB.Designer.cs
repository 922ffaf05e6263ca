namespace GarveVel.DataLoad
{
    partial class FormularFODImportFromDB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.txtServFilePath = new DevExpress.XtraEditors.TextEdit();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.seDistanceSelection = new DevExpress.XtraEditors.SpinEdit();
            this.lblDistance = new DevExpress.XtraEditors.LabelControl();
            this.gbLoadParams = new System.Windows.Forms.GroupBox();
            this.ceBoreUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.ceBoreDataUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.chkErrorCrit = new DevExpress.XtraEditors.CheckEdit();
            this.chkErrorNotCrit = new DevExpress.XtraEditors.CheckEdit();
            this.dataImport = new System.Windows.Forms.GroupBox();
            this.stopTime = new DevExpress.XtraEditors.TextEdit();
            this.startTime = new DevExpress.XtraEditors.TextEdit();
            this.finishTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveCur = new DevExpress.XtraEditors.SimpleButton();
            this.btnStopLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnContinueLoad = new DevExpress.XtraEditors.SimpleButton();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.dataForImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDistanceSelection.Properties)).BeginInit();
            this.gbLoadParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreDataUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCrit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorNotCrit.Properties)).BeginInit();
            this.dataImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataForImport
            // 
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataForImport.Controls.Add(this.txtServFilePath);
            this.dataForImport.Controls.Add(this.underlyingFileLabel);
            this.dataForImport.Controls.Add(this.seDistanceSelection);
            this.dataForImport.Controls.Add(this.lblDistance);
            this.dataForImport.Controls.Add(this.gbLoadParams);
            this.dataForImport.Location = new System.Drawing.Point(12, 12);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(1027, 129);
            this.dataForImport.TabIndex = 13;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // txtServFilePath
            // 
            this.txtServFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServFilePath.EditValue = "";
            this.txtServFilePath.Location = new System.Drawing.Point(200, 22);
            this.txtServFilePath.Name = "txtServFilePath";
            this.txtServFilePath.Size = new System.Drawing.Size(813, 20);
            this.txtServFilePath.TabIndex = 44;
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(9, 25);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(185, 13);
            this.underlyingFileLabel.TabIndex = 43;
            this.underlyingFileLabel.Text = "Путь к backup-файлу БД \"Формуляр\"";
            // 
            // seDistanceSelection
            // 
            this.seDistanceSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seDistanceSelection.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.seDistanceSelection.Location = new System.Drawing.Point(946, 75);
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
            this.seDistanceSelection.TabIndex = 42;
            // 
            // lblDistance
            // 
            this.lblDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDistance.Location = new System.Drawing.Point(861, 78);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(79, 13);
            this.lblDistance.TabIndex = 37;
            this.lblDistance.Text = "Расстояние (м.)";
            // 
            // gbLoadParams
            // 
            this.gbLoadParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbLoadParams.Controls.Add(this.ceBoreUpdate);
            this.gbLoadParams.Controls.Add(this.ceBoreDataUpdate);
            this.gbLoadParams.Controls.Add(this.chkErrorCrit);
            this.gbLoadParams.Controls.Add(this.chkErrorNotCrit);
            this.gbLoadParams.Location = new System.Drawing.Point(9, 50);
            this.gbLoadParams.Name = "gbLoadParams";
            this.gbLoadParams.Size = new System.Drawing.Size(748, 68);
            this.gbLoadParams.TabIndex = 40;
            this.gbLoadParams.TabStop = false;
            this.gbLoadParams.Text = "Параметры загрузки";
            // 
            // ceBoreUpdate
            // 
            this.ceBoreUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceBoreUpdate.Location = new System.Drawing.Point(388, 40);
            this.ceBoreUpdate.Name = "ceBoreUpdate";
            this.ceBoreUpdate.Properties.Caption = "Обновлять сведения о выработке";
            this.ceBoreUpdate.Size = new System.Drawing.Size(202, 19);
            this.ceBoreUpdate.TabIndex = 28;
            // 
            // ceBoreDataUpdate
            // 
            this.ceBoreDataUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceBoreDataUpdate.Location = new System.Drawing.Point(388, 15);
            this.ceBoreDataUpdate.Name = "ceBoreDataUpdate";
            this.ceBoreDataUpdate.Properties.Caption = "Заменять существующие данные при их наличии";
            this.ceBoreDataUpdate.Size = new System.Drawing.Size(279, 19);
            this.ceBoreDataUpdate.TabIndex = 27;
            // 
            // chkErrorCrit
            // 
            this.chkErrorCrit.Location = new System.Drawing.Point(6, 40);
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
            // dataImport
            // 
            this.dataImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataImport.Controls.Add(this.stopTime);
            this.dataImport.Controls.Add(this.startTime);
            this.dataImport.Controls.Add(this.finishTimeLabel);
            this.dataImport.Controls.Add(this.startTimeLabel);
            this.dataImport.Location = new System.Drawing.Point(12, 147);
            this.dataImport.Name = "dataImport";
            this.dataImport.Size = new System.Drawing.Size(757, 48);
            this.dataImport.TabIndex = 14;
            this.dataImport.TabStop = false;
            this.dataImport.Text = "Импорт данных";
            // 
            // stopTime
            // 
            this.stopTime.Enabled = false;
            this.stopTime.Location = new System.Drawing.Point(448, 17);
            this.stopTime.Name = "stopTime";
            this.stopTime.Properties.LookAndFeel.SkinName = "Money Twins";
            this.stopTime.Size = new System.Drawing.Size(201, 20);
            this.stopTime.TabIndex = 4;
            this.stopTime.TabStop = false;
            // 
            // startTime
            // 
            this.startTime.Enabled = false;
            this.startTime.Location = new System.Drawing.Point(91, 17);
            this.startTime.Name = "startTime";
            this.startTime.Properties.LookAndFeel.SkinName = "Money Twins";
            this.startTime.Size = new System.Drawing.Size(201, 20);
            this.startTime.TabIndex = 3;
            this.startTime.TabStop = false;
            // 
            // finishTimeLabel
            // 
            this.finishTimeLabel.Location = new System.Drawing.Point(346, 20);
            this.finishTimeLabel.Name = "finishTimeLabel";
            this.finishTimeLabel.Size = new System.Drawing.Size(87, 13);
            this.finishTimeLabel.TabIndex = 2;
            this.finishTimeLabel.Text = "Время окончания";
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.Location = new System.Drawing.Point(6, 20);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.startTimeLabel.TabIndex = 0;
            this.startTimeLabel.Text = "Время начала";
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
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(896, 161);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 17;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadData.Location = new System.Drawing.Point(788, 161);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(98, 23);
            this.btnLoadData.TabIndex = 16;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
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
            this.groupBox1.Size = new System.Drawing.Size(1027, 372);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
            // 
            // btnSaveCur
            // 
            this.btnSaveCur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveCur.Enabled = false;
            this.btnSaveCur.Location = new System.Drawing.Point(701, 337);
            this.btnSaveCur.Name = "btnSaveCur";
            this.btnSaveCur.Size = new System.Drawing.Size(100, 23);
            this.btnSaveCur.TabIndex = 26;
            this.btnSaveCur.Text = "Сохранить";
            this.btnSaveCur.Click += new System.EventHandler(this.btnSaveCur_Click);
            // 
            // btnStopLoad
            // 
            this.btnStopLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopLoad.Enabled = false;
            this.btnStopLoad.Location = new System.Drawing.Point(913, 337);
            this.btnStopLoad.Name = "btnStopLoad";
            this.btnStopLoad.Size = new System.Drawing.Size(100, 23);
            this.btnStopLoad.TabIndex = 25;
            this.btnStopLoad.Text = "Отменить";
            this.btnStopLoad.Click += new System.EventHandler(this.btnStopLoad_Click);
            // 
            // btnContinueLoad
            // 
            this.btnContinueLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinueLoad.Enabled = false;
            this.btnContinueLoad.Location = new System.Drawing.Point(807, 337);
            this.btnContinueLoad.Name = "btnContinueLoad";
            this.btnContinueLoad.Size = new System.Drawing.Size(100, 23);
            this.btnContinueLoad.TabIndex = 24;
            this.btnContinueLoad.Text = "Продолжить";
            this.btnContinueLoad.Click += new System.EventHandler(this.btnContinueLoad_Click);
            // 
            // grLog
            // 
            this.grLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLog.DataSource = this.bsDataLoadLog;
            this.grLog.Location = new System.Drawing.Point(6, 20);
            this.grLog.MainView = this.viewLog;
            this.grLog.Name = "grLog";
            this.grLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.grLog.Size = new System.Drawing.Size(1009, 311);
            this.grLog.TabIndex = 5;
            this.grLog.TabStop = false;
            this.grLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLog});
            // 
            // viewLog
            // 
            this.viewLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNMB,
            this.colName,
            this.colComplete,
            this.colDTStart,
            this.colDTEnd});
            this.viewLog.GridControl = this.grLog;
            this.viewLog.Name = "viewLog";
            this.viewLog.OptionsBehavior.Editable = false;
            this.viewLog.OptionsCustomization.AllowFilter = false;
            this.viewLog.OptionsCustomization.AllowGroup = false;
            this.viewLog.OptionsCustomization.AllowSort = false;
            this.viewLog.OptionsView.RowAutoHeight = true;
            this.viewLog.OptionsView.ShowGroupPanel = false;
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
            this.colName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 120;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 321;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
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
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл БД ФОД|*.mdf|Все файлы|*.*";
            // 
            // FormularFODImportFromDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 585);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.dataImport);
            this.Controls.Add(this.dataForImport);
            this.Name = "FormularFODImportFromDB";
            this.Text = "FormularFODImportFromDB";
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDistanceSelection.Properties)).EndInit();
            this.gbLoadParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBoreDataUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCrit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorNotCrit.Properties)).EndInit();
            this.dataImport.ResumeLayout(false);
            this.dataImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox dataForImport;
        private DevExpress.XtraEditors.SpinEdit seDistanceSelection;
        private DevExpress.XtraEditors.LabelControl lblDistance;
        private System.Windows.Forms.GroupBox gbLoadParams;
        private DevExpress.XtraEditors.CheckEdit ceBoreUpdate;
        private DevExpress.XtraEditors.CheckEdit ceBoreDataUpdate;
        private DevExpress.XtraEditors.CheckEdit chkErrorCrit;
        private DevExpress.XtraEditors.CheckEdit chkErrorNotCrit;
        private System.Windows.Forms.GroupBox dataImport;
        private DevExpress.XtraEditors.TextEdit stopTime;
        private DevExpress.XtraEditors.TextEdit startTime;
        private DevExpress.XtraEditors.LabelControl finishTimeLabel;
        private DevExpress.XtraEditors.LabelControl startTimeLabel;
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton btnSaveCur;
        private DevExpress.XtraEditors.SimpleButton btnStopLoad;
        private DevExpress.XtraEditors.SimpleButton btnContinueLoad;
        private DevExpress.XtraGrid.GridControl grLog;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraEditors.TextEdit txtServFilePath;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private System.Windows.Forms.OpenFileDialog ofSelectFile;
    }
}
