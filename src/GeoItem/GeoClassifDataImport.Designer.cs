namespace GarveVel.GeoItem
{
    partial class GeoClassifDataImport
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
            this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataForImport = new System.Windows.Forms.GroupBox();
            this.bntSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.tbDir = new DevExpress.XtraEditors.TextEdit();
            this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.ofSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.pgLoadProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.cmbClassifType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.dataForImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClassifType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 99);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(908, 277);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Протокол загрузки";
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
            this.grLog.Size = new System.Drawing.Size(896, 251);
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
            // dataForImport
            // 
            this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataForImport.Controls.Add(this.labelControl1);
            this.dataForImport.Controls.Add(this.cmbClassifType);
            this.dataForImport.Controls.Add(this.bntSelectFile);
            this.dataForImport.Controls.Add(this.tbDir);
            this.dataForImport.Controls.Add(this.underlyingFileLabel);
            this.dataForImport.Location = new System.Drawing.Point(12, 12);
            this.dataForImport.Name = "dataForImport";
            this.dataForImport.Size = new System.Drawing.Size(908, 51);
            this.dataForImport.TabIndex = 18;
            this.dataForImport.TabStop = false;
            this.dataForImport.Text = "Данные для импорта";
            // 
            // bntSelectFile
            // 
            this.bntSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSelectFile.Location = new System.Drawing.Point(866, 21);
            this.bntSelectFile.Name = "bntSelectFile";
            this.bntSelectFile.Size = new System.Drawing.Size(23, 23);
            this.bntSelectFile.TabIndex = 2;
            this.bntSelectFile.Text = "...";
            this.bntSelectFile.Click += new System.EventHandler(this.bntSelectFile_Click);
            // 
            // tbDir
            // 
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.EditValue = "";
            this.tbDir.Location = new System.Drawing.Point(489, 22);
            this.tbDir.Name = "tbDir";
            this.tbDir.Properties.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(372, 20);
            this.tbDir.TabIndex = 1;
            // 
            // underlyingFileLabel
            // 
            this.underlyingFileLabel.Location = new System.Drawing.Point(348, 25);
            this.underlyingFileLabel.Name = "underlyingFileLabel";
            this.underlyingFileLabel.Size = new System.Drawing.Size(135, 13);
            this.underlyingFileLabel.TabIndex = 0;
            this.underlyingFileLabel.Text = "Файл для импорта данных";
            // 
            // ofSelectFile
            // 
            this.ofSelectFile.Filter = "Файл TAB|*.tab";
            // 
            // printProtocolButton
            // 
            this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printProtocolButton.Enabled = false;
            this.printProtocolButton.Location = new System.Drawing.Point(652, 70);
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
            this.btnLoadData.Enabled = false;
            this.btnLoadData.Location = new System.Drawing.Point(789, 70);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(131, 23);
            this.btnLoadData.TabIndex = 16;
            this.btnLoadData.Text = "Загрузить";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // pgLoadProgress
            // 
            this.pgLoadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgLoadProgress.Location = new System.Drawing.Point(12, 75);
            this.pgLoadProgress.Name = "pgLoadProgress";
            this.pgLoadProgress.Size = new System.Drawing.Size(624, 18);
            this.pgLoadProgress.TabIndex = 21;
            // 
            // cmbClassifType
            // 
            this.cmbClassifType.Location = new System.Drawing.Point(102, 22);
            this.cmbClassifType.Name = "cmbClassifType";
            this.cmbClassifType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbClassifType.Size = new System.Drawing.Size(229, 20);
            this.cmbClassifType.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(90, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Тип справочника:";
            // 
            // GeoClassifDataImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 402);
            this.Controls.Add(this.pgLoadProgress);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataForImport);
            this.Controls.Add(this.printProtocolButton);
            this.Controls.Add(this.btnLoadData);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoClassifDataImport";
            this.ShowIcon = false;
            this.Text = "Импорт данных";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.dataForImport.ResumeLayout(false);
            this.dataForImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClassifType.Properties)).EndInit();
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
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private System.Windows.Forms.GroupBox dataForImport;
        private DevExpress.XtraEditors.SimpleButton bntSelectFile;
        private DevExpress.XtraEditors.TextEdit tbDir;
        private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
        private System.Windows.Forms.OpenFileDialog ofSelectFile;
        private DevExpress.XtraEditors.SimpleButton printProtocolButton;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private DevExpress.XtraEditors.ProgressBarControl pgLoadProgress;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbClassifType;
    }
}
