namespace GarveVel
{
    partial class BorehollCollector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridBoreholls;
        private DevExpress.XtraGrid.Views.Grid.GridView viewBoreholls;
        private DevExpress.XtraGrid.Columns.GridColumn colBh1;
        private DevExpress.XtraGrid.Columns.GridColumn colBh2;
        private DevExpress.XtraGrid.Columns.GridColumn colBh3;
        private DevExpress.XtraGrid.Columns.GridColumn colBh4;
        private DevExpress.XtraGrid.Columns.GridColumn colBh5;
        private DevExpress.XtraGrid.Columns.GridColumn colBh6;
        private DevExpress.XtraGrid.Columns.GridColumn colBh7;
        private DevExpress.XtraGrid.Columns.GridColumn colBh8;
        private DevExpress.XtraGrid.Columns.GridColumn colBh9;
        private DevExpress.XtraGrid.Columns.GridColumn colBh10;
        private DevExpress.XtraGrid.Columns.GridColumn colBh11;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.CheckEdit chkFullCopy;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridBoreholls = new DevExpress.XtraGrid.GridControl();
            this.viewBoreholls = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBh1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.chkFullCopy = new DevExpress.XtraEditors.CheckEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoreholls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoreholls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullCopy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBoreholls
            // 
            this.gridBoreholls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBoreholls.Location = new System.Drawing.Point(0, 0);
            this.gridBoreholls.MainView = this.viewBoreholls;
            this.gridBoreholls.Name = "gridBoreholls";
            this.gridBoreholls.Size = new System.Drawing.Size(884, 481);
            this.gridBoreholls.TabIndex = 0;
            this.gridBoreholls.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBoreholls});
            // 
            // viewBoreholls
            // 
            this.viewBoreholls.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viewBoreholls.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewBoreholls.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBh1,
            this.colBh2,
            this.colBh3,
            this.colBh4,
            this.colBh5,
            this.colBh6,
            this.colBh7,
            this.colBh8,
            this.colBh9,
            this.colBh10,
            this.colBh11});
            this.viewBoreholls.GridControl = this.gridBoreholls;
            this.viewBoreholls.Name = "viewBoreholls";
            this.viewBoreholls.OptionsBehavior.Editable = false;
            this.viewBoreholls.OptionsSelection.MultiSelect = true;
            this.viewBoreholls.OptionsView.ShowAutoFilterRow = true;
            this.viewBoreholls.OptionsView.ShowGroupPanel = false;
            // 
            // colBh1
            // 
            this.colBh1.Caption = "Наименование";
            this.colBh1.FieldName = "BH_NAME";
            this.colBh1.Name = "colBh1";
            this.colBh1.Visible = true;
            this.colBh1.VisibleIndex = 0;
            this.colBh1.Width = 150;
            // 
            // colBh2
            // 
            this.colBh2.Caption = "Полевой номер";
            this.colBh2.FieldName = "BH_NUM_FIELD";
            this.colBh2.Name = "colBh2";
            this.colBh2.Visible = true;
            this.colBh2.VisibleIndex = 1;
            this.colBh2.Width = 80;
            // 
            // colBh3
            // 
            this.colBh3.Caption = "Планшет";
            this.colBh3.FieldName = "PL_NUM";
            this.colBh3.Name = "colBh3";
            this.colBh3.Visible = true;
            this.colBh3.VisibleIndex = 2;
            this.colBh3.Width = 80;
            // 
            // colBh4
            // 
            this.colBh4.Caption = "Номер на планшете";
            this.colBh4.FieldName = "BH_NUM_PL";
            this.colBh4.Name = "colBh4";
            this.colBh4.Visible = true;
            this.colBh4.VisibleIndex = 3;
            this.colBh4.Width = 70;
            // 
            // colBh5
            // 
            this.colBh5.Caption = "Номер уведомления";
            this.colBh5.FieldName = "ORDER_PERM_NUM";
            this.colBh5.Name = "colBh5";
            this.colBh5.Visible = true;
            this.colBh5.VisibleIndex = 4;
            this.colBh5.Width = 90;
            // 
            // colBh6
            // 
            this.colBh6.Caption = "Инв. номер отчета";
            this.colBh6.FieldName = "OR_INV_NUM";
            this.colBh6.Name = "colBh6";
            this.colBh6.Visible = true;
            this.colBh6.VisibleIndex = 5;
            this.colBh6.Width = 80;
            // 
            // colBh7
            // 
            this.colBh7.Caption = "X";
            this.colBh7.FieldName = "BH_COORD_X";
            this.colBh7.DisplayFormat.FormatString = "f2";
            this.colBh7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBh7.Name = "colBh7";
            this.colBh7.Visible = true;
            this.colBh7.VisibleIndex = 6;
            this.colBh7.Width = 70;
            // 
            // colBh8
            // 
            this.colBh8.Caption = "Y";
            this.colBh8.FieldName = "BH_COORD_Y";
            this.colBh8.DisplayFormat.FormatString = "f2";
            this.colBh8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBh8.Name = "colBh8";
            this.colBh8.Visible = true;
            this.colBh8.VisibleIndex = 7;
            this.colBh8.Width = 70;
            // 
            // colBh9
            // 
            this.colBh9.Caption = "Z";
            this.colBh9.FieldName = "BH_COORD_Z";
            this.colBh9.DisplayFormat.FormatString = "f2";
            this.colBh9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBh9.Name = "colBh9";
            this.colBh9.Visible = true;
            this.colBh9.VisibleIndex = 8;
            this.colBh9.Width = 60;
            // 
            // colBh10
            // 
            this.colBh10.Caption = "Глубина, м";
            this.colBh10.FieldName = "BH_DEPTH";
            this.colBh10.DisplayFormat.FormatString = "f2";
            this.colBh10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBh10.Name = "colBh10";
            this.colBh10.Visible = true;
            this.colBh10.VisibleIndex = 9;
            this.colBh10.Width = 60;
            // 
            // colBh11
            // 
            this.colBh11.Caption = "Дата проходки";
            this.colBh11.FieldName = "BH_DATE_BORE";
            this.colBh11.Name = "colBh11";
            this.colBh11.Visible = true;
            this.colBh11.VisibleIndex = 10;
            this.colBh11.Width = 80;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.chkFullCopy);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 481);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(884, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // chkFullCopy
            // 
            this.chkFullCopy.Location = new System.Drawing.Point(10, 10);
            this.chkFullCopy.Name = "chkFullCopy";
            this.chkFullCopy.Properties.Caption = "Скопировать слои выработки";
            this.chkFullCopy.Size = new System.Drawing.Size(250, 19);
            this.chkFullCopy.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAdd.Location = new System.Drawing.Point(716, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(797, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // BorehollCollector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(884, 521);
            this.Controls.Add(this.gridBoreholls);
            this.Controls.Add(this.pnlButtons);
            this.Name = "BorehollCollector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавление выработок из Фонда";
            ((System.ComponentModel.ISupportInitialize)(this.gridBoreholls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoreholls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkFullCopy.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
