namespace GarveVel.TopoPlan
{
  partial class PlanArchiveFilesImport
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
      this.fdDirectorySelect = new System.Windows.Forms.FolderBrowserDialog();
      this.dsLog = new DRARARO_Utils.Logging.dsDataLoadLog();
      this.bsDataLoadLog = new System.Windows.Forms.BindingSource(this.components);
      this.grLog = new DevExpress.XtraGrid.GridControl();
      this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
      this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
      this.ceReplaceFiles = new DevExpress.XtraEditors.CheckEdit();
      this.dataForImport = new System.Windows.Forms.GroupBox();
      this.bntSelectDir = new DevExpress.XtraEditors.SimpleButton();
      this.tbDir = new DevExpress.XtraEditors.TextEdit();
      this.underlyingFileLabel = new DevExpress.XtraEditors.LabelControl();
      this.pgLoadProgress = new DevExpress.XtraEditors.ProgressBarControl();
      this.printProtocolButton = new DevExpress.XtraEditors.SimpleButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ceReplaceFiles.Properties)).BeginInit();
      this.dataForImport.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // fdDirectorySelect
      // 
      this.fdDirectorySelect.Description = "Выберите папку для загрузки файлов из архива планшетов";
      // 
      // dsLog
      // 
      this.dsLog.DataSetName = "dsDataLoadLog";
      this.dsLog.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // bsDataLoadLog
      // 
      this.bsDataLoadLog.DataMember = "dtDataLoadLog";
      this.bsDataLoadLog.DataSource = this.dsLog;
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
      this.grLog.Size = new System.Drawing.Size(1217, 251);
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
      // btnLoadData
      // 
      this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnLoadData.Enabled = false;
      this.btnLoadData.Location = new System.Drawing.Point(1110, 77);
      this.btnLoadData.Name = "btnLoadData";
      this.btnLoadData.Size = new System.Drawing.Size(131, 23);
      this.btnLoadData.TabIndex = 27;
      this.btnLoadData.Text = "Загрузить";
      this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
      // 
      // ceReplaceFiles
      // 
      this.ceReplaceFiles.Location = new System.Drawing.Point(6, 23);
      this.ceReplaceFiles.Name = "ceReplaceFiles";
      this.ceReplaceFiles.Properties.Caption = "Заменять существующие файлы";
      this.ceReplaceFiles.Size = new System.Drawing.Size(210, 19);
      this.ceReplaceFiles.TabIndex = 5;
      // 
      // dataForImport
      // 
      this.dataForImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dataForImport.Controls.Add(this.ceReplaceFiles);
      this.dataForImport.Controls.Add(this.bntSelectDir);
      this.dataForImport.Controls.Add(this.tbDir);
      this.dataForImport.Controls.Add(this.underlyingFileLabel);
      this.dataForImport.Location = new System.Drawing.Point(12, 19);
      this.dataForImport.Name = "dataForImport";
      this.dataForImport.Size = new System.Drawing.Size(1229, 51);
      this.dataForImport.TabIndex = 29;
      this.dataForImport.TabStop = false;
      this.dataForImport.Text = "Данные для импорта";
      // 
      // bntSelectDir
      // 
      this.bntSelectDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bntSelectDir.Cursor = System.Windows.Forms.Cursors.Hand;
      this.bntSelectDir.Location = new System.Drawing.Point(1187, 21);
      this.bntSelectDir.Name = "bntSelectDir";
      this.bntSelectDir.Size = new System.Drawing.Size(23, 23);
      this.bntSelectDir.TabIndex = 2;
      this.bntSelectDir.Text = "...";
      this.bntSelectDir.Click += new System.EventHandler(this.bntSelectDir_Click);
      // 
      // tbDir
      // 
      this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbDir.EditValue = "";
      this.tbDir.Location = new System.Drawing.Point(402, 22);
      this.tbDir.Name = "tbDir";
      this.tbDir.Properties.ReadOnly = true;
      this.tbDir.Size = new System.Drawing.Size(780, 20);
      this.tbDir.TabIndex = 1;
      // 
      // underlyingFileLabel
      // 
      this.underlyingFileLabel.Location = new System.Drawing.Point(256, 26);
      this.underlyingFileLabel.Name = "underlyingFileLabel";
      this.underlyingFileLabel.Size = new System.Drawing.Size(140, 13);
      this.underlyingFileLabel.TabIndex = 0;
      this.underlyingFileLabel.Text = "Папка для импорта данных";
      // 
      // pgLoadProgress
      // 
      this.pgLoadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pgLoadProgress.Location = new System.Drawing.Point(12, 82);
      this.pgLoadProgress.Name = "pgLoadProgress";
      this.pgLoadProgress.Size = new System.Drawing.Size(945, 18);
      this.pgLoadProgress.TabIndex = 31;
      // 
      // printProtocolButton
      // 
      this.printProtocolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.printProtocolButton.Cursor = System.Windows.Forms.Cursors.Hand;
      this.printProtocolButton.Enabled = false;
      this.printProtocolButton.Location = new System.Drawing.Point(973, 77);
      this.printProtocolButton.Name = "printProtocolButton";
      this.printProtocolButton.Size = new System.Drawing.Size(131, 23);
      this.printProtocolButton.TabIndex = 28;
      this.printProtocolButton.Text = "Напечатать протокол";
      this.printProtocolButton.Click += new System.EventHandler(this.printProtocolButton_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.grLog);
      this.groupBox1.Location = new System.Drawing.Point(12, 106);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(1229, 277);
      this.groupBox1.TabIndex = 30;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Протокол загрузки";
      // 
      // PlanArchiveFilesImport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1253, 402);
      this.Controls.Add(this.btnLoadData);
      this.Controls.Add(this.dataForImport);
      this.Controls.Add(this.pgLoadProgress);
      this.Controls.Add(this.printProtocolButton);
      this.Controls.Add(this.groupBox1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PlanArchiveFilesImport";
      this.ShowIcon = false;
      this.Text = "Импорт файлов планшетов в архиве";
      ((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsDataLoadLog)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ceReplaceFiles.Properties)).EndInit();
      this.dataForImport.ResumeLayout(false);
      this.dataForImport.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbDir.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pgLoadProgress.Properties)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.FolderBrowserDialog fdDirectorySelect;
    private DRARARO_Utils.Logging.dsDataLoadLog dsLog;
    private System.Windows.Forms.BindingSource bsDataLoadLog;
    private DevExpress.XtraGrid.GridControl grLog;
    private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
    private DevExpress.XtraGrid.Columns.GridColumn colNMB;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn colComplete;
    private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
    private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
    private DevExpress.XtraEditors.SimpleButton btnLoadData;
    private DevExpress.XtraEditors.CheckEdit ceReplaceFiles;
    private System.Windows.Forms.GroupBox dataForImport;
    private DevExpress.XtraEditors.SimpleButton bntSelectDir;
    private DevExpress.XtraEditors.TextEdit tbDir;
    private DevExpress.XtraEditors.LabelControl underlyingFileLabel;
    private DevExpress.XtraEditors.ProgressBarControl pgLoadProgress;
    private DevExpress.XtraEditors.SimpleButton printProtocolButton;
    private System.Windows.Forms.GroupBox groupBox1;
  }
}
