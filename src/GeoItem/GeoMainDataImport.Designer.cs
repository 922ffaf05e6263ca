namespace GarveVel.GeoItem
{
    partial class GeoMainDataImport
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pgLoadProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.bntSelectFileCoord = new DevExpress.XtraEditors.SimpleButton();
            this.txtCoord = new DevExpress.XtraEditors.TextEdit();
            this.lblCoordInput = new DevExpress.XtraEditors.LabelControl();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.btnSelectFileRelate = new DevExpress.XtraEditors.SimpleButton();
            this.txtRelate = new DevExpress.XtraEditors.TextEdit();
            this.lblRelate = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectFileCommon = new DevExpress.XtraEditors.SimpleButton();
            this.txtCommon = new DevExpress.XtraEditors.TextEdit();
            this.lblCommon = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectFileHeight = new DevExpress.XtraEditors.SimpleButton();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.lblHeight = new DevExpress.XtraEditors.LabelControl();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoord.Properties)).BeginInit();
            this.dataForImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRelate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgLoadProgress
            // 
            this.pgLoadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pgLoadProgress.Location = new System.Drawing.Point(12, 82);
            this.pgLoadProgress.Name = "pgLoadProgress";
            this.pgLoadProgress.Size = new System.Drawing.Size(1124, 18);
            this.pgLoadProgress.TabIndex = 26;
            // 
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(1152, 77);
            this.printProtocolButton.Name = "printProtocolButton";
            this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
            this.printProtocolButton.TabIndex = 23;
            this.printProtocolButton.Text = "Напечатать протокол";
            this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл TAB|*.tab";
            // 
            // bntSelectFileCoord
            // 
            this.bntSelectFileCoord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSelectFileCoord.Location = new System.Drawing.Point(242, 20);
            this.bntSelectFileCoord.Name = "bntSelectFileCoord";
            this.bntSelectFileCoord.Size = new System.Drawing.Size(24, 20);
            this.bntSelectFileCoord.TabIndex = 2;
            this.bntSelectFileCoord.Text = "...";
            this.bntSelectFileCoord.Click += new System.EventHandler(this.bntSelectFileCoord_Click);
            // 
            // txtCoord
            // 
            this.txtCoord.EditValue = "";
            this.txtCoord.Location = new System.Drawing.Point(76, 20);
            this.txtCoord.Name = "txtCoord";
            this.txtCoord.Properties.ReadOnly = true;
            this.txtCoord.Size = new System.Drawing.Size(160, 20);
            this.txtCoord.TabIndex = 1;
            // 
            // lblCoordInput
            // 
            this.lblCoordInput.Location = new System.Drawing.Point(6, 23);
            this.lblCoordInput.Name = "lblCoordInput";
            this.lblCoordInput.Size = new System.Drawing.Size(68, 13);
            this.lblCoordInput.TabIndex = 0;
            this.lblCoordInput.Text = "Координаты:";
            // 
            // dataForImport
            // 
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataForImport.Controls.Add(this.btnSelectFileRelate);
            this.dataForImport.Controls.Add(this.txtRelate);
            this.dataForImport.Controls.Add(this.lblRelate);
            this.dataForImport.Controls.Add(this.btnSelectFileCommon);
            this.dataForImport.Controls.Add(this.txtCommon);
            this.dataForImport.Controls.Add(this.lblCommon);
            this.dataForImport.Controls.Add(this.btnSelectFileHeight);
            this.dataForImport.Controls.Add(this.txtHeight);
            this.dataForImport.Controls.Add(this.lblHeight);
            this.dataForImport.Controls.Add(this.bntSelectFileCoord);
            this.dataForImport.Controls.Add(this.txtCoord);
            this.dataForImport.Controls.Add(this.lblCoordInput);
            this.dataForImport.Location = new System.Drawing.Point(12, 19);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(1408, 51);
            this.dataForImport.TabIndex = 24;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // btnSelectFileRelate
            // 
            this.btnSelectFileRelate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFileRelate.Location = new System.Drawing.Point(1100, 20);
            this.btnSelectFileRelate.Name = "btnSelectFileRelate";
            this.btnSelectFileRelate.Size = new System.Drawing.Size(23, 20);
            this.btnSelectFileRelate.TabIndex = 11;
            this.btnSelectFileRelate.Text = "...";
            this.btnSelectFileRelate.Click += new System.EventHandler(this.btnSelectFileRelate_Click);
            // 
            // txtRelate
            // 
            this.txtRelate.EditValue = "";
            this.txtRelate.Location = new System.Drawing.Point(935, 20);
            this.txtRelate.Name = "txtRelate";
            this.txtRelate.Properties.ReadOnly = true;
            this.txtRelate.Size = new System.Drawing.Size(159, 20);
            this.txtRelate.TabIndex = 10;
            // 
            // lblRelate
            // 
            this.lblRelate.Location = new System.Drawing.Point(841, 23);
            this.lblRelate.Name = "lblRelate";
            this.lblRelate.Size = new System.Drawing.Size(92, 13);
            this.lblRelate.TabIndex = 9;
            this.lblRelate.Text = "Смежные пункты:";
            // 
            // btnSelectFileCommon
            // 
            this.btnSelectFileCommon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFileCommon.Location = new System.Drawing.Point(801, 20);
            this.btnSelectFileCommon.Name = "btnSelectFileCommon";
            this.btnSelectFileCommon.Size = new System.Drawing.Size(23, 20);
            this.btnSelectFileCommon.TabIndex = 8;
            this.btnSelectFileCommon.Text = "...";
            this.btnSelectFileCommon.Click += new System.EventHandler(this.btnSelectFileCommon_Click);
            // 
            // txtCommon
            // 
            this.txtCommon.EditValue = "";
            this.txtCommon.Location = new System.Drawing.Point(636, 20);
            this.txtCommon.Name = "txtCommon";
            this.txtCommon.Properties.ReadOnly = true;
            this.txtCommon.Size = new System.Drawing.Size(159, 20);
            this.txtCommon.TabIndex = 7;
            // 
            // lblCommon
            // 
            this.lblCommon.Location = new System.Drawing.Point(530, 23);
            this.lblCommon.Name = "lblCommon";
            this.lblCommon.Size = new System.Drawing.Size(104, 13);
            this.lblCommon.TabIndex = 6;
            this.lblCommon.Text = "Общая информация:";
            // 
            // btnSelectFileHeight
            // 
            this.btnSelectFileHeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFileHeight.Location = new System.Drawing.Point(493, 20);
            this.btnSelectFileHeight.Name = "btnSelectFileHeight";
            this.btnSelectFileHeight.Size = new System.Drawing.Size(23, 20);
            this.btnSelectFileHeight.TabIndex = 5;
            this.btnSelectFileHeight.Text = "...";
            this.btnSelectFileHeight.Click += new System.EventHandler(this.btnSelectFileHeight_Click);
            // 
            // txtHeight
            // 
            this.txtHeight.EditValue = "";
            this.txtHeight.Location = new System.Drawing.Point(328, 20);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Properties.ReadOnly = true;
            this.txtHeight.Size = new System.Drawing.Size(159, 20);
            this.txtHeight.TabIndex = 4;
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(283, 23);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(43, 13);
            this.lblHeight.TabIndex = 3;
            this.lblHeight.Text = "Высоты:";
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(1289, 77);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(131, 23);
            this.btnLoadData.TabIndex = 22;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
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
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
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
            // grLog
            // 
            this.grLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grLog.DataSource = this.bsDataLoadLog;
            this.grLog.Location = new System.Drawing.Point(6, 20);
            this.grLog.MainView = this.viewLog;
            this.grLog.Name = "grLog";
            this.grLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.grLog.Size = new System.Drawing.Size(1396, 250);
            this.grLog.TabIndex = 5;
            this.grLog.TabStop = false;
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
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1408, 276);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Протокол загрузки";
            // 
            // GeoMainDataImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1432, 401);
            this.Controls.Add(this.pgLoadProgress);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.dataForImport);
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.groupBox1);
            this.Name = "GeoMainDataImport";
            this.ShowIcon = false;
            this.Text = "Импорт данных геопунктов";
            ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoord.Properties)).EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRelate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ProgressBarControl pgLoadProgress;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private System.Windows.Forms.OpenFileDialog ofSelectFile;
        private DevExpress.XtraEditors.SimpleButton bntSelectFileCoord;
        private DevExpress.XtraEditors.TextEdit txtCoord;
        private DevExpress.XtraEditors.LabelControl lblCoordInput;
        private System.Windows.Forms.GroupBox dataForImport;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.GridControl grLog;
        private System.Windows.Forms.BindingSource bsDataLoadLog;
        private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton btnSelectFileHeight;
        private DevExpress.XtraEditors.TextEdit txtHeight;
        private DevExpress.XtraEditors.LabelControl lblHeight;
        private DevExpress.XtraEditors.SimpleButton btnSelectFileRelate;
        private DevExpress.XtraEditors.TextEdit txtRelate;
        private DevExpress.XtraEditors.LabelControl lblRelate;
        private DevExpress.XtraEditors.SimpleButton btnSelectFileCommon;
        private DevExpress.XtraEditors.TextEdit txtCommon;
        private DevExpress.XtraEditors.LabelControl lblCommon;
    }
}
