namespace GarveVel
{
    partial class ucGeotechBhList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraGrid.GridControl gridBhList;
        private DevExpress.XtraGrid.Views.Grid.GridView viewBhList;
        private DevExpress.XtraGrid.Columns.GridColumn colBh1;
        private DevExpress.XtraGrid.Columns.GridColumn colBh2;
        private DevExpress.XtraGrid.Columns.GridColumn colBh3;
        private DevExpress.XtraGrid.Columns.GridColumn colBh4;
        private DevExpress.XtraGrid.Columns.GridColumn colBh5;
        private DevExpress.XtraGrid.Columns.GridColumn colBh6;
        private DevExpress.XtraEditors.SimpleButton btnClose;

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
            this.gridBhList = new DevExpress.XtraGrid.GridControl();
            this.viewBhList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBh1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBh6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridBhList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBhList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBhList
            // 
            this.gridBhList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBhList.Location = new System.Drawing.Point(0, 0);
            this.gridBhList.MainView = this.viewBhList;
            this.gridBhList.Name = "gridBhList";
            this.gridBhList.Size = new System.Drawing.Size(584, 323);
            this.gridBhList.TabIndex = 0;
            this.gridBhList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBhList});
            // 
            // viewBhList
            // 
            this.viewBhList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBh1,
            this.colBh2,
            this.colBh3,
            this.colBh4,
            this.colBh5,
            this.colBh6});
            this.viewBhList.GridControl = this.gridBhList;
            this.viewBhList.Name = "viewBhList";
            this.viewBhList.OptionsBehavior.Editable = false;
            this.viewBhList.OptionsView.ShowGroupPanel = false;
            // 
            // colBh1
            // 
            this.colBh1.Caption = "Наименование";
            this.colBh1.FieldName = "BH_NAME";
            this.colBh1.Name = "colBh1";
            this.colBh1.Visible = true;
            this.colBh1.VisibleIndex = 0;
            this.colBh1.Width = 160;
            // 
            // colBh2
            // 
            this.colBh2.Caption = "Полевой номер";
            this.colBh2.FieldName = "BH_NUM_FIELD";
            this.colBh2.Name = "colBh2";
            this.colBh2.Visible = true;
            this.colBh2.VisibleIndex = 1;
            this.colBh2.Width = 90;
            // 
            // colBh3
            // 
            this.colBh3.Caption = "X";
            this.colBh3.FieldName = "BH_COORD_X";
            this.colBh3.Name = "colBh3";
            this.colBh3.Visible = true;
            this.colBh3.VisibleIndex = 2;
            this.colBh3.Width = 80;
            // 
            // colBh4
            // 
            this.colBh4.Caption = "Y";
            this.colBh4.FieldName = "BH_COORD_Y";
            this.colBh4.Name = "colBh4";
            this.colBh4.Visible = true;
            this.colBh4.VisibleIndex = 3;
            this.colBh4.Width = 80;
            // 
            // colBh5
            // 
            this.colBh5.Caption = "Z";
            this.colBh5.FieldName = "BH_COORD_Z";
            this.colBh5.Name = "colBh5";
            this.colBh5.Visible = true;
            this.colBh5.VisibleIndex = 4;
            this.colBh5.Width = 60;
            // 
            // colBh6
            // 
            this.colBh6.Caption = "Глубина, м";
            this.colBh6.FieldName = "BH_DEPTH";
            this.colBh6.Name = "colBh6";
            this.colBh6.Visible = true;
            this.colBh6.VisibleIndex = 5;
            this.colBh6.Width = 60;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(497, 329);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Закрыть";
            // 
            // ucGeotechBhList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.gridBhList);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "ucGeotechBhList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Список выработок";
            ((System.ComponentModel.ISupportInitialize)(this.gridBhList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBhList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
