namespace GarveVel.DataLoad
{
    partial class FormularFODMassExport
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdOrderResults = new DevExpress.XtraGrid.GridControl();
            this.viewOrderResults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rep_ceSelection = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grLog = new DevExpress.XtraGrid.GridControl();
            this.dsDataLoadLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsDataLoadLog = new DRARARO_Utils.Logging.dsDataLoadLog();
            this.viewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNMB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDTEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupSelect = new DevExpress.XtraEditors.GroupControl();
            this.radioSelect = new DevExpress.XtraEditors.RadioGroup();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.fbSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.btnPrintProtocol = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOrderResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_ceSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDataLoadLogBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDataLoadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSelect)).BeginInit();
            this.groupSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioSelect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grdOrderResults
            // 
            this.grdOrderResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdOrderResults.Location = new System.Drawing.Point(12, 12);
            this.grdOrderResults.MainView = this.viewOrderResults;
            this.grdOrderResults.Name = "grdOrderResults";
            this.grdOrderResults.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rep_ceSelection});
            this.grdOrderResults.Size = new System.Drawing.Size(933, 393);
            this.grdOrderResults.TabIndex = 0;
            this.grdOrderResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewOrderResults});
            // 
            // viewOrderResults
            // 
            this.viewOrderResults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.viewOrderResults.GridControl = this.grdOrderResults;
            this.viewOrderResults.Name = "viewOrderResults";
            this.viewOrderResults.OptionsView.ShowAutoFilterRow = true;
            this.viewOrderResults.OptionsView.ShowGroupPanel = false;
            this.viewOrderResults.OptionsView.ShowViewCaption = true;
            this.viewOrderResults.ViewCaption = "Результаты выполнения";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = " ";
            this.gridColumn1.ColumnEdit = this.rep_ceSelection;
            this.gridColumn1.FieldName = "SEL";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 49;
            // 
            // rep_ceSelection
            // 
            this.rep_ceSelection.AutoHeight = false;
            this.rep_ceSelection.Name = "rep_ceSelection";
            this.rep_ceSelection.ValueChecked = 1;
            this.rep_ceSelection.ValueUnchecked = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Номер уведомления";
            this.gridColumn2.FieldName = "ORDER_PERM_NUM";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 286;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Полевой номер (шифр)";
            this.gridColumn3.FieldName = "OR_FIELD_NUM";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 286;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Дата выполнения";
            this.gridColumn4.FieldName = "OR_DATE_PERF";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 291;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Идентификатор уведомления";
            this.gridColumn5.FieldName = "ORDER_ID";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Идентификатор результата выполнения";
            this.gridColumn6.FieldName = "OR_ID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // grLog
            // 
            this.grLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLog.DataSource = this.dsDataLoadLogBindingSource;
            this.grLog.Location = new System.Drawing.Point(12, 411);
            this.grLog.MainView = this.viewLog;
            this.grLog.Name = "grLog";
            this.grLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.grLog.Size = new System.Drawing.Size(933, 266);
            this.grLog.TabIndex = 6;
            this.grLog.TabStop = false;
            this.grLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLog});
            // 
            // dsDataLoadLogBindingSource
            // 
            this.dsDataLoadLogBindingSource.DataMember = "dtDataLoadLog";
            this.dsDataLoadLogBindingSource.DataSource = this.dsDataLoadLog;
            // 
            // dsDataLoadLog
            // 
            this.dsDataLoadLog.DataSetName = "dsDataLoadLog";
            this.dsDataLoadLog.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            this.viewLog.OptionsView.ShowViewCaption = true;
            this.viewLog.ViewCaption = "Протокол экспорта";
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
            // groupSelect
            // 
            this.groupSelect.Controls.Add(this.radioSelect);
            this.groupSelect.Location = new System.Drawing.Point(955, 12);
            this.groupSelect.Name = "groupSelect";
            this.groupSelect.Size = new System.Drawing.Size(136, 83);
            this.groupSelect.TabIndex = 8;
            this.groupSelect.Text = "Выбрать";
            // 
            // radioSelect
            // 
            this.radioSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioSelect.Location = new System.Drawing.Point(2, 22);
            this.radioSelect.Name = "radioSelect";
            this.radioSelect.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "все"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "снять выделение")});
            this.radioSelect.Size = new System.Drawing.Size(132, 59);
            this.radioSelect.TabIndex = 0;
            this.radioSelect.SelectedIndexChanged += new System.EventHandler(this.radioSelect_SelectedIndexChanged);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(957, 549);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(132, 23);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text = "Экспорт в файлы";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(957, 648);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(132, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrintProtocol
            // 
            this.btnPrintProtocol.Location = new System.Drawing.Point(957, 598);
            this.btnPrintProtocol.Name = "btnPrintProtocol";
            this.btnPrintProtocol.Size = new System.Drawing.Size(132, 23);
            this.btnPrintProtocol.TabIndex = 11;
            this.btnPrintProtocol.Text = "Напечатать протокол";
            this.btnPrintProtocol.Click += new System.EventHandler(this.btnPrintProtocol_Click);
            // 
            // FormularFODMassExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 683);
            this.Controls.Add(this.btnPrintProtocol);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.groupSelect);
            this.Controls.Add(this.grLog);
            this.Controls.Add(this.grdOrderResults);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormularFODMassExport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Экспорт результатов выполнения в ФОД Формуляр";
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOrderResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_ceSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDataLoadLogBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDataLoadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSelect)).EndInit();
            this.groupSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioSelect.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl grdOrderResults;
        private DevExpress.XtraGrid.Views.Grid.GridView viewOrderResults;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rep_ceSelection;
        private DevExpress.XtraGrid.GridControl grLog;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLog;
        private DevExpress.XtraGrid.Columns.GridColumn colNMB;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colDTStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDTEnd;
        private DevExpress.XtraEditors.GroupControl groupSelect;
        private DevExpress.XtraEditors.RadioGroup radioSelect;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.FolderBrowserDialog fbSelectFolder;
        private System.Windows.Forms.BindingSource dsDataLoadLogBindingSource;
        private DRARARO_Utils.Logging.dsDataLoadLog dsDataLoadLog;
        private DevExpress.XtraEditors.SimpleButton btnPrintProtocol;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    }
}
