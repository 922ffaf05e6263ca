namespace GarveVel
{
    partial class ucFiles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView viewGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup3;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraGrid.GridControl gridFiles;
        private DevExpress.XtraGrid.Views.Grid.GridView viewFiles;
        private DevExpress.XtraGrid.Columns.GridColumn colFile1;
        private DevExpress.XtraGrid.Columns.GridColumn colFile2;
        private DevExpress.XtraGrid.Columns.GridColumn colFile3;
        private DevExpress.XtraEditors.PanelControl pnlFileButtons;
        private DevExpress.XtraEditors.SimpleButton btnAddFiles;
        private DevExpress.XtraEditors.SimpleButton btnSaveFile;
        private DevExpress.XtraEditors.SimpleButton btnOpenFile;
        private DevExpress.XtraEditors.SimpleButton btnDeleteFile;
        private System.Windows.Forms.OpenFileDialog ofdFiles;
        private System.Windows.Forms.SaveFileDialog sfdFile;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gridGroups = new DevExpress.XtraGrid.GridControl();
            this.viewGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroup1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroup2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroup3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.gridFiles = new DevExpress.XtraGrid.GridControl();
            this.viewFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFile1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFile2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFile3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFileButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnAddFiles = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteFile = new DevExpress.XtraEditors.SimpleButton();
            this.ofdFiles = new System.Windows.Forms.OpenFileDialog();
            this.sfdFile = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFileButtons)).BeginInit();
            this.pnlFileButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridGroups
            // 
            this.gridGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridGroups.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridGroups.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridGroups_EmbeddedNavigator_ButtonClick);
            this.gridGroups.Location = new System.Drawing.Point(0, 0);
            this.gridGroups.MainView = this.viewGroups;
            this.gridGroups.Name = "gridGroups";
            this.gridGroups.Size = new System.Drawing.Size(700, 200);
            this.gridGroups.TabIndex = 0;
            this.gridGroups.UseEmbeddedNavigator = true;
            this.gridGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewGroups});
            // 
            // viewGroups
            // 
            this.viewGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroup1,
            this.colGroup2,
            this.colGroup3});
            this.viewGroups.GridControl = this.gridGroups;
            this.viewGroups.Name = "viewGroups";
            this.viewGroups.OptionsView.ShowGroupPanel = false;
            this.viewGroups.OptionsView.ShowViewCaption = true;
            this.viewGroups.ViewCaption = "Группы файлов";
            this.viewGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewGroups_FocusedRowChanged);
            this.viewGroups.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewGroups_InitNewRow);
            this.viewGroups.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewGroups_ValidateRow);
            this.viewGroups.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewGroups_RowUpdated);
            // 
            // colGroup1
            // 
            this.colGroup1.Caption = "Наименование группы";
            this.colGroup1.FieldName = "FG_NAME";
            this.colGroup1.Name = "colGroup1";
            this.colGroup1.Visible = true;
            this.colGroup1.VisibleIndex = 0;
            this.colGroup1.Width = 250;
            // 
            // colGroup2
            // 
            this.colGroup2.Caption = "Дата";
            this.colGroup2.FieldName = "FG_DATE";
            this.colGroup2.Name = "colGroup2";
            this.colGroup2.Visible = true;
            this.colGroup2.VisibleIndex = 1;
            this.colGroup2.Width = 90;
            // 
            // colGroup3
            // 
            this.colGroup3.Caption = "Примечание";
            this.colGroup3.FieldName = "FG_NOTE";
            this.colGroup3.Name = "colGroup3";
            this.colGroup3.Visible = true;
            this.colGroup3.VisibleIndex = 2;
            this.colGroup3.Width = 300;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 200);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(700, 5);
            this.splitterControl1.TabIndex = 1;
            this.splitterControl1.TabStop = false;
            // 
            // gridFiles
            // 
            this.gridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFiles.Location = new System.Drawing.Point(0, 205);
            this.gridFiles.MainView = this.viewFiles;
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.Size = new System.Drawing.Size(700, 159);
            this.gridFiles.TabIndex = 2;
            this.gridFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFiles});
            // 
            // viewFiles
            // 
            this.viewFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFile1,
            this.colFile2,
            this.colFile3});
            this.viewFiles.GridControl = this.gridFiles;
            this.viewFiles.Name = "viewFiles";
            this.viewFiles.OptionsBehavior.Editable = false;
            this.viewFiles.OptionsView.ShowGroupPanel = false;
            this.viewFiles.OptionsView.ShowViewCaption = true;
            this.viewFiles.ViewCaption = "Файлы группы";
            // 
            // colFile1
            // 
            this.colFile1.Caption = "Имя файла";
            this.colFile1.FieldName = "NAME";
            this.colFile1.Name = "colFile1";
            this.colFile1.Visible = true;
            this.colFile1.VisibleIndex = 0;
            this.colFile1.Width = 300;
            // 
            // colFile2
            // 
            this.colFile2.Caption = "Расширение";
            this.colFile2.FieldName = "EXT";
            this.colFile2.Name = "colFile2";
            this.colFile2.Visible = true;
            this.colFile2.VisibleIndex = 1;
            this.colFile2.Width = 80;
            // 
            // colFile3
            // 
            this.colFile3.Caption = "Дата загрузки";
            this.colFile3.FieldName = "FILE_DATE_CR";
            this.colFile3.DisplayFormat.FormatString = "g";
            this.colFile3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFile3.Name = "colFile3";
            this.colFile3.Visible = true;
            this.colFile3.VisibleIndex = 2;
            this.colFile3.Width = 120;
            // 
            // pnlFileButtons
            // 
            this.pnlFileButtons.Controls.Add(this.btnAddFiles);
            this.pnlFileButtons.Controls.Add(this.btnSaveFile);
            this.pnlFileButtons.Controls.Add(this.btnOpenFile);
            this.pnlFileButtons.Controls.Add(this.btnDeleteFile);
            this.pnlFileButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFileButtons.Location = new System.Drawing.Point(0, 364);
            this.pnlFileButtons.Name = "pnlFileButtons";
            this.pnlFileButtons.Size = new System.Drawing.Size(700, 36);
            this.pnlFileButtons.TabIndex = 3;
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Location = new System.Drawing.Point(6, 6);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(130, 23);
            this.btnAddFiles.TabIndex = 0;
            this.btnAddFiles.Text = "Загрузить файлы...";
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Location = new System.Drawing.Point(142, 6);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(130, 23);
            this.btnSaveFile.TabIndex = 1;
            this.btnSaveFile.Text = "Сохранить на диск...";
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(278, 6);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(130, 23);
            this.btnOpenFile.TabIndex = 2;
            this.btnOpenFile.Text = "Открыть";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnDeleteFile
            // 
            this.btnDeleteFile.Location = new System.Drawing.Point(414, 6);
            this.btnDeleteFile.Name = "btnDeleteFile";
            this.btnDeleteFile.Size = new System.Drawing.Size(130, 23);
            this.btnDeleteFile.TabIndex = 3;
            this.btnDeleteFile.Text = "Удалить файл";
            this.btnDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
            // 
            // ofdFiles
            // 
            this.ofdFiles.Filter = "Все файлы (*.*)|*.*";
            this.ofdFiles.Multiselect = true;
            this.ofdFiles.Title = "Выберите файлы для загрузки";
            // 
            // sfdFile
            // 
            this.sfdFile.Filter = "Все файлы (*.*)|*.*";
            this.sfdFile.Title = "Сохранение файла";
            // 
            // ucFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridFiles);
            this.Controls.Add(this.pnlFileButtons);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.gridGroups);
            this.Name = "ucFiles";
            this.Size = new System.Drawing.Size(700, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFileButtons)).EndInit();
            this.pnlFileButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
