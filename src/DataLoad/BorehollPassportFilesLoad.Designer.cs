namespace GarveVel.DataLoad
{
    partial class BorehollPassportFilesLoad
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stopTime = new DevExpress.XtraEditors.TextEdit();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTime = new DevExpress.XtraEditors.TextEdit();
            this.dataImport = new System.Windows.Forms.GroupBox();
            this.finishTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.startTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.fbdTopFilesFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tbDir = new DevExpress.XtraEditors.TextEdit();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.bntSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).BeginInit();
            this.dataImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
            this.dataForImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 167);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(740, 286);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ход загрузки";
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
            this.grLog.Size = new System.Drawing.Size(728, 260);
            this.grLog.TabIndex = 5;
            this.grLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLog});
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
            // stopTime
            // 
            this.stopTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stopTime.Enabled = false;
            this.stopTime.Location = new System.Drawing.Point(135, 52);
            this.stopTime.Name = "stopTime";
            this.stopTime.Size = new System.Drawing.Size(358, 20);
            this.stopTime.TabIndex = 4;
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(18, 26);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(110, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файловое хранилище";
            // 
            // startTime
            // 
            this.startTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startTime.Enabled = false;
            this.startTime.Location = new System.Drawing.Point(135, 24);
            this.startTime.Name = "startTime";
            this.startTime.Size = new System.Drawing.Size(358, 20);
            this.startTime.TabIndex = 3;
            // 
            // dataImport
            // 
            this.dataImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataImport.Controls.Add(this.stopTime);
            this.dataImport.Controls.Add(this.startTime);
            this.dataImport.Controls.Add(this.finishTimeLabel);
            this.dataImport.Controls.Add(this.startTimeLabel);
            this.dataImport.Location = new System.Drawing.Point(12, 77);
            this.dataImport.Name = "dataImport";
            this.dataImport.Size = new System.Drawing.Size(528, 84);
            this.dataImport.TabIndex = 12;
            this.dataImport.TabStop = false;
            this.dataImport.Text = "Импорт данных";
            // 
            // finishTimeLabel
            // 
            this.finishTimeLabel.Location = new System.Drawing.Point(18, 56);
            this.finishTimeLabel.Name = "finishTimeLabel";
            this.finishTimeLabel.Size = new System.Drawing.Size(87, 13);
            this.finishTimeLabel.TabIndex = 2;
            this.finishTimeLabel.Text = "Время окончания";
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.Location = new System.Drawing.Point(18, 28);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.startTimeLabel.TabIndex = 0;
            this.startTimeLabel.Text = "Время начала";
            // 
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(602, 126);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 14;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // fbdTopFilesFolder
            // 
            this.fbdTopFilesFolder.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.fbdTopFilesFolder.ShowNewFolderButton = false;
            // 
            // tbDir
            // 
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(137, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(556, 20);
            this.tbDir.TabIndex = 5;
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(602, 95);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(131, 23);
            this.btnLoadData.TabIndex = 13;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSelectFile.Location = new System.Drawing.Point(698, 21);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new System.Drawing.Size(23, 23);
            this.bntSelectFile.TabIndex = 6;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.Click += new System.EventHandler(this.bntSelectFile_Click);
            // 
            // dataForImport
            // 
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataForImport.Controls.Add(this.bntSelectFile);
            this.dataForImport.Controls.Add(this.tbDir);
            this.dataForImport.Controls.Add(this.underlyingFileLabel);
            this.dataForImport.Location = new System.Drawing.Point(12, 12);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(740, 59);
            this.dataForImport.TabIndex = 11;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // BorehollPassportFilesLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 465);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataImport);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.dataForImport);
            this.Name = "BorehollPassportFilesLoad";
            this.Text = "Импорт сведений об отчетах";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTime.Properties)).EndInit();
            this.dataImport.ResumeLayout(false);
            this.dataImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grLog;
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraEditors.TextEdit stopTime;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private DevExpress.XtraEditors.TextEdit startTime;
        private System.Windows.Forms.GroupBox dataImport;
        private DevExpress.XtraEditors.LabelControl finishTimeLabel;
        private DevExpress.XtraEditors.LabelControl startTimeLabel;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private System.Windows.Forms.FolderBrowserDialog fbdTopFilesFolder;
        private DevExpress.XtraEditors.TextEdit tbDir;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraEditors.SimpleButton bntSelectFile;
        private System.Windows.Forms.GroupBox dataForImport;
    }
}
